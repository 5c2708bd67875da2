/*
 * Writes timestamped diagnostic lines through System.Diagnostics.Trace, with one TraceSwitch per
 * area. Each For method formats its message, prefixes the current long time string and writes only
 * when its switch allows the level. All of them except ForTagItemInfo need the Verbose level.
 * ForTagItemInfo writes at Info or above on the tag item switch.
 */
using System.Diagnostics;

namespace NORLETEC.UAD
{
    internal static class Trace
    {
        /// <summary>
        /// Switch names must match the entries in the application configuration. A switch with no
        /// configured level stays Off, and nothing is written for it.
        /// </summary>
        public static TraceSwitch TagItemSwitch = new TraceSwitch("TagItemSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch AddonManagerSwitch = new TraceSwitch("AddonManagerSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch TagItemManagerSwitch = new TraceSwitch("TagItemManagerSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch ReportFileManagerSwitch = new TraceSwitch("ReportFileManagerSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch PicklistItemSwitch = new TraceSwitch("PicklistItemSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch FctSwitch = new TraceSwitch("FctSwitch", "Switch in config file to trace for displaying misc messages.");
        public static TraceSwitch FctMapSwitch = new TraceSwitch("FctMapSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// Arguments follow string.Format rules, so literal braces must be doubled. The message is
        /// built even when the switch is off, because the text is evaluated before WriteLineIf
        /// checks the condition.
        /// </summary>
        public static void ForTagItem(string format, params object[] args)
        {
            // For example, "Loaded {0}" with "A" gives "<time> - Loaded A", where the time text
            // depends on the current culture.
            System.Diagnostics.Trace.WriteLineIf(TagItemSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString()+" - "+string.Format(format, args));
        }
        public static void ForTagItemInfo(string format, params object[] args)
        {
            // TraceInfo is true at Info or Verbose, so this line also appears when the switch is
            // set to Verbose.
            System.Diagnostics.Trace.WriteLineIf(TagItemSwitch.TraceInfo, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }
        public static void ForAddonManager(string format, params object[] args)
        {
            System.Diagnostics.Trace.WriteLineIf(AddonManagerSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }
        public static void ForTagItemManager(string format, params object[] args)
        {
            System.Diagnostics.Trace.WriteLineIf(TagItemManagerSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        public static void ForReportFileManager(string format, params object[] args)
        {
            System.Diagnostics.Trace.WriteLineIf(ReportFileManagerSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        public static void ForPicklistItem(string format, params object[] args)
        {
            System.Diagnostics.Trace.WriteLineIf(PicklistItemSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        public static void ForFct(string format, params object[] args)
        {
            System.Diagnostics.Trace.WriteLineIf(FctSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        public static void ForFctMap(string format, params object[] args)
        {
            // The map area has its own switch, so its output can be turned on separately from
            // ForFct.
            System.Diagnostics.Trace.WriteLineIf(FctMapSwitch.TraceVerbose, System.DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

    }
}
