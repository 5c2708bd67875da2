/*
 * Extends the address check with overloads that take a filled address record or address strings
 * combined into fewer and fewer arguments, each returning a list of address records.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    [Guid("A519F122-2BC8-48a9-8F42-18FB831DE344")]
    public interface IAddressCheck2 : IAddressCheck
    {
        List<IAddressData> DoAddressCheck(IAddressData data);
        List<IAddressData> DoAddressCheck(string streetAddress, string unitNumber, string city, string state, string postalCode);
        List<IAddressData> DoAddressCheck(string streetAddress, string unitNumber, string cityStatePostalCode);
        List<IAddressData> DoAddressCheck(string streetAddress, string cityStatePostalCode);
        /// <summary>
        /// The whole address arrives as one string, so splitting it into parts is left to the
        /// implementation.
        /// </summary>
        List<IAddressData> DoAddressCheck(string streetAddressCityStatePostalCode);
    }
}
