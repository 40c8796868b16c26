/*
 * Talks to a report-service HTTP API for print templates and their data. Init must run first: it
 * calls GetApiHost, which reads hostconfig.xml for the host and two print flags, and builds one
 * shared HttpClient with a bearer token from the command line. Each Load/Save/Restore method then
 * appends a relative path to _host and sends a request. It unwraps the ApiResult JSON envelope
 * into a success or failure Result. The archive download instead uses a separate WebClient that
 * passes the token in the query string.
 */
using Newtonsoft.Json;
using RailwaySharp.ErrorHandling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace WelnoLin
{
    /// <summary>
    /// 数据加载器
    /// </summary>
    static class DesignerDataLoader
    {
        /// <summary>
        /// 默认API域名
        /// </summary>
        const string API_DOMAIN = "https://www.reportservice.example/";

        /// <summary>
        /// Null until Init runs; every request method then dereferences it, so calling them earlier
        /// throws NullReferenceException.
        /// </summary>
        private static HttpClient _client;
        /// <summary>
        /// The only handler, given to the client built in Init; configured once in the static
        /// constructor.
        /// </summary>
        private static readonly HttpClientHandler _baseHandler = new DesignerDataLoaderHttpClientHandler();
        private static string _host;// 容器主机(最后会加上"/")

        /// <summary>
        /// Used for deserializing every response below, so dates in API results go through
        /// JsonDateTimeConverter.
        /// </summary>
        private static readonly JsonSerializerSettings _jss = new JsonSerializerSettings
        {
            // 添加自定义日期格式化类JsonDateTimeConverter
            Converters = new List<JsonConverter> { new JsonDateTimeConverter() },
        };
        /// <summary>
        /// Runs before any member is used, so the handler is configured before Init hands it to an
        /// HttpClient.
        /// </summary>
        static DesignerDataLoader()
        {
            // Lets the handler choose a client certificate from the certificate store on its own
            // when the server asks for one.
            _baseHandler.ClientCertificateOptions = ClientCertificateOption.Automatic;
        }

        internal static void Init()
        {
            // Besides returning the host, this call sets VariableContext.ShowPrintDialog and
            // DirectPrint as a side effect.
            _host = GetApiHost();
            _client = new HttpClient(_baseHandler);
            _client.BaseAddress = new Uri(_host);
            // HTTP请求授权HTTP authentication with access_token 或Token 
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", VariableContext.CommandLineOptions.Token);
            // Asks the server to keep the connection open for reuse across the many small API
            // calls.
            _client.DefaultRequestHeaders.Add("Connection", "Keep-alive");
        }

        /// <summary>
        /// 获取授权令牌
        /// </summary>
        /// <returns></returns>
        internal static string GetAuthorizationToken()
        {
            // Returns the bare token (the header's Parameter), or null if no Authorization header
            // is set.
            return _client.DefaultRequestHeaders.Authorization == null ? null : _client.DefaultRequestHeaders.Authorization.Parameter;
        }

        /// <summary>
        /// 获取容器主机
        /// </summary>
        /// <returns></returns>
        internal static string GetApiHost()
        {
            // These stay null when the config file is missing, unreadable or lacks an element,
            // which selects the defaults below.
            string apiUrl = null;
            string directPrintStr = null;
            string directPrintNoUiStr = null;

            var f = Path.Combine(VariableContext.RootPath, "hostconfig.xml");
            if (System.IO.File.Exists(f))
            {
                // Any load or parse error is swallowed, so a malformed file behaves like a missing
                // one: default host, both print flags off.
                try
                {
                    XDocument doc = XDocument.Load(f);
                    // The null-conditional chain yields null for a missing root or child element
                    // instead of throwing.
                    apiUrl = doc.Element("WelnoLinHostConfig")?.Element("Host")?.Value;
                    directPrintStr = doc.Element("WelnoLinHostConfig")?.Element("DirectPrint")?.Value;//显示打印对话框并且直接打印
                    directPrintNoUiStr = doc.Element("WelnoLinHostConfig")?.Element("DirectPrintNoUi")?.Value;//不显示打印对话框直接打印
                }
                catch { }
            }

            if (string.IsNullOrWhiteSpace(apiUrl))
                apiUrl = API_DOMAIN;

            if (!apiUrl.EndsWith("/"))
                apiUrl += "/";

            //判断操作系统类型
            OperatingSystem osInfo = Environment.OSVersion;
            //如果是Win2003系统需要把https主定义为http因为win2003不支持https协议
            if (osInfo.Platform == PlatformID.Win32NT && osInfo.Version.Major == 5 && osInfo.Version.Minor >= 1)
            {
                if (apiUrl.StartsWith("https://"))//替换这个主机名称符
                {
                    apiUrl = apiUrl.Replace("https://", "http://");
                }
            }

            //判断桌面本体是否显示打印对话框并且打印
            VariableContext.ShowPrintDialog = false;
            // Both flags are reset on every call, so only an explicit value in the file turns
            // either on.
            VariableContext.DirectPrint = false;
            if (!string.IsNullOrWhiteSpace(directPrintStr)) 
            {
                // Trimmed and case-insensitive: " TRUE " and "1" enable the flag; "yes" or "on"
                // leave it false.
                directPrintStr = directPrintStr.Trim().ToLower();
                if (directPrintStr == "true" || directPrintStr == "1")
                {
                    VariableContext.ShowPrintDialog = true;//显示打印对话框并且直接打印
                }
            }
            //判断桌面本体是否显示打印对话框直接打印
            if (!string.IsNullOrWhiteSpace(directPrintNoUiStr))
            {
                directPrintNoUiStr = directPrintNoUiStr.Trim().ToLower();
                if (directPrintNoUiStr == "true" || directPrintNoUiStr == "1") 
                {
                    VariableContext.DirectPrint = true;//不显示打印对话框直接打印
                }
            }
            return apiUrl;
        }

        /// <summary>
        /// 获取默认Api主机
        /// </summary>
        /// <returns></returns>
        internal static string GetDefaultApiHost()
        {
            // Always the built-in constant, ignoring whatever hostconfig.xml set.
            return API_DOMAIN;
        }

        /// <summary>
        /// 容器主机
        /// </summary>
        internal static string HostUri
        {
            // Null before Init; afterwards always ends with "/".
            get { return _host; }
        }

        /// <summary>
        /// 加载初始化数据
        /// </summary>
        internal static Task<Result<Models.TeamInfo, string>> LoadInitDataAsync()
        {
            // GetStringAsync throws on a non-success status; task.Result then rethrows inside the
            // continuation, so the returned task faults instead of yielding a failed Result.
            return _client.GetStringAsync(_host + "team/yhl_client")
            .ContinueWith(task =>
            {// 异步回调
                var r = JsonConvert.DeserializeObject<Models.ApiResult<Models.TeamInfo>>(task.Result, _jss);
                // The envelope's own error flag decides failure; its Msg becomes the failure
                // value.
                if (r.IsError)
                {
                    return Result.FailWith<Models.TeamInfo, string>(r.Msg);
                }
                return Result.Succeed<Models.TeamInfo, string>(r.Data);
            });
        }

        /// <summary>
        /// 加载模板列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        internal static Task<Result<List<Models.PrintTemplateModel>, string>> LoadTemplateListAsync(string type = null)
        {
            var uri = new Uri(_host + "prttmpl/list");
            // With a null type the query parameter is omitted entirely, not sent empty.
            if (type != null)
                uri = uri.AddParameter("type", type);

            return _client.GetStringAsync(uri)
            .ContinueWith(task =>
            {// 异步回调
                var r = JsonConvert.DeserializeObject<Models.ApiResult<List<Models.PrintTemplateModel>>>(task.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<List<Models.PrintTemplateModel>, string>(r.Msg);
                }
                return Result.Succeed<List<Models.PrintTemplateModel>, string>(r.Data);
            });
        }

        /// <summary>
        /// 加载指定模板
        /// </summary>
        /// <param name="id">模板ID</param>
        /// <returns></returns>
        internal static Task<Result<string, string>> LoadTemplateAsync(int id)
        {
            // The template id goes in the path; the Data string is returned as received, with no
            // base64 decoding here.
            var uri = new Uri($"{_host}prttmpl/{id}/base64");
            return _client.GetStringAsync(uri)
            .ContinueWith(task =>
            {// 异步回调
                var r = JsonConvert.DeserializeObject<Models.ApiResult<string>>(task.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<string, string>(r.Msg);
                }
                return Result.Succeed<string, string>(r.Data);
            });
        }

        /// <summary>
        /// 保存指定模板
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        internal static Task<Result<Models.PrintTemplateModel, string>> SaveTemplateAsync(int id, string name, string type, string content)
        {
            var uri = new Uri(_host + "prttmpl");
            // Serialized with default settings, not _jss, producing properties Id, Name, Type and
            // Content.
            var httpContent = new StringContent(JsonConvert.SerializeObject(new { Id = id, Name = name, Type = type, Content = content }), Encoding.UTF8, "application/json");
            // Unlike GetStringAsync, PostAsync does not throw on an error status, so the body is
            // read and parsed whatever the status code.
            return _client.PostAsync(uri, httpContent)
            .ContinueWith(task =>
            {// 异步回调
                // Returns a Task<string>, so the next continuation receives a nested task and must
                // read task.Result.Result, blocking until the body is read.
                return task.Result.Content.ReadAsStringAsync();
            }).ContinueWith(task =>
            {
                var r = JsonConvert.DeserializeObject<Models.ApiResult<Models.PrintTemplateModel>>(task.Result.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<Models.PrintTemplateModel, string>(r.Msg);
                }
                return Result.Succeed<Models.PrintTemplateModel, string>(r.Data);
            });
        }

        internal static Task<Result<List<T>, string>> LoadTemplateDesignDataAsync<T>(string type = null, string condition = null)
        {
            // A condition that already is a JSON object is deserialized locally into a one-item
            // list and no request is sent; if parsing fails, the catch falls through to the server
            // call.
            if (condition != null && condition.StartsWith("{"))
            {
                try
                {
                    T obj = JsonConvert.DeserializeObject<T>(condition, _jss);
                    // Task.Run only wraps the ready result so both paths return the same task
                    // type.
                    return Task.Run(() => Result.Succeed<List<T>, string>(new List<T>(new T[] { obj })));
                }
                catch
                {
                }
            }

            // Handles a URL-encoded object: "%7B%22Id%22%3A1%7D" decodes to {"Id":1} and is parsed
            // the same way as above.
            if (condition != null && condition.StartsWith("%7B"))
            {
                try
                {
                    var jsonData = System.Web.HttpUtility.UrlDecode(condition);

                    T obj = JsonConvert.DeserializeObject<T>(jsonData, _jss);
                    return Task.Run(() => Result.Succeed<List<T>, string>(new List<T>(new T[] { obj })));
                }
                catch
                {
                }
            }

            var uri = new Uri(_host + "prttmpl/designdata");
            // A null condition is sent as an empty ConditionStringData value rather than left out.
            uri = uri.AddParameter("type", type);
            uri = uri.AddParameter("ConditionStringData", (condition ?? ""));

            return _client.GetStringAsync(uri)
            .ContinueWith(task =>
            {// 异步回调
                var r = JsonConvert.DeserializeObject<Models.ApiResult<List<T>>>(task.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<List<T>, string>(r.Msg);
                }
                return Result.Succeed<List<T>, string>(r.Data);
            });
        }

        /// <summary>
        /// Same flow as LoadTemplateDesignDataAsync (inline JSON first, then URL-encoded JSON, then
        /// the server), but against the printdata endpoint.
        /// </summary>
        internal static Task<Result<List<T>, string>> LoadTemplatePrintDataAsync<T>(string type = null, string condition = null)
        {
            if (condition != null && condition.StartsWith("{"))
            {
                try
                {
                    T obj = JsonConvert.DeserializeObject<T>(condition, _jss);
                    return Task.Run(() => Result.Succeed<List<T>, string>(new List<T>(new T[] { obj })));
                }
                catch
                {
                }
            }

            if (condition != null && condition.StartsWith("%7B"))
            {
                try
                {
                    var jsonData = System.Web.HttpUtility.UrlDecode(condition);

                    T obj = JsonConvert.DeserializeObject<T>(jsonData, _jss);
                    return Task.Run(() => Result.Succeed<List<T>, string>(new List<T>(new T[] { obj })));
                }
                catch
                {
                }
            }

            // Reached only when condition is null, does not start with "{" or "%7B", or failed to
            // parse locally.
            var uri = new Uri(_host + "prttmpl/printdata");
            uri = uri.AddParameter("type", type);
            uri = uri.AddParameter("ConditionStringData", (condition ?? ""));

            return _client.GetStringAsync(uri)
            .ContinueWith(task =>
            {// 异步回调
                var r = JsonConvert.DeserializeObject<Models.ApiResult<List<T>>>(task.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<List<T>, string>(r.Msg);
                }
                return Result.Succeed<List<T>, string>(r.Data);
            });
        }

        /// <summary>
        /// 还原为系统默认模板
        /// </summary>
        /// <returns></returns>
        internal static Task<Result<Models.PrintTemplateModel, string>> RestoreDefaultTemplateAsync(string type)
        {
            var uri = new Uri(_host + "prttmpl/restoredefault");
            uri = uri.AddParameter("type", type);
            // Sends an empty body; the template type travels only in the query string.
            return _client.PostAsync(uri, new StringContent(""))
            .ContinueWith(task =>
            {// 异步回调
                return task.Result.Content.ReadAsStringAsync();
            }).ContinueWith(task =>
            {
                // The response is the template model after the restore, unwrapped like the other
                // calls.
                var r = JsonConvert.DeserializeObject<Models.ApiResult<Models.PrintTemplateModel>>(task.Result.Result, _jss);
                if (r.IsError)
                {
                    return Result.FailWith<Models.PrintTemplateModel, string>(r.Msg);
                }
                return Result.Succeed<Models.PrintTemplateModel, string>(r.Data);
            });
        }

        /// <summary>
        /// 下载模板归档
        /// </summary>
        /// <returns></returns>
        internal static Task<Result<string, string>> DownloadTemplateArchiveAsync(string savePath)
        {
            var uri = new Uri(_host + "prttmpl/download/client");
            // WebClient does not share _client's default headers, so the token is passed as a
            // query parameter instead.
            uri = uri.AddParameter("accesstoken", VariableContext.CommandLineOptions.Token);

            // Bridges WebClient's event-based completion into a Task that callers can await.
            var tcs = new TaskCompletionSource<Result<string, string>>(); //将异步转换为任务
            var client = new System.Net.WebClient();
            client.DownloadFileCompleted += (s, e) =>
            {
                // Disposed inside the handler because the download finishes after this method has
                // returned.
                client.Dispose();
                if (e.Error == null)
                    tcs.SetResult(Result.Succeed<string, string>("OK"));
                else
                    tcs.SetException(e.Error);
            };
            // Starts the download to savePath and returns at once; on success the task's result is
            // the fixed string "OK", and on error the task faults with e.Error.
            client.DownloadFileAsync(uri, savePath);
            return tcs.Task;
        }
    }
}
