// Stand-in for the program's web server (AlbeTro API: token, log, API test, roll upload, internal roll numbers) on 127.0.0.1: keeps what it is sent and answers from it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RalleRo.WebServer
{
    public class StandInServer
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Handlers by path (case ignored): request and its form fields in, JSON out.</summary>
        public readonly Dictionary<string, Func<HttpListenerRequest, NameValueCollection, object>> Routes;

        /// <summary>Every request received: its path and its form or query fields.</summary>
        public readonly List<KeyValuePair<string, NameValueCollection>> Received = new List<KeyValuePair<string, NameValueCollection>>();

        /// <summary>The tickets handed out by Base/Token, with the user each was made for.</summary>
        public readonly Dictionary<string, string> Tickets = new Dictionary<string, string>();

        /// <summary>The rolls uploaded (Rolling/Upload), by RollingDefectNo: the roll as sent (JSON).</summary>
        public readonly Dictionary<string, JObject> Rollings = new Dictionary<string, JObject>();

        /// <summary>The internal roll numbers handed out and not yet released, by "OrderProductId/BatchNo".</summary>
        public readonly Dictionary<string, int> RollNos = new Dictionary<string, int>();

        public StandInServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Routes = new Dictionary<string, Func<HttpListenerRequest, NameValueCollection, object>>(StringComparer.OrdinalIgnoreCase)
            {
                { "/AlbeTro/Api/Base/Token", Token },
                { "/AlbeTro/Api/LogHelper", Log },
                { "/AlbeTro/Api/Test", Test },
                { "/AlbeTro/Api/Rolling/Upload", Upload },
                { "/AlbeTro/Api/Rolling/InternalRollNo", InternalRollNo },
                { "/AlbeTro/Api/Rolling/RollNoEnabled", RollNoEnabled },
            };
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"] ?? "8090");
            new StandInServer(port).Start();
            Console.WriteLine("http://127.0.0.1:" + port + "/ (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>The user whose ticket the request carries in its Authorization header, or null.</summary>
        public string User(HttpListenerRequest request)
        {
            string user;
            lock (Tickets)
                return Tickets.TryGetValue(request.Headers["Authorization"] ?? string.Empty, out user) ? user : null;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        Handle(context);
                    }
                    catch (Exception)
                    {
                        // the client hung up or the server was stopped while answering
                    }
                });
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            NameValueCollection fields = new NameValueCollection(request.QueryString);
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                fields.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
            string path = request.Url.AbsolutePath;
            lock (Received)
                Received.Add(new KeyValuePair<string, NameValueCollection>(path, fields));
            Console.WriteLine(request.HttpMethod + " " + path);

            Func<HttpListenerRequest, NameValueCollection, object> route;
            object answer = Routes.TryGetValue(path, out route) ? route(request, fields) : null;
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer ?? new { Code = 404, Msg = "not found" }));
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>A new ticket for CompanyID and UserName; Code 1 when either is missing.</summary>
        private object Token(HttpListenerRequest request, NameValueCollection fields)
        {
            if (string.IsNullOrEmpty(fields["CompanyID"]) || string.IsNullOrEmpty(fields["UserName"]))
                return new { Code = 1, Msg = "CompanyID and UserName are required", Ticket = string.Empty };
            string ticket = Guid.NewGuid().ToString("N");
            lock (Tickets)
                Tickets[ticket] = fields["CompanyID"] + "/" + fields["UserName"];
            return new { Code = 0, Msg = "ok", Ticket = ticket };
        }

        /// <summary>The log line is kept (Received) either way; Code 1 without a valid ticket.</summary>
        private object Log(HttpListenerRequest request, NameValueCollection fields)
        {
            return User(request) == null ? new { Code = 1, Msg = "unauthorized" } : new { Code = 0, Msg = "ok" };
        }

        /// <summary>Status "0" when the request carries a ticket handed out here.</summary>
        private object Test(HttpListenerRequest request, NameValueCollection fields)
        {
            return new { Status = User(request) == null ? "1" : "0" };
        }
    
        /// <summary>Keeps the roll with its defects (field Rolling: JSON {rolllist:[roll], rolldefectlist:[...]}); Code 1 without a valid ticket.</summary>
        private object Upload(HttpListenerRequest request, NameValueCollection fields)
        {
            if (User(request) == null)
                return new { Code = 1, Msg = "unauthorized" };
            JObject posted = JObject.Parse(fields["Rolling"]);
            JObject rolling = (JObject)posted["rolllist"][0];
            rolling["Defects"] = posted["rolldefectlist"] ?? new JArray();
            lock (Rollings)
                Rollings[(string)rolling["RollingDefectNo"]] = rolling;
            return new { Code = 0, Msg = "ok" };
        }

        /// <summary>
        /// The next roll number of an order product's batch: one past both the numbers handed out and the rolls uploaded.
        /// Code 1 with no number without a valid ticket or a CheckType of 1 to 3.
        /// </summary>
        private object InternalRollNo(HttpListenerRequest request, NameValueCollection fields)
        {
            if (User(request) == null || !new[] { "1", "2", "3" }.Contains(fields["CheckType"]))
                return new { Code = 1, Msg = "CheckType 1, 2 or 3 and a ticket are required", RollNo = string.Empty };
            string key = fields["OrderProductId"] + "/" + fields["BatchNo"];
            lock (Rollings)
            {
                int last;
                RollNos.TryGetValue(key, out last);
                foreach (JObject rolling in Rollings.Values)
                {
                    int rollNo;
                    if ((string)rolling["OrderProductID"] + "/" + (string)rolling["BatchNo"] == key && int.TryParse((string)rolling["RollNo"], out rollNo))
                        last = Math.Max(last, rollNo);
                }
                RollNos[key] = last + 1;
                return new { Code = 0, Msg = "ok", RollNo = (last + 1).ToString() };
            }
        }

        /// <summary>Releases the roll numbers handed out: the next ones follow the rolls uploaded.</summary>
        private object RollNoEnabled(HttpListenerRequest request, NameValueCollection fields)
        {
            if (User(request) == null)
                return new { Code = 1, Msg = "unauthorized" };
            lock (Rollings)
                RollNos.Clear();
            return new { Code = 0, Msg = "ok" };
        }
    }
}
