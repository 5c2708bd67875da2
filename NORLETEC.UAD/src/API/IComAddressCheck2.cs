/*
 * COM-facing counterpart of the extended address check, returning plain objects; the .NET
 * overloads appear here under distinct numbered names, as COM has no method overloading.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("63848949-A992-4928-8B0A-EB42E612C329")]
    public interface IComAddressCheck2 : IComAddressCheck
    {
        object DoAddressCheck2(IAddressData data);
        object DoAddressCheck3(string streetAddress, string unitNumber, string city, string state, string postalCode);
        object DoAddressCheck4(string streetAddress, string unitNumber, string cityStatePostalCode);
        object DoAddressCheck5(string streetAddress, string cityStatePostalCode);
        object DoAddressCheck6(string streetAddressCityStatePostalCode);
    }
}
