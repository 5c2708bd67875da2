/*
 * COM-facing address lookup that runs the same eight-part MelissaData AddressCheck but copies the
 * results into an ArrayList returned as object. It describes the call and the result count to
 * Switches.ForAddressCheck. Exceptions are written to Trace and an empty ArrayList is returned
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [ComVisible(true)]
    [Guid("A642F4E4-5A40-4b67-B90C-A79AD5AB974F")]
    public class NorletecAddressLookup : NORLETEC.UAD.API.IComAddressCheck
    {
        public object DoAddressCheck(string addressLine1, string addressLine2, string suite, string city, string state, string postalCode, string postalCodePlus4, string country)
        {
            // Non-generic ArrayList returned as object for IComAddressCheck clients; it stays
            // empty when anything below throws.
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck();

                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck( \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\" )", addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);

                var list = implementation.DoAddressCheck(addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);
                // A null result from the lookup makes AddRange throw; the catch traces it and the
                // empty ArrayList is returned.
                result.AddRange(list);

                // Only reached after a successful copy, so the count reflects exactly what the
                // caller receives.
                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }
    }
}
