/*
 * Passes the license state, seed request and seed challenge straight through to
 * InternalLicenser.Instance with no logic of its own. LicenseUtilities.Validate drives the
 * seed-then-challenge sequence through it.
 */
namespace NORLETEC.Framework.FileSystem
{
    public class Licenser
        : ILicenser
    {
        #region PROPERTIES

        public bool IsLicensed
        {
            get { return InternalLicenser.Instance.IsLicensed; }
        }

        #endregion PROPERTIES

        #region METHODS

        public uint GetSeed()
        {
            uint seed = InternalLicenser.Instance.GetSeed();
            return seed;
        }

        public bool ChallengeSeed( uint seed, uint challenge )
        {
            bool licensed = InternalLicenser.Instance.ChallengeSeed( seed, challenge );
            return licensed;
        }

        #endregion
    }
}
