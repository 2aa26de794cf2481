/*
 * Chooses the answer for a path. Main API answers use the envelope
 * {"isSuccess":..,"message":..,"data":..,"dataCount":..}; the packet API answers {"success":..,"result":[..]}.
 * Main API calls need "Authorization: Bearer <token>" from SystemBasic/GetToken, except the
 * no-token calls (GetConnection, GetToken, GetSystemDateTime and the cloud lookup).
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace SchoolServer
{
    public static class Router
    {
        private static readonly string[] NoTokenCalls =
        {
            "systembasic/getconnection", "systembasic/gettoken", "terminalinfo/getsystemdatetime", "schoolinfo/getsiteipaddress"
        };

        public static JObject Envelope(bool ok, string message, JToken data, int? count)
        {
            return new JObject
            {
                ["isSuccess"] = ok,
                ["message"] = message ?? "",
                ["data"] = data,
                ["dataCount"] = count.HasValue ? (JToken)count.Value : JValue.CreateNull(),
            };
        }

        public static Reply Ok(JToken data = null, int? count = null) { return Reply.Json(Envelope(true, "", data, count)); }
        public static Reply Fail(string message, JToken data = null) { return Reply.Json(Envelope(false, message, data, 0)); }

        public static Reply List(System.Collections.Generic.IEnumerable<JToken> rows)
        {
            var a = new JArray();
            foreach (JToken row in rows) a.Add(row);
            return Ok(a, a.Count);
        }

        public static Reply Route(Request req)
        {
            string path = req.Path.TrimEnd('/');
            string lower = path.ToLowerInvariant();
            if (lower.StartsWith("/api/"))
            {
                string call = lower.Substring(5);
                if (!NoTokenCalls.Contains(call) && !TokenValid(req))
                    return Reply.Json(Envelope(false, "401 Unauthorized: no valid Bearer token (GET /api/SystemBasic/GetToken?Mac=...)", null, 0), 401);
                return MainApi.Answer(req, call);
            }
            if (lower.StartsWith("/restapi/"))
                return Extras.Packet(req, lower.Substring(9));
            if (lower == "/web/classroomcourse")
                return Extras.TimetablePage(req);
            if (lower == "/speedtest/download")
                return Extras.SpeedTest(req);
            if (lower == "/upgrade/package.zip")
                return Extras.UpgradePackage(req);
            if (lower.StartsWith("/icons/"))
                return Extras.Icon(req);
            if (lower == "/stub/queue")
                return Extras.QueueInstruction(req);
            if (lower == "/stub/status" || lower == "")
                return Extras.Status(req);
            return Reply.Text("not served by the school server stand-in: " + req.Path, "text/plain; charset=utf-8", 404);
        }

        private static bool TokenValid(Request req)
        {
            string auth = req.Authorization ?? "";
            if (!auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return false;
            string token = auth.Substring(7).Trim();
            return req.Server.WithState(st => st["tokens"][token] != null, false);
        }
    }
}
