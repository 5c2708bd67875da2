namespace NORLETEC.Framework.FileSystem
{
	/// <summary>
	/// Represents a licenser.
	/// </summary>
	public interface ILicenser
	{
		/// <summary>
		/// When false, the seed challenge below is the means for a caller to prove a license.
		/// </summary>
		bool IsLicensed
		{
			get;
		}

		/// <summary>
		/// GetSeed and ChallengeSeed form a pair: a challenge computed from this seed is checked by
		/// ChallengeSeed.
		/// </summary>
		uint GetSeed();
		bool ChallengeSeed(uint seed, uint challenge);
	}
}
