// Stand-in for the RapidFileX report-file storage COM server (NORLETEC.RapidFileX.Interop), which
// is not to be had here. Written from its callers (NORLETEC.Framework.FileSystem's CompoundFile, ReportFile and NORLETEC.MISMOTranslator.Components.Adaptors's
// WriteTagEx calls), it holds only the members they call and keeps everything in a real OLE
// compound file through OpenMcdf 3.3.0: storages are folders, streams are files, a tag is a stream
// with a 16-byte header, and INI files are text streams.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using OpenMcdf;

namespace NORLETEC.RapidFileX.Interop {

    /// <summary>
    /// Open modes. CompoundFile casts LegacyOpenFlags to this type, so the values are theirs:
    /// 1 opens an existing file read/write, 2 creates a new (empty) file read/write, neither opens
    /// an existing file read-only. Other bits (file format, long names) are accepted and ignored.
    /// </summary>
    [Flags]
    public enum tagRapidOpenModes {
        rapidRQ = 0x0000,
        rapidRW = 0x0001,
        rapidCreate = 0x0002,
    }

    /// <summary>
    /// The storage server. Paths use backslashes (forward slashes work too); a path starting with
    /// '\' (optionally "\Root Entry\...") is absolute, any other is relative to the handle's
    /// current directory. Failures are return values (0, -1 or an empty string), never exceptions.
    /// Changes are kept in memory and saved to the disk file when it is closed.
    /// </summary>
    public class RapidFileClass {
        private const string RootName = "Root Entry";
        private const int TagHeaderLength = 16;
        private static readonly char[] Separators = { '\\', '/' };

        private readonly Dictionary<int, OpenedFile> _files = new Dictionary<int, OpenedFile>();
        private readonly Dictionary<int, int> _streams = new Dictionary<int, int>();
        private int _lastHandle;

        private class OpenedFile {
            public string Path;
            public MemoryStream Data;
            public RootStorage Root;
            public bool Writable, Dirty;
            public List<string> Cwd = new List<string>();
            public Queue<string> Found = new Queue<string>();
            public Dictionary<string, List<IniSection>> Inis = new Dictionary<string, List<IniSection>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>One INI section: its name and its key/value pairs in order.</summary>
        private class IniSection {
            public string Name;
            public List<string[]> Entries = new List<string[]>();
        }

        /// <summary>Takes the key the code passes; the check is the real server's own. Returns 1.</summary>
        public int SetLicense(string key) { return 1; }

        #region Files

        /// <summary>Opens or creates a compound file. Returns its handle, or 0 on failure.</summary>
        public int OpenFile(string filename, tagRapidOpenModes mode, string password) {
            return Try(() => {
                var f = new OpenedFile { Path = filename };
                if ((mode & tagRapidOpenModes.rapidCreate) != 0) {
                    f.Data = new MemoryStream();
                    f.Root = RootStorage.Create(f.Data, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen);
                    f.Writable = f.Dirty = true;
                    Save(f, false);
                } else {
                    f.Writable = (mode & tagRapidOpenModes.rapidRW) != 0;
                    var bytes = File.ReadAllBytes(filename);
                    f.Data = new MemoryStream(); // a growable copy: the disk file is not held open
                    f.Data.Write(bytes, 0, bytes.Length);
                    f.Root = RootStorage.Open(f.Data, StorageModeFlags.LeaveOpen);
                }
                _files[++_lastHandle] = f;
                return _lastHandle;
            }, 0);
        }

        /// <summary>Flushes the INI files, saves a changed file and frees the handle. Unknown handles are ignored.</summary>
        public void CloseFile(int hFile) {
            OpenedFile f;
            if (!_files.TryGetValue(hFile, out f))
                return;
            _files.Remove(hFile);
            foreach (var s in _streams.Where(s => s.Value == hFile).ToList())
                _streams.Remove(s.Key);
            Try(() => { FlushInis(f); Save(f, true); return 0; }, 0);
            f.Root.Dispose();
        }

        /// <summary>Writes a changed file to disk. Consolidating (dropping freed sectors) is for the last save only.</summary>
        private static void Save(OpenedFile f, bool consolidate) {
            if (!f.Dirty)
                return;
            f.Root.Flush(consolidate);
            File.WriteAllBytes(f.Path, f.Data.ToArray());
            f.Dirty = false;
        }

        #endregion

