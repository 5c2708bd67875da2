namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// A form field's tag name with its flags and format.
    /// </summary>
    public class MappedTagInfo
    {
        public string TagName { get; set; }
        public uint Flags { get; set; }
        public uint Format { get; set; }
    }
}
