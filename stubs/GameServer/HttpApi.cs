// Stand-in for the game's HTTP servers (server list API, client config API, icon upload and the
// feedback API), on http://127.0.0.1:<port>/. Every reply is the JSON the client parses; ErrCode
// is always the JSON string "0".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using LitJson;

namespace GameServerStandIn
{
    class HttpApi
    {
        // The built-in script zip version of the client is 35; a newer one makes it download ours.
        const int ScriptVersion = 38;

        readonly Account account;
        readonly int httpPort;
        readonly int tcpPort;
        readonly byte[] scriptZip;
        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public HttpApi(Account account, int httpPort, int tcpPort, string scriptDir)
        {
            this.account = account;
            this.httpPort = httpPort;
            this.tcpPort = tcpPort;
            scriptZip = ZipFolder(scriptDir);
            listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        }

        string BaseUrl { get { return "http://127.0.0.1:" + httpPort + "/"; } }

        /// <summary>The API address with its query mark; the client appends "api=..." to it.</summary>
        string ApiUrl { get { return BaseUrl + "api.php?"; } }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "GameServer.Http" };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Serve(ctx);
                }
                catch (Exception e)
                {
                    GameServer.Log("http error: " + e);
                    try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); } catch (Exception) { }
                }
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            NameValueCollection query = HttpUtility.ParseQueryString(req.Url.Query);
            Dictionary<string, byte[]> form = ReadForm(req);
            string path = req.Url.AbsolutePath;
            string api = query["api"] ?? FormText(form, "api");
            GameServer.Log("http " + req.HttpMethod + " " + req.Url.PathAndQuery);

            if (path.EndsWith("list.txt"))
            {
                // The list of server-list addresses: one a line.
                ReplyText(ctx, ApiUrl + "\n");
                return;
            }
            if (path.EndsWith("/script.zip"))
            {
                Reply(ctx, 200, "application/zip", scriptZip);
                return;
            }
            if (path.EndsWith("/feedback"))
            {
                ReplyJson(ctx, Feedback(JsonMapper.ToObject(FormText(form, "api"))));
                return;
            }

            JsonData ret = Ok();
            switch (api)
            {
                case null:
                    // The server-list address checked as it is: only reachability counts.
                    break;
                case "checkUpdate":
                    // No "updateInfo": there is no newer client.
                    break;
                case "serverList":
                    ret["serverList"] = ServerList();
                    break;
                case "serverState":
                    ret["state"] = 0;
                    break;
                case "scriptVersion":
                    ret["version"] = ScriptVersion;
                    ret["url"] = BaseUrl + "script.zip";
                    break;
                case "u3dPackSize":
                    // No asset bundle is held here, so every asked pack adds nothing.
                    ret["Size"] = 0;
                    break;
                case "upload_icon":
                    {
                        byte[] file;
                        form.TryGetValue("file", out file);
                        ret["iconname"] = account.StoreIcon(query["roleId"], file ?? new byte[0]);
                    }
                    break;
                case "download_icon":
                    {
                        byte[] icon = account.GetIcon(query["filename"]);
                        if (icon == null)
                            Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("no such icon"));
                        else
                            Reply(ctx, 200, "image/png", icon);
                    }
                    return;
                default:
                    Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("unknown api " + api));
                    return;
            }
            ReplyJson(ctx, ret);
        }

        static JsonData Ok()
        {
            JsonData ret = new JsonData();
            ret["ErrCode"] = "0";
            return ret;
        }

        JsonData ServerList()
        {
            JsonData urls = new JsonData();
            urls["clientConfigUrl"] = ApiUrl;
            urls["webAuthenUrl"] = ApiUrl;
            urls["uploadImageUrl"] = ApiUrl;
            urls["createOrderUrl"] = ApiUrl;
            urls["payOrderUrl"] = ApiUrl;
            urls["feedbackUrl"] = BaseUrl + "feedback";
            urls["assetBundleUrl"] = BaseUrl + "bundles/";
            urls["clientVoiceUrl"] = ApiUrl;

            JsonData server = new JsonData();
            server["name"] = Ids.ServerName;
            server["url_info"] = urls.ToJson();
            server["server_type"] = 0;
            server["recommend_flag"] = 1;
            server["ip"] = "127.0.0.1";
            server["port"] = tcpPort;
            server["id"] = Ids.ServerId;

            JsonData list = new JsonData();
            list.SetJsonType(JsonType.Array);
            list.Add(server);
            return list;
        }

        /// <summary>The feedback API: "api" is {method, mid, ..., param:{title, ...}}.</summary>
        JsonData Feedback(JsonData api)
        {
            string method = (string)api["method"];
            JsonData ret = new JsonData();
            if (method == "Feedback.sendFeedback")
            {
                JsonData param = api["param"];
                string title = param.Keys.Contains("title") ? (string)param["title"] : string.Empty;
                JsonData fid = new JsonData();
                fid["fid"] = account.AddFeedback(title);
                ret["ret"] = fid;
            }
            else
            {
                JsonData list = new JsonData();
                list.SetJsonType(JsonType.Array);
                foreach (string title in account.Feedbacks())
                {
                    JsonData item = new JsonData();
                    item["msgtitle"] = title;
                    // No one answers feedback here.
                    item["rptitle"] = string.Empty;
                    list.Add(item);
                }
                ret["ret"] = list;
            }
            return ret;
        }

        static Dictionary<string, byte[]> ReadForm(HttpListenerRequest req)
        {
            Dictionary<string, byte[]> form = new Dictionary<string, byte[]>();
            if (!req.HasEntityBody)
                return form;
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string type = req.ContentType ?? string.Empty;
            int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) && b >= 0)
            {
                ReadMultipart(body, type.Substring(b + 9).Trim('"'), form);
            }
            else
            {
                NameValueCollection fields = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
                foreach (string key in fields.AllKeys)
                {
                    if (key != null)
                        form[key] = Encoding.UTF8.GetBytes(fields[key]);
                }
            }
            return form;
        }

        /// <summary>Splits a multipart/form-data body into its named parts.</summary>
        static void ReadMultipart(byte[] body, string boundary, Dictionary<string, byte[]> form)
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                int start = pos + delimiter.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-')
                    break;
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (headerEnd < 0)
                    break;
                string headers = Encoding.UTF8.GetString(body, start, headerEnd - start);
                int dataStart = headerEnd + 4;
                int next = IndexOf(body, delimiter, dataStart);
                if (next < 0)
                    break;
                int dataEnd = next - 2; // the CRLF before the next delimiter
                int n = headers.IndexOf("name=\"", StringComparison.Ordinal);
                if (n >= 0 && dataEnd >= dataStart)
                {
                    int e = headers.IndexOf('"', n + 6);
                    byte[] data = new byte[dataEnd - dataStart];
                    Array.Copy(body, dataStart, data, 0, data.Length);
                    form[headers.Substring(n + 6, e - n - 6)] = data;
                }
                pos = next;
            }
        }

        static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; ++i)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    ++j;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        static string FormText(Dictionary<string, byte[]> form, string key)
        {
            byte[] value;
            return form.TryGetValue(key, out value) ? Encoding.UTF8.GetString(value) : null;
        }

        /// <summary>Zips the folder with the folder's own name as the top entry.</summary>
        static byte[] ZipFolder(string dir)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    if (!string.IsNullOrEmpty(dir))
                    {
                        string root = Path.GetFullPath(dir).TrimEnd(Path.DirectorySeparatorChar);
                        string parent = Path.GetDirectoryName(root);
                        foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                        {
                            string entry = file.Substring(parent.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                            zip.CreateEntryFromFile(file, entry);
                        }
                    }
                }
                return ms.ToArray();
            }
        }

        static void ReplyJson(HttpListenerContext ctx, JsonData json)
        {
            Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json.ToJson()));
        }

        static void ReplyText(HttpListenerContext ctx, string text)
        {
            Reply(ctx, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        static void Reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
