// Stand-in for the game's server: an HttpListener on 127.0.0.1 that answers the paths the scripts
// call, each computed from the form that was sent, and keeps its data in a JSON file so a later
// run sees it. Each path is one method marked [Path("name")] in a part of this class; a string
// answer is sent as it is, any other as JSON.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace Server
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class PathAttribute : Attribute
    {
        public readonly string path;

        public PathAttribute(string path) => this.path = path;
    }

    public partial class GameServer : IDisposable
    {
        private static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
        private readonly Dictionary<string, Func<NameValueCollection, object>> paths = new Dictionary<string, Func<NameValueCollection, object>>();
        private readonly HttpListener listener = new HttpListener();
        private ServerData data;

        public readonly string host, dataFile;

        /// <summary>Serves at host (http://127.0.0.1:PORT/), with its data in dataFile; a new file holds the first codes.</summary>
        public GameServer(string host, string dataFile)
        {
            this.host = host;
            this.dataFile = Path.GetFullPath(dataFile);
            data = File.Exists(this.dataFile) ? JsonSerializer.Deserialize<ServerData>(File.ReadAllText(this.dataFile), json) : ServerData.New();
            Save();
            foreach (MethodInfo m in typeof(GameServer).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
                if (m.GetCustomAttribute<PathAttribute>() is PathAttribute p)
                    paths[p.path] = m.CreateDelegate<Func<NameValueCollection, object>>(this);
            listener.Prefixes.Add(host);
            listener.Start();
            Task.Run(Listen);
        }

        /// <summary>
        /// The server at the setting SECURITY_SERVER (default http://127.0.0.1:8765/), its data in
        /// SECURITY_SERVER_DATA (default ./data/server.json); null when a server already answers there.
        /// </summary>
        public static GameServer StartFromSettings()
        {
            string host = UnityEngine.Application.Setting("SECURITY_SERVER", "http://127.0.0.1:8765/");
            try
            {
                return new GameServer(host, UnityEngine.Application.Setting("SECURITY_SERVER_DATA", "./data/server.json"));
            }
            catch (HttpListenerException)
            {
                return null;
            }
        }

        /// <summary>A server on a free loopback port.</summary>
        public static GameServer OnFreePort(string dataFile)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new GameServer("http://127.0.0.1:" + port + "/", dataFile);
        }

        public void Dispose() => listener.Close();

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(dataFile));
            File.WriteAllText(dataFile, JsonSerializer.Serialize(data, new JsonSerializerOptions(json) { WriteIndented = true }));
        }

        private async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.Segments[^1];
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection form = HttpUtility.ParseQueryString(context.Request.HttpMethod == "POST" ? body : context.Request.Url.Query);
            string text = "{}";
            if (paths.TryGetValue(path, out var handler))
            {
                lock (paths)
                {
                    object answer = handler(form);
                    Save();
                    text = answer as string ?? JsonSerializer.Serialize(answer, answer.GetType(), json);
                }
                Console.WriteLine("GameServer " + path + ": " + text);
            }
            else context.Response.StatusCode = 404;
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes);
            context.Response.Close();
        }

        private static int Int(NameValueCollection form, string name) => int.TryParse(form[name], out int value) ? value : 0;

        private static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
