using System.Runtime.InteropServices;

namespace NORLETEC.Framework.Tags
{
	/// <summary>
	/// Gives access to the form, group and tag parts of a full tag name.
	/// </summary>
	[Guid("6B0C1E2A-37D4-4F8B-9A5E-0D2C7F41B3A8")]
	[ComVisible(true)]
	public interface ITagNameDescriptor
	{
		bool IsNonConformingTag { get; }
		string FullTagDataPath { get; }
		string FullTagAddenumPath { get; }
		bool HasForm { get; }
		bool HasGroup { get; }
		bool HasTagName { get; }
		string FormName { get; set; }
		int FormIteration { get; set; }
		string GroupName { get; set; }
		FormGroup GroupType { get; set; }
		int GroupIteration { get; set; }
		string TagName { get; set; }
		string ConfigIniEntry { get; set; }
		void Parse(string tagName);
	}
}
