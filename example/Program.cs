/*
 * Builds a Serilog logger on IikoSink with invariant culture and logs one information, warning and
 * error event.
 */
#:project ../src/Plugin.Extension.csproj
using System;
using System.Globalization;
using Plugin.Extension;
using Serilog;

var log = new LoggerConfiguration().WriteTo.IikoSink(CultureInfo.InvariantCulture).CreateLogger();
log.Information("{Name} {Version} started", Consts.PluginName, Consts.ReleaseVersion);
log.Warning("{Count} orders pending", 3);
log.Error(new InvalidOperationException("printer offline"), "Print failed");
