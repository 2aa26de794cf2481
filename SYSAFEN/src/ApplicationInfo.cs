/*
 * Where the client runs from and which version it is: the folder of its executable (with a
 * trailing separator), the executable's path, and its assembly version ("1.3.2.1").
 */
using System;
using System.Reflection;

namespace SYSAFEN
{
    public static class ApplicationInfo
    {
        public static string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory;
        public static string AssemblyLocation => Assembly.GetExecutingAssembly().Location;
        public static string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
