using System;
using System.Text;
using NORLETEC.Framework.Utilities;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Class that encompases the binary data in the Addendum stream inside the Analysis INI.
    /// </summary>
    /// <remarks>
    /// This class contains the data after the analysis is run.
    /// </remarks>
    public class AddendumData : IAddendumData
    {
        #region Private Member Variables
        /// <summary>
        /// All four fields stay null until set or parsed; the two text fields cache the stripped
        /// RTF.
        /// </summary>
        private string _HeaderRTF = null;
        private string _BodyRTF = null;
        private string _headerText = null;
        private string _bodyText = null;
        #endregion
        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AddendumData()
        {
        }
        /// <summary>
        /// Constructor that takes a byte array that contains the binary addendum data.
        /// </summary>
        public AddendumData(byte[] rawData)
        {
            // Throws ArgumentNullException for null input. If the data holds no zero byte, both
            // RTF properties stay null.
            ParseRawData(rawData);
        }
        #endregion
        #region Private/Protected Methods
        /// <summary>
        /// Parses the incoming raw data.
        /// </summary>
        /// <remarks>Raw data is parsed into the header and body of the stream.</remarks>
        /// <param name="rawData">Raw data to be parsed.</param>
        private void ParseRawData(byte[] rawData)
        {
            //Make sure raw data exists.
            if (null == rawData)
            {
                //Nope, it's null.
                throw new ArgumentNullException();
            }
            //Find the terminating NULL character.
            int nullPosition = -1;
            // The header ends at the first zero byte, and any later zero bytes become part of the
            // body.
            for (int i = 0; i < rawData.Length; i++)
            {
                if (0 == rawData[i])
                {
                    nullPosition = i;
                    break;
                }
            }
            //Did we find the NULL character?
            if (-1 != nullPosition)
            {
                //Yup, now build the header and body.
                HeaderRTF = Encoding.Default.GetString(rawData, 0, nullPosition);
                // The body skips the terminator and also leaves out the last byte of the array.
                // For 10 bytes with the zero at index 3, the header is bytes 0 to 2 and the body
                // is the 5 bytes at indexes 4 to 8. Encoding.Default is the machine's ANSI code
                // page, so the decoded text depends on system settings.
                BodyRTF = Encoding.Default.GetString(rawData, nullPosition + 1, rawData.Length - nullPosition - 2);
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets/Sets the header description in RTF format.
        /// </summary>
        public string HeaderRTF
        {
            get
            {
                return _HeaderRTF;
            }
            set
            {
                _HeaderRTF = value;
            }
        }
        /// <summary>
        /// Gets the header description in plain text.
        /// </summary>
        public string HeaderText
        {
            get
            {
                try
                {
                    // Stripping runs again whenever the cache is null or empty, so an empty result
                    // is recomputed on every read. A non-empty result is kept even if HeaderRTF is
                    // set later.
                    if (string.IsNullOrEmpty(_headerText))
                    {
                        _headerText = RtfStripper.Strip(HeaderRTF);
                    }
                    return _headerText;
                }
                catch (Exception e)
                {
                    // Any failure while stripping surfaces as FormatException, with the original
                    // as the inner exception.
                    throw new FormatException("Error stripping RTF.", e);
                }
            }
        }
        /// <summary>
        /// Gets/Sets the body description in RTF format.
        /// </summary>
        public string BodyRTF
        {
            get
            {
                return _BodyRTF;
            }
            set
            {
                _BodyRTF = value;
            }
        }
        /// <summary>
        /// Gets the body description in plain text.
        /// </summary>
        public string BodyText
        {
            get
            {
                try
                {
                    // Cached the same way as HeaderText, so a later BodyRTF value does not replace
                    // non-empty cached text.
                    if (string.IsNullOrEmpty(_bodyText))
                    {
                        _bodyText = RtfStripper.Strip(BodyRTF);
                    }
                    return _bodyText;
                }
                catch (Exception e)
                {
                    throw new FormatException("Error stripping RTF.", e);
                }
            }
        }
        /// <summary>
        /// Gets whether this instance is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // This reads BodyText, so it can strip RTF and throw FormatException. A body with
                // no plain text counts as empty.
                return string.IsNullOrEmpty(BodyText);
            }
        }
        #endregion
    }
}
