using System;
using System.IO;
using System.ComponentModel;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// CreateAsCPF is zero, so it is the format whenever CreateAsRPD is absent;
    /// HasFlag(CreateAsCPF) is always true and can't test for it.
    /// </summary>
    [Flags]
    public enum LegacyOpenFlags
    {
        /// <summary>
        /// Pick either OpenReadWrite or CreateReadWrite, then optionally OR in CreateAsRPD and
        /// SupportLongFilenames; for example 0x0002 | 0x0010 = 0x0012 creates an RPD file.
        /// </summary>
        OpenReadWrite = 0x0001,
        CreateReadWrite = 0x0002,
        CreateAsCPF = 0x0000,
        CreateAsRPD = 0x0010,
        SupportLongFilenames = 0x0020,
        Reserved1 = 0x0040,
    }


    public enum PhotoSize
    {
        ThreeByFive,
        FourBySix,
    }

    /// <summary>
    /// Describes what's involved in reading tags from a report file.
    /// </summary>
    [Flags]
    public enum TagOptions : int
    {
        /// <summary>
        /// Each flag selects one part of a tag to read or write; combine them, for example 0x1 |
        /// 0x4 reads the data stream and review results only.
        /// </summary>
        [Description("Read the tag data.")]
        TagStream = 0x00000001,
        [Description("Read the addendum data.")]
        AddendumData = 0x00000002,
        [Description("Read the Review Master Result.")]
        ReviewMasterResult = 0x00000004,
        [Description("Read any directed data.")]
        RedirectedData = 0x00000008,
        /// <summary>
        /// All 31 value bits of a positive int are set, so this covers every flag above plus any
        /// added later, without turning the value negative.
        /// </summary>
        [Description("Read the tag and addenum data.")]
        FullTag = 0x7FFFFFFF,
    }

    /// <summary>
    /// This interface exposes methods to access data in a report file.
    /// </summary>
    public interface IReportFile : ICompoundFile, IDisposable
    {
        /// <summary>
        /// Gets the default configuration ini file.
        /// </summary>
        /// <value>The default config ini file.</value>
        [Category("Report File")]
        IConfigIniFile DefaultConfigIniFile { get; }

        /// <summary>
        /// Gets the options ini file.
        /// </summary>
        /// <value>The options ini file.</value>
        [Category("Report File")]
        IOptionsIniFile OptionsIniFile { get; }

        /// <summary>
        /// Gets the pre pop ini file.
        /// </summary>
        /// <value>The pre pop ini file.</value>
        [Category("Report File")]
        IPrePopIniFile PrePopIniFile { get; }

        /// <summary>
        /// Gets the analysis info.
        /// </summary>
        /// <value>The analysis info.</value>
        [Category("Report File")]
        IAnalysisInfo AnalysisInfo { get; }

        /// <summary>
        /// Gets the font info.
        /// </summary>
        /// <value>The font info.</value>
        [Category("Report File")]
        IFontInfo FontInfo { get; }

        /// <summary>
        /// Opens the specified filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="mode">The mode.</param>
        bool Open(string filename, LegacyOpenFlags mode);

        /// <summary>
        /// Closes this instance.
        /// </summary>
        void Close();

        /// <summary>
        /// Normalizes the name of the data tag.
        /// </summary>
        /// <param name="fullTagName">Name of the full tag.</param>
        /// <returns></returns>
        string NormalizeDataTagName(string fullTagName);

        /// <summary>
        /// Normalizes the name of the RM result tag.
        /// </summary>
        /// <param name="fullTagName">Name of the full tag.</param>
        /// <returns></returns>
        string NormalizeRMResultTagName(string fullTagName);

        /// <summary>
        /// Determines whether this report has the specified tag.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="preserveCWD">if set to <c>true</c> [preserve CWD].</param>
        bool HasTag(string tagName, bool preserveCWD);

        /// <summary>
        /// Reads the full tag data.
        /// </summary>
        /// <param name="tagIndicator">Name of the tag or ITag instance.</param>
        /// <returns></returns>
        string ReadTagData(object tagIndicator);

        /// <summary>
        /// Writes the tag data.
        /// </summary>
        /// <param name="tagIndicator">Name of the tag or ITag instance.</param>
        /// <param name="tagData">The tag data.</param>
        void WriteTagData(object tagIndicator, string tagData);

        /// <summary>
        /// Reads the tag.
        /// </summary>
        /// <param name="tagIndicator">Name of the tag or ITag instance.</param>
        /// <param name="options">Any additional options for reading the tag data.</param>
        /// <returns>An instance of ITagInfo.</returns>
        ITagInfo ReadTagInfo(object tagIndicator, TagOptions options);

        /// <summary>
        /// Writes the tag.
        /// </summary>
        /// <param name="tagIndicator">Name of the tag or ITag.</param>
        /// <param name="tagInfo">The ITagInfo.</param>
        /// <param name="options">The TagOptions flags indicating what should be written.</param>
        void WriteTagInfo(object tagIndicator, ITagInfo tagInfo, TagOptions options);

        /// <summary>
        /// Returns Invalid, NotExists, EmptyStream or StreamWithData for the stream at nodePath,
        /// which lets a caller skip reading empty or absent nodes.
        /// </summary>
        NodeTypes GetNodeType(string nodePath);
    }
}
