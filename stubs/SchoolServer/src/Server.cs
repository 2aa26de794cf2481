/*
 * The listener, the request context and the files the stand-in keeps. Each request re-reads
 * school.json (so a tester's edit applies at once); state.json holds what clients sent
 * (terminals, tokens, registrations, repairs, instructions) and survives restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SchoolServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly object fileLock = new object();
        private Thread thread;
        private static readonly Encoding Utf8 = new UTF8Encoding(false);

        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
        public string Folder { get; private set; }
        public string DataFile { get; private set; }
        public string StateFile { get { return Path.Combine(Folder, "state.json"); } }
        public string LogFile { get { return Path.Combine(Folder, "uploads.log"); } }
        public string QueueFile { get { return Path.Combine(Folder, "instructions.queue"); } }

        public Server(int port, string folder)
        {
            Port = port;
            string inFolder = folder == null ? null : Path.Combine(folder, "school.json");
            DataFile = inFolder != null && File.Exists(inFolder) ? inFolder : Program.FindDefaultDataFile();
            Folder = folder ?? Path.GetDirectoryName(DataFile);
            Directory.CreateDirectory(Folder);
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }

        private void Handle(HttpListenerContext ctx)
        {
            Reply reply;
            try
            {
                reply = Router.Route(new Request(this, ctx.Request));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ctx.Request.Url + ": " + ex);
                reply = Reply.Json(Router.Envelope(false, "stand-in error: " + ex.Message, null, null), 500);
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " -> " + reply.Status);
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = reply.Body.Length;
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception) { }
        }

        // ---- files ----

        /// <summary>
        /// school.json with {base} replaced by this server's address, and {term-start}/{term-end} by a
        /// 30-week term that started on the Monday eight weeks ago (so the timetable applies today);
        /// {term-start+N} is N days after its start.
        /// </summary>
        public JObject LoadData()
        {
            DateTime start = DateTime.Today.AddDays(-56 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
            string text = File.ReadAllText(DataFile, Encoding.UTF8).Replace("{base}", BaseUrl)
                .Replace("{term-end}", start.AddDays(30 * 7 - 1).ToString("yyyy-MM-dd"));
            text = Regex.Replace(text, @"\{term-start([+-]\d+)?\}", m =>
                start.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0).ToString("yyyy-MM-dd"));
            return JObject.Parse(text);
        }

        /// <summary>Runs change on state.json under a lock and saves it afterwards (unless save is false).</summary>
        public T WithState<T>(Func<JObject, T> change, bool save = true)
        {
            lock (fileLock)
            {
                JObject state = File.Exists(StateFile) ? JObject.Parse(File.ReadAllText(StateFile, Encoding.UTF8)) : new JObject();
                foreach (string key in new[] { "terminals", "tokens", "registrations", "repairs", "instructions" })
                    if (state[key] == null) state[key] = key == "tokens" || key == "registrations" ? (JToken)new JObject() : new JArray();
                T result = change(state);
                if (save) File.WriteAllText(StateFile, state.ToString(Formatting.Indented), Utf8);
                return result;
            }
        }

        /// <summary>Appends one entry to uploads.log (long bodies are cut).</summary>
        public void Log(string what, string body)
        {
            if (body != null && body.Length > 4000)
                body = body.Substring(0, 4000) + "... (" + body.Length + " chars in all)";
            lock (fileLock)
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + what + "\n    " + body + "\n", Utf8);
        }

        /// <summary>Queued instructions: one JSON object a line, {"Instruction":1,"Remark":"...","TerminalID":""}.</summary>
        public void Enqueue(JObject item)
        {
            lock (fileLock)
                File.AppendAllText(QueueFile, item.ToString(Formatting.None) + "\n", Utf8);
        }

        /// <summary>Takes the first queued instruction meant for this terminal (or for any), or null.</summary>
        public JObject Dequeue(string terminalID)
        {
            lock (fileLock)
            {
                if (!File.Exists(QueueFile)) return null;
                var lines = new List<string>(File.ReadAllLines(QueueFile, Encoding.UTF8));
                for (int i = 0; i < lines.Count; i++)
                {
                    if (lines[i].Trim().Length == 0) continue;
                    JObject item;
                    try { item = JObject.Parse(lines[i]); }
                    catch (JsonException) { continue; }
                    string target = (string)item["TerminalID"] ?? "";
                    if (target.Length == 0 || target == "*" || string.Equals(target, terminalID, StringComparison.OrdinalIgnoreCase))
                    {
                        lines.RemoveAt(i);
                        File.WriteAllLines(QueueFile, lines.ToArray(), Utf8);
                        return item;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>One request: path, method, headers, and the form/query/JSON values it carried.</summary>
    public class Request
    {
        public Server Server;
        public string Method;
        public string Path;
        public string Body = "";
        public bool IsForm;
        public byte[] RawBody = new byte[0];
        public string Authorization;
        public string RemoteIP;
        public Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Request(Server server, HttpListenerRequest r)
        {
            Server = server;
            Method = r.HttpMethod;
            Path = Uri.UnescapeDataString(r.Url.AbsolutePath);
            Authorization = r.Headers["Authorization"];
            RemoteIP = r.RemoteEndPoint == null ? "" : r.RemoteEndPoint.Address.ToString();
            ParseForm(r.Url.Query.TrimStart('?'));
            if (r.HasEntityBody)
            {
                using (var ms = new MemoryStream())
                {
                    r.InputStream.CopyTo(ms);
                    RawBody = ms.ToArray();
                }
                Body = Encoding.UTF8.GetString(RawBody);
                string type = r.ContentType ?? "";
                IsForm = type.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase);
                if (IsForm) ParseForm(Body);
            }
        }

        private void ParseForm(string text)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = Decode(eq < 0 ? pair : pair.Substring(0, eq));
                Values[key] = eq < 0 ? "" : Decode(pair.Substring(eq + 1));
            }
        }

        private static string Decode(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

        public string this[string key]
        {
            get { string v; return Values.TryGetValue(key, out v) ? v : ""; }
        }

        /// <summary>Form and query values as readable key=value text (for the log).</summary>
        public string FormText()
        {
            return string.Join("&", Values.Select(kv => kv.Key + "=" + kv.Value));
        }

        /// <summary>The body as a JSON object, or an empty object when it is not JSON.</summary>
        public JObject Json()
        {
            try { return JObject.Parse(Body); }
            catch (JsonException) { return new JObject(); }
        }
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body;

        public static Reply Json(JToken json, int status = 200)
        {
            return new Reply { Status = status, Body = Encoding.UTF8.GetBytes(json.ToString(Formatting.None)) };
        }

        public static Reply Text(string text, string type, int status = 200)
        {
            return new Reply { Status = status, ContentType = type, Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Reply Bytes(byte[] body, string type)
        {
            return new Reply { ContentType = type, Body = body };
        }
    }
}
