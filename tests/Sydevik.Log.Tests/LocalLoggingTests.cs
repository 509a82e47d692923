using System;
using System.IO;
using Xunit;

namespace Sydevik.Log.Tests
{
    public class LocalLoggingTests
    {
        [Fact]
        public void SLogLoggerWritesTodaysFileUnderLogs()
        {
            var id = Guid.NewGuid().ToString("N");
            var logger = SLog.Logger;

            logger.Information("Information {Id}", id);
            logger.Write(LogLevel.Warning, "Warning {Id} {Count}", id, 2);
            logger.Error(new InvalidOperationException("Failure " + id), "Error {Id}", id);
            logger.Verbose("Verbose {Id}", id);

            Assert.False(logger.IsEnabled(LogLevel.Verbose));
            Assert.True(logger.IsEnabled(LogLevel.Debug));

            var file = Path.Combine(AppContext.BaseDirectory, "Logs", $"{DateTime.Now:yyyyMMdd}.log");
            string text;
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }

            Assert.Contains($"[INF] Information {id}", text);
            Assert.Contains($"[WRN] Warning {id} 2", text);
            Assert.Contains($"[ERR] Error {id}{Environment.NewLine}System.InvalidOperationException: Failure {id}", text);
            Assert.DoesNotContain($"Verbose {id}", text);
        }
    }
}
