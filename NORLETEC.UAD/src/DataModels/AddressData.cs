/*
 * Holds a postal address as separate street, unit, city, state and postal-code strings, and
 * converts between those parts and free-form address text. Text enters through the constructors or
 * the combined-property setters, which route to ParseFullAddress, ParseStreetAddress,
 * ParseCityStateZipCode and ParsePostalCode. Each parser first blanks the fields it fills, then
 * assigns them from space-split tokens. The combined getters rebuild text by formatting the parts
 * back together. State text is recognized through StateAbbreviation, which maps spellings and
 * abbreviations to a two-letter code but is used here only as a yes/no test.
 */
using System;

namespace NORLETEC.UAD.DataModels
{
    public class AddressData : API.IAddressData
    {
        private string _StreetNumber;
        private string _PreDirection;
        private string _StreetName;
        private string _StreetType;
        private string _PostDirection;
        private string _UnitType;
        private string _UnitNumber;
        private string _City;
        private string _State;
        private bool _Validated;
        private string _ValidationMessage;
        private string _PostalCodeBase;
        private string _PostalCodePlus4;

        /// <summary>
        /// Lets the constructors call Trim and the parsers on caller strings without a null check;
        /// null becomes empty.
        /// </summary>
        protected string EmptyIfNull(string s)
        {
            return (s == null) ? string.Empty : s;
        }

        /// <summary>
        /// Digit set for IndexOfAny: a token containing a digit anywhere counts as a number, so
        /// "4B" or "12th" qualifies as well as "123".
        /// </summary>
        protected char[] Digits = "1234567890".ToCharArray();

        /// <summary>
        /// Starts with every string field empty and Validated false.
        /// </summary>
        public AddressData()
        {
            Clear();
        }

        /// <summary>
        /// Copies another address field by field after Clear. The postal code goes through the
        /// PostalCode setter, so the joined text is re-split into base and plus-4; addressData and
        /// its PostalCode must be non-null, since the setter passes the value to Trim in
        /// ParsePostalCode.
        /// </summary>
        public AddressData(API.IAddressData addressData)
        {
            Clear();
            StreetNumber = addressData.StreetNumber;
            PreDirection = addressData.PreDirection;
            StreetName = addressData.StreetName;
            StreetType = addressData.StreetType;
            PostDirection = addressData.PostDirection;
            UnitType = addressData.UnitType;
            UnitNumber = addressData.UnitNumber;
            City = addressData.City;
            State = addressData.State;
            PostalCode = addressData.PostalCode;
            Validated = addressData.Validated;
            ValidationMessage = addressData.ValidationMessage;
        }

        /// <summary>
        /// Parses only the street line; the other arguments are trimmed and stored as given, so the
        /// state keeps the caller's spelling and is not checked. The zip is still split into base
        /// and plus-4 by the PostalCode setter.
        /// </summary>
        public AddressData(string streetAddress, string unitNumber, string city, string state, string zipCode)
        {
            Clear();
            ParseStreetAddress(EmptyIfNull(streetAddress).Trim());
            UnitNumber = EmptyIfNull(unitNumber).Trim();
            City = EmptyIfNull(city).Trim();
            State = EmptyIfNull(state).Trim();
            PostalCode = EmptyIfNull(zipCode).Trim();
        }

        /// <summary>
        /// The street line and the city/state/zip line are parsed separately, so no comma split
        /// between them is needed.
        /// </summary>
        public AddressData(string streetAddress, string cityStateZipCode)
        {
            Clear();
            ParseStreetAddress(EmptyIfNull(streetAddress).Trim());
            ParseCityStateZipCode(EmptyIfNull(cityStateZipCode).Trim());
        }

        /// <summary>
        /// Whole address on one line; the first comma divides the street from the rest, see
        /// ParseFullAddress.
        /// </summary>
        public AddressData(string FullAddress)
        {
            Clear();
            ParseFullAddress(EmptyIfNull(FullAddress).Trim());
        }

