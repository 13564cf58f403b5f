// Stands in for the cloud services that the BIM add-in calls: the feature-flag client stream
// (GET /meval/{base64 context}, an event stream of the flags' values) and the identity server's
// analytics id lookup (GET .../identity/v1/users/{id}/analytics). It listens on 127.0.0.1 at the
// addresses that the add-in's cloud configuration file names, and serves flag values from a JSON file
// that the user edits ({"flag-name": value, ...}); a change to the file is streamed as it is saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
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
        private readonly CancellationTokenSource stop = new CancellationTokenSource();

        /// <summary>Requests served, one line each (method, path, status).</summary>
        public List<string> Requests { get; } = new List<string>();

        /// <summary>Listens on the host and port of each address (http, loopback only).</summary>
        public LocalServices(IEnumerable<string> addresses, string flagsFile)
        {
            this.flagsFile = flagsFile;
            foreach (var prefix in addresses.Where(a => !string.IsNullOrEmpty(a)).Select(a => new Uri(a)).Select(u =>
                     {
                         if (!u.IsLoopback) throw new ArgumentException("The local services listen on the loopback address only, not " + u);
                         return $"{u.Scheme}://{u.Host}:{u.Port}/";
                     }).Distinct())
                listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>The addresses that the add-in's cloud configuration file names, from every environment block.</summary>
        public static List<string> AddressesIn(string cloudConfigurationFile)
        {
            var config = JObject.Parse(File.ReadAllText(cloudConfigurationFile));
            return config.Properties().Select(p => p.Value).OfType<JObject>()
                .SelectMany(env => new[] { (string)env["ldClientStream"] ?? (string)env["LdClientStream"], (string)env["identityApi"] ?? (string)env["IdentityApi"] })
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
                Reply(context, 404, "{\"error\":\"not served here\"}");
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // the client went away
            }
        }

        /// <summary>A stable id for a user, as the identity server gives one per user.</summary>
        public static string AnalyticsId(string userId)
        {
            using (var sha = SHA256.Create())
                return "A" + BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(userId))).Replace("-", "").Substring(0, 15);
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
