/*
 * Carries summary details about one form: header, name, description, keywords, command lines, tag
 * paths and raw fields. The setters are internal, so only code in this assembly fills them in.
 * FormId is the only derived value and is recomputed from CommandLine on each read.
 */
using System;
using System.Collections.Generic;

namespace NORLETEC.Framework.Forms
{
    public class FormPeekInfo : IFormPeekInfo
    {
        #region Accessors
        
        public NORLETEC.Framework.Forms.IFormHeader FormHeader { get; internal set; }
        public string Name { get; internal set; }
        public string Description { get; internal set; }
        public string CommandLine { get; internal set; }

        /// <summary>
        /// Return ID portion of command line
        /// </summary>
        public string FormId
        {
            get
            {
                // Splits at the first comma. For example, "ABC,1,2" gives "ABC", "ABC" with no
                // comma gives itself, and an empty command line gives an empty ID.
                if (CommandLine.Length == 0)
                    return String.Empty;

                int indexOfComma = CommandLine.IndexOf(',');
                if (-1 == indexOfComma)
                    return CommandLine;

                return CommandLine.Substring(0, indexOfComma);
            }
        }

        public string Keywords { get; internal set; }
        public string CommonRoot { get; internal set; }
        public string ActualCommandLine { get; internal set; }
        public List<string> TagPaths { get; internal set; }
        public List<IField> RawFields { get; internal set; }

        #endregion


    }
}