        /// <summary>
        /// Resets every field, including Validated, so a parser can refill the instance; the postal
        /// halves are blanked directly rather than through the PostalCode setter.
        /// </summary>
        public void Clear()
        {
            StreetNumber = string.Empty;
            PreDirection = string.Empty;
            StreetName = string.Empty;
            StreetType = string.Empty;
            PostDirection = string.Empty;
            UnitType = string.Empty;
            UnitNumber = string.Empty;
            City = string.Empty;
            State = string.Empty;
            PostalCodeBase = string.Empty;
            PostalCodePlus4 = string.Empty;
            Validated = false;
            ValidationMessage = string.Empty;
        }


        public string StreetNumber
        {
            get { return _StreetNumber; }
            set { _StreetNumber = value; }
        }

        public string PreDirection
        {
            get { return _PreDirection; }
            set { _PreDirection = value; }
        }

        public string StreetName
        {
            get { return _StreetName; }
            set { _StreetName = value; }
        }

        public string StreetType
        {
            get { return _StreetType; }
            set { _StreetType = value; }
        }

        public string PostDirection
        {
            get { return _PostDirection; }
            set { _PostDirection = value; }
        }

        public string UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }

        public string UnitNumber
        {
            get { return _UnitNumber; }
            set { _UnitNumber = value; }
        }

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        public string State
        {
            get { return _State; }
            set { _State = value; }
        }

        public string PostalCode
        {
            // Joins the halves with a hyphen and trims spaces and hyphens from both ends, so base
            // "62704" with no plus-4 reads "62704", and two empty halves read as empty.
            get { return string.Format("{0}-{1}", PostalCodeBase, PostalCodePlus4).Trim(" -".ToCharArray()); }
            // Setting splits at the first hyphen; see ParsePostalCode.
            set { ParsePostalCode(value); }
        }

        public bool Validated
        {
            get { return _Validated; }
            set { _Validated = value; }
        }

        public string ValidationMessage
        {
            get { return _ValidationMessage; }
            set { _ValidationMessage = value; }
        }


        // calculated properties
        public string StreetAddress
        {
            // Empty parts leave doubled spaces in the format string, and one Replace pass
            // collapses each pair. The parsers never fill PreDirection, StreetType or
            // PostDirection, so those appear here only when assigned directly.
            get { return string.Format("{0} {1} {2} {3} {4}", StreetNumber, PreDirection, StreetName, StreetType, PostDirection).Replace("  ", " "); }
            set { ParseStreetAddress(value); }
        }

        public string CityStateZip
        {
            get { return string.Format("{0}, {1} {2}", City, State, PostalCode).Replace("  ", " "); }
            // Replaces unit, city, state and postal code, since ParseCityStateZipCode blanks them
            // all first.
            set { ParseCityStateZipCode(value); }
        }

        public string UnitCityStateZip
        {
            // UnitType and UnitNumber are written with no separator between them.
            get { return string.Format("{0}{1}, {2}, {3} {4}", UnitType, UnitNumber, City, State, PostalCode).Replace("  ", " "); }
            // Uses the same parser as CityStateZip: UnitType is cleared and only UnitNumber can be
            // filled from the text.
            set { ParseCityStateZipCode(value); }
        }

        public string FullAddress
        {
            get { return string.Format("{0}, {1}", StreetAddress, UnitCityStateZip).Replace("  ", " "); }
            // Setting clears every field first, Validated included, through ParseFullAddress.
            set { ParseFullAddress(value); }
        }

        public string PostalCodeBase
        {
            get { return _PostalCodeBase; }
            set { _PostalCodeBase = value; }
        }

        public string PostalCodePlus4
        {
            get { return _PostalCodePlus4; }
            set { _PostalCodePlus4 = value; }
        }

        /// <summary>
        /// Splits once at the first comma: the part before it is the street line, and everything
        /// after goes to ParseCityStateZipCode with its own commas intact. "123 Main St,
        /// Springfield, IL 62704" gives street "123 Main St" and the rest " Springfield, IL 62704".
        /// With no comma, the whole text is a street line and city, state and zip stay empty.
        /// </summary>
        protected void ParseFullAddress(string fullAddress)
        {
            Clear();
            // clean up our string
            fullAddress = fullAddress.Trim();
            fullAddress = fullAddress.Replace("  ", " ");
            // Removing spaces around hyphens keeps a zip written as "62704 - 1234" as the single
            // token "62704-1234" for the later parsers.
            fullAddress = fullAddress.Replace(" -", "-");
            fullAddress = fullAddress.Replace("- ", "-");
            // seperate address into "street" portion" and "city,state,zip" portion"
            string[] Components = fullAddress.Split(",".ToCharArray(), 2);
            if (0 == Components.Length)
                return;
            ParseStreetAddress(Components[0]);
            if (1 < Components.Length)
                ParseCityStateZipCode(Components[1]);
        }

