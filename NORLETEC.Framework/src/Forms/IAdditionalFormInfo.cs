using System;
namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Represents a component of addendum data that is stored within a .pak file.
	/// </summary>
	public interface IAdditionalFormInfo
	{
		/// <summary>
		/// Gets the type of info data.
		/// </summary>
		/// <value>The type.</value>
		AdditionalFormInfoType Type
		{
			// Identifies how Data should be decoded.
			get;
		}

		/// <summary>
		/// Gets the size of the data in bytes.
		/// </summary>
		/// <value>The size.</value>
		int Size
		{
			// The byte count of Data as stored; it is expected to equal Data.Length.
			get;
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
		/// <value>The data.</value>
		byte[] Data
		{
			get;
		}
	}
}
