/*
 * COM-facing license lookup with a plain and an enhanced variant; both take license number, state
 * and full name and return an untyped object.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("F88DB387-A5C1-43F3-8A90-B3A4E30DAAF6")]
    public interface IComAppraiserLicenseValidator
    {
        object GetAppraiserLicenseData(String licenseNumber, String state, String fullName);
        object GetEnhancedAppraiserLicenseData(string licenseNumber, string state, string fullName);
    }
}
