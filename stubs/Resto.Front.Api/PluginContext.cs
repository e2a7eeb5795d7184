// Stand-in for the host program's plugin API, which no registry serves: only the plugin log that
// src/ calls. The host hands in its own log; by default this one writes each call to the console.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// Лог плагина в хосте
    /// </summary>
    public interface ILog
    {
        void Info(string message);
        void Warn(string message);
        void Error(string message);
        void Error(string message, Exception exception);
    }

    /// <summary>
    /// Контекст плагина, который задаёт хост
    /// </summary>
    public static class PluginContext
    {
        public static ILog Log { get; set; } = new ConsoleLog();

        private class ConsoleLog : ILog
        {
            public void Info(string message) => Console.WriteLine("INFO " + message);
            public void Warn(string message) => Console.WriteLine("WARN " + message);
            public void Error(string message) => Console.WriteLine("ERROR " + message);
            public void Error(string message, Exception exception) => Error(message + " " + exception);
        }
    }
}
