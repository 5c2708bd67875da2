using System.Collections.Generic;

namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents summary information read from a form without fully loading it.
	/// </summary>
	public interface IFormPeekInfo
	{
		/// <summary>
		/// Summary data from a form file; TagPaths and RawFields are filled only when requested by
		/// the peek.
		/// </summary>
		IFormHeader FormHeader
		{
			get;
		}

		string Name
		{
			get;
		}

		string Description
		{
			get;
		}

		string CommandLine
		{
			get;
		}

		string Keywords
		{
			get;
		}

		string CommonRoot
		{
			get;
		}

		string ActualCommandLine
		{
			get;
		}

		/// <summary>
		/// Empty or unset unless loadTagPaths was true.
		/// </summary>
		List<string> TagPaths
		{
			get;
		}

		/// <summary>
		/// Empty or unset unless loadRawFields was true.
		/// </summary>
		List<IField> RawFields
		{
			get;
		}

		string FormId
		{
			get;
		}
	}
}
