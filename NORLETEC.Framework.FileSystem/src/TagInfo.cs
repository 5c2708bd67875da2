using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Handles Tag information.
    /// </summary>
    public class TagInfo : LicensedObject, ITagInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TagInfo()
        {
            // Every reference starts as null, so each redirector check below returns false until
            // DataStream is assigned.
            RedirectedData = null;
            RMResultList = null;
            DataStream = null;
            AddendumData = null;
            return;
        }

        /// <summary>
        /// Fetch or set the data stream object
        /// </summary>
        public ICompoundStream DataStream { get; set; }

        /// <summary>
        /// Fetch or set the addendum data
        /// </summary>
        public IAddendumData AddendumData { get; set; }

        /// <summary>
        /// Fetch or set the rule message results
        /// </summary>
        public IRMResultList RMResultList { get; set; }

        /// <summary>
        /// Fetch or set the redirected data
        /// </summary>
        public IRedirectedData RedirectedData { get; set; }

        /// <summary>
        /// Determine if the tag is an image redirector and return the result
        /// </summary>
        public bool IsImageRedirector
        {
            get
            {
                // The stream must be a tag stream and have bit 0x1000 set. For example, Flags
                // 0x1001 passes this check, but Flags 0x0001 does not.
                return ((null != DataStream) && (DataStream.IsTag) && ((int)FieldFlags.Image == (DataStream.Flags & (int)FieldFlags.Image)));
            }
        }

        /// <summary>
        /// Determine if the tag is an drawing redirector and return the result
        /// </summary>
        public bool IsDrawingRedirector
        {
            get
            {
                // This uses bit 0x4000. The redirector bits are tested independently, so one
                // stream can report more than one kind.
                return ((null != DataStream) && (DataStream.IsTag) && ((int)FieldFlags.Drawing == (DataStream.Flags & (int)FieldFlags.Drawing)));
            }
        }

        /// <summary>
        /// Determine if the tag is an map redirector
        /// and return the result
        /// </summary>
        public bool IsMapRedirector
        {
            get
            {
                // This uses bit 0x8000, for example Flags 0x8000 or 0xC000.
                return ((null != DataStream) && (DataStream.IsTag) && ((int)FieldFlags.Map == (DataStream.Flags & (int)FieldFlags.Map)));
            }
        }
    } // end of class TagInfo
}
