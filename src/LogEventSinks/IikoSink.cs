using System;
using Serilog.Core;
using Serilog.Events;
using Resto.Front.Api;

namespace Plugin.Extension.LogEventSinks
{
    /// <summary>
    /// Писатель logging-сообщений в iiko
    /// </summary>
    public class IikoSink : ILogEventSink
    {
        /// <summary>
        /// Синхронизатор формата сообщения
        /// </summary>
        private readonly IFormatProvider _formatProvider;

        /// <summary>
        /// Конструктор
        /// </summary>
        public IikoSink(IFormatProvider formatProvider) => _formatProvider = formatProvider;

        /// <summary>
        /// Ответственность за запись сообщения возложим на API iiko
        /// </summary>
        public void Emit(LogEvent logEvent)
        {
            // Rendering uses the provider given at configuration; null keeps Serilog's default
            // formatting.
            var message = logEvent.RenderMessage(_formatProvider);
            // Error and Fatal events are mapped to Error, with an attached exception passed along;
            // Information and below to Info, Warning to Warn.
            if (logEvent.Level >= LogEventLevel.Error && logEvent.Exception != null)
            {
                PluginContext.Log.Error(message, logEvent.Exception);
            }
            else if (logEvent.Level >= LogEventLevel.Error)
            {
                PluginContext.Log.Error(message);
            }
            else if (logEvent.Level <= LogEventLevel.Information)
            {
                PluginContext.Log.Info(message);
            }
            else
            {
                PluginContext.Log.Warn(message);
            }
        }
    }
}
