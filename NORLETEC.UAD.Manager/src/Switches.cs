using System;
using System.Diagnostics;

namespace NORLETEC.UAD.Manager
{
    /// <summary>
    /// Class Switches.
    /// </summary>
    internal static class Switches
    {
        /// <summary>
        /// The UAD FCT switch
        /// </summary>
        private static readonly TraceSwitch UadFctSwitch =
            new TraceSwitch("UadFctSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// The UAD manager switch
        /// </summary>
        private static readonly TraceSwitch UadManagerSwitch =
            new TraceSwitch("UadManagerSwitch", "Switch in config file to trace for displaying misc messages.");
                
        /// <summary>
        /// The dialog utilities switch
        /// </summary>
        private static readonly TraceSwitch DialogUtilitiesSwitch =
            new TraceSwitch("DialogUtilitiesSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// The dialog creator strategy switch
        /// </summary>
        private static readonly TraceSwitch DialogCreatorStrategySwitch =
            new TraceSwitch("DialogCreatorStrategySwitch", "Switch in config file to trace for displaying misc messages.");


        /// <summary>
        /// The dialog factory switch
        /// </summary>
        private static readonly TraceSwitch DialogFactorySwitch =
            new TraceSwitch("DialogFactorySwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// The dialogs switch
        /// </summary>
        private static readonly TraceSwitch DialogsSwitch =
            new TraceSwitch("DialogsSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// The asc appraiser license validator switch
        /// </summary>
        private static readonly TraceSwitch AscAppraiserLicenseValidatorSwitch =
            new TraceSwitch("AscAppraiserLicenseValidatorSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        /// The norletec address check switch
        /// </summary>
        private static readonly TraceSwitch NorletecAddressCheckSwitch =
            new TraceSwitch("NorletecAddressCheckSwitch", "Switch in config file to trace for displaying misc messages.");

        /// <summary>
        ///     Determines if <see cref="UadFctSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForUadFct(string format, params object[] args)
        {
            // The message is written only when the switch level in configuration is Verbose; lower
            // levels such as Info write nothing, despite the summary's wording. The arguments are
            // still formatted before the level check, so a bad format string throws even when
            // tracing is off. Example: at 2:05:09 PM, format "Opened {0}" with "1004P" writes
            // "2:05:09 PM - Opened 1004P" under the current culture.
            Trace.WriteLineIf(UadFctSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if <see cref="UadManagerSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForUadManager(string format, params object[] args)
        {
            // Same rule as ForUadFct: output only at the Verbose level, with the local time
            // prefixed, and the string formatted on every call.
            Trace.WriteLineIf(UadManagerSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }
                
        /// <summary>
        ///     Determines if <see cref="DialogUtilitiesSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForDialogUtilities(string format, params object[] args)
        {
            // Same rule as ForUadFct, controlled by the DialogUtilitiesSwitch entry in
            // configuration.
            Trace.WriteLineIf(DialogUtilitiesSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if <see cref="DialogCreatorStrategySwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForDialogCreatorStrategy(string format, params object[] args)
        {
            // Same rule as ForUadFct, controlled by the DialogCreatorStrategySwitch entry in
            // configuration.
            Trace.WriteLineIf(DialogCreatorStrategySwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if <see cref="DialogFactorySwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForDialogFactory(string format, params object[] args)
        {
            // Same rule as ForUadFct, controlled by the DialogFactorySwitch entry in
            // configuration.
            Trace.WriteLineIf(DialogFactorySwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if <see cref="DialogsSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForDialogs(string format, params object[] args)
        {
            // Same rule as ForUadFct, controlled by the DialogsSwitch entry in configuration.
            Trace.WriteLineIf(DialogsSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if<see cref="AscAppraiserLicenseValidatorSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForAscAppraiserLicenseValidator(string format, params object[] args)
        {
            // Same rule as ForUadFct, controlled by the AscAppraiserLicenseValidatorSwitch entry
            // in configuration.
            Trace.WriteLineIf(AscAppraiserLicenseValidatorSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }

        /// <summary>
        ///     Determines if<see cref="NorletecAddressCheckSwitch"/> is for verbose or for just information.  If it is verbose, then writes the specified format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        public static void ForAddressCheck(string format, params object[] args)
        {
            // The method name drops the Norletec prefix, but the switch read from configuration is
            // still named NorletecAddressCheckSwitch.
            Trace.WriteLineIf(NorletecAddressCheckSwitch.TraceVerbose, DateTime.Now.ToLongTimeString() + " - " + string.Format(format, args));
        }
    }
}
