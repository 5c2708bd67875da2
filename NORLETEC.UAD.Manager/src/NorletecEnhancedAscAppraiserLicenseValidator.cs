/*
 * COM-visible license check with the same shape as NorletecAscAppraiserLicenseValidator, but
 * backed by EnhancedASCAppraiserLicenseValidator. It describes the call to Switches, returns the
 * validator's result, and on any exception writes to Trace and returns a new, default
 * AppraiserLicenseData.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [ComVisible(true)]
    [Guid("32A5001E-C3A1-479f-9E7E-931DFB9F95ED")]
    public class NorletecEnhancedAscAppraiserLicenseValidator : NORLETEC.UAD.API.IAppraiserLicenseValidator
    {
        public API.IAppraiserLicenseData GetAppraiserLicenseData(string licenseNumber, string state, string fullName)
        {
            // Default returned when the enhanced validator cannot be built or its lookup throws.
            NORLETEC.UAD.API.IAppraiserLicenseData result = new AppraiserLicenseValidator.ASC.AppraiserLicenseData();

            try
            {
                var implementation = new AppraiserLicenseValidator.ASC.EnhancedASCAppraiserLicenseValidator();

                Switches.ForAscAppraiserLicenseValidator("NorletecEnhancedAscAppraiserLicenseValidator: GetAppraiserLicenseData( \"{0}\", \"{1}\", \"{2}\" )", licenseNumber, state, fullName);

                result = implementation.GetAppraiserLicenseData(licenseNumber, state, fullName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }
    }
}
