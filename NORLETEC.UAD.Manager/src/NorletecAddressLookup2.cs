/*
 * COM-visible lookup offering six entry points that take the same address in different shapes:
 * eight separate parts, an IAddressData, five parts, street and unit with a combined
 * city-state-zip, street with a combined city-state-zip, or a single line. Each call builds its
 * own MelissaData AddressCheck2, hands the input to the matching overload, and copies the results
 * into an ArrayList returned as object. No state is kept between calls. Exceptions, including a
 * null result reaching AddRange, are written to Trace, and the caller gets an empty ArrayList.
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
    [Guid("6BC12EC3-9761-42dd-A1CB-EBA6FC4C7A27")]
    public class NorletecAddressLookup2 : NORLETEC.UAD.API.IComAddressCheck2, NORLETEC.UAD.API.IComAddressCheck
    {
        /// <summary>
        /// Same eight-part signature as the older lookup, but served by AddressCheck2 rather than
        /// AddressCheck.
        /// </summary>
        public object DoAddressCheck(string addressLine1, string addressLine2, string suite, string city, string state, string postalCode, string postalCodePlus4, string country)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                // The trace text names NorletecAddressLookup, so log lines from this class and the
                // older one read alike.
                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck( \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\", \"{5}\", \"{6}\", \"{7}\" )", addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);

                var list = implementation.DoAddressCheck(addressLine1, addressLine2, suite, city, state, postalCode, postalCodePlus4, country);
                result.AddRange(list);

                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// A null data argument throws at the property reads in the trace call, before any lookup;
        /// the catch turns that into an empty result.
        /// </summary>
        public object DoAddressCheck2(NORLETEC.UAD.API.IAddressData data)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                // Only StreetAddress and CityStateZip are described, although the whole object is
                // passed to the lookup.
                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck2( \"{0}\", \"{1}\" )", data.StreetAddress, data.CityStateZip);

                var list = implementation.DoAddressCheck(data);
                result.AddRange(list);

                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Five-part form with no second address line, suite or country; the unit number goes in
        /// its own argument.
        /// </summary>
        public object DoAddressCheck3(string streetAddress, string unitNumber, string city, string state, string postalCode)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck3( \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\" )", streetAddress, unitNumber, city, state, postalCode);

                var list = implementation.DoAddressCheck(streetAddress, unitNumber, city, state, postalCode);
                result.AddRange(list);

                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// City, state and postal code arrive as one string; splitting them is left to the
        /// AddressCheck2 overload.
        /// </summary>
        public object DoAddressCheck4(string streetAddress, string unitNumber, string cityStatePostalCode)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck4( \"{0}\", \"{1}\", \"{2}\" )", streetAddress, unitNumber, cityStatePostalCode);

                var list = implementation.DoAddressCheck(streetAddress, unitNumber, cityStatePostalCode);
                result.AddRange(list);

                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Like DoAddressCheck4 without a unit number; any unit must be part of streetAddress.
        /// </summary>
        public object DoAddressCheck5(string streetAddress, string cityStatePostalCode)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck5( \"{0}\", \"{1}\" )", streetAddress, cityStatePostalCode);

                var list = implementation.DoAddressCheck(streetAddress, cityStatePostalCode);
                result.AddRange(list);

                Switches.ForAddressCheck("NorletecAddressLookup: result.Count: {0}", result.Count);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Whole address in one string, passed as is to the single-argument overload.
        /// </summary>
        public object DoAddressCheck6(string streetAddressCityStatePostalCode)
        {
            var result = new ArrayList();

            try
            {
                var implementation = new AddressParser.MelissaData.AddressCheck2();

                Switches.ForAddressCheck("NorletecAddressLookup: DoAddressCheck6( \"{0}\" )", streetAddressCityStatePostalCode);

                var list = implementation.DoAddressCheck(streetAddressCityStatePostalCode);
                result.AddRange(list);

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
