/*
 * Checks that Serilog information, warning and error events reach the plugin log as console lines
 * prefixed with the level name.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Xunit;

namespace Plugin.Extension.Tests
{
    public class IikoSinkTests
    {
        [Fact]
        public void EmitWritesEachLevelToPluginLog()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // PluginContext.Log prints through Console.WriteLine, so redirecting Console.Out
            // captures each line.
            Console.SetOut(output);
            try
            {
                // Under de-DE, 1.5 renders as 1,5, which the first assertion relies on to confirm
                // the supplied culture is used.
                var log = new LoggerConfiguration().MinimumLevel.Verbose()
                    .WriteTo.IikoSink(new CultureInfo("de-DE")).CreateLogger();
                log.Information("Total {Sum}", 1.5);
                log.Warning("Slow");
                log.Error("Failed");
                log.Error(new InvalidOperationException("boom"), "Crashed");
            }
            finally
            {
                // Restored in finally so a failing log call cannot leave the shared console
                // redirected.
                Console.SetOut(console);
            }

            var lines = output.ToString().Split(Environment.NewLine);
            Assert.Equal("INFO Total 1,5", lines[0]);
            Assert.Equal("WARN Slow", lines[1]);
            Assert.Equal("ERROR Failed", lines[2]);
            Assert.StartsWith("ERROR Crashed System.InvalidOperationException: boom", lines[3]);
        }
    }
}
