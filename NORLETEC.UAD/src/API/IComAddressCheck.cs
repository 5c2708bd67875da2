/*
 * COM-facing address check that takes the same eight address parts but returns a plain object
 * instead of a typed list.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("37D36181-8A43-4f27-943A-DFBBC9EB1B92")]
    public interface IComAddressCheck
    {
        object DoAddressCheck(string addressLine1, string addressLine2, string suite, string city, string state, string postalCode, string postalCodePlus4, string country);
    }
    
}
