/*
 * Holds a redirected picture and its thumbnail, each in two interchangeable forms: a compound
 * stream as stored in the report file and a decoded System.Drawing image. Setting either form
 * discards the other. A getter that finds its own form missing builds it from the other one on
 * demand, so after a read both forms stay cached until the next assignment.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    public class RedirectedImageData : RedirectedData, IRedirectedImageData
    {
        /// <summary>
        /// {0} is replaced with the redirector tag's data text, as RedirectedData.ReadImage and
        /// ReadSketch do.
        /// </summary>
        public const string ImagePathTempl = @"\IMAGES\{0}\IMAGE";
        public const string ThumbnailPathTempl = @"\IMAGES\{0}\THUMBNAIL";
        public const string DrawingWMFPathTempl = @"\DRAWINGS\WMF\{0}";
        public const string DrawingEMFPathTempl = @"\DRAWINGS\EMF\{0}";

        #region Public Properties

        #region ImageStream
        private ICompoundStream _ImageStream;

        public ICompoundStream ImageStream
        {
            get
            {
                // Converts through ImageToCompoundStream, so an image assigned in code is stored
                // as JPEG.
                if (_ImageStream == null && _Image != null)
                {
                    _ImageStream = ImageToCompoundStream(_Image);
                }
                return _ImageStream;
            }
            set
            {
                // Dropping the image keeps the pair consistent: the next Image read decodes this
                // new stream instead of returning an outdated picture.
                _ImageStream = value;
                _Image = null;
            }
        }
        #endregion

        #region Image
        private Image _Image;

        /// <summary>
        /// Image-typed members are hidden from COM callers, who reach the picture through
        /// ImageStream instead.
        /// </summary>
        [ComVisible(false)]
        public Image Image
        {
            get
            {
                if (_Image == null && _ImageStream != null)
                {
                    // The raw bytes are decoded into a new Bitmap; the MemoryStream is left open
                    // because a GDI+ bitmap built from a stream needs that stream for as long as
                    // the bitmap lives.
                    _Image = new Bitmap(new MemoryStream(_ImageStream.RawData));
                }
                return _Image;
            }
            set
            {
                _Image = value;
                _ImageStream = null;
            }
        }
        #endregion

        #region ThumbnailStream
        private ICompoundStream _ThumbnailStream;

        public ICompoundStream ThumbnailStream
        {
            get
            {
                if (_ThumbnailStream == null && _Thumbnail != null)
                {
                    _ThumbnailStream = ImageToCompoundStream(_Thumbnail);
                }
                return _ThumbnailStream;
            }
            set
            {
                _ThumbnailStream = value;
                _Thumbnail = null;
            }
        }
        #endregion

        #region Thumbnail
        private Image _Thumbnail;

        [ComVisible(false)]
        public Image Thumbnail
        {
            get
            {
                if (_Thumbnail == null && _ThumbnailStream != null)
                {
                    _Thumbnail = new Bitmap(new MemoryStream(_ThumbnailStream.RawData));
                }
                return _Thumbnail;
            }
            set
            {
                _Thumbnail = value;
                _ThumbnailStream = null;
            }
        }
        #endregion

        #endregion
    }
}
