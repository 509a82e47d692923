using Serilog.Events;
using Xunit;

namespace Sydevik.Log.Tests
{
    public class LoggerExtensionsTests
    {
        [Theory]
        [InlineData(LogLevel.Verbose, LogEventLevel.Verbose)]
        [InlineData(LogLevel.Debug, LogEventLevel.Debug)]
        [InlineData(LogLevel.Information, LogEventLevel.Information)]
        [InlineData(LogLevel.Warning, LogEventLevel.Warning)]
        [InlineData(LogLevel.Error, LogEventLevel.Error)]
        [InlineData(LogLevel.Fatal, LogEventLevel.Fatal)]
        [InlineData((LogLevel)42, LogEventLevel.Debug)]
        public void ToSerilogLevelMapsEachLevel(LogLevel level, LogEventLevel expected)
        {
            Assert.Equal(expected, level.ToSerilogLevel());
        }
    }
}
