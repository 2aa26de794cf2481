/*
 * SchoolServer: a stand-in for the school management server that the classroom client talks to.
 * It is NOT that server; it only lets the project's own code run on one machine (127.0.0.1 only).
 * It answers the client's three bases on one port: the main API (/api/..., Bearer token from
 * SystemBasic/GetToken), the packet API (/RestApi/...) and the cloud lookup
 * (/api/SchoolInfo/GetSiteIpAddress), plus the timetable web page, speed-test downloads, the
 * upgrade package and menu icons. Answers are computed from school.json (edited by a tester) and
 * from what clients sent (kept in state.json; uploads appended to uploads.log; server instructions
 * queued in instructions.queue).
 *
 * Usage: mono SchoolServer.exe [port] [folder]
 *   port    default 5080
 *   folder  where state.json, uploads.log and instructions.queue are written; school.json is read
 *           from there when present, else from the project folder (found upwards from the exe).
 */
using System;
using System.IO;
using System.Threading;

namespace SchoolServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: mono SchoolServer.exe [port] [folder]");
                return 2;
            }
            string folder = args.Length > 1 ? Path.GetFullPath(args[1]) : null;
            var server = new Server(port, folder);
            server.Start();
            Console.WriteLine("School server stand-in listening on " + server.BaseUrl + "/");
            Console.WriteLine("  data file : " + server.DataFile);
            Console.WriteLine("  uploads   : " + server.LogFile);
            Console.WriteLine("  queue     : " + server.QueueFile + "  (or GET " + server.BaseUrl + "/stub/queue?instruction=N&remark=...&terminal=ID)");
            Console.WriteLine("Ctrl+C stops it.");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }

        /// <summary>Finds school.json in the exe folder or one of its parents (the project folder).</summary>
        public static string FindDefaultDataFile()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            for (int i = 0; i < 6 && dir != null; i++)
            {
                string f = Path.Combine(dir, "school.json");
                if (File.Exists(f)) return f;
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "school.json");
        }
    }
}
