/*
 * Answers a seed-based license challenge. ComputeChallenge derives a value from a seed and the
 * current date, and Validate asks a Licenser for a seed, hands back the computed challenge, and
 * retries after a pause until the challenge is accepted or the attempts run out.
 */
using System;
using System.Threading;
using NORLETEC.Framework.FileSystem;

namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class LicenseUtilities
    {
        public static uint ComputeChallenge(uint seed)
        {
            uint challenge;

            // Takes bit 10 of the seed, so result is 0 or 1. For example, seed 1024 gives 1, and
            // in March on day 70 the challenge is 1024 / (3 + 70) = 14.
            var result = (seed & 1024) >> 10;

            var dt = DateTime.Now;
            var month = (uint)dt.Month;
            var day = (uint)DateTime.Now.DayOfYear;

            switch (result)
            {
                case 0:
                    seed ^= 0x7FFFFFFF;
                    challenge = seed / (month + day);
                    break;
                case 1:
                    challenge = seed / (month + day);
                    break;
                default:
                    throw new ApplicationException();
            }
            return challenge;
        }

        public static bool Validate(int retryCount, int retryDelay)
        {
            var lc = new Licenser();
            var success = false;

            // A retryCount of zero or less skips the loop and returns false. Each failed attempt
            // gets a fresh seed.
            for (var i = 0; (success == false) && (i < retryCount); i++)
            {

                var seed = lc.GetSeed();
                var challenge = ComputeChallenge(seed);

                success = lc.ChallengeSeed(seed, challenge);

                if (success) break;

                Thread.Sleep(retryDelay);
            }

            return success;
        }

        public static bool Validate()
        {
            // Makes three attempts with a 500 ms pause after each failure.
            return Validate(3, 500);
        }
    }
}
