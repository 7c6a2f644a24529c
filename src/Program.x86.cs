/*
 * Runs the same-folder executable named like this process minus ".x86", with the same arguments,
 * in a new application domain.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace ForceMsilX86Launcher
{
    class ProgramX86
    {
        static void Main(string[] args)
        {
            AppDomain newDomain = AppDomain.CreateDomain("otherDomain");
            var loc = Assembly.GetEntryAssembly().Location;
            var folder = Path.GetDirectoryName(loc);
            var loc2 = Path.Combine(folder, Process.GetCurrentProcess().ProcessName + ".exe");
            if (loc2.Contains(".x86"))
            {
                // Every ".x86" in the whole path is removed, so "Tool.x86.exe" becomes "Tool.exe";
                // a path without ".x86" runs nothing.
                loc2 = loc2.Replace(".x86", "");
                newDomain.ExecuteAssembly(loc2, args);
            }
        }
    }
}
