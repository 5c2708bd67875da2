using System;
using System.Linq;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Collections;
using NORLETEC.Framework.Tags;

namespace NORLETEC.Framework.ReportUtils
{
	/// <summary>
	/// Handles reading and writing tag data to a report.
	/// </summary>
	public class TagWriter : ITagWriter
	{
		/// <summary>
		/// The form file manager to use
		/// </summary>
		public IFormFileManager FormFileManager { get; private set; }

		/// <summary>
		/// The report to read/save tag data to.
		/// </summary>
		public IReportFile ReportFile { get; private set; }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="formFileManager">The form file manager to use</param>
		/// <param name="reportFile">The report to read data from/save changes to.</param>
		public TagWriter(IFormFileManager formFileManager, IReportFile reportFile)
		{
			FormFileManager = formFileManager;
			ReportFile = reportFile;
		}

		#region ITagWriter Implementation
		#region WriteTagData
		/// <summary>
		/// Writes tag data out to the report.
		/// </summary>
		/// <param name="tagPath">The path of the tag to read.</param>
		/// <param name="tagData">The tag data to write out.</param>
		public void WriteTagData(string tagPath, string tagData)
		{
			// Defaults to requiring that the form and field exist.
			WriteTagData(tagPath, tagData, true);
		}
		/// <summary>
		/// Writes tag data out to the report.
		/// </summary>
		/// <param name="tagPath">The path of the tag to read.</param>
		/// <param name="tagData">The tag data to write out.</param>
		/// <param name="tagMustExist">Whether the tag must exist on a form.</param>
		public void WriteTagData(string tagPath, string tagData, bool tagMustExist)
		{
			try
			{
				ITagNameDescriptor tag = new TagNameDescriptor(tagPath);

				// Any '@' marks an unresolved placeholder, so such paths are refused before any
				// lookup.
				if (TagContainsReplaceables(tagPath))
					throw new InvalidOperationException(string.Format("Unable to write tag '{0}', tag contains replaceables.", tagPath));

				//if the tag is a non-conforming tag, then it doesn't have a form... if it's not, then we need a form to ensure this is valid.
				var form = FormFileManager.GetFormByFormId(tag.FormName);
				// A missing form is an error only when the tag must exist and is a conforming tag;
				// otherwise the raw value is written with no flags or format.
				if (form == null && (tagMustExist && !tag.IsNonConformingTag))
					throw new InvalidOperationException(string.Format("Unable to write tag '{0}', form file not found.", tagPath));
				if (form == null)
				{
					ReportFile.WriteTagData(tagPath, tagData);
					return;
				}

				FieldCollection fields = form.Fields;
				// A field whose tag name equals tagPath, ignoring case, is preferred; failing that the
				// first field whose tag name starts with tagPath is taken, so a shorter path can match
				// a longer field name and list order decides among several such matches.
				var field = fields.FirstOrDefault(f => string.Equals(f.TagName, tagPath, StringComparison.CurrentCultureIgnoreCase))
					?? fields.FirstOrDefault(f => f.TagName.IndexOf(tagPath, StringComparison.CurrentCultureIgnoreCase) == 0);
				if (field == null && (tagMustExist))
					throw new InvalidOperationException(string.Format("Unable to write tag '{0}', field not found on form.", tagPath));
				if (field == null)
				{
					ReportFile.WriteTagData(tagPath, tagData);
					return;
				}

				// The stream name must start with \DATA\; a path that holds \DATA\ anywhere but at
				// index 0 still gets the prefix added.
				if (tagPath.IndexOf("\\DATA\\", StringComparison.CurrentCultureIgnoreCase) != 0)
					tagPath = "\\DATA\\" + tagPath;
				ICompoundStream outputStream = new NORLETECCompoundStream();

				//NOTE: The following lines sets the stream's properties like this,
				//BUT ICompoundFile.WriteTagData expects the properties to be seperate....
				outputStream.Name = tagPath;
				outputStream.TagData = tagData;
				outputStream.Flags = (UInt16)field.Flags; //low flags
				// Field flags are a 32-bit value split across two 16-bit properties; for example
				// 0x00030005 gives Flags 0x0005 and FlagsEx 0x0003.
				outputStream.FlagsEx = (UInt16)((UInt32)field.Flags >> 16); //high flags
				outputStream.Format = (UInt16)field.Format; //low format
				outputStream.FormatEx = (UInt16)((UInt32)field.Format >> 16);//high format

				ReportFile.WriteStream(outputStream);
			}
			catch (InvalidOperationException)
			{
				// Rethrown as is so the specific messages above are not wrapped in the generic one
				// below.
				throw;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Exception occured writing tag '{0}'.", tagPath), ex);
			}
		}
		private bool TagContainsReplaceables(string tagPath)
		{
			return -1 != tagPath.IndexOf("@");
		}
		#endregion
		#endregion
	}
}
