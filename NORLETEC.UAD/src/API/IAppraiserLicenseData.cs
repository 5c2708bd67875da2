/*
 * Holds one appraiser license record exposed to COM: the licensing state, number, type and status,
 * the effective and expiration dates, the holder's name in parts and in full, and a validation
 * flag with its message.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("7C818831-1B8A-4182-9264-DDFF768947C7")]
    public interface IAppraiserLicenseData
    {
        string LicenseState { get; set; }
        string LicenseNumber { get; set; }
        DateTime LicenseEffectiveDate { get; set; }
        DateTime LicenseExpirationDate { get; set; }
        string LicenseType { get; set; }
        string LicenseStatus { get; set; }
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string NameSuffix { get; set; }
        string FullName { get; set; }
        bool Validated { get; set; }
        string ValidationMessage { get; set; }
    }
}
