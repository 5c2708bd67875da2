using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Activator=System.Activator;
using Environment=System.Environment;
using StringComparer=System.StringComparer;

using NORLETEC.RapidFileX.Interop;

namespace NORLETEC.Framework.FileSystem
{
	/// <summary>
	/// The main access to Rapid Files.
	/// </summary>
	/// <remarks>
	/// <para>
	/// You can open any current or older iteration of a RAPID file using this class and set of objects.
	/// Supports multiple open Rapid files. 
	/// </para>
	/// <para>Always make sure you have a valid Rapid file loaded before utilizing any functions or events.</para>
	/// <para><b>IMPLEMENTATION NOTE: </b> all methods marked with 'virtual' keyword must fire and camera 
	/// events listed below when the methods are called.</para>
	/// </remarks>
	public class CompoundFile : LicensedObject, ICompoundFile, IDisposable
	{
		#region Constants
		
		/// <summary>
		/// Key for Stream Write event delegate used in event delegate list.
		/// </summary>
		protected const string StreamWriteEventHandlerKey	= "StreamWrite";
		/// <summary>
		/// Key for Stream Read event delegate used in event delegate list.
		/// </summary>
		protected const string StreamReadEventHandlerKey	= "StreamRead";

		/// <summary>
		/// Used by search operations to indicate the <see cref="Root Entry"/> folder.
		/// </summary>
		protected const string RootEntryPath				= @"\Root Entry";

		/// <summary>
		/// String used when searching a Rapid folder to signify "show me everything".
		/// </summary>
		protected const string AllSearchPattern				= "*";

		/// <summary>
		/// License text used to unlock the RapidFile object.
		/// </summary>
		private const string RapidLicense					= "RAPIDFILEX_LICENSE_PLACEHOLDER";
	
		#endregion

		#region Private members

		private string _Filename							= string.Empty;
		private RapidFileClass _RapidFileClass;
		private int _FileHandle;

		/// <summary>
		/// EventHandlerList compares keys by reference. The key constants are interned string
		/// literals, so add, remove and fire all use the same instance.
		/// </summary>
		protected EventHandlerList _EventHandlerList		= new EventHandlerList();
		/// <summary>
		/// Keys are INI paths compared case-insensitively. Entries live until Close, which saves
		/// the dirty ones.
		/// </summary>
		private Dictionary<string, IniFile> _IniDict;
		#endregion

		#region Construction/Destruction

		/// <summary>
		/// Default constructor. Does not open a file.
		/// </summary>
		public CompoundFile() : base()
		{
            try
            {
                _RapidFileClass = new RapidFileClass();
                // The base constructor has already checked the library license. This call licenses
                // the COM object itself, and a zero return means it refused.
                if (0 == _RapidFileClass.SetLicense(RapidLicense))
                {
                    throw new NORLETECCompoundFileException(HResults.E_RapidFileXLicense,
                                                       "Unable to license RapidFile object.");
                }

                // Because keys use current-culture case-insensitive comparison, "\A.ini" and
                // "\a.ini" share one cached IniFile.
                _IniDict = new Dictionary<string, IniFile>(StringComparer.CurrentCultureIgnoreCase);
            }
            catch (LicenseException e)
            {
                System.Diagnostics.Trace.WriteLine(e);
                // Rethrown with a bare throw, so the original stack trace is kept after tracing.
                throw;
            }
            catch (FileSystemException e)
            {
                System.Diagnostics.Trace.WriteLine(e);
                throw;
            }
		}
	
		/// <summary>
		/// Convenience constructor that will open the passed in filename with <see cref="LegacyOpenFlags.OpenReadWrite"/>.
		/// </summary>
		/// <param name="filename">The filename of the RAPID file to open.</param>
		public CompoundFile(string filename) : this(filename, LegacyOpenFlags.OpenReadWrite)
		{
		}
		
		/// <summary>
		/// Convenience constructor that will open the passed in filename using the <see cref="LegacyOpenFlags"/>
		/// passed in. 
		/// </summary>
		/// <param name="filename">The filename of the RAPID file to open.</param>
		/// <param name="mode">The <see cref="LegacyOpenFlags"/> to use when opening the RAPID file.</param>
		public CompoundFile(string filename, LegacyOpenFlags mode) : this()
		{
			// An open failure throws out of the constructor after the COM object has already been
			// created and licensed.
			OpenFile(filename, mode);
		}
	
