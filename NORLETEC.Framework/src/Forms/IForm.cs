using System.Collections.Generic;

namespace NORLETEC.Framework.Forms
{
	using System.ComponentModel;
	using System.IO;

	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents a single report form, initially loaded from a .frm file.
	/// </summary>
	public interface IForm : IFormObject
	{
		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the command line.
		/// </summary>
		/// <value>The command line.</value>
		string CmdLine
		{
			// CmdLine is the raw text, while CommandLine below is its parsed form.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a string containing up to three common prompts
		/// which all other instances of the form share.
		/// Commas will delimit the prompts.
		/// </summary>
		/// <value>The common root.</value>
		string CommonRoot
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the form id (<filename only><last write date time><last write date time><last write date time>).
		/// </summary>
		/// <value>The form id.</value>
		string FormId
		{
			// Made from the file name plus last-write time values, so the id changes when the form
			// file is rewritten even if the name stays the same.
			get;
		}

		/// <summary>
		/// Gets or sets the actual command line that can be shared by
		/// the form's instances.
		/// </summary>
		/// <value>The actual command line.</value>
		string ActualCommandLine
		{
			// The single command line shared by every instance of this form, as opposed to CmdLine
			// for this one.
			get;
			set;
		}

		/// <summary>
		/// Gets the header.
		/// </summary>
		/// <value>The header.</value>
		IFormHeader Header
		{
			get;
		}

		/// <summary>
		/// Gets the command line.
		/// </summary>
		/// <value>The command line.</value>
		ICommandLine CommandLine
		{
			get;
		}

		/// <summary>
		/// Gets or sets the keywords.
		/// </summary>
		/// <value>The keywords.</value>
		string Keywords
		{
			get;
			set;
		}

		/// <summary>
		/// Gets a value indicating whether this instance has field descriptions.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has field descriptions; otherwise, <c>false</c>.
		/// </value>
		bool HasFieldDescriptions
		{
			get;
		}

		/// <summary>
		/// Gets the pages collection.
		/// </summary>
		/// <value>The pages.</value>
		PageCollection Pages { get; }

		/// <summary>
		/// Gets the list of additional form info items.
		/// </summary>
		/// <value>The additional form info list.</value>
		AdditionalFormInfoCollection AdditionalFormInfoList { get; }

		/// <summary>
		/// Gets the tag data paths.
		/// </summary>
		/// <value>The tag data paths.</value>
		IEnumerable<string> TagDataPaths { get; }

		/// <summary>
		/// Gets the form group infos.
		/// </summary>
		/// <value>The form group infos.</value>
		IEnumerable<IFormGroupInfo> FormGroupInfos { get; }

		/// <summary>
		/// Gets the <see cref="NORLETEC.Framework.Forms.IPage"/> at the specified page.
		/// </summary>
		IPage this[int page]
		{
			// Zero-based page index into Pages.
			get;
		}

		/// <summary>
		/// Gets the fields for the specified page.
		/// </summary>
		/// <param name="page">The page index.</param>
		IField[] GetFieldsForPage(int page);

		/// <summary>
		/// Gets the field names for the specified page.
		/// </summary>
		/// <param name="page">The page index.</param>
		string[] GetFieldNamesForPage(int page);

		/// <summary>
		/// Returns a list of all tag fields (ie. form entry fields) that belong to the
		/// specified group.
		/// </summary>
		/// <param name="group">The form group.</param>
		/// <returns></returns>
		IEnumerable<IField> GetFieldsForFormGroup(FormGroup group);

		/// <summary>
		/// Returns a list of all fields that are part of the specified group
		/// and iteration.
		/// </summary>
		/// <param name="group">The form group (page, section or subsection).</param>
		/// <param name="iteration">The iteration to match.</param>
		/// <returns></returns>
		IEnumerable<IField> GetFieldsForFormGroup(FormGroup group, int iteration);
		/// <summary>
		/// Save writes the whole form including header and pages; the writer overload doesn't open
		/// or close the stream.
		/// </summary>
		void Save(string filename);
		void Save(BinaryWriter writer);
		/// <summary>
		/// Loads from a .frm file; the commandLine given is applied to this instance.
		/// </summary>
		void Load(string filename, string commandLine);
		void Load(FileStream stream, string commandLine);
	}
}
