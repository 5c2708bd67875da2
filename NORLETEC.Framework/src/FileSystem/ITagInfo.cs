using System.Collections.Generic;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents an individual tag.
    /// </summary>
    public interface ITagInfo
    {
        /// <summary>
        /// Gets or sets the data stream.
        /// </summary>
        /// <value>The data stream.</value>
        ICompoundStream DataStream
        {
            // Null when the tag was read without TagOptions.TagStream.
            get;
            set;
        }

        /// <summary>
        /// Collection of additional data items.
        /// </summary>
        /// <value>The addendum data.</value>
        IAddendumData AddendumData
        {
            // Filled only when TagOptions.AddendumData was requested on read.
            get;
            set;
        }

        /// <summary>
        /// List of Review Master Results.
        /// </summary>
        /// <value>The RM result list.</value>
        IRMResultList RMResultList
        {
            // Filled only when TagOptions.ReviewMasterResult was requested on read.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the redirected data.
        /// </summary>
        /// <value>The redirected data.</value>
        IRedirectedData RedirectedData
        {
            // Filled only when TagOptions.RedirectedData was requested; the Is*Redirector flags
            // tell which concrete kind to expect.
            get;
            set;
        }

        /// <summary>
        /// Gets whether or not the tag is an image redirector.
        /// </summary>
        bool IsImageRedirector
        {
            // When true, RedirectedData can be treated as IRedirectedImageData.
            get;
        }

        /// <summary>
        /// Gets whether or not the tag is a drawing redirector.
        /// </summary>
        bool IsDrawingRedirector
        {
            get;
        }

        /// <summary>
        /// Gets whether or not the tag is a map redirector.
        /// </summary>
        bool IsMapRedirector
        {
            get;
        }
    }
}
