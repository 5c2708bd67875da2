namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents a manager that locates and loads form files.
	/// </summary>
	public interface IFormFileManager
	{
		/// <summary>
		/// Gets or sets the folder containing the forms.
		/// </summary>
		/// <value>The forms folder.</value>
		string FormsFolder
		{
			// The root searched for .frm files; with LookInSubFolders it is searched recursively.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether sub folders are searched.
		/// </summary>
		/// <value><c>true</c> to search sub folders; otherwise, <c>false</c>.</value>
		bool LookInSubFolders
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the form filenames.
		/// </summary>
		/// <value>The form filenames.</value>
		string[] FormFilenames
		{
			// Reflects FormsFolder and LookInSubFolders at the time it is read.
			get;
		}

		/// <summary>
		/// The overloads without downloadIfNeeded leave that choice to the implementation; with
		/// true, a form missing locally may be fetched before loading.
		/// </summary>
		IForm GetFormByFormname(string formName);
		IForm GetFormByFormname(string formName, bool downloadIfNeeded);
		IForm GetFormByFilename(string filename);
		IForm GetFormByFilename(string filename, bool downloadIfNeeded);
		IForm GetFormByFormId(string formId);
		IForm GetFormByFormId(string formId, bool downloadIfNeeded);
		/// <summary>
		/// A peek reads the header and summary without fully loading the form; tag paths and raw
		/// fields are read only when asked, keeping a scan of many forms cheap.
		/// </summary>
		IFormPeekInfo PeekFormByFormname(string formname, bool loadTagPaths);
		IFormPeekInfo PeekFormByFormname(string formname, bool loadTagPaths, bool loadRawFields);
		IFormPeekInfo PeekFormByFilename(string filename, bool loadTagPaths);
		IFormPeekInfo PeekFormByFilename(string filename, bool loadTagPaths, bool loadRawFields);
	}
}
