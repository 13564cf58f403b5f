// Stands in for the cloud services that the add-ins call: the feature-flag client stream
// (GET /meval/{base64 context}, an event stream of the flags' values), the identity server's
// analytics id lookup (GET .../identity/v1/users/{id}/analytics), the artifacts server's list of
// installers (GET .../metadata.json) and the Informed Design upload (POST .../products/{id}/upload-urls,
// a PUT of each part to the addresses it gives, POST .../products/{id}/complete-upload). It listens on
// 127.0.0.1 at the addresses that the add-in's cloud configuration file names, and serves flag values
// from a JSON file that the user edits ({"flag-name": value, ...}; a change to the file is streamed as
// it is saved) and the installers from another ([{"Name", "Version", "AddinType", "Timestamp",
// "HostApplicationVersion"}, ...]); an upload's parts are kept as one file in UploadFolder. A file that a
// page has the add-in download from a signed address (GET .../downloads/{file name}?{signature}) is
// served from a folder that the user fills.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InventorHost
{
    public sealed class LocalServices : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string flagsFile;
        private readonly string installersFile;
        private readonly Dictionary<string, Upload> uploads = new Dictionary<string, Upload>();
        private readonly CancellationTokenSource stop = new CancellationTokenSource();

        /// <summary>Requests served, one line each (method, path, status).</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>Where a completed upload is kept, under its object key.</summary>
        public string UploadFolder { get; } = Path.Combine(Path.GetTempPath(), "local-services-uploads");

        /// <summary>The folder whose files are served to a page's downloads (none when null).</summary>
        public string DownloadsFolder { get; set; }

        /// <summary>How long a run waits for its addresses while another run of the host holds them.</summary>
        public static TimeSpan Wait { get; } = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Listens on the host and port of each address (http, loopback only). While another run holds
        /// them, waiting is told once and the listener tries again until Wait has passed; then it throws.
        /// </summary>
        public LocalServices(IEnumerable<string> addresses, string flagsFile, string installersFile, Action<string> waiting)
        {
            this.flagsFile = flagsFile;
            this.installersFile = installersFile;
            foreach (var prefix in addresses.Where(a => !string.IsNullOrEmpty(a)).Select(a => new Uri(a)).Select(u =>
                     {
                         if (!u.IsLoopback) throw new ArgumentException("The local services listen on the loopback address only, not " + u);
                         return $"{u.Scheme}://{u.Host}:{u.Port}/";
                     }).Distinct())
                listener.Prefixes.Add(prefix);
            for (var until = DateTime.Now + Wait; ; Thread.Sleep(250))
            {
                try
                {
                    listener.Start();
                    break;
                }
                catch (Exception ex) when ((ex is SocketException || ex is HttpListenerException) && DateTime.Now < until)
                {
                    waiting?.Invoke(ex.Message);
                    waiting = null;
                }
            }
            Task.Run(Serve);
        }

        /// <summary>The addresses that the add-in's cloud configuration file names, from every environment block.</summary>
        public static List<string> AddressesIn(string cloudConfigurationFile)
        {
            var config = JObject.Parse(File.ReadAllText(cloudConfigurationFile));
            return config.Properties().Select(p => p.Value).OfType<JObject>()
                .SelectMany(env => new[] { (string)env["ldClientStream"] ?? (string)env["LdClientStream"], (string)env["identityApi"] ?? (string)env["IdentityApi"], (string)env["ArtifactsUrl"], (string)env["IndApiUrl"] })
                .Where(a => a != null).Distinct().ToList();
        }

        private async Task Serve()
        {
            while (!stop.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (stop.IsCancellationRequested || !listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var response = context.Response;
            try
            {
                if (path.Contains("/meval/"))
                {
                    Note(context, 200);
                    StreamFlags(response);
                    return;
                }
                var parts = path.Split('/');
                int users = Array.IndexOf(parts, "users");
                if (users > 0 && parts.Length > users + 2 && parts[users + 2] == "analytics" && path.Contains("/identity/v1/"))
                {
                    var auth = context.Request.Headers["Authorization"] ?? "";
                    if (!auth.StartsWith("Bearer ") || auth.Length <= "Bearer ".Length)
                    {
                        Reply(context, 401, "{\"error\":\"no access token\"}");
                        return;
                    }
                    Reply(context, 200, JsonConvert.SerializeObject(new { analyticsId = AnalyticsId(parts[users + 1]) }));
                    return;
                }
                if (path.EndsWith("/metadata.json") && context.Request.HttpMethod == "GET")
                {
                    if (installersFile == null || !File.Exists(installersFile)) Reply(context, 404, "{\"error\":\"no installers listed\"}");
                    else Reply(context, 200, File.ReadAllText(installersFile));
                    return;
                }
                int downloads = Array.IndexOf(parts, "downloads");
                if (downloads > 0 && parts.Length == downloads + 2 && context.Request.HttpMethod == "GET")
                {
                    var file = DownloadsFolder == null ? null : Path.Combine(DownloadsFolder, Uri.UnescapeDataString(parts[downloads + 1]));
                    if (file == null || !File.Exists(file)) Reply(context, 404, "{\"error\":\"no such file to download\"}");
                    else ReplyFile(context, file);
                    return;
                }
                int products = Array.IndexOf(parts, "products"), uploadsAt = Array.IndexOf(parts, "uploads");
                if (products > 0 && parts.Length == products + 3 || uploadsAt > 0 && parts.Length == uploadsAt + 3)
                {
                    var auth = context.Request.Headers["Authorization"] ?? "";
                    if (products > 0 && (!auth.StartsWith("Bearer ") || auth.Length <= "Bearer ".Length)) Reply(context, 401, "{\"error\":\"no access token\"}");
                    else if (products > 0) ReplyUpload(context, parts[products + 1], parts[products + 2], string.Join("/", parts.Take(products)));
                    else ReplyPart(context, parts[uploadsAt + 1], parts[uploadsAt + 2]);
                    return;
                }
                Reply(context, 404, "{\"error\":\"not served here\"}");
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // the client went away
            }
        }

        private sealed class Upload
        {
            public string ObjectKey;
            public byte[][] Parts;
        }

        /// <summary>Starts an upload (the part addresses it answers are on this listener) or completes it into one file.</summary>
        private void ReplyUpload(HttpListenerContext context, string productId, string step, string basePath)
        {
            var request = context.Request;
            JObject body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = JObject.Parse(reader.ReadToEnd());
            var answer = new JObject { ["productId"] = productId, ["accessId"] = request.QueryString["accessId"], ["accessType"] = request.QueryString["accessType"] };
            var fileName = Path.GetFileName((string)body["fileName"] ?? "");
            if (step == "upload-urls" && (int?)body["parts"] > 0 && fileName.Length > 0)
            {
                var key = Guid.NewGuid().ToString("N");
                var upload = new Upload { ObjectKey = productId + "-" + key + "-" + fileName, Parts = new byte[(int)body["parts"]][] };
                lock (uploads) uploads[key] = upload;
                answer["urls"] = new JArray(Enumerable.Range(0, upload.Parts.Length).Select(i => $"{request.Url.Scheme}://{request.Url.Authority}{basePath}/uploads/{key}/{i}"));
                answer["uploadKey"] = key;
                answer["objectKey"] = upload.ObjectKey;
                Reply(context, 200, answer.ToString(Formatting.None));
                return;
            }
            Upload done;
            lock (uploads) uploads.TryGetValue((string)body["uploadKey"] ?? "", out done);
            if (step != "complete-upload" || done == null || done.ObjectKey != (string)body["objectKey"] || done.Parts.Any(p => p == null) || done.Parts.Sum(p => p.Length) != (long?)body["fileSize"])
            {
                Reply(context, 400, JsonConvert.SerializeObject(new { error = $"{step}: no such upload, a part is missing or the size differs" }));
                return;
            }
            lock (uploads) uploads.Remove((string)body["uploadKey"]);
            Directory.CreateDirectory(UploadFolder);
            File.WriteAllBytes(Path.Combine(UploadFolder, done.ObjectKey), done.Parts.SelectMany(p => p).ToArray());
            foreach (var field in new[] { "objectKey", "contentType", "fileName", "fileSize" }) answer[field] = body[field];
            Reply(context, 200, answer.ToString(Formatting.None));
        }

        /// <summary>One part of an upload, PUT to the address that upload-urls gave for it.</summary>
        private void ReplyPart(HttpListenerContext context, string key, string index)
        {
            Upload upload;
            lock (uploads) uploads.TryGetValue(key, out upload);
            if (context.Request.HttpMethod != "PUT" || upload == null || !int.TryParse(index, out var i) || i < 0 || i >= upload.Parts.Length)
            {
                Reply(context, 404, "{\"error\":\"no such upload part\"}");
                return;
            }
            using (var bytes = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(bytes);
                lock (uploads) upload.Parts[i] = bytes.ToArray();
            }
            Reply(context, 200, "{}");
        }

        /// <summary>A stable id for a user, as the identity server gives one per user.</summary>
        public static string AnalyticsId(string userId)
        {
            using (var sha = SHA256.Create())
                return "A" + BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(userId))).Replace("-", "").Substring(0, 15);
        }

        private void ReplyFile(HttpListenerContext context, string file)
        {
            Note(context, 200);
            context.Response.ContentType = "application/octet-stream";
            using (var stream = File.OpenRead(file))
            {
                context.Response.ContentLength64 = stream.Length;
                stream.CopyTo(context.Response.OutputStream);
            }
            context.Response.Close();
        }

        private void Reply(HttpListenerContext context, int status, string json)
        {
            Note(context, status);
            var bytes = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private void Note(HttpListenerContext context, int status)
        {
            lock (Requests) Requests.Add($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} {status}");
        }

        /// <summary>The flags as the file holds them now; a missing file holds none.</summary>
        public Dictionary<string, object> ReadFlags()
        {
            if (flagsFile == null || !File.Exists(flagsFile)) return new Dictionary<string, object>();
            var json = JObject.Parse(File.ReadAllText(flagsFile));
            return json.Properties().ToDictionary(p => p.Name, p => ((JValue)p.Value).Value);
        }

        /// <summary>Sends every flag (a "put" event), then each flag whose value the user changes (a "patch" event).</summary>
        private void StreamFlags(HttpListenerResponse response)
        {
            response.StatusCode = 200;
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            using (var writer = new StreamWriter(response.OutputStream, new UTF8Encoding(false)) { AutoFlush = true })
            {
                var sent = ReadFlags();
                writer.Write("event:put\ndata:" + JsonConvert.SerializeObject(sent.ToDictionary(p => p.Key, p => new { value = p.Value })) + "\n\n");
                var stamp = Stamp();
                while (!stop.IsCancellationRequested)
                {
                    Thread.Sleep(250);
                    if (Stamp() == stamp) continue;
                    stamp = Stamp();
                    Dictionary<string, object> now;
                    try
                    {
                        now = ReadFlags();
                    }
                    catch (JsonException)
                    {
                        continue; // the user is half-way through an edit
                    }
                    foreach (var pair in now.Where(p => !sent.TryGetValue(p.Key, out var old) || !Equals(old, p.Value)))
                        writer.Write("event:patch\ndata:" + JsonConvert.SerializeObject(new { key = pair.Key, value = pair.Value }) + "\n\n");
                    sent = now;
                }
            }
        }

        private DateTime Stamp() => flagsFile != null && File.Exists(flagsFile) ? File.GetLastWriteTimeUtc(flagsFile) : DateTime.MinValue;

        public void Dispose()
        {
            stop.Cancel();
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
