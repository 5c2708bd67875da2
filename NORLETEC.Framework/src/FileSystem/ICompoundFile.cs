/*
 * Defines a compound report file made of storages and streams, plus the search options and the
 * stream event types it uses. Callers open a file and then read, write, insert, extract, list or
 * search its streams and storages, manage its folders, and read or write ini values kept inside
 * it. Searches are stateful: FindNext takes no path, so it continues whatever search the last
 * FindFirst started. StreamRead and StreamWrite pass listeners a CompoundStreamEventArgs naming
 * the stream.
 */
using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Options of a find-first search in a compound file.
    /// </summary>
    [Flags]
    public enum FindFirstFlags
    {
        /// <summary>
        /// Each option is its own bit, so options combine with |; for example Stream | Storage is
        /// 0x0003.
        /// </summary>
        Stream = 0x0001,
        Storage = 0x0002,
        // Searches the sub storages too.
        System = 0x0004,
        Files = 0x0008,
        FileTagsOnly = 0x0010,
    }

    /// <summary>
    /// Names the stream that was read or written.
    /// </summary>
    public class CompoundStreamEventArgs : EventArgs
    {
        public CompoundStreamEventArgs(string streamName)
        {
            // The name is set only here because the setter is private, so every handler of one
            // event sees the same name.
            StreamName = streamName;
        }

        public string StreamName { get; private set; }
    }

    public delegate void CompoundStreamEventHandler(object sender, CompoundStreamEventArgs e);

    /// <summary>
    /// A compound (report) file: storages, streams and the ini files they hold.
    /// </summary>
    public interface ICompoundFile
    {
        bool IsOpen { get; }
        string Filename { get; }
        int FileHandle { get; }
        string CWD { get; }

        event CompoundStreamEventHandler StreamWrite;
        event CompoundStreamEventHandler StreamRead;

        void OpenFile(string filename, LegacyOpenFlags mode);
        bool Open(string filename);
        bool Open(string filename, LegacyOpenFlags mode);
        bool Open(string filename, LegacyOpenFlags mode, string licenseString);
        void Close();

        int GetStreamLength(string streamName);
        int InsertStream(string filename, string streamName);
        int ExtractStream(string streamName, string filename);
        ICompoundStream ReadStream(string streamName);
        int WriteStream(ICompoundStream stream);

        string[] GetStreamNames(string folder);
        string[] GetStreamNames(string folder, string searchPattern);
        string[] GetStreamNames(string folder, string searchPattern, bool includeSubStorages);
        string[] GetStorageNames(string folder);
        string[] GetStorageNames(string folder, string searchPattern);
        string[] GetStorageNames(string folder, string searchPattern, bool includeSubStorages);

        /// <summary>
        /// Call a FindFirst overload before FindNext. The bool form returns the match through
        /// pathOut instead of as the return value.
        /// </summary>
        string FindFirst(string searchPath, FindFirstFlags options);
        bool FindFirst(string searchPath, FindFirstFlags options, out string pathOut);
        string FindNext();
        bool FindNext(out string pathOut);

        bool HasFolder(string folder);
        bool ChDir(string path);
        bool RmDir(string path);
        bool MkDir(string path);
        void DeleteTag(string path);
        bool Rename(string oldName, string newName);
        bool DelFile(string path);
        bool DelDirectory(string path);

        void FlushInis();
        string GetProfileString(string section, string key, string defaultValue, string iniFile);
        void WriteProfileString(string section, string key, string value, string iniFile);
    }
}