		/// <summary>
		/// Standard destructor that closes the file and disposes of its resources.
		/// </summary>
		~CompoundFile()
		{
			Dispose(false);
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose from IDispose. Closes RAPID files and cleans up resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Close has already run, so the finalizer is not needed for this instance.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose from IDispose. Closes RAPID files and cleans up resources.
		/// </summary>
		/// <param name="disposing">true to dispose of all resources.</param>
		public virtual void Dispose(bool disposing)
		{
			// The finalizer and Dispose both close the file, and the disposing flag is not
			// consulted.
			Close();
		}

		#endregion

		#endregion

		#region Public properties

		/// <summary>
		/// Gets whether or not a RAPID file is open.
		/// </summary>
		[Category("Compound File")]
		public bool IsOpen
		{
			// A zero handle means no file is open, and Close resets the handle to zero.
			get { return (0 != _FileHandle) ? true : false; }
		}

		/// <summary>
		/// Gets the filename of the current RAPID file.
		/// </summary>
		[Category("Compound File")]
		public string Filename
		{
			get { return _Filename; }
		}
	
		/// <summary>
		/// Gets the COM RapidFileClass object for use.
		/// </summary>
		[Category("Compound File")]
		public RapidFileClass RapidFileClass
		{
			get { return _RapidFileClass; }
		}

		/// <summary>
		/// Gets the current open RAPID file's handle.
		/// </summary>
		[Category("Compound File")]
		public int FileHandle
		{
			get { return _FileHandle; }
		}

		/// <summary>
		/// Gets the current working directory (CWD) of the open Rapid file. 
		/// </summary>
		[Category("Compound File")]
		public string CWD
		{
			get
			{
				if (null == RapidFileClass)
				{
					throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
				}
				if (0 == FileHandle)
				{
					throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
				}

				string dir = RapidFileClass.GetCWD(FileHandle);
				// Strips the "\Root Entry" prefix, so "\Root Entry\Logs\Sub" becomes "\Logs\Sub"
				// and "\Root Entry" alone becomes "\".
				if (dir.StartsWith(RootEntryPath))
				{
					if (dir.Length > RootEntryPath.Length)
					{
						// The +1 skips the separator after the 11-character prefix.
						dir = string.Format(@"\{0}", dir.Substring(RootEntryPath.Length + 1));
					}
					else
					{
						dir = @"\";
					}
				}
				// An empty result from the library also maps to the root.
				if (0 == dir.Length)
				{
					dir = @"\";
				}
				
				return dir;
			}
		}

		#endregion

		#region Public events

		/// <summary>
		/// Called any time a binary stream is written to inside of the currently opened RAPID file.
		/// </summary>
		public event CompoundStreamEventHandler StreamWrite
		{
			// Handlers added under the same key are combined into one multicast delegate.
			add { _EventHandlerList.AddHandler(StreamWriteEventHandlerKey, value); }
			remove { _EventHandlerList.RemoveHandler(StreamWriteEventHandlerKey, value); }
		}

		/// <summary>
		/// Called any time a binary stream is read from inside of the currently opened RAPID file.
		/// </summary>
		public event CompoundStreamEventHandler StreamRead
		{
			add { _EventHandlerList.AddHandler(StreamReadEventHandlerKey, value); }
			remove { _EventHandlerList.RemoveHandler(StreamReadEventHandlerKey, value); }
		}

		#endregion

		#region Firing events

		/// <summary>
		/// Fires the stream write event.
		/// </summary>
		/// <param name="streamName">Name of stream used in event.</param>
		protected void FireStreamWriteEvent(string streamName)
		{
			CompoundStreamEventHandler handler = _EventHandlerList[StreamWriteEventHandlerKey] as CompoundStreamEventHandler;
			
			if (null != handler)
			{
				// Handlers run synchronously on the caller's thread. An exception from one reaches
				// the caller after the stream operation has already completed.
				handler(this, new CompoundStreamEventArgs(streamName));
			}
		}

		/// <summary>
		/// Fires the stream read event.
		/// </summary>
		/// <param name="streamName">Name of stream used in event.</param>
		protected void FireStreamReadEvent(string streamName)
		{
			CompoundStreamEventHandler handler = _EventHandlerList[StreamReadEventHandlerKey] as CompoundStreamEventHandler;
			
			if (null != handler)
			{
				handler(this, new CompoundStreamEventArgs(streamName));
			}
		}

		#endregion
		
		#region General opening/closing functions

		/// <summary>
		/// Opens a RAPID file with the given access going into object for use.
		/// </summary>
		/// <remarks>
		/// <para>Accesses map to the same file access types "R" (Read), "W" (Write), "RW" (Read/Write).</para>
		/// </remarks>
		/// <param name="filename">The name of the file to open. Can be "C:\Test\test.rpd" or "\Root Entry\Foo\test.rpd"</param>
		/// <param name="mode">The open mode for the file.</param>
		public virtual void OpenFile(string filename, LegacyOpenFlags mode)
		{
			// LegacyOpenFlags values are cast straight to tagRapidOpenModes, so their numbers must
			// match the library's modes. Opening first closes any file already open and saves its
			// dirty INI files, so the INI cache never spans two files.
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (string.IsNullOrEmpty(filename))
			{
                throw new ArgumentException();
			}

			// Close RAPID if it is already open.
			this.Close();

			// Open the RAPID file the caller wants.
			_FileHandle = RapidFileClass.OpenFile(filename, (tagRapidOpenModes)((int)mode), string.Empty);
			
			// Check to make sure it was opened.
			if (0 == _FileHandle)
			{
				// Close ran before the open attempt, so on failure the previous file is already
				// closed, the handle is zero and Filename is empty.
				throw new NORLETECCompoundFileException(HResults.E_ErrorOpeningFile, "Unable to open Rapid file \"{0}\".", filename);
			}
			
			// Save the _filename
			_Filename = filename;
		}

		/// <summary>
		/// Opens a Rapid file with the given access going into object for use. Defaults to Read access.
		/// </summary>
		/// <remarks>
		/// <para>Accesses map to the same file access types "R" (Read), "W" (Write), "RW" (Read/Write).</para>
		/// </remarks>
		/// <param name="filename">The name of the file to open. Can be "C:\Test\test.rpd" or "\Root Entry\Foo\test.rpd"</param>
		[Obsolete("Use OpenFile instead", true)]
		public virtual bool Open(string filename)
		{
			// Obsolete with the error flag set, so callers fail to compile. All overloads forward
			// to OpenFile, which throws rather than returning false.
			return Open(filename, LegacyOpenFlags.OpenReadWrite);
		}
	
		/// <summary>
		/// Opens a Rapid file with the given access. This version assumes no license string for temporary files.
		/// </summary>
		/// <remarks>
		/// <para>Accesses map to the same file access types "R" (Read), "W" (Write), "RW" (Read/Write).</para>
		/// </remarks>
		/// <param name="filename">The name of the file to open. Can be "C:\Test\test.rpd" or "\Root Entry\Foo\test.rpd"</param>
		/// <param name="mode">The open mode for the file.</param>
		[Obsolete("Use OpenFile instead", true)]
		public virtual bool Open(string filename, LegacyOpenFlags mode)
		{
			return Open(filename, mode, string.Empty);
		}

		/// <summary>
		/// Opens a Rapid file with the given access.
		/// </summary>
		/// <remarks>
		/// <para>Accesses map to the same file access types "R" (Read), "W" (Write), "RW" (Read/Write).</para>
		/// </remarks>
		/// <param name="filename">The name of the file to open. Can be "C:\Test\test.rpd" or "\Root Entry\Foo\test.rpd"</param>
		/// <param name="mode">The open mode for the file.</param>
		/// <param name="licenseString">The users license string for opening temporary files.</param>
		[Obsolete("Use OpenFile instead", true)]
		public virtual bool Open(string filename, LegacyOpenFlags mode, string licenseString)
		{
            OpenFile(filename, mode);
		
			// True is the only possible return, because failures arrive as exceptions from
			// OpenFile.
			return true;
		}

		/// <summary>
		/// Closes a previously opened Rapid file. The file will have been previously opened with Open();
		/// </summary>
		public virtual void Close()
		{
			if (null != RapidFileClass)
			{
				// INI files are saved before CloseFile, while the handle is still open. If a save
				// throws, the file stays open and the cache is kept.
				foreach (IniFile iniFile in _IniDict.Values)
				{
					if (iniFile.Dirty)
					{
						iniFile.Save();
					}
				}
				_IniDict.Clear();
			
				// Close the rapid file. This is a VOID function so don't return any success or failure.
				RapidFileClass.CloseFile(_FileHandle);
				
				// CloseFile is called even when no file is open, with a zero handle. Resetting
				// both fields makes IsOpen false and Filename empty.
				_FileHandle				= 0;
				_Filename				= string.Empty;
			}
		}

		#endregion

		#region Binary streaming reading/writing

		/// <summary>
		/// Gets the length of the stream passed in.
		/// </summary>
		/// <param name="streamName">Name of stream.</param>
		/// <returns>The length of the stream in bytes.</returns>
		public int GetStreamLength(string streamName)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(streamName))
			{
				throw new ArgumentException();
			}

