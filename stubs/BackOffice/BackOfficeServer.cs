// STAND-IN: not the real back-office web API, which these machines lack. A small HttpListener
// server on 127.0.0.1 that answers only the calls UpdaterInstaller's models make. It is the licence
// server too, and that part always refuses: it never accepts a licence or a POS key.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace BackOffice
{
    public class BackOfficeServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly string _apiUsername;
        private readonly string _apiPassword;
        private readonly string _posListFile;

        public BackOfficeServer(int port, string apiUsername, string apiPassword, string posListFile)
        {
            _apiUsername = apiUsername;
            _apiPassword = apiPassword;
            _posListFile = posListFile;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        /// <summary>
        /// Usage: BackOffice.exe PORT API_USERNAME API_PASSWORD. Runs until killed; the POS list is the
        /// poses.json beside the program.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: BackOffice.exe PORT API_USERNAME API_PASSWORD");
                return 1;
            }

            using (var server = new BackOfficeServer(int.Parse(args[0]), args[1], args[2], Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "poses.json")))
            {
                server.Start();
                Console.WriteLine($"Stand-in back office listening on http://127.0.0.1:{args[0]}/");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Reply(context, HttpStatusCode.InternalServerError, new JObject { ["status"] = false, ["message"] = ex.Message });
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.TrimStart('/');
            string method = request.HttpMethod;

            if (method == "GET" && path == "server/status")
            {
                Reply(context, HttpStatusCode.OK, new JObject { ["status"] = true });
                return;
            }

            if (method == "POST" && path == "api/v1/getaccesstoken")
            {
                var form = new Dictionary<string, string>();
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    // Parsed by hand: System.Web's HttpUtility replaces the configuration system under Mono.
                    foreach (string[] pair in reader.ReadToEnd().Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
                    {
                        form[WebUtility.UrlDecode(pair[0])] = WebUtility.UrlDecode(pair[1]);
                    }
                }
                if (form.TryGetValue("username", out string username) && username == _apiUsername
                    && form.TryGetValue("password", out string password) && password == _apiPassword)
                {
                    string token = Guid.NewGuid().ToString("N");
                    lock (_tokens)
                    {
                        _tokens.Add(token);
                    }
                    Reply(context, HttpStatusCode.OK, new JObject { ["token"] = token });
                }
                else
                {
                    Reply(context, HttpStatusCode.Unauthorized, new JObject { ["message"] = "Wrong API username or password" });
                }
                return;
            }

            if (!path.StartsWith("api/"))
            {
                Reply(context, HttpStatusCode.NotFound, new JObject { ["status"] = false, ["message"] = "Not found" });
                return;
            }

            string authorization = request.Headers["Authorization"] ?? string.Empty;
            bool knownToken;
            lock (_tokens)
            {
                knownToken = authorization.StartsWith("Bearer ") && _tokens.Contains(authorization.Substring("Bearer ".Length).Trim());
            }
            if (!knownToken)
            {
                Reply(context, HttpStatusCode.Unauthorized, new JObject { ["status"] = false, ["isUnauthorized"] = true, ["message"] = "Unauthorized" });
                return;
            }

            if (method == "GET" && path == "api/v1/pos/list")
            {
                int offset = int.TryParse(request.QueryString["offset"], out int o) ? o : 0;
                int limit = int.TryParse(request.QueryString["limit"], out int l) ? l : int.MaxValue;
                var poses = JArray.Parse(File.ReadAllText(_posListFile)).Skip(offset).Take(limit);
                Reply(context, HttpStatusCode.OK, new JObject { ["status"] = true, ["pos_details"] = new JArray(poses) });
            }
            else if (method == "POST" && (path == "api/v3/license/status" || path == "api/v3/license/validate"))
            {
                Reply(context, HttpStatusCode.Forbidden, new JObject { ["status"] = false, ["message"] = new JArray("This stand-in licence server accepts no licence") });
            }
            else if (method == "POST" && path == "api/v1/pos/setkey")
            {
                Reply(context, HttpStatusCode.Forbidden, new JObject { ["status"] = false, ["message"] = "This stand-in licence server activates no POS key" });
            }
            else
            {
                Reply(context, HttpStatusCode.NotFound, new JObject { ["status"] = false, ["message"] = "Not found" });
            }
        }

        private static void Reply(HttpListenerContext context, HttpStatusCode statusCode, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = (int)statusCode;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
