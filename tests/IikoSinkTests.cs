/*
 * Tests the Serilog sink by making the test class itself the host log. Each test installs itself
 * in PluginContext.Log, builds a logger through the sink, writes events and compares the recorded
 * level, message and exception of each host call. Level mapping, exception passing and
 * culture-aware rendering are checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Resto.Front.Api;
using Serilog;
using Serilog.Events;
using Xunit;

namespace Plugin.Extension.Tests
{
    /// <summary>
    /// Тесты sink'а; сам тест записывает вызовы лога хоста
    /// </summary>
    public class IikoSinkTests : ILog
    {
        /// <summary>
        /// Host-log calls in arrival order. xUnit creates a new instance for each test, so this
        /// list starts empty every time.
        /// </summary>
        private readonly List<(string, string, Exception)> _calls = new List<(string, string, Exception)>();

        void ILog.Info(string message) => _calls.Add(("Info", message, null));
        void ILog.Warn(string message) => _calls.Add(("Warn", message, null));
        void ILog.Error(string message) => _calls.Add(("Error", message, null));
        void ILog.Error(string message, Exception exception) => _calls.Add(("Error", message, exception));

        private ILogger Logger(IFormatProvider formatProvider = null)
        {
            // Points the static host log at this test instance so the sink's output lands in
            // _calls.
            PluginContext.Log = this;
            // Verbose minimum lets every level through, Verbose included.
            return new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger();
        }

        [Theory]
        [InlineData(LogEventLevel.Verbose, "Info")]
        [InlineData(LogEventLevel.Debug, "Info")]
        [InlineData(LogEventLevel.Information, "Info")]
        [InlineData(LogEventLevel.Warning, "Warn")]
        [InlineData(LogEventLevel.Error, "Error")]
        [InlineData(LogEventLevel.Fatal, "Error")]
        public void EachLevelReachesItsHostLevel(LogEventLevel level, string hostLevel)
        {
            Logger().Write(level, "m");
            Assert.Equal((hostLevel, "m", null), Assert.Single(_calls));
        }

        [Fact]
        public void ErrorAndFatalPassTheException()
        {
            var exception = new InvalidOperationException();
            var logger = Logger();
            logger.Error(exception, "e");
            logger.Fatal(exception, "f");
            // Information with an exception is recorded with a null exception: only Error and
            // Fatal pass the exception on.
            logger.Information(exception, "i");
            Assert.Equal(new (string, string, Exception)[] { ("Error", "e", exception), ("Error", "f", exception), ("Info", "i", null) }, _calls);
        }

        [Fact]
        public void FormatProviderRendersTheMessage()
        {
            // German culture uses a comma decimal separator, so 1.5 renders as 1,5.
            Logger(new CultureInfo("de-DE")).Information("{Value}", 1.5);
            Assert.Equal("1,5", Assert.Single(_calls).Item2);
        }
    }
}