        /// <summary>
        /// Looks only at the first space-separated token: if it has a digit it becomes StreetNumber
        /// and the rest of the line is StreetName; otherwise the whole line is StreetName. "123 N
        /// Main St" gives number "123" and name "N Main St"; "Main St" gives name "Main St". Unit,
        /// city, state and zip are left untouched.
        /// </summary>
        protected void ParseStreetAddress(string streetAddress)
        {
            StreetNumber = string.Empty;
            PreDirection = string.Empty;
            StreetName = string.Empty;
            StreetType = string.Empty;
            PostDirection = string.Empty;
            // clean up our string
            streetAddress = streetAddress.Trim();
            streetAddress = streetAddress.Replace("  ", " ");
            streetAddress = streetAddress.Replace(" -", "-");
            streetAddress = streetAddress.Replace("- ", "-");
            // A limit of 2 keeps the remainder, direction and type words included, together as the
            // name.
            string[] Components = streetAddress.Split(" ".ToCharArray(), 2);
            if (0 == Components.Length)
                return;
            if (-1 < Components[0].IndexOfAny(Digits))
            {
                // assume a number is being supplied
                StreetNumber = Components[0];
                if (1 < Components.Length)
                    StreetName = Components[1];
            }
            else
            {
                // assume no number is being supplied
                StreetName = streetAddress;
            }
        }

        /// <summary>
        /// Peels tokens from the end (zip, optional zip base, comma, state of one or two words,
        /// comma), then from the front (unit, comma), and joins whatever is left as the city. Trace
        /// "Springfield, IL 62704": the tokens are Springfield , IL 62704; 62704 becomes the zip,
        /// IL passes ValidState, the comma before it is skipped, and Springfield is the city.
        /// </summary>
        protected void ParseCityStateZipCode(string cityStateZipCode)
        {
            UnitType = string.Empty;
            UnitNumber = string.Empty;
            City = string.Empty;
            State = string.Empty;
            PostalCode = string.Empty;
            // clean up our string
            cityStateZipCode = cityStateZipCode.Trim();
            // Padding each comma with spaces makes it a token of its own, which the comma checks
            // below compare exactly against ",".
            cityStateZipCode = cityStateZipCode.Replace(",", " , ");
            cityStateZipCode = cityStateZipCode.Replace("  ", " ");
            cityStateZipCode = cityStateZipCode.Replace(" -", "-");
            // Hyphens absorb neighboring spaces; a hyphen right before a comma therefore ends up
            // as the token "-,", which the unit check handles.
            cityStateZipCode = cityStateZipCode.Replace("- ", "-");
            string[] Components = cityStateZipCode.Split(" ".ToCharArray());
            if (0 == Components.Length)
                return; // nothing to parse
            // Start and End bound the unconsumed tokens inclusively; each recognized piece moves
            // one of them inward, and End can reach -1 once every token is used.
            int Start = 0;
            int End = Components.Length - 1;

            // is the last component a zip code?
            if (-1 < End)
            {
                // Any digit marks the zip, so "62704-1234" is taken whole and then split by the
                // PostalCode setter.
                if (-1 < Components[End].IndexOfAny(Digits))
                {
                    PostalCode = Components[End];
                    End--;
                }
            }

            // is the last component the base of the zip code?
            if (-1 < End)
            {
                if (-1 < Components[End].IndexOfAny(Digits))
                {
                    // A second digit-bearing token is taken as a base written apart from its
                    // plus-4, so "62704 1234" becomes "62704-1234".
                    PostalCode = (Components[End] + "-" + PostalCode).Trim(" -".ToCharArray());
                    End--;
                }
            }

            // is the last component a comma?
            if (-1 < End)
            {
                if ("," == Components[End])
                    End--;
            }

            // is the last component a state?
            if ((-1 < End) && ValidState(Components[End]))
            {
                // State keeps the caller's text, such as "Ill." or "IL"; StateAbbreviation only
                // decides whether it counts.
                State = Components[End];
                End--;
            }
            else if ((0 < End) && ValidState(Components[End - 1] + " " + Components[End]))
            {
                // Two-word names are tried only after a single word fails; "New York" passes
                // because StateAbbreviation removes the space and matches "NEWYORK".
                State = Components[End - 1] + " " + Components[End];
                End -= 2;
            }

            // is the last component a comma?
            if (-1 < End)
            {
                if ("," == Components[End])
                    End--;
            }

            // is the first component a unit number?
            if (Start <= End)
            {
                // A leading token with a digit, or a lone hyphen, is taken as the unit number.
                if ((-1 < Components[Start].IndexOfAny(Digits)) || ("-" == Components[Start]) || ("-," == Components[Start]))
                {
                    UnitNumber = Components[Start];
                    // The cleanup leaves a hyphen directly before a comma as "-,", so the comma is
                    // dropped here.
                    if (UnitNumber == "-,")
                        UnitNumber = "-";
                    Start++;
                }
                else if ((Start + 1 < End) && ("," == Components[Start + 1]))
                {
                    // A digitless token followed by a comma also counts as a unit, as in "B,
                    // Springfield, IL", but only when at least one token follows that comma, so
                    // "Springfield, IL" alone is never read as a unit.
                    UnitNumber = Components[Start];
                    Start++;
                }
            }

            // is the first component a comma?
            if (Start <= End)
            {
                if ("," == Components[Start])
                    Start++;
            }

            // treat all remaining components as the city
            while (Start <= End)
            {
                // Remaining tokens are rejoined with single spaces, so "Salt Lake City" survives
                // whole; Trim removes the space added before the first one.
                City = (City + " " + Components[Start]).Trim();
                Start++;
            }
        }

