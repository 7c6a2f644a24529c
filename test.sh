#!/usr/bin/env bash
# Builds the launcher into a temporary folder and runs it as a process, under Mono, beside a target of its own.
t=$(mktemp -d); trap 'rm -rf "$t"' EXIT
dotnet build "$(dirname "$0")/src" -o "$t" >"$t/build.log" || { cat "$t/build.log"; exit 1; }
cd "$t" || exit 1
echo 'class T { static void Main(string[] a) { System.Console.Write(System.AppDomain.CurrentDomain.FriendlyName + string.Concat(a)); } }' >t.cs
mcs -out:Hello.exe t.cs || exit 1
cp Program.x86.exe Hello.x86.exe; cp Program.x86.exe Plain.exe
passed=0; failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
check "x86 copy runs its target in the new domain" "$(mono Hello.x86.exe 2>&1)" otherDomain
check "x86 copy passes its arguments on" "$(mono Hello.x86.exe a b 2>&1)" otherDomainab
check "copy without .x86 runs nothing and exits 0" "$(mono Plain.exe 2>&1; echo "rc=$?")" rc=0
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
