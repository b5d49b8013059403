// Stand-in for the audit Web API: an HttpListener on 127.0.0.1 serving the URIs the add-in calls,
// over the data files in data/ and the uploads kept in a store directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using RenreVio.Common.Entities.DataModels;

namespace RenreVio.StandIn
{
    public class AuditApiServer
    {
        private HttpListener listener;
        private Thread thread;
        private AuditStore store;

        public static string DefaultStoreDirectory => Path.Combine(Path.GetTempPath(), "RenreVio.StandIn.WebApi");

        public string StoreDirectory { get; private set; }

        /// <summary>
        /// Where each request is logged ("GET /uri -> 200"); null logs nothing.
        /// </summary>
        public TextWriter Log { get; set; }

        /// <summary>
        /// Listens on http://127.0.0.1:port/. storeDir null or empty: DefaultStoreDirectory; dataDir
        /// null: the data folder beside the program.
        /// </summary>
        public void Start(int port, string storeDir = null, string dataDir = null)
        {
            this.StoreDirectory = string.IsNullOrEmpty(storeDir) ? DefaultStoreDirectory : storeDir;
            this.store = new AuditStore(dataDir ?? FindDataDirectory(), this.StoreDirectory);
            this.listener = new HttpListener();
            this.listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            this.listener.Start();
            this.thread = new Thread(this.Listen) { IsBackground = true, Name = "AuditApiServer" };
            this.thread.Start(this.listener);
        }

        public void Stop()
        {
            if (this.listener != null)
            {
                this.listener.Close();
                this.thread.Join(5000);
                this.listener = null;
            }
        }

        private static string FindDataDirectory()
        {
            string assemblyDir = Path.GetDirectoryName(new Uri(typeof(AuditApiServer).Assembly.CodeBase).LocalPath);
            foreach (string dir in new[] { AppDomain.CurrentDomain.BaseDirectory, assemblyDir })
            {
                string dataDir = Path.Combine(dir, "data");
                if (File.Exists(Path.Combine(dataDir, "rules.json")))
                {
                    return dataDir;
                }
            }
            throw new DirectoryNotFoundException("No data/rules.json beside " + assemblyDir);
        }

        private void Listen(object state)
        {
            var httpListener = (HttpListener)state;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = httpListener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                this.Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            int status = 200;
            string body;
            try
            {
                // Base URL + "/" + a URI that begins with "/" gives "//Audit/...": empty segments are dropped.
                string[] parts = request.RawUrl.Split(new[] { '?' }, 2);
                string path = string.Join("/", parts[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
                Dictionary<string, string> query = ParseQuery(parts.Length > 1 ? parts[1] : string.Empty);
                byte[] content = ReadAll(request.InputStream);

                switch (request.HttpMethod + " " + path)
                {
                    case "GET contentcontrol/getcontentcontrolsforenglish":
                        body = JsonConvert.SerializeObject(this.store.Rules);
                        break;
                    case "POST audit/getopenauditsforloggedinuser":
                        string text = Encoding.UTF8.GetString(content).Trim();
                        string cbCode = text.StartsWith("\"") ? JsonConvert.DeserializeObject<string>(text) : text.Length > 0 ? text : Get(query, "cbCode");
                        body = JsonConvert.SerializeObject(this.store.GetOpenAudits(cbCode));
                        break;
                    case "GET audit/getprepopulatedsections":
                        body = JsonConvert.SerializeObject(this.store.GetPrepopulatedSections(Get(query, "auditId")));
                        break;
                    case "GET audit/getsectionsclassifiedbyrow":
                        body = JsonConvert.SerializeObject(this.store.GetSectionsClassifiedByRow(Get(query, "auditId")));
                        break;
                    case "GET audit/getauditstartdataandstatusbylicensecodeandlanguagecode":
                        body = JsonConvert.SerializeObject(this.store.GetStatus(Get(query, "licenseCode"), Get(query, "languageCode")));
                        break;
                    case "POST audit/uploaddata":
                    case "POST audit/uploadfile":
                        if (!HasBearerToken(request))
                        {
                            status = 401;
                            context.Response.AddHeader("WWW-Authenticate", "Bearer");
                            body = Message("Authorization has been denied for this request.");
                        }
                        else if (path == "audit/uploaddata")
                        {
                            bool.TryParse(Get(query, "fromErrataSubmit"), out bool fromErrataSubmit);
                            var controls = JsonConvert.DeserializeObject<List<ContentControl>>(Encoding.UTF8.GetString(content));
                            body = JsonConvert.SerializeObject(this.store.Upload(Get(query, "auditid"), controls, fromErrataSubmit));
                        }
                        else
                        {
                            byte[] file = ReadFilePart(request.ContentType, content, out string partFileName);
                            if (file == null)
                            {
                                status = 400;
                                body = Message("The request has no multipart part named \"file\".");
                            }
                            else
                            {
                                body = JsonConvert.SerializeObject(this.store.SaveFile(request.Headers["fileName"] ?? partFileName, file));
                            }
                        }
                        break;
                    default:
                        status = 404;
                        body = Message("No HTTP resource was found that matches the request URI.");
                        break;
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = Message(ex.Message);
            }

            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // The client went away; nothing to answer.
            }
            this.Log?.WriteLine($"{request.HttpMethod} {request.RawUrl} -> {status}");
        }

        private static string Message(string text)
        {
            return JsonConvert.SerializeObject(new { Message = text });
        }

        private static bool HasBearerToken(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"] ?? string.Empty;
            return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) && header.Substring(7).Trim().Length > 0;
        }

        private static Dictionary<string, string> ParseQuery(string queryString)
        {
            var query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in queryString.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                query[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : string.Empty;
            }
            return query;
        }

        private static string Get(Dictionary<string, string> query, string key)
        {
            return query.TryGetValue(key, out string value) ? value : null;
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// The content of the multipart/form-data part named "file", or null; partFileName is that
        /// part's filename.
        /// </summary>
        private static byte[] ReadFilePart(string contentType, byte[] content, out string partFileName)
        {
            partFileName = null;
            Match boundary = Regex.Match(contentType ?? string.Empty, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!boundary.Success)
            {
                return null;
            }

            byte[] delimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary.Groups[1].Value);
            // The first delimiter has no line break before it; search as if the body began with one.
            byte[] body = Encoding.ASCII.GetBytes("\r\n").Concat(content).ToArray();
            int position = IndexOf(body, delimiter, 0);
            while (position >= 0)
            {
                int headerStart = position + delimiter.Length + 2;
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), headerStart);
                int next = headerEnd < 0 ? -1 : IndexOf(body, delimiter, headerEnd + 4);
                if (next < 0)
                {
                    return null;
                }

                string headers = Encoding.UTF8.GetString(body, headerStart, headerEnd - headerStart);
                if (Regex.IsMatch(headers, "(^|[;\\s])name=\"?file\"?\\s*(;|$)", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                {
                    Match fileName = Regex.Match(headers, "filename=\"?([^\";\\r\\n]+)\"?", RegexOptions.IgnoreCase);
                    partFileName = fileName.Success ? fileName.Groups[1].Value : null;
                    int start = headerEnd + 4;
                    var file = new byte[next - start];
                    Array.Copy(body, start, file, 0, file.Length);
                    return file;
                }
                position = next;
            }
            return null;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
