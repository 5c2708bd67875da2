/*
 * COM-visible lookup that returns license data for a license number, state and full name.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("E961D88B-5C6B-43b5-891B-7601645A0303")]
    public interface IAppraiserLicenseValidator
    {
        IAppraiserLicenseData GetAppraiserLicenseData(String licenseNumber, String state, String fullName);
    }
}
