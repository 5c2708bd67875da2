using System;
using System.Linq;
using System.Runtime.InteropServices;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.DataModels
{
	/// <summary>
	/// This class provides an API for interacting with a compound file type data source.
	/// </summary>
	[ComVisible(false)]
	public class RapidReportDataSource : IReportDataSource, IDisposable
	{
		#region Members

		/// <summary>
		/// A reference to the report file instance.
		/// </summary>
		private IReportFile ReportFile { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for a data source using a <see cref="IReportFile"/> instance.
		/// </summary>
		/// <param name="reportFile"></param>
		public RapidReportDataSource(IReportFile reportFile)
		{
			// validate license access
			LicenseUtilities.Validate();

			ReportFile = reportFile;

			// A report file with no name is left unopened; it is opened on demand by the first
			// read, write or lookup.
			if (!string.IsNullOrEmpty(reportFile.Filename))
				Open();
		}

		/// <summary>
		/// Constructor for a default data source.
		/// </summary>
		/// <param name="dataSourceName"></param>
		public RapidReportDataSource(string dataSourceName)
		{
			// validate license access
			LicenseUtilities.Validate();

			ReportFile = new ReportFile(dataSourceName);
			Open();
		}

		#endregion

		#region Disposal

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public virtual void Dispose(bool disposing)
		{
			if (disposing)
			{}

			// Runs whether or not disposing is true, so a finalizer call also closes the file.
			Close();
		} 

		#endregion

		#region IReportDataSource Members

		/// <summary>
		/// Opens a new file and makes it the active data source.
		/// </summary>
		/// <param name="dataSourceName"></param>
		public void Open(string dataSourceName)
		{
			// Closes the current file first so that only one file is open at a time, then opens
			// the new one for writing.
			ReportFile.Close();
			ReportFile.Open(dataSourceName, LegacyOpenFlags.OpenReadWrite);
		}

		/// <summary>
		/// Closes the active data source.
		/// </summary>
		public void Close()
		{
			ReportFile.Close();
		}

		/// <summary>
		/// Read a tag value from the active data source.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <returns></returns>
		public string ReadTagData( string tagPath)
		{
			var tagData = String.Empty;

			// Reopens the file by its stored name if it was closed; does nothing if it is already
			// open.
			Open();
			// Check to ensure the tag exists in the compound file
			if (ReportFile.HasTag(tagPath, true))
			{
				// Read data from compound file
				tagData = ReportFile.ReadTagData(tagPath) ?? String.Empty;
			}

			// Returns an empty string, never null, when the tag is missing or its stored value is
			// null.
			return tagData;
		}

		/// <summary>
		/// Write a tag value to the active data source.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <param name="tagData"></param>
		public void WriteTagData( string tagPath, string tagData)
		{
			Open();
			ReportFile.WriteTagData(tagPath, tagData);
		}

		/// <summary>
		/// Determines if a form file exists in the form pak archive.
		/// </summary>
		/// <param name="formName"></param>
		/// <returns></returns>
		public bool HasFormInPak( string formName)
		{
			Open();
			var result = false;

			// Returns false when no default config file is loaded.
			if (ReportFile.DefaultConfigIniFile != null)
			{
				result = ReportFile.DefaultConfigIniFile.PakEntryList.ContainsEntryByMoniker(formName);
			}

			return result;
		}

		/// <summary>
		/// Remove a data storage location ( a folder )
		/// </summary>
		/// <param name="storagePath"></param>
		/// <returns>True if storage is removed successfully</returns>
		public bool RemoveDataStorage(string storagePath)
		{
			var success = true;
			var openedHere = false;

			if (!ReportFile.IsOpen)
			{
				// openedHere is set only when this call does the opening, so the Close below leaves a
				// file the caller already had open still open.
				openedHere = true;
				Open();
			}

			// A missing folder counts as success: nothing needs removing, so true is returned.
			if (ReportFile.HasFolder(storagePath))
				success = ReportFile.RmDir(storagePath);

			if (openedHere)
			{
				Close();
			}
			return success;
		}

		/// <summary>
		/// Determines if a location exists in the data source for the given path.
		/// </summary>
		/// <param name="storagePath"></param>
		/// <returns></returns>
		public bool HasDataStorage(string storagePath)
		{
			var openedHere = false;

			// Same rule as RemoveDataStorage: the file is closed afterwards only if it was opened
			// here.
			if (!ReportFile.IsOpen)
			{
				openedHere = true;
				Open();
			}

			var result = ReportFile.HasFolder(storagePath);

			if (openedHere)
			{
				Close(); 
			}

			return result;
		}

		/// <summary>
		/// Set the tag attributes ( required for export to MSAccess for bookmark creation)
		/// </summary>
		/// <param name="tagPath"></param>
		/// <param name="tagAttributes"></param>
		public void SetTagAttributes(string tagPath, TagAttributes tagAttributes)
		{
		}

		/// <summary>
		/// Determines if the given tag path has a picklist.
		/// </summary>
		/// <param name="bsTagPath"></param>
		/// <returns></returns>
		public bool HasPicklist(string bsTagPath)
		{
			return false;
		}

		/// <summary>
		/// Get picklist items from the given tag path.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <returns></returns>
		public string GetPicklistItems(string tagPath)
		{
			return string.Empty;
		}

		/// <summary>
		/// Get the picklist description for the given tag path and item.
		/// </summary>
		/// <param name="tagPath"></param>
		/// <param name="itemLabel"></param>
		/// <returns></returns>
		public string GetPicklistItemDescription(string tagPath, string itemLabel)
		{
			return string.Empty;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Opens the default data source.
		/// </summary>
		private void Open()
		{
			if (ReportFile.IsOpen)
				return;

			Open(ReportFile.Filename);
		}

		#endregion
	}
}
