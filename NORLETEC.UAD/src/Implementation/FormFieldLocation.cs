using NORLETEC.UAD.API;
using System;

namespace NORLETEC.UAD.Implementation
{
	public class FormFieldLocation : IFormFieldLocation
	{
		public FormFieldLocation()
			: this(String.Empty, 0, String.Empty, TagGroupType.Subject, ComparableIndex.Subject)
		{ }

		/// <summary>
		/// A null tagName throws at ToUpper. Upper-casing first makes the comparable prefixes match
		/// whatever case the input uses.
		/// </summary>
		public FormFieldLocation(string formName, int pageNumber, string tagName)
		{
			FormName = formName;
			PageNumber = pageNumber;
			TagName = tagName.ToUpper();
			TagGroup = TagGroupType.Subject;
			ComparableNumber = 0;
			// Only the second backslash segment picks the group. For example, "x\comp_sales_3\gla"
			// gives ComparableSales, comparable 3 and TagName "GLA".
			String[] tokens = TagName.Split(new char[] { '\\' });
			if (1 < tokens.Length)
			{
				int i;
				// use SubString instead of Replace due to problem when
				// multiple comps come named in the form, like "COMP_SALES_1" and "COMP_SALES_10"
				// After the first Replace you'd have "11" and "110"
				if (tokens[1].StartsWith("COMP_SALES_"))
				{
					// 11 is the length of "COMP_SALES_", and 10 below is the length of
					// "COMP_LIST_", "COMP_RENT_" and "COMP_LAND_". If no number follows, the full
					// upper-cased path stays as TagName under Subject.
					if (int.TryParse(tokens[1].Substring(11), out i))
					{
						TagGroup = TagGroupType.ComparableSales;
						ComparableNumber = i;
						TagName = tokens[tokens.Length - 1];
					}
				} 
				else if (tokens[1].StartsWith("COMP_LIST_"))
				{
					if (int.TryParse(tokens[1].Substring(10), out i))
					{
						TagGroup = TagGroupType.ComparableListing;
						ComparableNumber = i;
						TagName = tokens[tokens.Length - 1];
					}
				}
				else if (tokens[1].StartsWith("COMP_RENT_"))
				{
					if (int.TryParse(tokens[1].Substring(10), out i))
					{
						TagGroup = TagGroupType.ComparableRental;
						ComparableNumber = i;
						TagName = tokens[tokens.Length - 1];
					}
				}
				else if (tokens[1].StartsWith("COMP_LAND_"))
				{
					if (int.TryParse(tokens[1].Substring(10), out i))
					{
						TagGroup = TagGroupType.ComparableLand;
						ComparableNumber = i;
						TagName = tokens[tokens.Length - 1];
					}
				}
				else
				{
					// Any other second segment is a subject field, and only the last segment is
					// kept.
					TagGroup = TagGroupType.Subject;
					ComparableNumber = 0;
					TagName = tokens[tokens.Length - 1];
				}
			}
		}

		public FormFieldLocation(string formName, int pageNumber, string tagName, TagGroupType tagGroup, ComparableIndex comparableNumber)
			: this(formName, pageNumber, tagName, tagGroup, (int)comparableNumber)
		{ }
		
		/// <summary>
		/// This overload keeps tagName exactly as given and does not split it or upper-case it.
		/// </summary>
		public FormFieldLocation(string formName, int pageNumber, string tagName, TagGroupType tagGroup, int comparableNumber)
		{
			FormName = formName;
			PageNumber = pageNumber;
			TagName = tagName;
			TagGroup = tagGroup;
			ComparableNumber = comparableNumber;
		}
		
		public string FormName { get; set; }
		public int PageNumber { get; set; }
		public string TagName { get; set; }
		public TagGroupType TagGroup { get; set; }
		public int ComparableNumber { get; set; }
	}
}
