/*
 * Writes log events to daily-rolling text files under a Logs folder in the application base
 * directory. SerilogSinksLocal builds one Serilog Logger in its constructor and keeps it for its
 * whole lifetime. Each logging method passes its template, values and exception to the Serilog
 * method of the same name and argument count on that logger. Methods that take a LogLevel first
 * convert it with ToSerilogLevel. LogLevel mirrors Serilog's six levels in the same order, and
 * Dispose closes the file by disposing the held logger.
 */
using System;
using System.IO;
using System.Linq;
using Serilog;
using Serilog.Events;
using Serilog.Core;
using Serilog.Exceptions;

namespace Sydevik.Log
{
    public enum LogDestination
    {
        LoggingToLocal,
        LoggingToElk
    }
    /// <summary>
    /// Numbered 0 to 5 in the same order as Serilog's LogEventLevel. ToSerilogLevel maps the
    /// members by name in a switch, so renumbering them here does not change the mapping.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Verbose is the noisiest level, rarely (if ever) enabled for a production app.
        /// </summary>
        Verbose = 0,

        /// <summary>
        /// Debug is used for internal system events that are not necessarily
        /// observable from the outside, but useful when determining how something
        /// happened.
        /// </summary>
        Debug,

        /// <summary>
        /// Information events describe things happening in the system that correspond
        /// to its responsibilities and functions. Generally these are the
        /// observable actions the system can perform.
        /// </summary>
        Information,

        /// <summary>
        /// When service is degraded, endangered, or may be behaving outside of its expected parameters, Warning level events are used.
        /// </summary>
        Warning,

        /// <summary>
        /// When functionality is unavailable or expectations broken, an Error event is used.
        /// </summary>
        Error,

