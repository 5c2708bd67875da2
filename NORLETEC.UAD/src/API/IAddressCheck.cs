/*
 * Declares an address check that takes eight separate address parts and returns a list of
 * candidate address records, for .NET callers only.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    [Guid("2F208597-CE04-483b-88FF-DD85E97F294A")]
    public interface IAddressCheck
    {
        List<IAddressData> DoAddressCheck(string addressLine1, string addressLine2, string suite, string city, string state, string postalCode, string postalCodePlus4, string country);
    }
}
