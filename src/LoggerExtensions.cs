/*
 * Translates LogLevel into Serilog's LogEventLevel by name in an explicit switch, so the result
 * does not depend on the two enums sharing numbers.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Exceptions;
using Serilog.Formatting.Json;
using Serilog.Sinks.Elasticsearch;
using Serilog.Sinks.File;


namespace Sydevik.Log
{
    public static class  LoggerExtensions 
    {
        public static LogEventLevel ToSerilogLevel(this LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Verbose:
                    return LogEventLevel.Verbose;
                case LogLevel.Debug:
                    return LogEventLevel.Debug;
                case LogLevel.Information:
                    return LogEventLevel.Information;
                case LogLevel.Warning:
                    return LogEventLevel.Warning;
                case LogLevel.Error:
                    return LogEventLevel.Error;
                case LogLevel.Fatal:
                    return LogEventLevel.Fatal;
                // Any value outside the six named members, such as (LogLevel)7, becomes Debug
                // instead of throwing.
                default:
                    return LogEventLevel.Debug;
            }

          
        }
    }

}