        #region Folders

        /// <summary>The current directory: "\Root Entry" or "\Root Entry\A\B".</summary>
        public string GetCWD(int hFile) {
            return Try(() => "\\" + RootName + string.Concat(Get(hFile).Cwd.Select(n => "\\" + n)), string.Empty);
        }

        /// <summary>Changes the current directory to an existing storage. Returns 1 on success, else 0.</summary>
        public int ChDir(int hFile, string path) {
            return Try(() => {
                var f = Get(hFile);
                var names = new List<string>();
                Storage s = f.Root;
                foreach (var name in Resolve(f, path)) {
                    s = s.OpenStorage(name);
                    names.Add(s.EntryInfo.Name);
                }
                f.Cwd = names;
                return 1;
            }, 0);
        }

        /// <summary>Makes a storage in an existing parent; fails (0) if the name is taken. Returns 1 on success.</summary>
        public int MkDir(int hFile, string path) {
            return Try(() => {
                var f = Writable(hFile);
                var p = Resolve(f, path);
                var parent = Folder(f, p.Take(p.Count - 1), false);
                if (parent == null || parent.ContainsEntry(p.Last()))
                    return 0;
                parent.CreateStorage(p.Last());
                f.Dirty = true;
                return 1;
            }, 0);
        }

        /// <summary>Removes a storage and everything in it. Returns 1 on success, else 0.</summary>
        public int RmDir(int hFile, string path) { return Remove(hFile, path, EntryType.Storage); }

        /// <summary>Removes a storage and everything in it. Returns 1 on success, else 0.</summary>
        public int DelDirectory(int hFile, string path) { return Remove(hFile, path, EntryType.Storage); }

        /// <summary>Removes a stream. Returns 1 on success, else 0.</summary>
        public int DelFile(int hFile, string path) { return Remove(hFile, path, EntryType.Stream); }

        /// <summary>Removes a stream or a storage with everything in it. Returns 1 on success, else 0.</summary>
        public int DeleteTag(int hFile, string path) { return Remove(hFile, path, null); }

        private int Remove(int hFile, string path, EntryType? type) {
            return Try(() => {
                var f = Writable(hFile);
                var p = Resolve(f, path);
                var parent = Folder(f, p.Take(p.Count - 1), false);
                EntryInfo info;
                if (p.Count == 0 || parent == null || !parent.TryGetEntryInfo(p.Last(), out info) || (type.HasValue && info.Type != type.Value))
                    return 0;
                parent.Delete(p.Last());
                if (Under(f.Cwd, p))
                    f.Cwd = p.Take(p.Count - 1).ToList();
                f.Dirty = true;
                return 1;
            }, 0);
        }

        /// <summary>Renames a stream or storage in its own parent; newName is a bare name. Returns 1 on success, else 0.</summary>
        public int Rename(int hFile, string oldName, string newName) {
            return Try(() => {
                var f = Writable(hFile);
                var p = Resolve(f, oldName);
                var parent = Folder(f, p.Take(p.Count - 1), false);
                EntryInfo info;
                if (p.Count == 0 || parent == null || newName.IndexOfAny(Separators) >= 0 || !parent.TryGetEntryInfo(p.Last(), out info)
                    || parent.ContainsEntry(newName))
                    return 0;
                if (info.Type == EntryType.Storage)
                    parent.OpenStorage(p.Last()).CopyTo(parent.CreateStorage(newName));
                else
                    using (var from = parent.OpenStream(p.Last()))
                    using (var to = parent.CreateStream(newName))
                        from.CopyTo(to);
                parent.Delete(p.Last());
                if (Under(f.Cwd, p))
                    f.Cwd[p.Count - 1] = newName;
                f.Dirty = true;
                return 1;
            }, 0);
        }

        #endregion

        #region Search

