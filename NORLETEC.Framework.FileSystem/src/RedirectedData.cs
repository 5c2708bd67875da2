/*
 * Loads the binary payload a redirector tag points at, and turns images into stream form for
 * storage. Read picks a loader from the tag's redirector kind. Both loaders use the tag's data
 * stream text as a key, put it into the path templates on RedirectedImageData, and read the
 * resulting streams from the report file. The tag info must already carry its DataStream, which
 * ReportFile.ReadTagInfo loads whenever RedirectedData is requested.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;


namespace NORLETEC.Framework.FileSystem
{
    public abstract class RedirectedData : IRedirectedData
    {
        /// <summary>
        /// Image and map redirectors share one loader; tags of any other kind give null.
        /// </summary>
        public static IRedirectedData Read(ReportFile reportFile, ITagInfo tagInfo)
        {
            if (tagInfo.IsImageRedirector || tagInfo.IsMapRedirector)
            {
                return ReadImage(reportFile, tagInfo);
            }
            else if (tagInfo.IsDrawingRedirector)
            {
                return ReadSketch(reportFile, tagInfo);
            }
            else
            {
                return null;
            }
        }

        private static RedirectedImageData ReadImage(ReportFile reportFile, ITagInfo tagInfo)
        {
            RedirectedImageData rid = null;
            // An empty key leaves nothing to follow, so null is returned. With key "K1" the reads
            // go to \IMAGES\K1\IMAGE and \IMAGES\K1\THUMBNAIL.
            if (!String.IsNullOrEmpty(tagInfo.DataStream.TagData))
            {
                rid = new RedirectedImageData();
                string imageTag = String.Format(RedirectedImageData.ImagePathTempl, tagInfo.DataStream.TagData);
                string thumbTag = String.Format(RedirectedImageData.ThumbnailPathTempl, tagInfo.DataStream.TagData);
                rid.ImageStream = reportFile.ReadStream(imageTag);
                rid.ThumbnailStream = reportFile.ReadStream(thumbTag);
            }
            return rid;
        }

        private static RedirectedImageData ReadSketch(ReportFile reportFile, ITagInfo tagInfo)
        {
            RedirectedImageData rid = null;
            if (!String.IsNullOrEmpty(tagInfo.DataStream.TagData))
            {
                rid = new RedirectedImageData();
                string wmfTag = String.Format(RedirectedImageData.DrawingWMFPathTempl, tagInfo.DataStream.TagData);
                string emfTag = String.Format(RedirectedImageData.DrawingEMFPathTempl, tagInfo.DataStream.TagData);
                rid.ImageStream = reportFile.ReadStream(wmfTag);
                // The WMF form is tried first and the EMF form only when the WMF stream has no
                // data; no thumbnail is loaded for drawings.
                if (null == rid.ImageStream.RawData)
                {
                    rid.ImageStream = reportFile.ReadStream(emfTag);
                }
            }
            return rid;
        }

        public static ICompoundStream ImageToCompoundStream(Image image)
        {
            MemoryStream ms = new MemoryStream();
            // Always encodes as JPEG, whatever the source format; the resulting stream is created
            // without a name.
            image.Save(ms, ImageFormat.Jpeg);
            NORLETECCompoundStream stream = new NORLETECCompoundStream(String.Empty, ms);
            return stream;
        }
    }
}
