/*
 * Writes the images of layout insert records into a report file: for each image record it looks up
 * a slot from the image slot repository, then writes a redirector tag, the PNG image stream and
 * any metadata tags. Write(LayoutInsertRecord) looks up the layout once and builds a Context for
 * each image record, which carries the layout, the slot and an error list through the private
 * write methods. Replicated layouts pick their slot by position and build tag paths through
 * BuildReplicatedPath, which may pass them to the photo page strategy. Non-replicated layouts pick
 * their slot by label and use BuildPath. Failures are returned as Error objects rather than
 * thrown.
 */
namespace NORLETEC.Framework.ReportUtils
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using FileSystem;
    using Models;

    /// <summary>
    /// Responsible for taking image insert records that are passed in and writing the redirectors, the image data, and the additional meta factors, to the report file.
    /// </summary>
    public class ImageWriter : IImageWriter
    {
        /// <summary>
        /// Path builder handed down the write chain: WriteReplicated passes BuildReplicatedPath and
        /// WriteNonReplicated passes BuildPath, so the redirector and metadata tags of one image
        /// are always built the same way.
        /// </summary>
        private delegate string BuildPathProc(Context ctx, string path);

        /// <summary>
        /// Holds the state for one image record. Write creates a new one for each image record, so
        /// SlotInfo and Errors never carry over between records. Its Errors are merged into Write's
        /// result once the record has been written.
        /// </summary>
        private class Context
        {
            public Context() { Errors = new List<Error>(); }
            public LayoutInsertRecord LayoutRecord { get; set; }
            public ImageLayoutInfo LayoutInfo { get; set; }
            public ImageSlotInfo SlotInfo { get; set; }
            public ImageInsertRecord ImageRecord { get; set; }
            public List<Error> Errors { get; set; }
        }

        private abstract class SpecialCaseStrategy
        {
            public abstract bool CanHandle(Context ctx);
            public abstract string Handle(Context ctx, string path);
        }

        private class PhotoPageStrategy : SpecialCaseStrategy
        {
            private string[] SupportedForms = new[] { "BPOPHT3", "PHT3", "PHT3L", "PHT4", "PHT4L", "PHT2C" };
            public override bool CanHandle(Context ctx)
            {
                // Matches on the form id only, case-insensitive in the current culture; the page
                // and image positions are checked in Handle.
                return SupportedForms.Contains(ctx.LayoutInfo.FormId, StringComparer.CurrentCultureIgnoreCase);
            }

            public override string Handle(Context ctx, string path)
            {
                // Renumbers tag suffixes by layout position. Layout position 1 moves _TITLE.1–3
                // and _LINE.1–3 to 4–6, and layout position 2 moves them to 7–9, chosen by image
                // position 0–2. For example, layout position 2 with image position 1 turns
                // "X_TITLE.2" into "X_TITLE.8". Layout position 0, or any other image position,
                // returns the path unchanged.
                if (1 == ctx.LayoutRecord.Position) // Addendum page
                {
                    switch (ctx.ImageRecord.Position)
                    {
                        case 0:
                            path = path.Replace("_TITLE.1", "_TITLE.4");
                            return path.Replace("_LINE.1", "_LINE.4");
                        case 1:
                            path = path.Replace("_TITLE.2", "_TITLE.5");
                            return path.Replace("_LINE.2", "_LINE.5");
                        case 2:
                            path = path.Replace("_TITLE.3", "_TITLE.6");
                            return path.Replace("_LINE.3", "_LINE.6");
                    }
                }
                else if (2 == ctx.LayoutRecord.Position) // Addendum page
                {
                    switch (ctx.ImageRecord.Position)
                    {
                        case 0:
                            path = path.Replace("_TITLE.1", "_TITLE.7");
                            return path.Replace("_LINE.1", "_LINE.7");
                        case 1:
                            path = path.Replace("_TITLE.2", "_TITLE.8");
                            return path.Replace("_LINE.2", "_LINE.8");
                        case 2:
                            path = path.Replace("_TITLE.3", "_TITLE.9");
                            return path.Replace("_LINE.3", "_LINE.9");
                    }
                }

                return path;
            }
        }

        /// <summary>
        /// Strategies are tried in list order, and only the first whose CanHandle is true rewrites
        /// the path. They run only for replicated layouts, through SpecialCaseReplicatedFormTags.
        /// </summary>
        private IList<SpecialCaseStrategy> _strategies;

        /// <summary>
        /// Gets our image slot info repository that is used to lookup where in the report file we are supposed to write our redirector and image data
        /// </summary>
        public IImageSlotInfoRepository ImageSlotInfoRepository { get; private set; }

        /// <summary>
        /// Gets the report file we are writing our images and data to.
        /// </summary>
        public IReportFile ReportFile { get; private set; }

        /// <summary>
        /// Creates a new insatnce of the image writer
        /// </summary>
        /// <param name="imageSlotInfoRepository">A repository that provides the lookup of where we write our image data to in the report file</param>
        /// <param name="reportFile">The report file we are writing our images to.</param>
        public ImageWriter(IImageSlotInfoRepository imageSlotInfoRepository, IReportFile reportFile)
        {
            ImageSlotInfoRepository = imageSlotInfoRepository;
            ReportFile = reportFile;
            // Only the photo page strategy is registered, so forms not in its list keep their
            // replicated paths as built.
            _strategies = new List<SpecialCaseStrategy>(new [] { new PhotoPageStrategy() });
        }

        /// <summary>
        /// Writes a list of image insert records to the report file
        /// </summary>
        /// <param name="records">A list of image insert records.</param>
        /// <returns>Any errors that may have occurred.</returns>
        public IEnumerable<Error> Write(IEnumerable<LayoutInsertRecord> records)
        {
            var errors = new List<Error>();
            foreach (var record in records)
            {
                // Each layout record has its own try/catch inside Write, so a failing record adds
                // its errors and the loop goes on to the next record.
                errors.AddRange(Write(record));
            }

            return errors;
        }

        /// <summary>
        /// Writes a single layout insert record to the report file
        /// </summary>
        /// <param name="layoutRecord">A layout insert record.</param>
        /// <returns>Any errors that may have occurred.</returns>
        public IEnumerable<Error> Write(LayoutInsertRecord layoutRecord)
        {
            List<Error> errors = new List<Error>();
            try
            {
                // The layout is looked up once per layout record; if it is not found, a single
                // error is returned and none of the record's images are written.
                var layoutInfo = ImageSlotInfoRepository.GetLayoutInfo(layoutRecord.LayoutId);
                if (null == layoutInfo)
                {
                    errors.Add(new Error { Description = string.Format("Unable to find Image Layout Info for layoutId: '{0}'", layoutRecord.LayoutId) });
                    return errors;
                }

                foreach (var imageRecord in layoutRecord.Records)
                {
                    Context ctx = new Context { LayoutInfo = layoutInfo, LayoutRecord = layoutRecord, ImageRecord = imageRecord };
                    // IsReplicatable decides both how the slot is chosen and how the paths are
                    // built for every image in the record.
                    if (layoutInfo.IsReplicatable)
                    {
                        WriteReplicated(ctx);
                    }
                    else
                    {
                        WriteNonReplicated(ctx);
                    }
                    errors.AddRange(ctx.Errors);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining image records of this layout record. Streams
                // and tags already written for earlier images stay in the report file.
                errors.Add(new Error { Description = string.Format("Unhandled expetion attempting to write image insert record. '{0}'", ex.Message), Exception = ex });
            }

            return errors;
        }

        private void WriteReplicated(Context ctx)
        {
            // Replicated slots are picked by using the image record's position as an index into
            // ImageSlots, so image position 0 uses the first slot. A position past the end throws,
            // and Write's catch reports it.
            ctx.SlotInfo = ctx.LayoutInfo.ImageSlots[ctx.ImageRecord.Position];
            if (null == ctx.SlotInfo)
            {
                ctx.Errors.Add(new Error { Description = string.Format("Unable to find slot info for : '{0}', '{1}'", ctx.LayoutInfo.FormId, ctx.ImageRecord.Position) });
                return;
            }
            WriteImage(BuildReplicatedPath, ctx);
        }

        private void WriteNonReplicated(Context ctx)
        {
            // Non-replicated slots are matched by label, case-insensitive in the current culture,
            // and the first match wins.
            ctx.SlotInfo = ctx.LayoutInfo.ImageSlots.FirstOrDefault(i => 0 == string.Compare(i.Label, ctx.ImageRecord.Label, StringComparison.CurrentCultureIgnoreCase));
            if (null == ctx.SlotInfo)
            {
                ctx.Errors.Add(new Error { Description = string.Format("Unable to find slot info for : '{0}', '{1}'", ctx.LayoutInfo.FormId, ctx.ImageRecord.Position) });
                return;
            }
            WriteImage(BuildPath, ctx);
        }

        private void WriteImage(BuildPathProc buildPathProc, Context ctx)
        {
            // All three writes read ctx.SlotInfo set by the caller. Path errors added while
            // writing the redirector do not stop the image data or the metadata from being
            // written.
            WriteRedirector(buildPathProc, ctx);
            WriteImageData(ctx);
            WriteMetaData(buildPathProc, ctx);
        }

        private void WriteRedirector(BuildPathProc buildPathProc, Context ctx)
        {
            // The redirector tag is stored under \DATA\ plus the built path. Its data is the
            // slot's redirector value with %NUM% replaced by layout position plus one, so position
            // 0 gives 1.
            var specialCasePath = buildPathProc(ctx, ctx.SlotInfo.RedirectorPath.TagName);
            ITagInfo tagInfo = new TagInfo
            {
                DataStream = new NORLETECCompoundStream
                {
                    Name = @"\DATA\" + specialCasePath, 
                    TagData = ctx.SlotInfo.RedirectorValue.ReplaceNum(ctx.LayoutRecord.Position+1), 
                    Flags = (UInt16) ctx.SlotInfo.RedirectorPath.Flags, 
                    Format = (UInt16) ctx.SlotInfo.RedirectorPath.Format
                }
            };

            ReportFile.WriteTagInfo(specialCasePath, tagInfo, TagOptions.TagStream);
        }

        private void WriteImageData(Context ctx)
        {
            // Uses the same %NUM% substitution as the redirector value, so the image storage name
            // matches the value written into the redirector tag. For example, the value "IMG%NUM%"
            // at layout position 1 gives \IMAGES\IMG2\IMAGE.
            string path = string.Format(@"\IMAGES\{0}\IMAGE", ctx.SlotInfo.RedirectorValue).ReplaceNum(ctx.LayoutRecord.Position+1);
            var mem = new MemoryStream();
            // The image is always stored as PNG, whatever format it came in.
            ctx.ImageRecord.Data.Save(mem, ImageFormat.Png);
            var data = mem.ToArray();
            ICompoundStream stream = new NORLETECCompoundStream(path, data);

            ReportFile.WriteStream(stream);
        }

        private void WriteMetaData(BuildPathProc buildPathProc, Context ctx)
        {
            if (null == ctx.ImageRecord.MetaData)
            {
                return;
            }

            // Metadata values are paired by index with the slot's metadata tags. Values beyond the
            // tag count are dropped by the check below, and a null metadata list writes nothing.
            for (int metaDataIndex = 0; metaDataIndex < ctx.ImageRecord.MetaData.Count; metaDataIndex++)
            {
                if (metaDataIndex >= ctx.SlotInfo.MetaDataTags.Count)
                {
                    return;
                }

                var specialCasePath = buildPathProc(ctx, ctx.SlotInfo.MetaDataTags[metaDataIndex].TagName);
                ITagInfo tagInfo = new TagInfo
                {
                    DataStream = new NORLETECCompoundStream { Name = @"\DATA\" + specialCasePath, TagData = ctx.ImageRecord.MetaData[metaDataIndex], Flags = (UInt16)ctx.SlotInfo.MetaDataTags[metaDataIndex].Flags, Format = (UInt16)ctx.SlotInfo.MetaDataTags[metaDataIndex].Format },
                };

                ReportFile.WriteTagInfo(specialCasePath, tagInfo, TagOptions.TagStream);
            }
        }

        private string BuildReplicatedPath(Context ctx, string redirectorPath)
        {
            // The layout record's position selects among the pak entries whose moniker matches the
            // form id, in PakEntryList order, so position 1 takes the second matching entry. A
            // position with no matching entry throws, and Write's catch reports it.
            var pakEntries = ReportFile.DefaultConfigIniFile.PakEntryList.Where(p => 0 == string.Compare(p.Moniker, ctx.LayoutInfo.FormId, StringComparison.CurrentCultureIgnoreCase));
            var pakEntry = pakEntries.ToArray()[ctx.LayoutRecord.Position];
            return SpecialCaseReplicatedFormTags(ctx, BuildPathCommon(ctx, pakEntry, redirectorPath));
        }

        private string BuildPath(Context ctx, string redirectorPath)
        {
            // Takes the first matching entry; a missing entry is handled in BuildPathCommon.
            var pakEntry = ReportFile.DefaultConfigIniFile.PakEntryList.FirstOrDefault(p => 0 == string.Compare(p.Moniker, ctx.LayoutInfo.FormId, StringComparison.CurrentCultureIgnoreCase));
            return BuildPathCommon(ctx, pakEntry, redirectorPath);
        }

        private string BuildPathCommon(Context ctx, IPakEntry entry, string path)
        {
            // A missing pak entry records an error but returns the path untouched, and the caller
            // still writes to that path.
            if (null == entry)
            {
                ctx.Errors.Add(new Error {Description = string.Format("Unable to find entry in pack for form: '{0}'", ctx.LayoutInfo.FormId)});
                return path;
            }
            // Each @N token is replaced by the Nth comma-separated field of the entry's command
            // line text (N counts from 1), then %NUM% is replaced by position plus one. For
            // example, the path "@2_TITLE.%NUM%" with the command line "A,FORMX,B" at position 0
            // becomes "FORMX_TITLE.1". Replace swaps every occurrence of the matched token, and
            // matching restarts on the new path until no token is left.
            Regex rex = new Regex("\\@\\d+");
            Match m = rex.Match(path);
            while (m.Success)
            {
                int argumentNumber;
                int.TryParse(m.Value.Substring(1), out argumentNumber);
                path = path.Replace(m.Value, entry.CommandLineText.Split(new[] { ',' })[argumentNumber - 1]);
                m = rex.Match(path);
            }

            path = path.ReplaceNum(ctx.LayoutRecord.Position + 1);

            return path;
        }

        private string SpecialCaseReplicatedFormTags(Context ctx, string path)
        {
            foreach (var strategy in _strategies)
            {
                if (strategy.CanHandle(ctx))
                {
                    return strategy.Handle(ctx, path);
                }
            }

            return path;
        }
    }

    /// <summary>
    /// String format extensions
    /// </summary>
    public static class ReplaceableExtensions
    {
        /// <summary>
        /// Replaces the specified string with the specified integer
        /// </summary>
        /// <param name="data">The string to replace the value in</param>
        /// <param name="value">The value to replace with</param>
        /// <returns>The newly formatted string</returns>
        public static string ReplaceNum(this string data, int value)
        {
            // Invariant culture keeps the number as plain digits whatever the thread culture is.
            // Every %NUM% is replaced, and a string without one comes back unchanged.
            return data.Replace("%NUM%", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