        /// <summary>
        /// Starts a search. The pattern's last part may hold '*' and '?' and is matched against names
        /// (case-insensitively) in the folder the rest of the pattern names, or in the current
        /// directory. Options: 1 (Stream), 8 (Files) and 16 (FileTagsOnly) select streams, 2 (Storage)
        /// storages, none of these both; 4 (System) searches the sub-storages too. Each result is the
        /// pattern's folder part as given followed by the path below that folder ("NAME" or
        /// "SUB\NAME"). Returns the first result, or an empty string when there is none.
        /// </summary>
        public string FindFirst(int hFile, string pattern, int options) {
            return Try(() => {
                var f = Get(hFile);
                f.Found.Clear();
                int cut = pattern.LastIndexOfAny(Separators);
                string prefix = pattern.Substring(0, cut + 1), mask = pattern.Substring(cut + 1);
                var folder = Folder(f, Resolve(f, prefix), false);
                bool streams = (options & 0x19) != 0, storages = (options & 0x2) != 0;
                if (!streams && !storages)
                    streams = storages = true;
                var regex = new Regex("^" + Regex.Escape(mask.Length == 0 ? "*" : mask).Replace("\\*", ".*").Replace("\\?", ".") + "$",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (folder != null)
                    Collect(f, folder, prefix, regex, streams, storages, (options & 0x4) != 0);
                return FindNext(hFile);
            }, string.Empty);
        }

        /// <summary>Returns the next result of the handle's search, or an empty string at the end.</summary>
        public string FindNext(int hFile) {
            return Try(() => { var f = Get(hFile); return f.Found.Count > 0 ? f.Found.Dequeue() : string.Empty; }, string.Empty);
        }

        private static void Collect(OpenedFile f, Storage folder, string prefix, Regex mask, bool streams, bool storages, bool deep) {
            foreach (var e in folder.EnumerateEntries().OrderBy(e => e.Name, StringComparer.OrdinalIgnoreCase).ToList()) {
                bool storage = e.Type == EntryType.Storage;
                if ((storage ? storages : streams) && mask.IsMatch(e.Name))
                    f.Found.Enqueue(prefix + e.Name);
                if (storage && deep)
                    Collect(f, folder.OpenStorage(e.Name), prefix + e.Name + "\\", mask, streams, storages, true);
            }
        }

        #endregion

        #region Streams

        /// <summary>Opens an existing stream or storage (only mode 0 is known). Returns a stream handle, or 0.</summary>
        public int OpenStream(int hFile, string path, int mode) {
            return Try(() => {
                var f = Get(hFile);
                var p = Resolve(f, path);
                var parent = Folder(f, p.Take(p.Count - 1), false);
                EntryInfo info;
                if (mode != 0 || parent == null || (p.Count > 0 && !parent.TryGetEntryInfo(p.Last(), out info)))
                    return 0;
                _streams[++_lastHandle] = hFile;
                return _lastHandle;
            }, 0);
        }

        /// <summary>Frees a stream handle from OpenStream.</summary>
        public void CloseStream(int hStream) { _streams.Remove(hStream); }

        /// <summary>The length of a stream in bytes; 0 when there is no such stream.</summary>
        public int GetStreamLen(int hFile, string streamName) {
            return Try(() => { var b = Read(Get(hFile), streamName); return b == null ? 0 : b.Length; }, 0);
        }

        /// <summary>Reads a whole stream into data (a new array of its length). Returns the byte count, or -1.</summary>
        public int ReadBinary(int hFile, string streamName, ref byte[] data) {
            var b = Try(() => Read(Get(hFile), streamName), null);
            if (b == null)
                return -1;
            data = b;
            return b.Length;
        }

        /// <summary>Writes data as the whole stream, making it and its storages if missing. Returns the byte count, or -1.</summary>
        public int WriteBinary(int hFile, string streamName, ref byte[] data) {
            var bytes = data;
            return Try(() => Write(Writable(hFile), streamName, bytes), -1);
        }

        /// <summary>Copies a disk file into a stream (replacing it). Returns the byte count, or -1.</summary>
        public int InsertStream(int hFile, string filename, string streamName) {
            return Try(() => Write(Writable(hFile), streamName, File.ReadAllBytes(filename)), -1);
        }

        /// <summary>Copies a stream out to a disk file. Returns the byte count, or -1.</summary>
        public int ExtractStream(int hFile, string streamName, string filename) {
            return Try(() => {
                var b = Read(Get(hFile), streamName);
                if (b == null)
                    return -1;
                File.WriteAllBytes(filename, b);
                return b.Length;
            }, -1);
        }

        #endregion

        #region Tags

        /// <summary>
        /// The text of a tag: the stream after its 16-byte header. Empty when there is no such
        /// stream or it is shorter than a header.
        /// </summary>
        public string ReadTag(int hFile, string path) {
            return Try(() => {
                var b = Read(Get(hFile), path);
                return b == null || b.Length < TagHeaderLength ? string.Empty
                    : Encoding.Default.GetString(b, TagHeaderLength, b.Length - TagHeaderLength);
            }, string.Empty);
        }

        /// <summary>
        /// Writes a tag's text. An existing tag keeps its header; a new one gets flags 1 and format
        /// 4096 (as NORLETECCompoundStream makes them). Returns 1 on success, else 0.
        /// </summary>
        public int WriteTag(int hFile, string path, string data) {
            return PutTag(hFile, path, data, null);
        }

        /// <summary>
        /// Writes a tag's text and its header fields: flags (bytes 2-3), format (4-5), font (6),
        /// flagsEx (7-8) and formatEx (9-10). Returns 1 on success, else 0.
        /// </summary>
        public int WriteTagEx(int hFile, string path, int flags, int format, int font, int flagsEx, int formatEx, string data) {
            return PutTag(hFile, path, data, h => {
                BitConverter.GetBytes((ushort)flags).CopyTo(h, 2);
                BitConverter.GetBytes((ushort)format).CopyTo(h, 4);
                h[6] = (byte)font;
                BitConverter.GetBytes((ushort)flagsEx).CopyTo(h, 7);
                BitConverter.GetBytes((ushort)formatEx).CopyTo(h, 9);
            });
        }

        private int PutTag(int hFile, string path, string data, Action<byte[]> setHeader) {
            return Try(() => {
                var f = Writable(hFile);
                var old = Read(f, path);
                var text = Encoding.Default.GetBytes(data ?? string.Empty);
                var b = new byte[TagHeaderLength + text.Length];
                if (old != null && old.Length >= TagHeaderLength) {
                    Array.Copy(old, b, TagHeaderLength);
                } else {
                    BitConverter.GetBytes((ushort)1).CopyTo(b, 2);
                    BitConverter.GetBytes((ushort)4096).CopyTo(b, 4);
                }
                setHeader?.Invoke(b);
                BitConverter.GetBytes((ushort)text.Length).CopyTo(b, 14);
                text.CopyTo(b, TagHeaderLength);
                return Write(f, path, b) < 0 ? 0 : 1;
            }, 0);
        }

        #endregion

        #region INI profile strings

        /// <summary>
        /// A value from an INI text stream ("[Section]" lines, then "key=value" lines; names match
        /// case-insensitively). Returns defaultValue when the file, section or key is missing.
        /// Unflushed writes are seen.
        /// </summary>
        public string GetProfileString(int hFile, string section, string key, string defaultValue, string iniFile) {
            return Try(() => {
                var s = Section(Ini(Get(hFile), iniFile), section, false);
                var entry = s == null ? null : s.Entries.FirstOrDefault(e => Same(e[0], key));
                return entry == null ? defaultValue : entry[1];
            }, defaultValue);
        }

        /// <summary>Sets a value in an INI file, held until FlushInis or CloseFile. Returns 1 on success, else 0.</summary>
        public int WriteProfileString(int hFile, string section, string key, string value, string iniFile) {
            return Try(() => {
                var f = Writable(hFile);
                var ini = Ini(f, iniFile);
                var s = Section(ini, section, true);
                var entry = s.Entries.FirstOrDefault(e => Same(e[0], key));
                if (entry == null)
                    s.Entries.Add(new[] { key, value });
                else
                    entry[1] = value;
                f.Inis[PathKey(f, iniFile)] = ini;
                return 1;
            }, 0);
        }

        /// <summary>Writes the INI files changed by WriteProfileString to their streams. Returns 1 on success, else 0.</summary>
        public int FlushInis(int hFile) {
            return Try(() => FlushInis(Get(hFile)), 0);
        }

        private static int FlushInis(OpenedFile f) {
            foreach (var ini in f.Inis) {
                var text = new StringBuilder();
                foreach (var s in ini.Value) {
                    text.Append("[" + s.Name + "]\r\n");
                    foreach (var e in s.Entries)
                        text.Append(e[0] + "=" + e[1] + "\r\n");
                    text.Append("\r\n");
                }
                Write(f, ini.Key, Encoding.Default.GetBytes(text.ToString()));
            }
            f.Inis.Clear();
            return 1;
        }

        /// <summary>The unflushed copy of an INI file, else one parsed afresh from its stream.</summary>
        /// <remarks>Parsed as NORLETEC.Framework.FileSystem's IniFile does: a "[...]" line starts a section, other lines split at their first '='.</remarks>
        private static List<IniSection> Ini(OpenedFile f, string iniFile) {
            List<IniSection> ini;
            if (f.Inis.TryGetValue(PathKey(f, iniFile), out ini))
                return ini;
            ini = new List<IniSection>();
            var b = Read(f, iniFile);
            IniSection section = null;
            int eq;
            foreach (var line in b == null ? new string[0] : Encoding.Default.GetString(b).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
                if (line.StartsWith("[") && line.Contains("]"))
                    section = Section(ini, line.Replace("[", string.Empty).Replace("]", string.Empty), true);
                else if (section != null && (eq = line.IndexOf('=')) >= 0)
                    section.Entries.Add(new[] { line.Substring(0, eq), line.Substring(eq + 1) });
            }
            return ini;
        }

        private static IniSection Section(List<IniSection> ini, string name, bool add) {
            var s = ini.FirstOrDefault(x => Same(x.Name, name));
            if (s == null && add)
                ini.Add(s = new IniSection { Name = name });
            return s;
        }

        private static string PathKey(OpenedFile f, string path) { return "\\" + string.Join("\\", Resolve(f, path)); }

        #endregion

        #region Helpers

        private static T Try<T>(Func<T> body, T failure) {
            try {
                return body();
            } catch (Exception) {
                return failure;
            }
        }

        private OpenedFile Get(int hFile) { return _files[hFile]; }

        private OpenedFile Writable(int hFile) {
            var f = _files[hFile];
            if (!f.Writable)
                throw new UnauthorizedAccessException();
            return f;
        }

        private static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        /// <summary>True when the current directory is the removed or renamed storage or inside it.</summary>
        private static bool Under(List<string> cwd, List<string> path) {
            return path.Count > 0 && cwd.Count >= path.Count && path.Select((n, i) => Same(n, cwd[i])).All(x => x);
        }

        /// <summary>The storage names from the root down to what the path names ("." and ".." allowed).</summary>
        private static List<string> Resolve(OpenedFile f, string path) {
            var parts = path.Length > 0 && Array.IndexOf(Separators, path[0]) >= 0 ? new List<string>() : new List<string>(f.Cwd);
            bool first = parts.Count == 0;
            foreach (var name in path.Split(Separators)) {
                if (name.Length == 0 || name == ".")
                    continue;
                if (name == "..") {
                    if (parts.Count > 0)
                        parts.RemoveAt(parts.Count - 1);
                } else if (!(first && Same(name, RootName))) {
                    parts.Add(name);
                }
                first = false;
            }
            return parts;
        }

        /// <summary>The storage the names lead to from the root, making missing ones if asked; null when one is missing (or a stream).</summary>
        private static Storage Folder(OpenedFile f, IEnumerable<string> names, bool create) {
            Storage s = f.Root;
            foreach (var name in names) {
                Storage next;
                s = s.TryOpenStorage(name, out next) ? next : create && !s.ContainsEntry(name) ? s.CreateStorage(name) : null;
                if (s == null)
                    return null;
            }
            return s;
        }

        /// <summary>A stream's bytes, or null when the path names no stream.</summary>
        private static byte[] Read(OpenedFile f, string path) {
            var p = Resolve(f, path);
            var folder = p.Count == 0 ? null : Folder(f, p.Take(p.Count - 1), false);
            CfbStream stream;
            if (folder == null || !folder.TryOpenStream(p.Last(), out stream))
                return null;
            using (stream) {
                var b = new byte[stream.Length];
                for (int read = 0, n; read < b.Length; read += n)
                    if ((n = stream.Read(b, read, b.Length - read)) == 0)
                        throw new EndOfStreamException();
                return b;
            }
        }

        /// <summary>Replaces a stream's bytes, making it and its storages if missing. Returns the byte count.</summary>
        private static int Write(OpenedFile f, string path, byte[] data) {
            var p = Resolve(f, path);
            var folder = Folder(f, p.Take(p.Count - 1), true);
            CfbStream stream;
            if (!folder.TryOpenStream(p.Last(), out stream))
                stream = folder.CreateStream(p.Last());
            using (stream) {
                stream.SetLength(0);
                stream.Write(data, 0, data.Length);
            }
            f.Dirty = true;
            return data.Length;
        }

        #endregion
    }
}