        /// <summary>
        /// Splits at the first hyphen only: "62704-1234" gives base "62704" and plus-4 "1234",
        /// while "62704" leaves plus-4 empty. No digit or length check is made.
        /// </summary>
        protected void ParsePostalCode(string postalCode)
        {
            PostalCodeBase = string.Empty;
            PostalCodePlus4 = string.Empty;
            // clean up our string
            postalCode = postalCode.Trim();
            postalCode = postalCode.Replace("  ", " ");
            postalCode = postalCode.Replace(" -", "-");
            postalCode = postalCode.Replace("- ", "-");
            string[] Components = postalCode.Split("-".ToCharArray(), 2);
            if (0 == Components.Length)
                return;
            PostalCodeBase = Components[0];
            if (1 < Components.Length)
                PostalCodePlus4 = Components[1];
        }

        protected bool ValidState(string state)
        {
            // Any spelling that StateAbbreviation recognizes counts; the returned code itself is
            // discarded.
            return string.Empty != StateAbbreviation(state);
        }

        /// <summary>
        /// Uppercases the text and strips periods and spaces before exact comparison, so "n. dak."
        /// becomes "NDAK" and maps to "ND", and "New York" becomes "NEWYORK". States, DC and
        /// several territories are listed; anything else returns empty.
        /// </summary>
        protected string StateAbbreviation(string state)
        {
            state = state.Trim();
            state = state.ToUpper();
            state = state.Replace(".", "");
            state = state.Replace(" ", "");
            if ("ALABAMA" == state || "AL" == state || "ALA" == state)
                return "AL";
            if ("ALASKA" == state || "AK" == state)
                return "AK";
            if ("AMERICANSAMOA" == state || "AS" == state)
                return "AS";
            if ("ARIZONA" == state || "AZ" == state || "ARIZ" == state)
                return "AZ";
            if ("ARKANSAS" == state || "AR" == state || "ARK" == state)
                return "AR";
            if ("CALIFORNIA" == state || "CA" == state || "CALIF" == state || "CALI" == state || "CALI" == state)
                return "CA";
            if ("COLORADO" == state || "CO" == state || "COLO" == state || "COL" == state)
                return "CO";
            if ("CONNECTICUT" == state || "CT" == state || "CONN" == state)
                return "CT";
            if ("DELAWARE" == state || "DE" == state || "DEL" == state)
                return "DE";
            if ("DISTRICTOFCOLUMBIA" == state || "DC" == state)
                return "DC";
            if ("FLORIDA" == state || "FL" == state || "FLA" == state || "FLOR" == state)
                return "FL";
            if ("GEORGIA" == state || "GA" == state)
                return "GA";
            if ("GUAM" == state || "GU" == state)
                return "GU";
            if ("HAWAII" == state || "HI" == state)
                return "HI";
            if ("IDAHO" == state || "ID" == state || "IDA" == state)
                return "ID";
            if ("ILLINOIS" == state || "IL" == state || "ILL" == state || "ILLS" == state)
                return "IL";
            if ("INDIANA" == state || "IN" == state || "IND" == state)
                return "IN";
            if ("IOWA" == state || "IA" == state)
                return "IA";
            if ("KANSAS" == state || "KS" == state || "KANS" == state || "KAN" == state)
                return "KS";
            if ("KENTUCKY" == state || "KY" == state || "KEN" == state || "KENT" == state)
                return "KY";
            if ("LOUISIANA" == state || "LA" == state)
                return "LA";
            if ("MAINE" == state || "ME" == state)
                return "ME";
            if ("MARYLAND" == state || "MD" == state)
                return "MD";
            if ("MASSACHUSETTS" == state || "MA" == state || "MASS" == state)
                return "MA";
            if ("MICHIGAN" == state || "MI" == state || "MICH" == state)
                return "MI";
            if ("MINNESOTA" == state || "MN" == state || "MINN" == state)
                return "MN";
            if ("MISSISSIPPI" == state || "MS" == state || "MISS" == state)
                return "MS";
            if ("MISSOURI" == state || "MO" == state)
                return "MO";
            if ("MONTANA" == state || "MT" == state || "MONT" == state)
                return "MT";
            if ("NEBRASKA" == state || "NE" == state || "NEBR" == state || "NEB" == state)
                return "NE";
            if ("NEVADA" == state || "NV" == state || "NEV" == state)
                return "NV";
            if ("NEWHAMPSHIRE" == state || "NH" == state)
                return "NH";
            if ("NEWJERSEY" == state || "NJ" == state)
                return "NJ";
            if ("NEWMEXICO" == state || "NM" == state || "NMEX" == state || "NEWM" == state)
                return "NM";
            if ("NEWYORK" == state || "NY" == state || "NYORK" == state)
                return "NY";
            if ("NORTHCAROLINA" == state || "NC" == state || "NCAR" == state)
                return "NC";
            if ("NORTHDAKOTA" == state || "ND" == state || "NDAK" == state)
                return "ND";
            if ("NORTHERNMARIANAISLANDS" == state || "MP" == state)
                return "MP";
            if ("OHIO" == state || "OH" == state)
                return "OH";
            if ("OKLAHOMA" == state || "OK" == state || "OKLA" == state)
                return "OK";
            if ("OREGON" == state || "OR" == state || "OREG" == state || "ORE" == state)
                return "OR";
            if ("PENNSYLVANIA" == state || "PA" == state || "PENN" == state || "PENNA" == state)
                return "PA";
            if ("PUERTORICO" == state || "PR" == state)
                return "PR";
            if ("RHODEISLAND" == state || "RI" == state)
                return "RI";
            if ("SOUTHCAROLINA" == state || "SC" == state || "SCAR" == state)
                return "SC";
            if ("SOUTHDAKOTA" == state || "SD" == state || "SDAK" == state)
                return "SD";
            if ("TENNESSEE" == state || "TN" == state || "TENN" == state)
                return "TN";
            if ("TEXAS" == state || "TX" == state || "TEX" == state)
                return "TX";
            if ("UTAH" == state || "UT" == state)
                return "UT";
            if ("VERMONT" == state || "VT" == state)
                return "VT";
            if ("VIRGINISLANDS" == state || "VI" == state)
                return "VI";
            if ("VIRGINIA" == state || "VA" == state || "VIRG" == state)
                return "VA";
            if ("WASHINGTON" == state || "WA" == state || "WASH" == state)
                return "WA";
            if ("WESTVIRGINIA" == state || "WV" == state || "WVA" == state)
                return "WV";
            if ("WISCONSIN" == state || "WI" == state || "WIS" == state)
                return "WI";
            if ("WYOMING" == state || "WY" == state || "WYO" == state)
                return "WY";
            return string.Empty;
        }
    }
}
