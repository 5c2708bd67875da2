using System;

namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents a parameter given to a form print script function.
	/// </summary>
	public interface IFunctionParam
	{
		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		ParameterId Type
		{
			// Type tells how Value should be cast, for example String to string.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		object Value
		{
			get;
			set;
		}
	}
}
