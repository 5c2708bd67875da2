/*
 * Runs the licensing handshake. Validate asks a Licenser for a seed, derives a challenge from that
 * seed and the current date with ComputeChallenge, and submits both back, retrying after a delay
 * until one attempt is accepted or the retries run out.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    [ComVisible(false)]
    class LicenseUtilities
    {
        public static uint ComputeChallenge( uint seed )
        {
            // Isolates bit 10 of the seed, so remainder is 0 or 1 and picks one of the two
            // branches.
            uint remainder = (uint)((seed & 0x00000400) >> 10);
            uint month, doy;
            switch( remainder )
            {
                case 0x00000000:
                    // With bit 10 clear, the low 31 bits are flipped first. For example, seed 0
                    // becomes 2147483647, which divided by 2 gives 1073741823.
                    seed = (uint)(seed ^ 0x7FFFFFFF);
                    month = (uint)DateTime.Now.Month;
                    doy = (uint)DateTime.Now.DayOfYear;
                    // The divisor is the month (1–12) plus the day of the year (1–366), so it lies
                    // between 2 and 378 and is never zero; the uint division truncates.
                    uint challenge = (uint)seed / (month + doy);
                    return challenge;

                case 0x00000001:
                    month = (uint)DateTime.Now.Month;
                    doy = (uint)DateTime.Now.DayOfYear;
                    // With bit 10 set, the seed is divided unchanged; seed 1024 with a divisor of
                    // 32 gives 32.
                    challenge = (uint)seed / (month + doy);
                    return challenge;

                default:
                    throw new ApplicationException();
            }
        }

        /// <summary>
        /// Returns true on the first accepted challenge. A retryCount of zero or less returns false
        /// without requesting a seed.
        /// </summary>
        public static bool Validate( int retryCount, int retryDelay )
        {
            Licenser licenser = new Licenser();
            bool licensed = false;

            for( int retridx = 0; !licensed && retridx < retryCount; ++retridx )
            {
                uint seed = licenser.GetSeed();
                uint challenge = LicenseUtilities.ComputeChallenge( seed );
                licensed = licenser.ChallengeSeed( seed, challenge );
                if( licensed )
                {
                    break;
                }
                // Sleeps retryDelay milliseconds after each rejected attempt, including the last
                // one before giving up.
                Thread.Sleep( retryDelay );
            }
            return licensed;
        }

        public static bool Validate()
        {
            // Three attempts, 500 ms apart.
            return Validate( 3, 500 );
        }
    }
}
