/*
 * Builds one process-wide Serilog logger that sends events to Elasticsearch, with its settings
 * kept as JSON in a "logconfig" file in the application base directory. The static constructor
 * creates the single EkxSrilog instance. Its private constructor reads or creates that file and
 * fills in defaults, and only then calls CreateLogger, which reads every value back through
 * LogOptions. Assigning LogOptions swaps in new settings, disposes the current logger and its
 * failure file sink, builds replacements and saves the settings to the same file.
 */
using Newtonsoft.Json;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Json;
using Serilog.Sinks.Elasticsearch;
using Serilog.Sinks.File;

using System;
using System.IO;

namespace Sydevik.Log
{  

    public class EkxSrilog
    {
        string logCfgFile;
        ElkSerilogOptions opt;
        /// <summary>
        /// Failure sink of the current Elasticsearch sink. CreateLogger makes a new one on every
        /// call, so this reference lets the LogOptions setter close the old one before rebuilding.
        /// </summary>
        FileSink failSink;

        /// <summary>
        /// 单例对象
        /// </summary>
        public static EkxSrilog Inst { get; private set; }
        /// <summary>
        /// 日志操作对象
        /// </summary>
        public Logger Logger { get; private set; }

        /// <summary>
        /// Runs once, before the first use of any static member, so the file is read and the logger
        /// built on first access to Inst. An exception thrown here, such as one from malformed
        /// JSON, surfaces as a TypeInitializationException.
        /// </summary>
        static EkxSrilog()
        {
            Inst = new EkxSrilog();
        }

        private EkxSrilog()
        {

            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logconfig");
            logCfgFile = path;

            if (!File.Exists(path))
            {
                // Dispose releases the handle at once so ReadAllText can open the file. The empty
                // text then deserializes to null, and the defaults branch below rewrites the file.
                File.Create(path).Dispose();
            }
            string txt = File.ReadAllText(path);

            // Newtonsoft builds the object with the parameterless constructor and sets only the
            // properties present in the JSON, so any omitted setting keeps the default assigned
            // there.
            opt = JsonConvert.DeserializeObject<ElkSerilogOptions>(txt);
            
            // A missing file, an empty file or an empty Address replaces all settings with
            // defaults, dropping any other values that were in the file. The defaults are saved so
            // the file can be edited afterwards.
            if (opt == null || string.IsNullOrEmpty(opt.Address))
            {
                opt = new ElkSerilogOptions( );

                File.WriteAllText(path, JsonConvert.SerializeObject(opt));

            }
            else
            {
                if (opt.Address.Length <= 0)
                {
                    opt.Address = "http://localhost";
                }
                // A zero or negative port, such as 0 or -1, becomes 9200 for this run only; the
                // corrected value is not written back to the file.
                if (opt.Port <= 0)
                {
                    opt.Port = 9200;
                }
            }

            // Must come after opt is final, since CreateLogger reads every setting through
            // LogOptions.
            Logger = CreateLogger();
        }
        
        Logger CreateLogger()
        {
           return new LoggerConfiguration()
                .MinimumLevel.Is(LogOptions.LevelSwitch ?? LogEventLevel.Debug)
                .WriteTo.Elasticsearch(new ElasticsearchSinkOptions(new Uri($"{LogOptions.Address}:{LogOptions.Port}"))
                                       {
                                           MinimumLogEventLevel = LogOptions.MinimumLogEventLevel,
                                           BufferBaseFilename = LogOptions.BufferBaseFilename,
                                           BufferFileSizeLimitBytes = LogOptions.BufferFileSizeLimitBytes,
                                           InlineFields = LogOptions.InlineFields,
                                           BufferRetainedInvalidPayloadsLimitBytes = LogOptions.BufferRetainedInvalidPayloadsLimitBytes,
                                           BufferLogShippingInterval = TimeSpan.FromMilliseconds(LogOptions.BufferLogShippingInterval),
                                           ConnectionTimeout = TimeSpan.FromMilliseconds(LogOptions.ConnectionTimeout),
                                           QueueSizeLimit = LogOptions.QueueSizeLimit,
                                           AutoRegisterTemplate = LogOptions.AutoRegisterTemplate,
                                           AutoRegisterTemplateVersion = LogOptions.AutoRegisterTemplateVersion == 0 ? (AutoRegisterTemplateVersion?)null : LogOptions.AutoRegisterTemplateVersion,
                                           RegisterTemplateFailure = LogOptions.RegisterTemplateFailure,
                                           TemplateName = string.IsNullOrEmpty(LogOptions.TemplateName) ? "serilog-events-template" : LogOptions.TemplateName,
                                           OverwriteTemplate = LogOptions.OverwriteTemplate,
                                           NumberOfShards = LogOptions.NumberOfShards,
                                           NumberOfReplicas = LogOptions.NumberOfReplicas,
                                           IndexFormat = string.IsNullOrEmpty(LogOptions.IndexFormat) ? "logstash-{0:yyyy.MM.dd}" : LogOptions.IndexFormat,
                                           DeadLetterIndexName = string.IsNullOrEmpty(LogOptions.DeadLetterIndexName) ? "deadletter-{0:yyyy.MM.dd}" : LogOptions.DeadLetterIndexName,
                                           TypeName = LogOptions.TypeName,
                                           PipelineName = LogOptions.PipelineName,
                                           BatchPostingLimit = LogOptions.BatchPostingLimit > 0 ? LogOptions.BatchPostingLimit : 50,
                                           SingleEventSizePostingLimit = LogOptions.SingleEventSizePostingLimit,
                                           Period = TimeSpan.FromMilliseconds(LogOptions.Period),
                                           BufferFileCountLimit = LogOptions.BufferFileCountLimit ?? 31,
                                           FailureCallback = e => Console.WriteLine("Unable to submit event " + e.MessageTemplate),
                                           EmitEventFailure = EmitEventFailureHandling.WriteToSelfLog | EmitEventFailureHandling.WriteToFailureSink | EmitEventFailureHandling.RaiseCallback,
                                           FailureSink = failSink = new FileSink($"./fail-{DateTime.Now.ToString("yyyy-MM-dd")}.txt", new JsonFormatter(), null)
                                       })
                .CreateLogger();
        }


