/*
 * Validates one postal address through a SOAP web service client and turns the service's
 * comma-separated result codes into a validated flag and a message for each returned record. The
 * constructor builds a reusable request, the client and two code tables: one for request-level
 * codes and one for record-level codes. DoAddressCheck writes the input into slot 0 of the request
 * and calls the service up to five times. It then returns either a single unvalidated AddressData
 * that echoes the input, or one parsed AddressData per response record. The request and the last
 * response are instance fields, so each call overwrites Record[0] and the stored response.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using NORLETEC.UAD.AddressParser.MelissaData.net.melissadata.addresscheck;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.AddressParser.MelissaData
{
    /// <summary>
    /// COM callers locate this class by the fixed GUID below, so changing it changes the class's
    /// COM identity.
    /// </summary>
    [ComVisible(true)]
    [Guid("1672AA4C-BDD6-4d94-8CF9-7A4D3455BE07")]
    public class AddressCheck : IAddressCheck
    {
        /// <summary>
        /// Sent as the CustomerID of every request; the GE04 to GE06 entries in the request-level
        /// table report problems with this value.
        /// </summary>
        private const string CustomerId = "YOUR_CUSTOMER_ID";

        /// <summary>
        /// Counts total attempts, not extra retries: each failed call adds one to the counter, and
        /// the loop stops when it reaches 5, so at most five calls are made.
        /// </summary>
        private const int WebServiceMaxRetry = 5;

        /// <summary>
        /// Built once and reused; each DoAddressCheck call replaces only Record[0], and any other
        /// slots keep whatever they held before.
        /// </summary>
        private readonly RequestArray _reqAddressCheck;

        /// <summary>
        /// Replaced only when a service call returns without throwing, so after five failed
        /// attempts it still holds the previous response, or the empty one from the constructor.
        /// </summary>
        private ResponseArray _resAddressCheck;

        private readonly Service _addressCheckClient;

        /// <summary>
        /// Request-level codes, read by GetAddressCheckResult; any match here sends DoAddressCheck
        /// down the single-entry failure path.
        /// </summary>
        private readonly Dictionary<string, AddressCheckErrorResult> _addressCheckResult;

        /// <summary>
        /// Record-level status and correction codes, read by AddressRecordValadatedResult; entries
        /// built with true as the third argument make a record unvalidated.
        /// </summary>
        private readonly Dictionary<string, AddressCheckErrorResult> _addressRecordResult;


        /// <summary>
        /// Uses a request record array of length 10.
        /// </summary>
        public AddressCheck()
            : this(10)
        { }

        /// <summary>
        /// The size sets the length of the request's Record array; values below 1 are raised to 1,
        /// so 0 or -3 both give one slot.
        /// </summary>
        public AddressCheck(int responseArraySize)
        {
            // force use of the higher security protocol so that the web service will accept the connection request 
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            if (responseArraySize < 1) responseArraySize = 1;

            _reqAddressCheck = new RequestArray();
            _resAddressCheck = new ResponseArray();
            // The client goes through the system proxy using the current user's default network
            // credentials, which are set on the next statement.
            _addressCheckClient = new Service
            {
                Proxy = WebRequest.GetSystemWebProxy()
            };
            _addressCheckClient.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

            // The request asks for parsed output, which is read back through Address.Parsed when
            // result records are built.
            _reqAddressCheck = new RequestArray
            {
                CustomerID = CustomerId,
                TransmissionReference = "NORLETEC/ISO: Melissa Data Address Check.",
                OptAddressParsed = "True",
                Record = new RequestArrayRecord[responseArraySize]
            };

            _addressCheckResult = new Dictionary<string, AddressCheckErrorResult>();
            _addressRecordResult = new Dictionary<string, AddressCheckErrorResult>();

            #region _addressCheckResult
            // Only the message text of these entries is read; their critical flag plays no part,
            // because any match alone counts as a failure.
            _addressCheckResult.Add("SE01", new AddressCheckErrorResult("SE01", "Web Service Internal Error", true));
            _addressCheckResult.Add("GE01", new AddressCheckErrorResult("GE01", "Empty XML Request Structure", true));
            _addressCheckResult.Add("GE02", new AddressCheckErrorResult("GE02", "Empty XML Request Record Structure", true));
            _addressCheckResult.Add("GE03", new AddressCheckErrorResult("GE03", "Counted records send more than number of records allowed per request", true));
            _addressCheckResult.Add("GE04", new AddressCheckErrorResult("GE04", "CustomerID empty", true));
            _addressCheckResult.Add("GE05", new AddressCheckErrorResult("GE05", "CustomerID not valid", true));
            _addressCheckResult.Add("GE06", new AddressCheckErrorResult("GE06", "CustomerID disabled", true));
            _addressCheckResult.Add("GE07", new AddressCheckErrorResult("GE07", "XML Request invalid", true));
            #endregion

            #region _addressRecordResult
            // Dictionary.Add throws on a duplicate key, so each code may appear only once across
            // this block and the correction block. Entries given without a third argument take the
            // constructor's default flag.
            _addressRecordResult.Add("AE01", new AddressCheckErrorResult("AE01", "Zip Code Error", true));
            _addressRecordResult.Add("AE02", new AddressCheckErrorResult("AE02", "Unknown Street", true));
            _addressRecordResult.Add("AE03", new AddressCheckErrorResult("AE03", "Component Error", true));
            _addressRecordResult.Add("AE04", new AddressCheckErrorResult("AE04", "Non-Deliverable Address", true));
            _addressRecordResult.Add("AE05", new AddressCheckErrorResult("AE05", "Address Not Verified: Not enough information provided", true));
            _addressRecordResult.Add("AE06", new AddressCheckErrorResult("AE06", "Address Matched to Early Warning System"));
            _addressRecordResult.Add("AE07", new AddressCheckErrorResult("AE07", "Empty Address Input", true));
            _addressRecordResult.Add("AE08", new AddressCheckErrorResult("AE08", "Suite Range Error", true));
            _addressRecordResult.Add("AE09", new AddressCheckErrorResult("AE09", "Suite Range Missing"));
            _addressRecordResult.Add("AE10", new AddressCheckErrorResult("AE10", "Primary Range Error", true));
            _addressRecordResult.Add("AE11", new AddressCheckErrorResult("AE11", "Primary Range Missing", true));
            _addressRecordResult.Add("AE12", new AddressCheckErrorResult("AE12", "Box Number Error from PO Box or RR", true));
            _addressRecordResult.Add("AE13", new AddressCheckErrorResult("AE13", "PO Box Number Missing from PO Box or RR"));
            _addressRecordResult.Add("AE14", new AddressCheckErrorResult("AE14", "Input Address Matched to CMRA but secondary number not present"));
            _addressRecordResult.Add("AE17", new AddressCheckErrorResult("AE17", "A suite number was entered but no suite information found for primary address"));
            _addressRecordResult.Add("AS01", new AddressCheckErrorResult("AS01", "Address matched to postal database"));
            _addressRecordResult.Add("AS02", new AddressCheckErrorResult("AS02", "Address matched to non-postal database"));
            _addressRecordResult.Add("AS09", new AddressCheckErrorResult("AS09", "Foreign Postal Code Detected"));
            _addressRecordResult.Add("AS10", new AddressCheckErrorResult("AS10", "Address matched to CMRA"));
            _addressRecordResult.Add("AS11", new AddressCheckErrorResult("AS11", "Address Vacant"));
            _addressRecordResult.Add("AS12", new AddressCheckErrorResult("AS12", "Address deliverable by non-USPS"));
            _addressRecordResult.Add("AS13", new AddressCheckErrorResult("AS13", "Address Updated By LACS"));
            _addressRecordResult.Add("AS14", new AddressCheckErrorResult("AS14", "Address Updated By Suite Link"));
            // ReSharper disable once StringLiteralTypo
            _addressRecordResult.Add("AS15", new AddressCheckErrorResult("AS15", "Address Updated By AddressPlus"));
            _addressRecordResult.Add("AS16", new AddressCheckErrorResult("AS16", "Address is vacant"));
            _addressRecordResult.Add("AS17", new AddressCheckErrorResult("AS17", "Alternate deliver"));
            _addressRecordResult.Add("AS18", new AddressCheckErrorResult("AS18", "Artificially created adresses detected,DPV processing terminated at this point", true));
            _addressRecordResult.Add("AS20", new AddressCheckErrorResult("AS20", "Address Deliverable by USPS only"));
            _addressRecordResult.Add("AS23", new AddressCheckErrorResult("AS23", "Extraneous information found"));
            #endregion

            #region _addressCorrectionResult
            // The correction codes go into the same dictionary as the record codes, so their
            // messages are appended in the same way.
            _addressRecordResult.Add("AC01", new AddressCheckErrorResult("AC01", "ZIP Code Change"));
            _addressRecordResult.Add("AC02", new AddressCheckErrorResult("AC02", "State Chang"));
            _addressRecordResult.Add("AC03", new AddressCheckErrorResult("AC03", "City Change"));
            _addressRecordResult.Add("AC04", new AddressCheckErrorResult("AC04", "Base/Alternate Change"));
            _addressRecordResult.Add("AC05", new AddressCheckErrorResult("AC05", "Alias Name Change"));
            _addressRecordResult.Add("AC06", new AddressCheckErrorResult("AC06", "Address1/Address2 Swap"));
            _addressRecordResult.Add("AC07", new AddressCheckErrorResult("AC07", "Address1/Company Swap"));
            _addressRecordResult.Add("AC08", new AddressCheckErrorResult("AC08", "Plus4 Change"));
            _addressRecordResult.Add("AC09", new AddressCheckErrorResult("AC09", "Urbanization Change"));
            _addressRecordResult.Add("AC010", new AddressCheckErrorResult("AC010", "Street Name Change"));
            _addressRecordResult.Add("AC11", new AddressCheckErrorResult("AC11", "Street Suffix Change"));
            _addressRecordResult.Add("AC12", new AddressCheckErrorResult("AC12", "Street Directional Change"));
            _addressRecordResult.Add("AC13", new AddressCheckErrorResult("AC13", "Suite Name Change"));
            #endregion
        }

        /// <summary>
        /// Every argument is trimmed, so none of them may be null. On failure the list holds one
        /// entry with Validated false; otherwise it holds one entry per response record.
        /// </summary>
        public List<IAddressData> DoAddressCheck(string addressLine1, string addressLine2, string suite,
            string city, string state, string postalCode, string postalCodePlus4, string country)
        {
            var rtnList = new List<IAddressData>();

            // Company, Urbanization and LastName are always sent empty; only the address parts
            // come from the caller.
            _reqAddressCheck.Record[0] = new RequestArrayRecord
            {
                Company = string.Empty,
                Urbanization = string.Empty,
                AddressLine1 = addressLine1.Trim(),
                AddressLine2 = addressLine2.Trim(),
                Suite = suite.Trim(),
                City = city.Trim(),
                State = state.Trim(),
                Zip = postalCode.Trim(),
                Plus4 = postalCodePlus4.Trim(),
                Country = country.Trim(),
                LastName = string.Empty
            };

            // Calling web service
            short retryCounter = 0;
            bool webserviceSuccessful = false;
            var defaultErrorMessage = "Address validation failed.";
            do
            {
                try
                {
                    // Cleared on every attempt, so a success after earlier failures carries no
                    // leftover exception text; after the fifth failure it keeps the last
                    // exception's message.
                    defaultErrorMessage = string.Empty;
                    // If this throws, the assignment never happens and the older response stays in
                    // place.
                    _resAddressCheck = _addressCheckClient.doAddressCheck(_reqAddressCheck);
                    webserviceSuccessful = true;
                }
                catch (Exception ex1)
                {
                    Trace.WriteLine(ex1);
                    defaultErrorMessage = $"Exception encountered running a query on the Address WebService; {ex1.Message}";
                    retryCounter++;
                }
            } while (false == webserviceSuccessful && retryCounter < WebServiceMaxRetry);

            // Messages are joined with no separator: "GE04,GE05" gives "CustomerID emptyCustomerID
            // not valid". An empty string means no request-level code matched.
            var generalResult = GetAddressCheckResult(_resAddressCheck.Results);

            // Takes the failure path when every attempt threw, when a request-level code matched,
            // or when the response holds no records.
            if (false == webserviceSuccessful || 0 < generalResult.Length || 0 == _resAddressCheck.Record.Length)
            {
                if (0 < generalResult.Length) Trace.WriteLine(generalResult);
                // The postal code is rebuilt as base, dash, plus-4: "12345" and "6789" give
                // "12345-6789". With an empty plus-4 it stays "12345".
                var data = new AddressData($"{addressLine1} {addressLine2}", suite, city, state, (postalCode + '-' + postalCodePlus4).TrimEnd(' ', '-'))
                {
                    Validated = false,
                    ValidationMessage = $"{defaultErrorMessage} {generalResult}".Trim()
                };
                rtnList.Add(data);
                // The echoed entry carries the untrimmed input, with both address lines joined by
                // a space.
                return rtnList;
            }

            // Each response record becomes its own AddressData, with all of its fields trimmed.
            foreach (var rspRecord in _resAddressCheck.Record)
            {
                // The out argument overwrites defaultErrorMessage for each record, so every entry
                // gets its own message.
                var addressValidated = AddressRecordValadatedResult(rspRecord.Results, out defaultErrorMessage);
                // When the caller passed "-" (after trimming) as the suite and the service
                // returned an empty suite range, the "-" is kept as the unit number; otherwise the
                // service's range is used.
                var data = new AddressData
                {
                    StreetNumber = rspRecord.Address.Parsed.AddressRange.Trim(),
                    PreDirection = rspRecord.Address.Parsed.Direction.Pre.Trim(),
                    StreetName = rspRecord.Address.Parsed.StreetName.Trim(),
                    StreetType = rspRecord.Address.Parsed.Suffix.Trim(),
                    PostDirection = rspRecord.Address.Parsed.Direction.Post.Trim(),
                    City = rspRecord.Address.City.Name.Trim(),
                    State = rspRecord.Address.State.Abbreviation.Trim(),
                    PostalCode = rspRecord.Address.Zip.Trim(),
                    PostalCodePlus4 = rspRecord.Address.Plus4.Trim(),
                    Validated = addressValidated,
                    ValidationMessage = defaultErrorMessage.Trim(),
                    UnitType = rspRecord.Address.Parsed.Suite.Name.Trim(),
                    UnitNumber = (("-" == suite.Trim()) && (string.Empty == rspRecord.Address.Parsed.Suite.Range.Trim()))
                        ? suite.Trim()
                        : rspRecord.Address.Parsed.Suite.Range.Trim()
                };
                rtnList.Add(data);
            }

            return rtnList;
        }

        /// <summary>
        /// Returns false with an empty message when the code string is null or a single space.
        /// Otherwise it splits on commas with no trimming and skips unknown codes. Matched messages
        /// are concatenated, and the result is false if any matched entry is critical. For example,
        /// "AS01,AC03" gives true with "Address matched to postal databaseCity Change", while
        /// "AE02" gives false with "Unknown Street".
        /// </summary>
        private bool AddressRecordValadatedResult(string errorCodeString, out string messageResult)
        {
            var rtnValidatedValue = true;
            messageResult = string.Empty;
            if (errorCodeString == null || errorCodeString == " ") return false;
            var errorCodeSegments = errorCodeString.Split(',');
            foreach (var errorCode in errorCodeSegments)
            {
                if (false == _addressRecordResult.ContainsKey(errorCode)) continue;
                messageResult += _addressRecordResult[errorCode].ErrorMessage;
                if (_addressRecordResult[errorCode].CriticalError) rtnValidatedValue = false;
            }
#pragma warning disable CA1310 // Specify StringComparison for correctness
            // Matches only the whole string in this order, ignoring case; "AS12,AS01" does not add
            // the extra text.
            if (errorCodeString.Equals("AS01,AS12", StringComparison.CurrentCultureIgnoreCase))
#pragma warning restore CA1310 // Specify StringComparison for correctness
                messageResult += "Input Address Matched to DPV;  ";

            return rtnValidatedValue;
        }

        /// <summary>
        /// Uses the same parsing as AddressRecordValadatedResult: null or a single space gives an
        /// empty result, segments are not trimmed, and unknown codes are skipped.
        /// </summary>
        private string GetAddressCheckResult(string errorCodeString)
        {
            var rtnStr = string.Empty;
            if (errorCodeString == null || errorCodeString == " ") return rtnStr;
            var errorCodeSegments = errorCodeString.Split(',');
            foreach (var errorCode in errorCodeSegments)
            {
                if (false == _addressCheckResult.ContainsKey(errorCode)) continue;
                rtnStr += _addressCheckResult[errorCode].ErrorMessage;
            }
            return rtnStr;
        }
    }
}
