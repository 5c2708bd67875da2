namespace NORLETEC.Framework.Forms
{
	public enum AdditionalFormInfoType : ulong
	{
		FieldValidator = 0x01,
		PrimarySpecialCasing = 0x02,
		MultipartSpecialCasing = 0x03,
		PagePrintableList = 0x04,
		RulesPackage = 0x05,
		ParLogicPlaylist = 0x06,
		FieldInfoList = 0x07,
		/// <summary>
		/// Null is 0xffffffff, well apart from the sequential kinds 1 through 7 in this 64-bit
		/// enum.
		/// </summary>
		Null = 0xffffffff
	}
}
