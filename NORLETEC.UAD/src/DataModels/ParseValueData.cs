/*
 * Carries one parse rule: a pattern string, a type tag, and collections of replaceable values and
 * extension parameters. The two shorter constructors chain to the full one, creating new
 * collections for any that are not passed in and setting the type to "RegEx".
 */
using NORLETEC.UAD.API;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.DataModels
{
	[ComVisible(false)]
	public class ParseValueData : IParseValueData
	{
		/// <summary>
		/// Tags for the Type property. The literal "RegEx" in the shorter constructors has the same
		/// text as TypeRegEx. Nothing here checks that Type holds one of these values.
		/// </summary>
		public const string TypeNotParsedButValid = "NotParsedButValid";
		public const string TypeNotParsed = "NotParsed";
		public const string TypeRegEx = "RegEx";
		
		public ParseValueData(string parsePattern)
			: this(parsePattern, new ReplacableDataCollection(), new ExtensionParametersCollection(), "RegEx")
		{ }

		public ParseValueData(string parsePattern, ReplacableDataCollection replacableValues)
			: this(parsePattern, replacableValues, new ExtensionParametersCollection(), "RegEx")
		{ }

		public ParseValueData(string parsePattern, ReplacableDataCollection replacableValues, ExtensionParametersCollection extensionParameters, string parseType)
		{
			Pattern = parsePattern;
			ReplacableValues = replacableValues;
			ExtensionParameters = extensionParameters;
			Type = parseType;
		}

		public string Pattern { get; set; }
		public string Type { get; set; }
		public ReplacableDataCollection ReplacableValues { get; set; }
		public ExtensionParametersCollection ExtensionParameters { get; set; }
	}
}