        /// <summary>
        /// The most critical level, Fatal events demand immediate attention.
        /// </summary>
        Fatal
    }

    
    /// <summary>
    /// LocalSerilog日志配置
    /// </summary>
    class LocalSerilogOptions
    {
        
    }
    /// <summary>
    /// Adds no filtering or formatting of its own, so level filtering and the output layout come
    /// entirely from CreateLogger.
    /// </summary>
    class SerilogSinksLocal : ILogger
    {
        public LogDestination LogDest { get; set; }
        /// <summary>
        /// Assigned only in the constructor and has no setter, so each instance writes through a
        /// single logger.
        /// </summary>
        public Logger SeriLogger { get; }

        public SerilogSinksLocal()
        {
            SeriLogger = CreateLogger();
        }

        /// <summary>
        /// Public and static, so each call returns a new, independent Logger over the same file
        /// path. The methods below use only the instance created by the constructor.
        /// </summary>
        public static Logger CreateLogger()
        {
            return new LoggerConfiguration()
                .Enrich.WithThreadId()
                .Enrich.WithExceptionDetails()
                .MinimumLevel.Debug()
                .WriteTo.File(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", ".log"),
                                            LogEventLevel.Verbose,
                                            "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                                            retainedFileCountLimit: 31,
                              
                                            rollOnFileSizeLimit: true,
                                            rollingInterval: RollingInterval.Day,
                                            fileSizeLimitBytes: 268_435_456)

                .CreateLogger();

        }
        public LocalSerilogOptions LogOptions { get; private set; }
        /// <summary>
        /// Debug is the lowest level that reaches the file, and its lines show DBG. Placeholders
        /// take values by position: Debug("Loaded {Count} items", 3) stores Count = 3 and writes
        /// "Loaded 3 items".
        /// </summary>
        public void Debug(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Debug(messageTemplate, propertyValues);
        }

        /// <summary>
        /// The generic overloads call Serilog's matching generic overloads, so no object array is
        /// built for the values at this call.
        /// </summary>
        public void Debug<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Debug(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Debug<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Debug(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Debug<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Debug(messageTemplate, propertyValue);
        }

        public void Debug(string messageTemplate)
        {
            SeriLogger.Debug(messageTemplate);
        }

        /// <summary>
        /// The exception overloads attach the exception to the event. The {Exception} token writes
        /// its text after the message line, and the exception enricher also adds its details as a
        /// structured property.
        /// </summary>
        public void Debug<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Debug(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Debug<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Debug(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Debug(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Debug(exception, messageTemplate, propertyValues);
        }

        public void Debug(Exception exception, string messageTemplate)
        {
            SeriLogger.Debug(exception, messageTemplate);
        }

        public void Debug<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Debug(exception, messageTemplate, propertyValue);
        }

        /// <summary>
        /// Disposing the held logger closes its file sink. SeriLogger cannot be replaced, so this
        /// instance cannot reopen the file afterwards.
        /// </summary>
        public void Dispose()
        {
            SeriLogger.Dispose();
        }

        /// <summary>
        /// Error lines show ERR. Error and every level above it always pass the Debug minimum set
        /// in CreateLogger.
        /// </summary>
        public void Error(string messageTemplate)
        {
            SeriLogger.Error(messageTemplate);
        }

        public void Error<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Error(messageTemplate, propertyValue);
        }

        public void Error<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Error(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Error<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Error(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Error(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Error(exception, messageTemplate, propertyValues);
        }

        public void Error(Exception exception, string messageTemplate)
        {
            SeriLogger.Error(exception, messageTemplate);
        }

        public void Error<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Error(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Error<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Error(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Error(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Error(messageTemplate, propertyValues);
        }

        public void Error<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Error(exception, messageTemplate, propertyValue);
        }

        /// <summary>
        /// Fatal is the highest level, and its lines show FTL.
        /// </summary>
        public void Fatal<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Fatal(messageTemplate, propertyValue);
        }

        public void Fatal(string messageTemplate)
        {
            SeriLogger.Fatal(messageTemplate);
        }

        public void Fatal<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Fatal(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Fatal<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Fatal(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Fatal(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Fatal(messageTemplate, propertyValues);
        }

        public void Fatal(Exception exception, string messageTemplate)
        {
            SeriLogger.Fatal(exception, messageTemplate);
        }

        public void Fatal<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Fatal(exception, messageTemplate, propertyValue);
        }

        public void Fatal<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Fatal(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Fatal<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Fatal(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Fatal(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Fatal(exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Information lines show INF.
        /// </summary>
        public void Information<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Information(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Information(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Information(exception, messageTemplate, propertyValues);


        }

        public void Information<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Information(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Information<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Information(exception, messageTemplate, propertyValue);
        }

        public void Information<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Information(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Information(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Information(messageTemplate, propertyValues);
        }

        public void Information<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Information(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Information<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Information(messageTemplate, propertyValue);
        }

        public void Information(string messageTemplate)
        {
            SeriLogger.Information(messageTemplate);
        }

        public void Information(Exception exception, string messageTemplate)
        {
            SeriLogger.Information(exception, messageTemplate);
        }

        /// <summary>
        /// Checks the converted level against the logger's Debug minimum.
        /// IsEnabled(LogLevel.Verbose) is false and Debug through Fatal are true. An undefined
        /// value such as (LogLevel)9 converts to Debug and so reports true.
        /// </summary>
        public bool IsEnabled(LogLevel level)
        {
            return SeriLogger.IsEnabled(level.ToSerilogLevel());
        }

        /// <summary>
        /// With the Debug minimum set in CreateLogger, none of the Verbose overloads produce
        /// output; their events are dropped before the file sink, which would otherwise mark them
        /// VRB.
        /// </summary>
        public void Verbose(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Verbose(messageTemplate, propertyValues);
        }

        public void Verbose(string messageTemplate)
        {
            SeriLogger.Verbose(messageTemplate);
        }

        public void Verbose<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Verbose(messageTemplate, propertyValue);
        }

        public void Verbose<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Verbose(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Verbose<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Verbose(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Verbose(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Verbose(exception, messageTemplate, propertyValues);
        }

        public void Verbose(Exception exception, string messageTemplate)
        {
            SeriLogger.Verbose(exception, messageTemplate);
        }

        public void Verbose<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Verbose(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Verbose<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Verbose(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Verbose<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Verbose(exception, messageTemplate, propertyValue);
        }

        /// <summary>
        /// Warning lines show WRN.
        /// </summary>
        public void Warning(string messageTemplate)
        {
            SeriLogger.Warning(messageTemplate);
        }

        public void Warning<T>(string messageTemplate, T propertyValue)
        {
            SeriLogger.Warning(messageTemplate, propertyValue);
        }

        public void Warning<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Warning(messageTemplate, propertyValue0, propertyValue1);
        }

        public void Warning(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Warning(exception, messageTemplate, propertyValues);
        }

        public void Warning<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Warning(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Warning<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Warning(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Warning(messageTemplate, propertyValues);
        }

        public void Warning(Exception exception, string messageTemplate)
        {
             SeriLogger.Warning(exception, messageTemplate);
        }

        public void Warning<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Warning(exception, messageTemplate, propertyValue);
        }

        public void Warning<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Warning(exception, messageTemplate, propertyValue0, propertyValue1);
        }

        /// <summary>
        /// These overloads take the level as a value, so Write(LogLevel.Warning, "x") has the same
        /// effect as Warning("x"). A LogLevel outside the six members is written at Debug instead
        /// of failing.
        /// </summary>
        public void Write<T0, T1, T2>(LogLevel level, Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Write(level.ToSerilogLevel(), exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Write<T0, T1>(LogLevel level, Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Write(level.ToSerilogLevel(), exception, messageTemplate, propertyValue0, propertyValue1);
        }

        public void Write<T>(LogLevel level, Exception exception, string messageTemplate, T propertyValue)
        {
            SeriLogger.Write(level.ToSerilogLevel(), exception, messageTemplate, propertyValue);
        }

        public void Write(LogLevel level, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Write(level.ToSerilogLevel(), messageTemplate, propertyValues);
        }

        public void Write<T0, T1, T2>(LogLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            SeriLogger.Write(level.ToSerilogLevel(), messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }

        public void Write<T0, T1>(LogLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            SeriLogger.Write(level.ToSerilogLevel(), messageTemplate, propertyValue0, propertyValue1);
        }

        public void Write<T>(LogLevel level, string messageTemplate, T propertyValue)
        {
            SeriLogger.Write(level.ToSerilogLevel(), messageTemplate, propertyValue);
        }

        /// <summary>
        /// With no values supplied, any {Name} placeholder in the template has nothing to bind and
        /// is written as its literal token text.
        /// </summary>
        public void Write(LogLevel level, string messageTemplate)
        {
            SeriLogger.Write(level.ToSerilogLevel(), messageTemplate);
        }

        public void Write(LogLevel level, Exception exception, string messageTemplate, params object[] propertyValues)
        {
            SeriLogger.Write(level.ToSerilogLevel(), exception, messageTemplate, propertyValues);
        }

        public void Write(LogLevel level, Exception exception, string messageTemplate)
        {
            SeriLogger.Write(level.ToSerilogLevel(), exception, messageTemplate);
        }
    }

}
