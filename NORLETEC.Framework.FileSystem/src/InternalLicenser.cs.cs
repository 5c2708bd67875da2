/*
 * Checks whether the caller answers a seed challenge: GetSeed issues a seed, the caller replies,
 * and ChallengeSeed compares the reply with LicenseUtilities.ComputeChallenge and keeps the result
 * on one shared instance.
 */
using System;

namespace NORLETEC.Framework.FileSystem
{
    internal class InternalLicenser : ILicenser
    {
        private static InternalLicenser _Instance = null;
        private static Random _Rnd = new Random();
        private bool _IsLicensed;

        private InternalLicenser()
        {
        }

        public static InternalLicenser Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new InternalLicenser();
                }
                return _Instance;
            }
        }

        #region ILicenser Members

        public bool IsLicensed
        {
            get { return _IsLicensed; }
        }

        public uint GetSeed()
        {
            // Get Tick count
            uint u = (uint)Environment.TickCount;
            // The shift drops the tick count's top byte and frees the low byte for a random 0–255
            // value, e.g. 0x00001234 becomes 0x00123400, plus 0x7F gives 0x0012347F.
            u = u << 8;
            u = u + (uint)_Rnd.Next(256);
            return u;
        }

        public bool ChallengeSeed(uint seed, uint challenge)
        {
            // Each call overwrites the flag, so a failed challenge revokes an earlier success.
            _IsLicensed = (challenge == LicenseUtilities.ComputeChallenge(seed));
            return _IsLicensed;
        }

        #endregion
    }
}
