/*
 * Holds an assembly moniker, a class moniker and an enabled flag for one add-on entry, and formats
 * all three into one readable line.
 */
namespace NORLETEC.UAD.Managers
{
	public class AddonItem
	{
		/// <summary>
		/// A new item starts disabled with both monikers empty rather than null.
		/// </summary>
		public AddonItem()
		{
			AssemblyMoniker = string.Empty;
			ClassMoniker = string.Empty;
			Enabled = false;
		}

		private string _assemblyMoniker;
		public string AssemblyMoniker
		{
			get { return _assemblyMoniker; }
			set { _assemblyMoniker = value; }
		}

		private string _classMoniker;
		public string ClassMoniker
		{
			get { return _classMoniker; }
			set { _classMoniker = value; }
		}

		private bool _enabled;
		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public override string ToString()
		{
			string asm = string.Empty;
			string cl = string.Empty;
			// Null and empty monikers print the same, so a null ClassMoniker still shows as
			// ClassMoniker = "".
			if (!string.IsNullOrEmpty(this.AssemblyMoniker))
			{
				asm = this.AssemblyMoniker;
			}
			if (!string.IsNullOrEmpty(this.ClassMoniker))
			{
				cl = this.ClassMoniker;
			}

			// Enabled prints as True or False.
			return string.Format("AssemblyMoniker = \"{0}\", ClassMoniker = \"{1}\", Enabled = {2}", asm, cl, this.Enabled);
		}
	}
}
