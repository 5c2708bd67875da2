/*
 * Holds the framework's HRESULT codes, each one the base 0xA0040000 plus a small offset.
 */
namespace NORLETEC.Framework
{
	/// <summary>
	/// The HRESULTs of the framework's exceptions.
	/// </summary>
	public static class HResults
	{
		public static readonly uint E_BaseNORLETECFramework = 0xA0040000;
		/// <summary>
		/// For example, E_ErrorOpeningFile is 0xA0040000 + 5 = 0xA0040005. These are static
		/// readonly rather than const, so none can be a switch case label.
		/// </summary>
		public static readonly uint E_LibraryNotLicensed = E_BaseNORLETECFramework + 1;
		public static readonly uint E_RapidFileXLicense = E_BaseNORLETECFramework + 2;
		public static readonly uint E_InvalidRapidFileObject = E_BaseNORLETECFramework + 3;
		public static readonly uint E_InvalidFileHandle = E_BaseNORLETECFramework + 4;
		public static readonly uint E_ErrorOpeningFile = E_BaseNORLETECFramework + 5;
		public static readonly uint E_InvalidCompoundStreamFormat = E_BaseNORLETECFramework + 6;
	}
}
