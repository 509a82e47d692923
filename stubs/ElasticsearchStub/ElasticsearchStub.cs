// Stand-in for an Elasticsearch 7.x node, for running and testing Sydevik.Log. It answers only the
// calls that Serilog.Sinks.Elasticsearch makes (cluster information, index templates and _bulk),
// keeps the documents it receives in memory and prints each one as "<index> <document>".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Sydevik.Log.Stubs
{
    public class ElasticsearchStub : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly ConcurrentDictionary<string, string> templates = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Documents received, as JSON text, by index name
        /// </summary>
        public ConcurrentDictionary<string, ConcurrentQueue<string>> Documents { get; } = new ConcurrentDictionary<string, ConcurrentQueue<string>>();

        public ElasticsearchStub(int port)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Task.Run(Serve);
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9200;
            using (new ElasticsearchStub(port))
            {
                Console.WriteLine($"Elasticsearch stand-in listening on http://localhost:{port}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string body = new StreamReader(request.InputStream).ReadToEnd();
            string path = request.Url.AbsolutePath;
            string reply = "{}";

            response.Headers["X-Elastic-Product"] = "Elasticsearch";
            if (path == "/")
            {
                reply = "{\"name\":\"stub\",\"cluster_name\":\"stub\",\"version\":{\"number\":\"7.17.0\"},\"tagline\":\"You Know, for Search\"}";
            }
            else if (path.StartsWith("/_template/"))
            {
                string name = path.Substring("/_template/".Length);
                if (request.HttpMethod == "PUT")
                {
                    templates[name] = body;
                    reply = "{\"acknowledged\":true}";
                }
                else if (!templates.ContainsKey(name))
                {
                    response.StatusCode = 404;
                }
            }
            else if (path == "/_bulk")
            {
                reply = Bulk(body);
            }
            else
            {
                response.StatusCode = 404;
            }

            if (request.HttpMethod != "HEAD")
            {
                var bytes = Encoding.UTF8.GetBytes(reply);
                response.ContentType = "application/json";
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }

        string Bulk(string body)
        {
            var lines = body.Split('\n', StringSplitOptions.RemoveEmptyEntries);
            var items = new JsonArray();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                string index = (string)JsonNode.Parse(lines[i]).AsObject().First().Value["_index"];
                Documents.GetOrAdd(index, _ => new ConcurrentQueue<string>()).Enqueue(lines[i + 1]);
                Console.WriteLine($"{index} {lines[i + 1]}");
                items.Add(new JsonObject { ["index"] = new JsonObject { ["_index"] = index, ["status"] = 201 } });
            }
            return new JsonObject { ["took"] = 1, ["errors"] = false, ["items"] = items }.ToJsonString();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
