using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// The flags combine; the Is* properties below each read or set one bit of this value.
	/// </summary>
	[Flags]
	public enum FormClassifications : ushort {
		/// <summary>
		/// Main | Exhibit is 0x0002 | 0x0008 = 0x000A.
		/// </summary>
		None = 0x0000,
		Replicated = 0x0001,
		Main = 0x0002,
		Supplemental = 0x0004,
		Exhibit = 0x0008,
		BusinessManagement = 0x0010,
	}

	/// <summary>
	/// The numbering is implicit from Generic 0 to GenericAttachment 14; reordering changes stored
	/// icons.
	/// </summary>
	public enum StockFormIcon : short {
		Generic,
		Invoice,
		Letter,
		Flood,
		Image,
		License,
		Generic2,
		MapPage,
		Order,
		Photo,
		Plat,
		Sketch,
		Title,
		Unavailable,
		GenericAttachment,
	}

	/// <summary>
	/// Represents a form header.
	/// </summary>
	public interface IFormHeader
	{
		/// <summary>
		/// Gets the major version.
		/// </summary>
		/// <value>The major ver.</value>
		ushort MajorVer
		{
			// MajorVer and MinorVer are read-only, taken from the file when the header loads.
			get;
		}

		/// <summary>
		/// Gets the minor version.
		/// </summary>
		/// <value>The minor ver.</value>
		ushort MinorVer
		{
			get;
		}

		/// <summary>
		/// Gets or sets the date of creation.
		/// </summary>
		/// <value>The created.</value>
		DateTime Created
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the stock icon.
		/// </summary>
		/// <value>The icon.</value>
		StockFormIcon Icon
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the size of the raw form (un-encoded) in bytes.
		/// </summary>
		/// <value>The size of the raw form.</value>
		uint RawFormSize
		{
			// The form's size before encoding, as opposed to the size of the stored file.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the classifications, which a combination of the option flags
		/// returned by IsReplicated, IsMain, IsSupplemental, IsExhibit and IsBusinessManagement.
		/// </summary>
		/// <value>The classifications.</value>
		FormClassifications Classifications
		{
			get;
			set;
		}

		/// <summary>
		/// Each Is* property mirrors one FormClassifications bit, so setting one changes
		/// Classifications.
		/// </summary>
		bool IsReplicated
		{
			get;
			set;
		}

		bool IsMain
		{
			get;
			set;
		}

		bool IsSupplemental
		{
			get;
			set;
		}

		bool IsExhibit
		{
			get;
			set;
		}

		bool IsBusinessManagement
		{
			get;
			set;
		}

		/// <summary>
		/// Load and Save must read and write the same layout so a saved header loads back
		/// unchanged.
		/// </summary>
		void Load(Stream stream);
		void Save(BinaryWriter writer);
	}
}
