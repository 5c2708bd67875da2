namespace NORLETEC.Framework.Forms
{
	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents an object component of the report form object heiarchy.
	/// </summary>
	public interface IFormObject
	{
		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>The id.</value>
		int Id
		{
			// Read-only; set when the object loads.
			get;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the fields.
		/// </summary>
		/// <value>The fields.</value>
		FieldCollection Fields { get; }
	}
}
