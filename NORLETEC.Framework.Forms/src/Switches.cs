/*
 * Declares static diagnostic switches, configured by name, that start off: an on/off one for
 * exception tracing and a leveled one for persistence debugging.
 */
using System.Diagnostics;

namespace NORLETEC.Framework.Forms
{
    class Switches
    {
        public static readonly BooleanSwitch TraceExceptions = new BooleanSwitch( "trace-Exceptions", "Enable tracing on exceptions.", "false" );
        public static readonly TraceSwitch DebugFormPersistance = new TraceSwitch( "debug-form-persistance", "write debug messages in the form persistance code", "Off" );
    }
}