			return RapidFileClass.GetStreamLen(_FileHandle, streamName);
		}

		/// <summary>
		/// Inserts the stream named "streamName" into the Rapid file. The stream should not exist in the
		/// open Rapid file.
		/// </summary>
		/// <param name="filename">The name of the file on disk to insert into the Rapid file.</param>
		/// <param name="streamName">The name of the stream to insert into the open Rapid file.</param>
		/// <returns>The number of bytes written into the Rapid file.</returns>
		public int InsertStream(string filename, string streamName)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(streamName))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentException();
			}
			// Only the disk file is checked here, and whether the stream name already exists is
			// left to the library.
			if (!File.Exists(filename))
			{
				throw new FileNotFoundException();
			}

			return RapidFileClass.InsertStream(_FileHandle, filename, streamName);
		}

		/// <summary>
		/// Extracts the stream named "streamName" and puts it into the file named "filename.
		/// </summary>
		/// <remarks>
		/// <para>This extracts a stream from the open Rapid file and puts it into the file you tell it.</para>
		/// </remarks>
		/// <param name="streamName">The stream inside of the Rapid file to extract out of.</param>
		/// <param name="filename">The file to put the extracted stream into.</param>
		/// <returns>The number of bytes written to the file.</returns>
		public int ExtractStream(string streamName, string filename)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(streamName))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentException();
			}

			// The target disk file is not checked first. The library writes it and returns the
			// byte count.
			return RapidFileClass.ExtractStream(_FileHandle, streamName, filename);
		}

		/// <summary>
		/// Retrieves the data stream "streamName" from inside of the open RAPID file.
		/// </summary>
		/// <param name="streamName">The name of the binary stream inside of the RAPID file.</param>
		/// <returns>Returns an <see cref="ICompoundStream"/> object of the binary data. Can be null.</returns>
		public ICompoundStream ReadStream(string streamName)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(streamName))
			{
				throw new ArgumentException();
			}
			
			ICompoundStream retVal = null;
		
			// Get stream length
			int streamLength				= RapidFileClass.GetStreamLen(_FileHandle, streamName);
			byte[] rawData					= null;
			
			// A zero or negative length yields a stream object with null data and fires no read
			// event, so the result is never null.
			if (streamLength > 0)
			{
				// Build byte array.
				rawData						= new byte[streamLength];
				// Get the raw data.
				RapidFileClass.ReadBinary(_FileHandle, streamName, ref rawData);
				// Fire the event
				FireStreamReadEvent(streamName);
			}

			// Build new instance of NORLETECCompoundStream
			retVal							= new NORLETECCompoundStream(streamName, rawData);
		
			return retVal;
		}
	
		/// <summary>
		/// Writes a data stream to a RAPID file, overwriting it if it is present.
		/// </summary>
		/// <param name="stream">An object that implements the <see cref="ICompoundStream"/> interface.</param>
		/// <returns>Returns the number of bytes written.</returns>
		public int WriteStream(ICompoundStream stream)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (null == stream)
			{
				throw new ArgumentNullException();
			}
			if (string.IsNullOrEmpty(stream.Name))
			{
				throw new ArgumentException();
			}
			if (null == stream.RawData)
			{
				throw new ArgumentException(string.Format("stream contains null rawdata for stream name '{0}'", stream.Name));
			}

			// Copied to a local because a property cannot be passed by ref. If the library swaps
			// the array, stream.RawData still refers to the original.
			byte[] rawData					= stream.RawData;
			int retVal						= RapidFileClass.WriteBinary(FileHandle, stream.Name, ref rawData);
			// The write event fires whatever WriteBinary returned.
			FireStreamWriteEvent(stream.Name);
			return retVal;
		}

		#endregion

		#region Enumeration functions

		/// <summary>
		/// Returns a list of the stream names from the Rapid folder passed in.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStreamNames(string folder)
		{
			return GetElements(folder, Elements.Stream, AllSearchPattern, false);
		}

		/// <summary>
		/// Returns a list of the stream names from the Rapid folder passed in and filters
		/// results by the searchPattern passed in.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <param name="searchPattern">Filter results by this search pattern.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStreamNames(string folder, string searchPattern)
		{
			return GetElements(folder, Elements.Stream, searchPattern, false);
		}

		/// <summary>
		/// Returns a list of the stream names from the Rapid folder passed in and filters
		/// results by the searchPattern passed in. If includeSubStorages is set to true
		/// then results will include streams from Rapid sub folders as well.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <param name="searchPattern">Filter results by this search pattern.</param>
		/// <param name="includeSubStorages">If true then traverse all sub Rapid folders.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStreamNames(string folder, string searchPattern, bool includeSubStorages)
		{
			return GetElements(folder, Elements.Stream, searchPattern, includeSubStorages);
		}
	
		/// <summary>
		/// Returns a list of the storage names from the Rapid folder passed in.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStorageNames(string folder)
		{
			return GetElements(folder, Elements.Storage, AllSearchPattern, false);
		}
		
		/// <summary>
		/// Returns a list of the storage names from the Rapid folder passed in and filters
		/// results by the searchPattern passed in.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <param name="searchPattern">Filter results by this search pattern.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStorageNames(string folder, string searchPattern)
		{
			return GetElements(folder, Elements.Storage, searchPattern, false);
		}

		/// <summary>
		/// Returns a list of the storage names from the Rapid folder passed in and filters
		/// results by the searchPattern passed in. If includeSubStorages is set to true
		/// then results will include storages from Rapid sub folders as well.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams.</param>
		/// <param name="searchPattern">Filter results by this search pattern.</param>
		/// <param name="includeSubStorages">If true then traverse all sub Rapid folders.</param>
		/// <returns>String array of streams (case insensitive).</returns>
		public string[] GetStorageNames(string folder, string searchPattern, bool includeSubStorages)
		{
			return GetElements(folder, Elements.Storage, searchPattern, includeSubStorages);
		}

		/// <summary>
		/// Returns a list of the streams or storages from the Rapid folder passed in
		/// by the elementType, filtered by the searchPattern passed in. If includeSubStorages is set 
		/// to true then results will include streams or storages from Rapid sub folders as well.
		/// </summary>
		/// <param name="folder">Rapid folder to search for streams or storages.</param>
		/// <param name="elementType">Type of element to search for.</param>
		/// <param name="searchPattern">Filter results by this search pattern.</param>
		/// <param name="includeSubStorages">If true then traverse all sub Rapid folders.</param>
		/// <returns>String array of whatever elementType was (case insensitive).</returns>
		public string[] GetElements(string folder, Elements elementType, string searchPattern, bool includeSubStorages)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (null == folder)
			{
				throw new ArgumentNullException(folder);
			}
			if (null == searchPattern)
			{
				throw new ArgumentNullException(searchPattern);
			}

			// Results come back sorted case-insensitively. Names that differ only by case count as
			// equal, and Add throws ArgumentException on such a repeat.
			SortedList<string, object> elementList = new SortedList<string, object>(StringComparer.CurrentCultureIgnoreCase);
			
			// ChDir moves the file's working directory, and it is not restored afterwards. If
			// ChDir fails, an empty array is returned.
			if (ChDir(folder))
			{
				FindFirstFlags options;
				
				options						= 0;
				// Stream wins when both flags are set, so streams and storages are never listed
				// together. With neither flag set, only the System bit can be set.
				if (Elements.Stream == (elementType & Elements.Stream))
				{
					options					|= FindFirstFlags.Stream;
				}
				else if (Elements.Storage == (elementType & Elements.Storage))
				{
					options					|= FindFirstFlags.Storage;
				}
				if (includeSubStorages)
				{
					// Traversing sub folders maps to the System search flag.
					options					|= FindFirstFlags.System; 
				}

				// The pattern is relative to the new working directory unless it starts with a
				// backslash.
				string pathOut = FindFirst(searchPattern, options);
				if (!string.IsNullOrEmpty(pathOut))
				{
					elementList.Add(pathOut, null);
				}
				// Collects matches until FindNext returns null or empty.
				while (!string.IsNullOrEmpty(pathOut = FindNext()))
				{
					elementList.Add(pathOut, null);
				}
			}

			string[] retVal					= new string[elementList.Count];
			elementList.Keys.CopyTo(retVal, 0);
			return retVal;
		}

		#endregion

		#region Search functions

		/// <summary>
		/// Finds the first stream or storage of a given name/location. 
		/// </summary>
		/// <param name="searchPath">Path of the stream/storage/pattern to search for.</param>
		/// <param name="options">Options attached to the search.</param>
		/// <returns>Returns the path of the first stream/storage found otherwise an empty string.</returns>
		public string FindFirst(string searchPath, FindFirstFlags options)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(searchPath))
			{
				throw new ArgumentException();
			}

			
			// if not completely qualified path then make fully qualified path.
			if ('\\' == searchPath[0] && 0 != searchPath.IndexOf(RootEntryPath))
			{
				// A path that starts with a backslash but not with "\Root Entry" gets the prefix,
				// so "\Logs\*" becomes "\Root Entry\Logs\*". A path without a leading backslash is
				// passed through unchanged.
				searchPath					= RootEntryPath + searchPath;
			}

			// The flags are passed to the library as their integer value.
			return RapidFileClass.FindFirst(FileHandle, searchPath, (int)options);
		}

		/// <summary>
		/// Finds the first stream or storage of a given name/location. 
		/// </summary>
		/// <param name="searchPath">Path of the stream/storage/pattern to search for.</param>
		/// <param name="options">Options attached to the search.</param>
		/// <param name="pathOut">Out parameter containing path of stream/storage. Will be empty if not found.</param>
		/// <returns>True if found otherwise false.</returns>
		public bool FindFirst(string searchPath, FindFirstFlags options, out string pathOut)
		{
			pathOut						= FindFirst(searchPath, options);
			return 0 != pathOut.Length;
		}

		/// <summary>
		/// Continues searching and returns the next match.
		/// </summary>
		/// <returns>Returns the path of the next stream/storage found otherwise an empty string.</returns>
		public string FindNext()
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}

			// Relies on the library's search state for this handle, which FindFirst sets up.
			return RapidFileClass.FindNext(FileHandle);
		}

		/// <summary>
		/// Continues searching and returns the next match.
		/// </summary>
		/// <param name="pathOut">Out parameter containing the path; will be empty if not found.</param>
		/// <returns>True if found otherwise false.</returns>
		public bool FindNext(out string pathOut)
		{
			pathOut						= FindNext();
			return 0 != pathOut.Length;
		}
		
		#endregion

		#region General folder functions

		/// <summary>
		/// Tests to see if the folder passed in exists.
		/// </summary>
		/// <param name="folder">Folder to test.</param>
		/// <returns>True if found, false otherwise.</returns>
		public bool HasFolder(string folder)
		{
			/*
			 * FindFirst() works with folders that are one level deep in the CWD
			 * and folders that are more than one level deep if you supply a 
			 * fully qualified path. Use CWD to store current directory.
			 */

			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(folder))
			{
				throw new ArgumentException();
			}

			string currentDir					= string.Empty;
			try
			{
				// Strip first backslash if passed in (we're searching there by default).
				if (@"\" == folder.Substring(0, 1))
				{
					// For "\A\B\C", the leading backslash is dropped, the library is asked to
					// change to the fully qualified "\A\B", and "C" is looked for there.
					folder						= folder.Substring(1);
				}

				// Check if more than one level deep.
				int lastSlashIndex				= folder.LastIndexOf('\\');
				string path						= string.Empty;
				if (-1 != lastSlashIndex)
				{
					// More than one level deep.
					path						= @"\" + folder.Substring(0, lastSlashIndex);
					folder						= folder.Substring(lastSlashIndex+1);
					
					// Change to fully qualified folder
					currentDir					= CWD;
					// CWD is saved before the change so the finally block can return to it. CWD is
					// never empty, so a saved value always triggers the restore.
					if (1 != RapidFileClass.ChDir(FileHandle, path))
					{
						return false;
					}
				}

				// Find the first folder.
				// Folder must be entire length, wildcards cannot be used (just wanna be safe).
				string temp                     = RapidFileClass.FindFirst(FileHandle, folder, (int)FindFirstFlags.Storage);
				// A non-empty path from the library means a storage with that name exists.
				return 0 != temp.Length;
			}
			finally
			{
				// Check if we changed the directories, if so change back.
				if (0 != currentDir.Length)
				{
					// Restores the directory even when the search throws. Single-level lookups
					// never changed it.
					RapidFileClass.ChDir(FileHandle, currentDir);
				}
			}
		}
		
		/// <summary>
		/// Changes the current working directory (CWD) to the one passed in.
		/// </summary>
		/// <param name="path">The path to change to. Can be "Logs" or "\Root Entry\Logs". Always defaults to current CWD.</param>
		/// <returns>True if successful.</returns>
		public bool ChDir(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			// The library signals success with 1, and any other value, including other non-zero
			// ones, reads as false.
			return (1 == RapidFileClass.ChDir(FileHandle, path));
		}

		/// <summary>
		/// Removes a directory inside of a Rapid file.
		/// </summary>
		/// <param name="path">Path to a sub directory of the current working directory (CWD). Can be name or Root Entry path format.</param>
		/// <returns>True if successful.</returns>
		public bool RmDir(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			// As with ChDir, only a return of 1 counts as success, here and in the other folder
			// methods below.
			return (1 == RapidFileClass.RmDir(FileHandle, path));
		}
		
		/// <summary>
		/// Makes a folder inside the Rapid file.
		/// </summary>
		/// <remarks>
		/// Path can be completely qualified or only the folder of the CWD.
		/// i.e. CWD = "\Root Entry\Logs" making a folder called "Dir" make the full path "\Root Entry\Logs\Dir".
		/// Create a folder from the root with \Dir -- "\Root Entry\Dir".
		/// </remarks>
		/// <param name="path">Path of the folder to make.</param>
		/// <returns>True if successful.</returns>
		public bool MkDir(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			return (1 == RapidFileClass.MkDir(FileHandle, path));
		}

		/// <summary>
		/// Deletes a stream or storage inside of a Rapid File.
		/// </summary>
		/// <param name="path">Path to a stream or storage to delete within the Rapid file.</param>
		public void DeleteTag(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			// The library's result is discarded, so a failed delete is not reported here.
			RapidFileClass.DeleteTag(FileHandle, path);
		}

		/// <summary>
		/// Renames a tag or folder (RapidFileClass.Rename() call without wildcards).
		/// </summary>
		/// <param name="oldName">Old name to rename.</param>
		/// <param name="newName">New name of folder or tag without the path.</param>
		/// <returns>True on success.</returns>
		public bool Rename(string oldName, string newName)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(oldName))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(newName))
			{
				throw new ArgumentException();
			}

			return (1 == RapidFileClass.Rename(FileHandle, oldName, newName));
		}

		/// <summary>
		/// Deletes a file inside of a Rapid file.
		/// </summary>
		/// <remarks>Pleae use <see cref="DeleteTag"/> to remove both folders and streams.</remarks>
		/// <param name="path">Path to a stream to delete within the Rapid file.</param>
		/// <returns>True if successful.</returns>
		public bool DelFile(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			return (1 == RapidFileClass.DelFile(FileHandle, path));
		}

		/// <summary>
		/// Wrapper for <see cref="RapidFileClass.DelDirectory"/>.
		/// </summary>
		/// <param name="path">fully qualified path to remove.</param>
		/// <returns>True on success, false otherwise.</returns>
		public bool DelDirectory(string path)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(path))
			{
				throw new ArgumentException();
			}

			return (1 == RapidFileClass.DelDirectory(FileHandle, path));
		}
		#endregion

		#region Cached INI functions

		/// <summary>
		/// Method to acquire an IniFile "pointer" 
		/// </summary>
		/// <remarks>
		/// <para>
		/// Ini files can <b>only</b> be accessed by this class. This
		/// class holds on to the ini files for them until the containing <see cref="ICompoundFile"/> is 
		/// closed. An ini file entry will automatically get saved at that time iff it is dirty. You can save
		/// it at any time by calling the <see cref="IniFile.Save"/> method within the <see cref="IniFile"/>
		/// </para>
		/// </remarks>
		/// <param name="iniFilename">The filename of the ini file to obtain.</param>
		/// <returns>An instance of <see cref="IniFile"/>.</returns>
		public IniFile GetIniFile(string iniFilename)
		{
			if (string.IsNullOrEmpty(iniFilename))
			{
				throw new ArgumentException();
			}
			// Names must start with a backslash, and a name without one is rejected.
			if ('\\' != iniFilename[0])
			{
				throw new ArgumentException();
			}

			IniFile retVal					= null;
			// Returns the cached instance when present, so callers share one IniFile per name and
			// see each other's unsaved changes until Close saves them.
			if (_IniDict.ContainsKey(iniFilename))
			{
				retVal						= _IniDict[iniFilename];
			}
			else
			{
				retVal						= new IniFile(this, iniFilename);
				_IniDict[iniFilename]		= retVal;
			}
			
			return retVal;
		}

		/// <summary>
		/// Returns whether listed ini file has previously been opened or not.
		/// </summary>
		/// <param name="iniFilename">Name of ini file to check.</param>
		/// <returns>True iff file has been opened before.</returns>
		protected bool IniDictHasFile(string iniFilename)
		{
			return _IniDict.ContainsKey(iniFilename);
		}

		/// <summary>
		/// Adds the passed in ini file to the local dictionary.
		/// </summary>
		/// <param name="iniFilename">Key of ini file.</param>
		/// <param name="iniFile">Value of ini file.</param>
		protected void AddToIniDict(string iniFilename, IniFile iniFile)
		{
			// Replaces any entry already under this name, and the replaced instance is no longer
			// saved by Close.
			_IniDict[iniFilename]		= iniFile;
		}

		/// <summary>
		/// Gets the ini file from the local dictionary or null if not present.
		/// </summary>
		/// <param name="iniFilename">Key of the ini file to get.</param>
		/// <returns>An instance of <see cref="IniFile"/> or null if not found.</returns>
		protected IniFile GetIniInDict(string iniFilename)
		{
			return _IniDict[iniFilename];
		}

		/// <summary>
		/// Obsolete
		/// </summary>
		[Obsolete("Use IniFile Classes instead.", true)]
		public void FlushInis()
		{
			// These INI members are marked obsolete as errors, so no code can compile against
			// them.
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}

			RapidFileClass.FlushInis(FileHandle);
		}

		/// <summary>
		/// Obsolete
		/// </summary>
		[Obsolete("Use IniFile Classes instead.", true)]
		public string GetProfileString(string section, string key, string defaultValue, string iniFile)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(section))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException();
			}
			// An empty default is allowed, and only null is rejected.
			if (null == defaultValue)
			{
				throw new ArgumentNullException();
			}
			if (string.IsNullOrEmpty(iniFile))
			{
				throw new ArgumentException();
			}
			
			return RapidFileClass.GetProfileString(FileHandle, section, key, defaultValue, iniFile);
		}

		/// <summary>
		/// Obsolete
		/// </summary>
		[Obsolete("Use IniFile Classes instead.", true)]
		public void WriteProfileString(string section, string key, string value, string iniFile)
		{
			if (null == RapidFileClass)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
			}
			if (0 == FileHandle)
			{
				throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
			}
			if (string.IsNullOrEmpty(section))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException();
			}
			// An empty value is rejected, so this cannot write an empty entry.
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentException();
			}
			if (string.IsNullOrEmpty(iniFile))
			{
				throw new ArgumentException();
			}
			
			RapidFileClass.WriteProfileString(FileHandle, section, key, value, iniFile);
		}

		#endregion
        /// <summary>
        /// A static check that needs no open instance and skips the LicensedObject check. It
        /// creates its own COM object, licensed with the same text.
        /// </summary>
        public static bool IsFileRapid(string filename)
        {
            // A missing disk file returns false before any COM object is created.
            if (!File.Exists(filename))
            {
                return false;
            }

            var rapid = new RapidFileClass();
            if (0 == rapid.SetLicense(RapidLicense))
            {
                // A licensing failure throws instead of returning false.
                throw new NORLETECCompoundFileException(HResults.E_RapidFileXLicense, 
                    "Unable to license RapidFile object.");
            }

            int fileHandle = 0;
            try
            {
                // Any file the library can open in this mode counts as a Rapid file, and the
                // handle is closed before returning.
                fileHandle = rapid.OpenFile(filename, tagRapidOpenModes.rapidRQ, string.Empty);
    
                if (0 != fileHandle)
                {
                    return true;
                }

                return false;
            }
            finally
            {
                // Runs on every path, including with a zero handle when the open failed.
                rapid.CloseFile(fileHandle);
            }
        }

	}
}
