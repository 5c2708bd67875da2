/*
 * Splits a comma-separated string into an ordered list of parameters, read back by Count and the
 * indexer. Each Parse call replaces the previous results. If Parse rejects its input, the earlier
 * parameters stay.
 */
namespace NORLETEC.Framework.Forms
{
    #region using

    using System;
    using System.Collections.Generic;

    #endregion

    [System.Runtime.InteropServices.ComVisible(false)]
    public class CommandLine : ICommandLine
    {
        /// <summary>
        /// The original command line string.
        /// </summary>
        string _Original = string.Empty;

        List<string> _Params = new List<string>();

        #region ICommandLine Members

        public void Parse(string cmdLine)
        {
            if (null == cmdLine)
                throw new ArgumentNullException("cmdLine");

            if (0 == cmdLine.Length)
                throw new ArgumentException("cmdLine can't be empty.");

            _Original = cmdLine;
            // Clearing happens only after validation, so repeated calls do not accumulate
            // parameters.
            _Params.Clear();
            
            int idx = cmdLine.IndexOf(Seperator);

            // Each pass takes the text before the next comma and keeps the rest. For example,
            // ",a,,b" yields "", "a", "" and "b", while "a," yields only "a" because the loop ends
            // once the remainder is empty.
            while (cmdLine.Length > 0)
            {
                if (-1 == idx)
                {
                    _Params.Add(cmdLine);
                    cmdLine = string.Empty;
                    continue;
                }
                _Params.Add(cmdLine.Substring(0, idx));
                cmdLine = cmdLine.Substring(idx + 1);
                idx = cmdLine.IndexOf(Seperator);
            }
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public int Count
        {
            get { return _Params.Count; }
        }

        public string this[int param]
        {
            get
            {
                // Rejects out-of-range indexes with the parameter name before the list is touched.
                if (param < 0 || param >= _Params.Count)
                    throw new ArgumentOutOfRangeException("param");

                return _Params[param];
            }
        }
        #endregion

        private const string Seperator = ",";

    }
}
