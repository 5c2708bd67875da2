/*
 * Builds image layout information for each form file that has image or map fields. The constructor
 * peeks every form file; unreadable files and forms that throw while being processed are skipped.
 * BuildImageSlots turns the form's fields into slots: each image or map field starts a new slot
 * with a redirector tag, and the text fields after it become that slot's metadata tags. Forms with
 * no slots are not stored, so GetLayoutInfo returns null for them.
 */
namespace NORLETEC.Framework.ReportUtils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Extensions;
    using Forms;
    using Models;

    public class PersistedImageSlotInfoRepository : IImageSlotInfoRepository
    {
        /// <summary>
        /// Marked to be left out by serializers that honour NonSerializedAttribute; it is only
        /// needed while the constructor runs.
        /// </summary>
        [NonSerialized]
        private readonly IFormFileManager _formFileManager;

        public IList<ImageLayoutInfo> Infos { get; set; }

        public PersistedImageSlotInfoRepository(IFormFileManager formFileManager)
        {
            _formFileManager = formFileManager;
            Infos = new List<ImageLayoutInfo>();

            foreach (var formFilename in _formFileManager.FormFilenames)
            {
                var peekInfo = GetFormPeekInfo(formFilename);
                if (null == peekInfo)
                    continue;

                ProcessForm(peekInfo);
            }
        }

        public ImageLayoutInfo GetLayoutInfo(string formId)
        {
            // Case-insensitive ordinal match; returns the first match, or null when none matches.
            return Infos.FirstOrDefault(p => 0 == string.Compare(formId, p.FormId, System.StringComparison.OrdinalIgnoreCase));
        }

        private void ProcessForm(IFormPeekInfo peekInfo)
        {
            try
            {
                ImageLayoutInfo imageLayoutInfo = new ImageLayoutInfo
                {
                    FormId = peekInfo.FormId, 
                    CommandLine = peekInfo.ActualCommandLine, 
                    IsReplicatable = peekInfo.FormHeader.IsReplicated, 
                    ImageSlots = BuildImageSlots(peekInfo)
                };

                // Override replicatable for these forms because they have
                // special cases
                if (    0 == string.Compare("bpoemap",   peekInfo.FormId, StringComparison.CurrentCultureIgnoreCase)
                    ||  0 == string.Compare("bpoeimage", peekInfo.FormId, StringComparison.CurrentCultureIgnoreCase)
                    ||  0 == string.Compare("bpopht3",   peekInfo.FormId, StringComparison.CurrentCultureIgnoreCase))
                {
                    // These three form ids are treated as replicatable whatever their header says,
                    // so ImageWriter picks their slots by position.
                    imageLayoutInfo.IsReplicatable = true;
                }

                // Forms with no slots are not added, which leaves ImageWriter reporting a missing
                // layout for them.
                if (imageLayoutInfo.ImageSlots.Count > 0)
                {
                    Infos.Add(imageLayoutInfo);
                }
            }
            catch (Exception)
            {
            }
        }

        private List<ImageSlotInfo> BuildImageSlots(IFormPeekInfo peekInfo)
        {
            var imageSlots = new List<ImageSlotInfo>();
            // Forms without any image or map field return an empty list before the command line is
            // parsed.
            if (!peekInfo.RawFields.Any(f => f.IsImage() || f.IsMap()))
                return imageSlots;

            var cmdLine = new CommandLine();
            cmdLine.Parse(peekInfo.ActualCommandLine);

            int lineOffset = 1;
            ImageSlotInfo info = null;
            foreach (var field in peekInfo.RawFields)
            {
                // A company_logo.1 field ends the current slot, so text fields after it are not
                // attached to the previous image.
                if (-1 != field.TagName.ToLower().IndexOf("company_logo.1"))
                {
                    info = null;
                    continue;
                }

                if (IsValidGraphicField(field))
                {
                    info = new ImageSlotInfo { Label = string.Empty, MetaDataTags = new List<MappedTagInfo>() };
                    info.RedirectorPath.TagName = field.TagName;
                    info.RedirectorPath.Flags   = (uint)field.Flags;
                    info.RedirectorPath.Format  = (uint)field.Format;

                    if (field.IsImage())
                    {
                        // The label and redirector value come from the command line: lineOffset
                        // starts at 1, so the first graphic field reads element 2 and the next
                        // reads element 3, clamped to the last element. With 4 elements, a third
                        // graphic field has lineOffset 3, and 3+1>=4 picks element 3.
                        if (lineOffset + 1 >= cmdLine.Count)
                        {
                            info.Label = info.RedirectorValue = cmdLine[cmdLine.Count - 1];
                        }
                        else
                        {
                            info.Label = info.RedirectorValue = cmdLine[lineOffset + 1];
                        }
                    }
                    else if (field.IsMap())
                    {
                        // Map fields take element 1 as their redirector value and keep an empty
                        // label.
                        info.RedirectorValue = cmdLine[1];
                    }

                    // A slot whose tag name is empty is not added, but it still advances
                    // lineOffset and collects the following metadata fields.
                    if (!string.IsNullOrEmpty(info.RedirectorPath.TagName))
                    {
                        imageSlots.Add(info);
                    }
                    lineOffset++;
                }

                if (info != null && field.IsAnyText())
                {
                    // Text fields are added in form order, which is the order ImageWriter uses to
                    // pair them with an image's metadata values.
                    info.MetaDataTags.Add(new MappedTagInfo { TagName = field.TagName, Flags = (uint)field.Flags, Format = (uint)field.Format });
                }
            }

            return imageSlots;
        }

        private bool IsValidGraphicField(IField field)
        {
            return field.IsImage() || field.IsMap();
        }

        private IFormPeekInfo GetFormPeekInfo(string formFilename)
        {
            try
            {
                // Returns null when the peek throws, and the constructor then skips that file.
                return _formFileManager.PeekFormByFilename(formFilename, true, true);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
