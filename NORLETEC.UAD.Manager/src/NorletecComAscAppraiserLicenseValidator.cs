/*
 * COM-visible license lookup with two methods returning object: one backed by the basic ASC
 * validator, the other by the enhanced one. Apart from the validator class and the method name in
 * the call description, the two are identical. Both fall back to a newly constructed
 * AppraiserLicenseData when an exception occurs, after writing it to Trace.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [ComVisible(true)]
    [Guid("05030C8C-0947-4CB1-B357-07E8A8C6E19E")]
    public class NorletecComAscAppraiserLicenseValidator : NORLETEC.UAD.API.IComAppraiserLicenseValidator
    {
        /// <summary>
        /// Declared as object for IComAppraiserLicenseValidator; the returned value is still an
        /// IAppraiserLicenseData.
        /// </summary>
        public object GetAppraiserLicenseData(string licenseNumber, string state, string fullName)
        {
            // Returned if the validator or the lookup throws.
            NORLETEC.UAD.API.IAppraiserLicenseData result = new AppraiserLicenseValidator.ASC.AppraiserLicenseData();
            
            try
            {
                var implementation = new AppraiserLicenseValidator.ASC.ASCAppraiserLicenseValidator();

                Switches.ForAscAppraiserLicenseValidator("NorletecComAscAppraiserLicenseValidator: GetAppraiserLicenseData( \"{0}\", \"{1}\", \"{2}\" )", licenseNumber, state, fullName);

                result = implementation.GetAppraiserLicenseData(licenseNumber, state, fullName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Same inputs and fallback as GetAppraiserLicenseData, but served by
        /// EnhancedASCAppraiserLicenseValidator; the method name in the call description tells the
        /// two paths apart.
        /// </summary>
        public object GetEnhancedAppraiserLicenseData(string licenseNumber, string state, string fullName)
        {
            NORLETEC.UAD.API.IAppraiserLicenseData result = new AppraiserLicenseValidator.ASC.AppraiserLicenseData();
            
            try
            {
                var implementation = new AppraiserLicenseValidator.ASC.EnhancedASCAppraiserLicenseValidator();

                Switches.ForAscAppraiserLicenseValidator("NorletecComAscAppraiserLicenseValidator: GetEnhancedAppraiserLicenseData( \"{0}\", \"{1}\", \"{2}\" )", licenseNumber, state, fullName);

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
