namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    using NORLETEC.Framework.FileSystem;
    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// The translator's source over a report file: tag values, redirected images, addenda and the
    /// comparables of each kind, read through the report file. The primary form comes from
    /// CONFIG.INI.
    /// </summary>
    [ComVisible(true)]
    [Guid("282B80C2-3574-4586-847E-82669987B7E1")]
    public class ReportFileSourceAdaptor : IReportFileSourceAdaptor
    {
        private const string DataFolder = @"\DATA\";
        private const string AddendumFolder = @"\ADDENDUM";

        /// <summary>
        /// The group name of each comparable kind; a comparable is \DATA\form\group + number.
        /// </summary>
        private static readonly Dictionary<XmlMapObjectSubtype, string> ComparableGroups = new Dictionary<XmlMapObjectSubtype, string>
        {
            { XmlMapObjectSubtype.Sales, "COMP_SALES_" },
            { XmlMapObjectSubtype.Rental, "COMP_RENT_" },
            { XmlMapObjectSubtype.Land, "COMP_LAND_" },
            { XmlMapObjectSubtype.Listing, "COMP_LIST_" },
        };

        private readonly Dictionary<XmlMapObjectSubtype, SortedDictionary<int, string>> _comparables = new Dictionary<XmlMapObjectSubtype, SortedDictionary<int, string>>();

        private ReportFile _reportFile;

        private string _addendumText;

        /// <summary>
        /// For COM: the report file is opened by InitializeReportFile.
        /// </summary>
        public ReportFileSourceAdaptor()
        {
        }

        public ReportFileSourceAdaptor(ReportFile reportFile)
        {
            _reportFile = reportFile;
            ReportFilePath = reportFile.Filename;
        }

        public string ReportFilePath { get; set; }

        public bool InitializeReportFile(string reportFilePath)
        {
            _reportFile = new ReportFile(reportFilePath);
            ReportFilePath = reportFilePath;
            return true;
        }

        public void Close()
        {
            if (_reportFile != null)
            {
                _reportFile.Close();
            }
        }

        public string FilePath
        {
            get { return ReportFilePath ?? string.Empty; }
        }

        public string PrimaryForm
        {
            get { return _reportFile.DefaultConfigIniFile.Primary; }
        }

        /// <summary>
        /// The text of every addendum in the report, one "header: body" line each.
        /// </summary>
        public string AddendumText
        {
            get
            {
                if (_addendumText == null)
                {
                    var lines = new List<string>();
                    foreach (var name in _reportFile.GetStreamNames(AddendumFolder, "*", true))
                    {
                        var stream = _reportFile.ReadStream(AddendumFolder + @"\" + name);
                        if (stream.RawData != null)
                        {
                            var addendum = new AddendumData(stream.RawData);
                            if (!addendum.IsEmpty)
                            {
                                lines.Add(string.Format("{0}: {1}", addendum.HeaderText, addendum.BodyText));
                            }
                        }
                    }
                    _addendumText = string.Join(Environment.NewLine, lines.ToArray());
                }
                return _addendumText;
            }
        }

        public bool HasTag(string tagPath)
        {
            return _reportFile.HasTag(tagPath);
        }

        public string TagValue(string tagPath)
        {
            return _reportFile.ReadTagData(tagPath);
        }

        public bool HasImage(string tagPath)
        {
            return ImageData(tagPath) != null;
        }

        /// <summary>
        /// The image an image tag redirects to (\IMAGES\name\IMAGE), or null.
        /// </summary>
        public byte[] ImageData(string tagPath)
        {
            var image = _reportFile.ReadTagInfo(tagPath, TagOptions.RedirectedData).RedirectedData as IRedirectedImageData;
            return image == null || image.ImageStream == null ? null : image.ImageStream.RawData;
        }

        /// <summary>
        /// The highest number of a comparable of this kind in any form.
        /// </summary>
        public int ComparableCount(XmlMapObjectSubtype type)
        {
            var comparables = Comparables(type);
            return comparables.Count == 0 ? 0 : comparables.Keys.Last();
        }

        /// <summary>
        /// The path ("form\group\") of comparable number index + 1, or an empty string when the
        /// report has no such comparable.
        /// </summary>
        public string ComparablePath(XmlMapObjectSubtype type, int index)
        {
            string path;
            return Comparables(type).TryGetValue(index + 1, out path) ? path : string.Empty;
        }

        public bool HasAddendumData(string tagPath)
        {
            var addendum = _reportFile.ReadTagInfo(tagPath, TagOptions.AddendumData).AddendumData;
            return addendum != null && !addendum.IsEmpty;
        }

        public string AddendumTagValue(string tagPath)
        {
            return _reportFile.ReadTagInfo(tagPath, TagOptions.AddendumData).AddendumData.BodyText;
        }

        /// <summary>
        /// The comparables of a kind by number, found once in every form of the report; where two
        /// forms hold the same number, the primary form's is taken.
        /// </summary>
        private SortedDictionary<int, string> Comparables(XmlMapObjectSubtype type)
        {
            SortedDictionary<int, string> comparables;
            if (_comparables.TryGetValue(type, out comparables))
            {
                return comparables;
            }

            comparables = new SortedDictionary<int, string>();
            string group;
            if (ComparableGroups.TryGetValue(type, out group))
            {
                var primaryForm = PrimaryForm;
                foreach (var form in _reportFile.GetStorageNames(DataFolder))
                {
                    foreach (var name in _reportFile.GetStorageNames(DataFolder + form, group + "*"))
                    {
                        int number;
                        if (int.TryParse(name.Substring(group.Length), out number) &&
                            (!comparables.ContainsKey(number) || string.Equals(form, primaryForm, StringComparison.OrdinalIgnoreCase)))
                        {
                            comparables[number] = string.Format(@"{0}\{1}\", form, name);
                        }
                    }
                }
            }

            _comparables[type] = comparables;
            return comparables;
        }
    }
}
