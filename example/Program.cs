using System;
using System.IO;

namespace Sydevik.Log.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            ILogger logger = SLog.Logger;
            var elkLogger = EkxSrilog.Inst.Logger;

            foreach (var arg in args)
            {
                logger.Information("Message {Message}", arg);
                elkLogger.Information("Message {Message}", arg);
            }

            try
            {
                throw new InvalidOperationException("Example failure");
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Caught an exception after {Count} messages", args.Length);
                elkLogger.Error(ex, "Caught an exception after {Count} messages", args.Length);
            }

            logger.Write(LogLevel.Warning, "Logged {Count} messages", args.Length);

            Console.WriteLine($"Verbose enabled: {logger.IsEnabled(LogLevel.Verbose)}");
            Console.WriteLine($"Debug enabled: {logger.IsEnabled(LogLevel.Debug)}");

            logger.Dispose();
            elkLogger.Dispose();

            Console.WriteLine($"Log folder: {Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs")}");
            Console.WriteLine($"Elasticsearch options: {Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logconfig")}");
        }
    }
}
