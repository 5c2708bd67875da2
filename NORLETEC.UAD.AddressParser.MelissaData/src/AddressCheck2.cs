using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.AddressParser.MelissaData
{
    /// <summary>
    /// COM callers locate this class by this fixed GUID.
    /// </summary>
    [ComVisible(true)]
    [Guid("E3800DBF-C62A-43c8-9866-B2D747DF5B7E")]
    public class AddressCheck2 : AddressCheck, IAddressCheck2
    {

        #region IAddressCheck2 Members

        public List<IAddressData> DoAddressCheck(IAddressData data)
        {
            // The inherited method trims every argument, so a null StreetAddress, UnitNumber,
            // City, State, PostalCodeBase or PostalCodePlus4 throws.
            return DoAddressCheck(data.StreetAddress, string.Empty, data.UnitNumber, data.City, data.State, data.PostalCodeBase, data.PostalCodePlus4, string.Empty);
        }

        public List<IAddressData> DoAddressCheck(string streetAddress, string unitNumber, string city, string state, string postalCode)
        {
            var data = new AddressData(streetAddress, unitNumber, city, state, postalCode);
            return DoAddressCheck(data);
        }

        public List<IAddressData> DoAddressCheck(string streetAddress, string unitNumber, string cityStatePostalCode)
        {
            // The unit goes before the city/state/postal text with ", " between them: "Apt 4" and
            // "Springfield, IL 62701" give "Apt 4, Springfield, IL 62701". An empty unit leaves
            // only the second part.
            var data = new AddressData(streetAddress, $"{unitNumber}{((string.Empty != unitNumber) ? ", " : string.Empty)}{cityStatePostalCode}");
            return DoAddressCheck(data);
        }

        public List<IAddressData> DoAddressCheck(string streetAddress, string cityStatePostalCode)
        {
            var data = new AddressData(streetAddress, cityStatePostalCode);
            return DoAddressCheck(data);
        }

        public List<IAddressData> DoAddressCheck(string streetAddressCityStatePostalCode)
        {
            var data = new AddressData(streetAddressCityStatePostalCode);
            return DoAddressCheck(data);
        }
        #endregion
    }
}
