using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog.Events;
using Sydevik.Log.Stubs;
using Xunit;

namespace Sydevik.Log.Tests
{
    // EkxSrilog is a process-wide singleton: its tests stay in this one class, which xunit runs one test at a time.
    public class EkxSrilogTests
    {
        static readonly string ConfigFile = Path.Combine(AppContext.BaseDirectory, "logconfig");
        static readonly string StartupConfig;

        static EkxSrilogTests()
        {
            // Written before anything touches EkxSrilog.Inst, whose first access reads it.
            File.WriteAllText(ConfigFile, "{\"Address\":\"\"}");
            _ = EkxSrilog.Inst;
            StartupConfig = File.ReadAllText(ConfigFile);
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void FirstAccessWritesDefaultsOverEmptyAddress()
        {
            var options = JsonConvert.DeserializeObject<ElkSerilogOptions>(StartupConfig);

            Assert.Equal("http://localhost", options.Address);
            Assert.Equal(9200, options.Port);
        }

        [Fact]
        public void LoggerShipsEventsAndOptionsAreSaved()
        {
            int port = FreePort();
            using (var stub = new ElasticsearchStub(port))
            {
                EkxSrilog.Inst.LogOptions = new ElkSerilogOptions { Address = "http://localhost", Port = port };
                EkxSrilog.Inst.Logger.Information("Order {OrderId} shipped", 42);
                EkxSrilog.Inst.Logger.Warning("Stock of {Item} low", "pens");
                EkxSrilog.Inst.Logger.Dispose();

                var documents = stub.Documents[$"logstash-{DateTime.UtcNow:yyyy.MM.dd}"].Select(JObject.Parse).ToList();
                Assert.Equal(2, documents.Count);
                Assert.Equal("Order 42 shipped", (string)documents[0]["message"]);
                Assert.Equal("Information", (string)documents[0]["level"]);
                Assert.Equal(42, (int)documents[0]["fields"]["OrderId"]);
                Assert.Equal("Stock of \"pens\" low", (string)documents[1]["message"]);
                Assert.Equal("Warning", (string)documents[1]["level"]);
                Assert.Equal("pens", (string)documents[1]["fields"]["Item"]);
            }
            Assert.Equal(port, JsonConvert.DeserializeObject<ElkSerilogOptions>(File.ReadAllText(ConfigFile)).Port);
        }

        [Fact]
        public void OptionsSetLevelAndIndex()
        {
            int port = FreePort();
            using (var stub = new ElasticsearchStub(port))
            {
                EkxSrilog.Inst.LogOptions = new ElkSerilogOptions
                {
                    Address = "http://localhost", Port = port, MinimumLogEventLevel = LogEventLevel.Warning, IndexFormat = "app-{0:yyyy.MM}"
                };
                EkxSrilog.Inst.Logger.Information("Below the minimum");
                EkxSrilog.Inst.Logger.Warning("At the minimum");
                EkxSrilog.Inst.Logger.Dispose();

                var index = Assert.Single(stub.Documents);
                Assert.Equal($"app-{DateTime.UtcNow:yyyy.MM}", index.Key);
                Assert.Equal("At the minimum", (string)JObject.Parse(Assert.Single(index.Value))["message"]);
            }
        }

        [Fact]
        public void UnsentEventGoesToFailFile()
        {
            var id = Guid.NewGuid().ToString("N");
            EkxSrilog.Inst.LogOptions = new ElkSerilogOptions { Address = "http://localhost", Port = FreePort() };
            EkxSrilog.Inst.Logger.Information("Unsent {Id}", id);
            EkxSrilog.Inst.Logger.Dispose();

            using (var stream = new FileStream($"fail-{DateTime.Now:yyyy-MM-dd}.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                Assert.Contains(id, reader.ReadToEnd());
            }
        }
    }
}
