/*
 * Configures Serilog at Debug level to write through the host-log sink with invariant-culture
 * formatting, then logs a startup event, a debug event and an error event.
 */
using System;
using System.Globalization;
using Serilog;

namespace Plugin.Extension.Example
{
    /// <summary>
    /// Пример: плагин настраивает Serilog и пишет в лог хоста
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var logger = new LoggerConfiguration().MinimumLevel.Debug().WriteTo.IikoSink(CultureInfo.InvariantCulture).CreateLogger();
            // The :l format writes the string values without quotes.
            logger.Information("{PluginName:l} {ReleaseVersion:l} started", Consts.PluginName, Consts.ReleaseVersion);
            logger.Debug("Orders loaded: {Count}", 12.5);
            logger.Error(new InvalidOperationException("Terminal is offline"), "Order was not sent");
        }
    }
}
