/*
 * Describes one address both as separate parts (number, directions, street, unit, city, state,
 * postal code) and as combined strings, together with a validation flag and message, and is
 * exposed to COM so callers outside .NET can read and set it.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("0E4DD5E8-2523-4496-9ECB-A9688450E3E9")]
    public interface IAddressData
    {
        string StreetNumber { get; set; }
        string PreDirection { get; set; }
        string StreetName { get; set; }
        string StreetType { get; set; }
        string PostDirection { get; set; }
        string UnitType { get; set; }
        string UnitNumber { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostalCode { get; set; }
        bool Validated { get; set; }
        string ValidationMessage { get; set; }
        string StreetAddress { get; set; }
        string CityStateZip { get; set; }
        string UnitCityStateZip { get; set; }
        string FullAddress { get; set; }
        string PostalCodeBase { get; set; }
        string PostalCodePlus4 { get; set; }
    }
}
