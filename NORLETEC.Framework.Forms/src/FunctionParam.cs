/*
 * Pairs a ParameterId tag with a value held as object, so one collection can carry the ints,
 * strings, bitmaps and LOGFONT values a form function takes. Each constructor sets both parts. The
 * public setters let either part change later, with no check that the two still agree.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using NORLETEC.Framework.InteropServices;

namespace NORLETEC.Framework.Forms
{

    /// <summary>
    /// Generic class for Function params
    /// </summary>
    [ComVisible(false)]
    [DebuggerDisplay("{Type}: '{Value}'")]
    public class FunctionParam : IFunctionParam
    {
        //special definitions
        public static string k_sVMI = "k_VMI";
        public static string k_sHMI = "k_HMI";
        public static string k_sDPI = "k_DPI";

        public FunctionParam(ParameterId t, int val)
        {
            Type = t; Value = val;
        }
        public FunctionParam(ParameterId t, string val)
        {
            Type = t; Value = val;
        }
        public FunctionParam(ParameterId t, Bitmap val)
        {
            Type = t; Value = val;
        }
        public FunctionParam(ParameterId t, LOGFONT val)
        {
            Type = t; Value = val;
        }

        /// <summary>
        /// Give a nice view based on content
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces the same text as the DebuggerDisplay attribute; for example, Type Int with
            // Value 5 gives "Int: '5'".
            return String.Format("{0}: '{1}'", Type, Value);
        }

        public ParameterId Type { get; set; }
        /// <summary>
        /// Because Value is object, int values are boxed, so read them back with a cast that
        /// matches Type.
        /// </summary>
        public object Value { get; set; }
    }
}
