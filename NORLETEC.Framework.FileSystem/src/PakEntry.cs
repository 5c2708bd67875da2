/*
 * Represents one Pack line as a moniker and command-line text split at the first comma, and
 * rebuilds the same text through CompleteEntry, which ConfigIniFile writes back. A moniker
 * starting with '.' marks the entry as an attachment; any other moniker, including an empty one,
 * counts as a form.
 */
using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Summary description for PakEntry.
    /// </summary>
    public class PakEntry : IPakEntry
    {
        private string _Moniker = string.Empty;
        private string _CommandLineText = string.Empty;

        #region CONSTRUCTORS

        /// <summary>
        /// Both parts stay empty, so CompleteEntry is the empty string.
        /// </summary>
        public PakEntry()
        {
        }

        public PakEntry(string  completeEntry)
        {
          // Splits at the first comma only, so "Main,a,b" gives moniker "Main" and command text
          // "a,b".
          ParseCompleteEntry(completeEntry,out _Moniker, out _CommandLineText);
        }

        public PakEntry(string  moniker,string  commandLineText)
        {
          _Moniker=moniker;
          _CommandLineText=commandLineText;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Omits the comma when the command text is null or empty, so "Main," parses and rebuilds
        /// as "Main".
        /// </summary>
        public string CompleteEntry
        {
          get
          {
            string returnValue=string.Empty;
            if (string.IsNullOrEmpty(_CommandLineText))
            {
              returnValue=_Moniker;
            }
            else
            {
              returnValue = string.Format("{0},{1}",_Moniker,_CommandLineText);
            }
            return returnValue;
          }
        }

        /// <summary>
        /// Accessor for the Moniker string property.
        /// </summary>
        public string Moniker
        {
          get { return _Moniker; }
          set { _Moniker = value; }
        }

        /// <summary>
        /// Accessor for the CommandLineText string property.
        /// </summary>
        public string CommandLineText
        {
          get { return _CommandLineText; }
          set { _CommandLineText = value; }
        }

        
        public bool IsForm
        {
          get
          { return !IsAttachment; }
        }

        public bool IsAttachment
        {
          get
          {
            if( (_Moniker.Length >0) && (_Moniker[0]=='.') )
            {
              return true;
            }
            return false;
          }
        }
        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Splits the command text on every comma and indexes the result. For "a,b", index 1 gives
        /// "b"; empty text gives "" at index 0; an index past the last part throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetCmdArgument(int index)
        {
          return CommandLineText.Split(',')[index];
        }

        public override string ToString()
        {
            return CompleteEntry;
        }

        #endregion METHODS

        #region STATIC METHODS

        /// <summary>
        /// Both outputs start empty, so text without a comma becomes the moniker alone with empty
        /// command text.
        /// </summary>
        public static void ParseCompleteEntry(string  completeEntry, out string  entryMoniker, out string  entryCommandLine)
        {
          entryMoniker=string.Empty;
          entryCommandLine=string.Empty;
          
          int indexOf = completeEntry.IndexOf(',');
          if (-1 != indexOf)
          {
            entryMoniker = completeEntry.Substring(0 ,indexOf);
            entryCommandLine = completeEntry.Substring(indexOf+1);
          }
          else
          {
            entryMoniker = completeEntry;
          }
        }

        #endregion STATIC METHODS
    }
}
