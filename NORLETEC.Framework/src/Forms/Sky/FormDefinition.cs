namespace NORLETEC.Framework.Forms.Sky
{
	using System.Collections.Generic;

	/// <summary>
	/// A form captured from its print scripts: its identity, header and the captured pages.
	/// </summary>
	public class FormDefinition
	{
		private readonly List<PageDefinition> _pages = new List<PageDefinition>();

		public string Id { get; set; }
		public string Description { get; set; }
		public string CommonRoot { get; set; }
		public string DesignCommandLine { get; set; }
		public StockFormIcon Icon { get; set; }
		public bool IsMain { get; set; }
		public bool IsReplicated { get; set; }
		public bool IsSupplemental { get; set; }

		public IList<PageDefinition> Pages { get { return _pages; } }

		public void Add(PageDefinition page)
		{
			_pages.Add(page);
		}
	}
}
