using System;
using System.Runtime.InteropServices;
namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Although marked Flags, these are distinct states: StreamWithData has the same bits as
    /// NotExists and EmptyStream combined, so compare with equality rather than HasFlag.
    /// </summary>
    [Flags]
    public enum NodeTypes
    {
        /// <summary>
        /// Zero, the default value, so an unset result reads as Invalid.
        /// </summary>
        Invalid = 0x0000,
        NotExists = 0x0001,
        EmptyStream = 0x0002,
        StreamWithData = 0x0003,
    }

    /// <summary>
    /// Represents an image file.
    /// </summary>
    public interface IRedirectedImageData : IRedirectedData
    {
        /// <summary>
        /// Gets or sets the image stream.
        /// </summary>
        /// <value>The image stream.</value>
        ICompoundStream ImageStream { get; set; }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        [ComVisible(false)]
        System.Drawing.Image Image { get; set; }

        /// <summary>
        /// Gets or sets the thumbnail stream.
        /// </summary>
        /// <value>The thumbnail stream.</value>
        ICompoundStream ThumbnailStream { get; set; }

        /// <summary>
        /// Gets or sets the thumbnail image.
        /// </summary>
        /// <value>The thumbnail.</value>
        [ComVisible(false)]
        System.Drawing.Image Thumbnail { get; set; }
    }
}
