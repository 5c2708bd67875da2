/*
 * COM-visible license check that passes license number, state and full name to the ASC appraiser
 * license validator and returns its IAppraiserLicenseData. It describes the call to Switches
 * before the lookup. On any exception it writes to Trace and returns a newly constructed
 * AppraiserLicenseData instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [ComVisible(true)]
    [Guid("04A7C477-C4C5-479b-9D86-C13FB56A7DC2")]
    public class NorletecAscAppraiserLicenseValidator : NORLETEC.UAD.API.IAppraiserLicenseValidator
    {
        public API.IAppraiserLicenseData GetAppraiserLicenseData(string licenseNumber, string state, string fullName)
        {
            // Default result returned when creating the validator or the lookup throws.
            NORLETEC.UAD.API.IAppraiserLicenseData result = new AppraiserLicenseValidator.ASC.AppraiserLicenseData();
 
            try
            {
                var implementation = new AppraiserLicenseValidator.ASC.ASCAppraiserLicenseValidator();

                Switches.ForAscAppraiserLicenseValidator("NorletecAscAppraiserLicenseValidator: GetAppraiserLicenseData( \"{0}\", \"{1}\", \"{2}\" )", licenseNumber, state, fullName);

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