        /// <summary>
        /// 日志配置参数
        /// </summary>
        public ElkSerilogOptions LogOptions
        {
            // Returns the live object. Changing its properties neither rebuilds the logger nor
            // saves the file; only assigning a whole options object does both.
            get { return opt; }
            set
            {
                opt = value;

                // The old logger and its failure file are closed before replacements are created,
                // so a new failure sink on the same day can open the same file name.
                Logger.Dispose();
                failSink.Dispose();
                Logger = CreateLogger();

                File.WriteAllText(logCfgFile, JsonConvert.SerializeObject(value));
            }
        }

    }
    /// <summary>
    /// ElkSerilog日志配置
    /// </summary>
    public class ElkSerilogOptions
    {
        public ElkSerilogOptions()
        {
            Address = "http://localhost";
            Port = 9200;
            MinimumLogEventLevel = LogEventLevel.Debug;
            LevelSwitch = LogEventLevel.Debug;
            BufferFileSizeLimitBytes = 104857600L;
            BufferRetainedInvalidPayloadsLimitBytes = 0;
            BufferLogShippingInterval = 5000;

            ConnectionTimeout = 5000;
            QueueSizeLimit = 100000;
            AutoRegisterTemplate = true;
            RegisterTemplateFailure = RegisterTemplateRecovery.IndexAnyway;

            // CreateLogger replaces an empty TemplateName, IndexFormat or DeadLetterIndexName with
            // its own default. The other empty strings are passed to the sink as they are.
            BufferBaseFilename = "";
            TemplateName = "";
            IndexFormat = "";
            DeadLetterIndexName = "";
            TypeName = "";
            PipelineName = "";
            Period = 2000;
        }

        /// <summary>
        /// ElasticsearchUrl
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Elasticsearch port
        /// </summary>
        public int Port { get; set; }


        public LogEventLevel? MinimumLogEventLevel { get; set; }
        /// <summary>
        /// Minimum level of the whole logger, or Debug when null. MinimumLogEventLevel applies at
        /// the Elasticsearch sink, so an event must pass both levels to be sent.
        /// </summary>
        public LogEventLevel? LevelSwitch { get; set; }
        public string BufferBaseFilename { get; set; }
        public long? BufferFileSizeLimitBytes { get; set; }
        public bool InlineFields { get; set; }
        public long? BufferRetainedInvalidPayloadsLimitBytes { get; set; }
        public long BufferLogShippingInterval { get; set; }
        public long ConnectionTimeout { get; set; }
        public int QueueSizeLimit { get; set; }
        public bool AutoRegisterTemplate { get; set; }
        public AutoRegisterTemplateVersion AutoRegisterTemplateVersion { get; set; }
        public RegisterTemplateRecovery RegisterTemplateFailure { get; set; }
        public string TemplateName { get; set; }
        public bool OverwriteTemplate { get; set; }
        public int? NumberOfShards { get; set; }
        public int? NumberOfReplicas { get; set; }
        public string IndexFormat { get; set; }
        public string DeadLetterIndexName { get; set; }
        public string TypeName { get; set; }
        public string PipelineName { get; set; }
        public int BatchPostingLimit { get; set; }
        public long? SingleEventSizePostingLimit { get; set; }
        public long Period { get; set; }
        public int? BufferFileCountLimit { get; set; }

    }
}
