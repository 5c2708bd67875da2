using System.Xml.Serialization;

namespace NORLETEC.Framework.Forms
{
	/// <summary>
	/// Enumerates form function ids.
	/// </summary>
	public enum FormFunctionId : int
	{
		/// <summary>
		/// Ids are explicit so the numbers stay fixed when the form is saved and loaded; the later
		/// AddField group starts at 256 apart from the drawing ids 1 to 42.
		/// </summary>
		None = 0,
		DrawHLine = 1,
		DrawVLine = 2,
		DrawShade = 3,
		DrawLineBox = 4,
		DrawBox = 5,
		DrawText = 6,
		DrawBanner = 7,
		SetFont = 8,
		SetFontEx = 9,
		SetAbs = 10,
		SetHAbs = 11,
		SetVAbs = 12,
		SetHRel = 13,
		SetVRel = 14,
		Jump = 15,
		JumpH = 16,
		JumpV = 17,
		Save = 18,
		SetLMargin = 19,
		SetHMI = 20,
		SetVMI = 21,
		SetCR = 22,
		SetCRLF = 23,
		SetLF = 24,
		CharSpacing = 25,
		JumpSave = 26,
		InsertBMP = 27,
		IfOptInt = 28,
		IfOptStr = 29,
		IfOptBool = 30,
		IfTagData = 31,
		IfPrimary = 32,
		Else = 33,
		EndIf = 34,
		/// <summary>
		/// IfOptInt to EndIf bracket blocks: each If opens a block closed by EndIf, with an
		/// optional Else between.
		/// </summary>
		DrawBannerEx = 35,
		SetFont2 = 36,
		DrawBanner2 = 37,
		AbsCharSpacing = 38,
		DrawDesignField = 39,
		ClearField = 40,
		MoveField = 41,
		MoveImage = 42,

		AddField = 256,
		GrowField = 257,
		InsertBMPByFile = 258,
	}

	/// <summary>
	/// Enumerates parameter types.
	/// </summary>
	public enum ParameterId
	{
		/// <summary>
		/// Null is zero, so an unset parameter reads as Null.
		/// </summary>
		Null = 0,
		Int,
		Float,
		Bool,
		String,
		LogFont,
		Bitmap,
		LineType,
		Orientation,
		InversionType,
		JustifyType,
		BoxType,
		BannerType,
		FontType,
		FontStyle,
		FontWarp,
		IntVMI,
		IntHMI,
		IntLMargin,
		/// <summary>
		/// The remaining members follow implicitly; BitmapFilepath is 19, and inserting a member
		/// shifts every later value.
		/// </summary>
		BitmapFilepath
	}

	/// <summary>
	/// Represents a function with parameters within a form print script.
	/// </summary>
	public interface IFormFunction
	{
		/// <summary>
		/// Gets or sets the type of the function.
		/// </summary>
		/// <value>The type.</value>
		FormFunctionId Type
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the input parameters for this function.
		/// </summary>
		/// <value>The params.</value>
		IFunctionParam[] Params
		{
			// ParamCount equals the length of this array.
			get;
		}

		/// <summary>
		/// Gets the number of parameters.
		/// </summary>
		/// <value>The param count.</value>
		int ParamCount
		{
			get;
		}

		/// <summary>
		/// Gets the type of the param.
		/// </summary>
		/// <value>The type of the param.</value>
		ParameterId GetParamType(int parameterIndex);

		/// <summary>
		/// Determines whether this function is a visible object.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance is visible object; otherwise, <c>false</c>.
		/// </returns>
		bool IsVisibleObject();
	}
}
