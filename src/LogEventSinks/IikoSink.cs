/*
 * Forwards Serilog events to the iiko Front log. Each event is rendered to text with an optional
 * format provider, then routed by level: Error to Error, Information to Info, and any other level,
 * Fatal included, to Warn.
 */
using Serilog.Core;
using Serilog.Events;
using System;
using RestoLog = Resto.Front.Api.PluginContext.Log;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage(_formatProvider);
            // This check comes first, because the plain Error branch below would drop the
            // exception.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
            {
                RestoLog.Error(message, logEvent.Exception);
                return;
            }

            if (logEvent.Level == LogEventLevel.Error)
            {
                RestoLog.Error(message);
                return;
            }

            if (logEvent.Level == LogEventLevel.Information)
            {
                RestoLog.Info(message);
                return;
            }

            RestoLog.Warn(message);
        }
    }
}
