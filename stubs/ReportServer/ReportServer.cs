// Replacement for the report service and the update service that WelnoLin.exe and PrivaVan.exe
// talk to: an HttpListener on 127.0.0.1 that answers every call with the ApiResult JSON, from a
// data folder (teams, templates, records, default templates) and a folder of update packages.
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ReportServer
{
    public class Server : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly string _dataFolder;
        readonly string _updatesFolder;
        readonly List<JObject> _teams;
        readonly List<JObject> _templates;
        readonly object _locker = new object();

        public Server(int port, string dataFolder, string updatesFolder)
        {
            Port = port;
            _dataFolder = dataFolder;
            _updatesFolder = updatesFolder;
            _teams = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "teams.json"))).Cast<JObject>().ToList();
            // 模板内容在数据文件中是明文, 存储为 base64
            _templates = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "templates.json"))).Cast<JObject>().ToList();
            foreach (var template in _templates)
            {
                template["Content"] = Base64(File.ReadAllText(Path.Combine(dataFolder, "templates", (string)template["File"])));
                template.Remove("File");
            }
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public int Port { get; }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ReportServer.exe <port> <data folder> [<updates folder>]");
                Environment.Exit(2);
            }
            using (var server = new Server(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : null))
            {
                server.Start();
                Console.WriteLine($"listening on http://127.0.0.1:{server.Port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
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
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            })
            { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        static long Now() => (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

        static object Ok(object data) => new { Data = data, Extra = (object)null, IsError = false, Msg = (string)null, ErrorCode = 0 };

        static object Error(string message, int code = 400) => new { Data = (object)null, Extra = (object)null, IsError = true, Msg = message, ErrorCode = code };

        void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery}");
                if (request.HttpMethod == "GET" && path.StartsWith("updates/"))
                {
                    var file = Path.Combine(_updatesFolder ?? "", Path.GetFileName(path.Substring(8)));
                    if (_updatesFolder == null || !File.Exists(file))
                    {
                        response.StatusCode = 404;
                        return;
                    }
                    Send(response, File.ReadAllBytes(file), "application/zip");
                    return;
                }
                if (request.HttpMethod == "GET" && path == "prttmpl/download/client")
                {
                    if (FindTeam(request.QueryString["accesstoken"]) == null)
                    {
                        response.StatusCode = 401;
                        return;
                    }
                    Send(response, Archive(), "application/zip");
                    return;
                }
                Send(response, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Answer(request, path))), "application/json; charset=utf-8");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        static void Send(HttpListenerResponse response, byte[] body, string contentType)
        {
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        JObject FindTeam(string token)
        {
            return _teams.FirstOrDefault(p => token != null && (string)p["Token"] == token);
        }

        object Answer(HttpListenerRequest request, string path)
        {
            var query = request.QueryString;
            var update = Regex.Match(path, @"^cu/(-?\d+)/(-?\d+)$");
            if (request.HttpMethod == "GET" && update.Success)
            {
                return Ok(CheckUpdate(int.Parse(update.Groups[1].Value), int.Parse(update.Groups[2].Value)));
            }

            var authorization = request.Headers["Authorization"] ?? "";
            var team = FindTeam(authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null);
            if (team == null)
            {
                return Error("无效的访问令牌", 401);
            }
            if (request.HttpMethod == "GET" && path == "team/yhl_client")
            {
                var info = (JObject)team.DeepClone();
                info.Remove("Token");
                return Ok(info);
            }

            var content = Regex.Match(path, @"^prttmpl/(\d+)/base64$");
            lock (_locker)
            {
                if (request.HttpMethod == "GET" && path == "prttmpl/list")
                {
                    var type = query["type"];
                    return Ok(_templates.Where(p => string.IsNullOrEmpty(type) || string.Equals((string)p["Type"], type, StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(p => (long)p["CreateTime"]).ThenByDescending(p => (int)p["Id"]).Select(Model).ToList());
                }
                if (request.HttpMethod == "GET" && content.Success)
                {
                    var template = _templates.FirstOrDefault(p => (int)p["Id"] == int.Parse(content.Groups[1].Value));
                    return template == null ? Error("模板不存在", 404) : Ok((string)template["Content"]);
                }
                if (request.HttpMethod == "POST" && path == "prttmpl")
                {
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    var posted = JObject.Parse(body);
                    if (string.IsNullOrWhiteSpace((string)posted["Name"]))
                    {
                        return Error("模板名称不能为空");
                    }
                    return Ok(Model(Store((int?)posted["Id"] ?? 0, (string)posted["Name"], (string)posted["Type"], (string)posted["Content"])));
                }
                if (request.HttpMethod == "POST" && path == "prttmpl/restoredefault")
                {
                    var type = query["type"];
                    var file = Path.Combine(_dataFolder, "defaults", type + ".txt");
                    if (string.IsNullOrEmpty(type) || Path.GetFileName(file) != type + ".txt" || !File.Exists(file))
                    {
                        file = Path.Combine(_dataFolder, "defaults", "default.txt");
                    }
                    var existing = _templates.FirstOrDefault(p => string.Equals((string)p["Type"], type, StringComparison.OrdinalIgnoreCase) && (string)p["Name"] == "默认模板");
                    return Ok(Model(Store(existing == null ? 0 : (int)existing["Id"], "默认模板", type, Base64(File.ReadAllText(file)))));
                }
            }
            if (request.HttpMethod == "GET" && (path == "prttmpl/designdata" || path == "prttmpl/printdata"))
            {
                return Ok(Records(query["type"], query["ConditionStringData"]));
            }
            return Error("不支持的请求: " + path, 404);
        }

        static object Model(JObject template)
        {
            return new { Id = (int)template["Id"], Name = (string)template["Name"], Type = (string)template["Type"], CreateTime = (long)template["CreateTime"] };
        }

        /// <summary>
        /// Id 0 adds a template under a new Id, any other Id replaces that template.
        /// </summary>
        JObject Store(int id, string name, string type, string content)
        {
            var template = _templates.FirstOrDefault(p => id != 0 && (int)p["Id"] == id);
            if (template == null)
            {
                template = new JObject { ["Id"] = _templates.Select(p => (int)p["Id"]).DefaultIfEmpty(0).Max() + 1 };
                _templates.Add(template);
            }
            template["Name"] = name;
            template["Type"] = type;
            template["Content"] = content;
            template["CreateTime"] = Math.Max(Now(), _templates.Max(p => (long?)p["CreateTime"] ?? 0) + 1);
            return template;
        }

        /// <summary>
        /// Records of the type whose BillId is in the comma-separated condition; all when it is empty.
        /// </summary>
        List<JToken> Records(string type, string condition)
        {
            var file = Path.Combine(_dataFolder, "records", (type ?? "") + ".json");
            if (string.IsNullOrEmpty(type) || Path.GetFileName(file) != type + ".json" || !File.Exists(file))
            {
                return new List<JToken>();
            }
            var billIds = (condition ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            return JArray.Parse(File.ReadAllText(file)).Where(p => billIds.Count == 0 || billIds.Contains((string)p["BillId"])).ToList();
        }

        byte[] Archive()
        {
            using (var zip = new ZipFile(Encoding.UTF8))
            using (var stream = new MemoryStream())
            {
                lock (_locker)
                {
                    foreach (var template in _templates)
                    {
                        var name = string.Join("_", $"{template["Type"]}_{template["Id"]}_{template["Name"]}.yhl".Split(Path.GetInvalidFileNameChars()));
                        zip.AddEntry(name, (string)template["Content"], Encoding.UTF8);
                    }
                }
                zip.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Update packages are named &lt;applicationId&gt;_&lt;version&gt;.zip in the updates folder.
        /// </summary>
        object CheckUpdate(int applicationId, int version)
        {
            var newest = (_updatesFolder != null && Directory.Exists(_updatesFolder) ? Directory.GetFiles(_updatesFolder, applicationId + "_*.zip") : new string[0])
                .Select(p => new { File = Path.GetFileName(p), Match = Regex.Match(Path.GetFileName(p), @"^-?\d+_(\d+)\.zip$") })
                .Where(p => p.Match.Success)
                .Select(p => new { p.File, Version = int.Parse(p.Match.Groups[1].Value) })
                .OrderByDescending(p => p.Version).FirstOrDefault();
            var hasUpdate = newest != null && newest.Version > version;
            return new { HasUpdate = hasUpdate, ClientPath = hasUpdate ? $"http://127.0.0.1:{Port}/updates/{newest.File}" : null };
        }
    }
}
