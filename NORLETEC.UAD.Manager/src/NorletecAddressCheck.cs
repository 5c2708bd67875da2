/*
 * COM-visible address check that passes eight address parts to the MelissaData AddressCheck and
 * returns its list of IAddressData. It hands a formatted description of the call to
 * Switches.ForAddressCheck before the lookup. Any exception is written to Trace and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [ComVisible(true)]
    [Guid("E1189F7B-2C24-4e90-B399-5626BF8140C2")]
    public class NorletecAddressCheck : NORLETEC.UAD.API.IAddressCheck
    {
        public List<NORLETEC.UAD.API.IAddressData> DoAddressCheck(string addressLine1, string addressLine2, string suite, string city, string state, string postalCode, string postalCodePlus4, string country)
        {
            // Returned unchanged when construction or the lookup throws, so a failed check returns
            // an empty list instead of an exception.
            var result = new List<NORLETEC.UAD.API.IAddressData>();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck();

                Switches.ForAddressCheck("NorletecAddressCheck: DoAddressCheck( \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\" )", addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);

                result = implementation.DoAddressCheck(addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }      
    }
}
