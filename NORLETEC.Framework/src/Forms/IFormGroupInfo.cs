namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents the iteration range of a form group.
	/// </summary>
	public interface IFormGroupInfo
	{
		/// <summary>
		/// Gets or sets the form group.
		/// </summary>
		/// <value>The form group.</value>
		FormGroup FormGroup
		{
			// The page, section or subsection this range applies to.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the minimum iteration.
		/// </summary>
		/// <value>The minimum iteration.</value>
		int MinimumIteration
		{
			// MinimumIteration and MaximumIteration bound the iterations a group can repeat over.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum iteration.
		/// </summary>
		/// <value>The maximum iteration.</value>
		int MaximumIteration
		{
			get;
			set;
		}
	}
}
