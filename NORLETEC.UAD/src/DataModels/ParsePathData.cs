using NORLETEC.UAD.API;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.DataModels
{
	[ComVisible(false)]
	public class ParsePathData : IParsePathData
	{

		/// <summary>
		/// Default constructor
		///
		/// This constructor has special meaning in COM. The default behavior is that
		/// the original value existing in the item/property prior to the call to parse 
		/// is cleared before we bring in the parsed data; this ensures that original
		/// extraneous data is not inadvertently kept in the form.
		/// 
		/// We primarily want this to happen for fields that we are actually
		/// parsing. We don't want this to happen for fields that we are merely
		/// passing along as parsing context. In that case we set the ClearUadDataOnParse
		/// property to false.
		/// </summary>
		public ParsePathData()
			: this(string.Empty, string.Empty, string.Empty, null, false, false, true)
		{ }

		/// <summary>
		/// Uses the same defaults as the parameterless constructor: not required, blank is not
		/// valid, and UAD data is cleared on parse.
		/// </summary>
		public ParsePathData(string id, string picklistName, string path, string picklistOtherDataPath)
			: this(id, picklistName, path, picklistOtherDataPath, false, false, true)
		{ }

		/// <summary>
		/// Use this overload with clearUadDataOnParse false for fields passed along only as parsing
		/// context.
		/// </summary>
		public ParsePathData(string id, string picklistName, string path, string picklistOtherDataPath, bool requiredForValidParse, bool blankCanBeValid, bool clearUadDataOnParse)
		{
			Id = id;
			PicklistName = picklistName;
			Path = path;
			PicklistOtherDataPath = picklistOtherDataPath;
			RequiredForValidParse = requiredForValidParse;
			BlankCanBeValid = blankCanBeValid;
			ClearUadDataOnParse = clearUadDataOnParse;
		}

		public string Id { get; set; }
		public string PicklistName { get; set; }
		public string Path { get; set; }
		public string PicklistOtherDataPath { get; set; }
		public bool RequiredForValidParse { get; set; }
		public bool BlankCanBeValid { get; set; }
		public bool ClearUadDataOnParse { get; set; }

	}
}
