namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// One named stream of a compound file; a tag stream has a 16-byte header before its data.
    /// </summary>
    public interface ICompoundStream
    {
        string Name { get; set; }
        byte[] RawData { get; set; }
        bool IsBinary { get; }
        bool IsText { get; }
        bool IsTag { get; }
        string TextData { get; set; }
        string TagData { get; set; }
        ushort Reserved1 { get; set; }
        ushort Flags { get; set; }
        ushort Format { get; set; }
        byte Font { get; set; }
        ushort FlagsEx { get; set; }
        ushort FormatEx { get; set; }
        ushort DataLength { get; }
    }
}
