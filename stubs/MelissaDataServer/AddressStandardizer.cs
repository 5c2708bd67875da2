// Part of the stand-in for the MelissaData address-check web service (see Program.cs): parses one
// address into range, pre/post direction, street name, suffix, suite, city, state, zip and plus4,
// standardises it the way the postal service writes it (upper case, standard suffix, direction and
// unit abbreviations, state abbreviation) and gives the service's result codes. An address that
// parses into its parts with a known state and a well-formed zip is reported as matched (AS01);
// nothing is looked up in a postal database.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelissaDataServer
{
    public class StandardAddress
    {
        public string Range = string.Empty, PreDirection = string.Empty, StreetName = string.Empty,
            Suffix = string.Empty, PostDirection = string.Empty, SuiteName = string.Empty, SuiteRange = string.Empty,
            City = string.Empty, State = string.Empty, Zip = string.Empty, Plus4 = string.Empty;

        public readonly List<string> Codes = new List<string>();
    }

    public static class AddressStandardizer
    {
        // Each group is the standard form first, then the other spellings it stands for.
        private static readonly Dictionary<string, string> Suffixes = Table(
            "ALY,ALLEY,ALLY|ANX,ANNEX|AVE,AVENUE,AV,AVEN,AVN,AVNUE|BLVD,BOULEVARD,BOUL,BOULV,BLV|BR,BRANCH|BRG,BRIDGE|" +
            "BYP,BYPASS|CIR,CIRCLE,CIRC,CRCL|CT,COURT,CRT|CV,COVE|CRK,CREEK|CRES,CRESCENT|CTR,CENTER,CENTRE|" +
            "COR,CORNER|XING,CROSSING|DR,DRIVE,DRV|EST,ESTATE|ESTS,ESTATES|EXPY,EXPRESSWAY,EXPRESS|EXT,EXTENSION|" +
            "FWY,FREEWAY|GDNS,GARDENS|GRV,GROVE|HTS,HEIGHTS|HWY,HIGHWAY,HWAY|HL,HILL|HOLW,HOLLOW|JCT,JUNCTION|" +
            "LN,LANE|LOOP|MNR,MANOR|MDWS,MEADOWS|PARK|PKWY,PARKWAY,PKY,PARKWY|PASS|PATH|PIKE|PL,PLACE|PLZ,PLAZA|" +
            "PT,POINT|RDG,RIDGE|RD,ROAD|RTE,ROUTE|ROW|RUN|SQ,SQUARE|ST,STREET,STR|TER,TERRACE,TERR|TRCE,TRACE|" +
            "TRL,TRAIL|TPKE,TURNPIKE|VW,VIEW|VLG,VILLAGE|VIS,VISTA|WALK|WAY");

        private static readonly Dictionary<string, string> Directions = Table(
            "N,NORTH|S,SOUTH|E,EAST|W,WEST|NE,NORTHEAST|NW,NORTHWEST|SE,SOUTHEAST|SW,SOUTHWEST");

        private static readonly Dictionary<string, string> Units = Table(
            "APT,APARTMENT|STE,SUITE|UNIT|BLDG,BUILDING|FL,FLOOR|RM,ROOM|LOT|SPC,SPACE|TRLR,TRAILER|DEPT,DEPARTMENT|PH,PENTHOUSE|#");

        private static readonly Dictionary<string, string> States = Table(
            "AL,ALABAMA|AK,ALASKA|AZ,ARIZONA|AR,ARKANSAS|CA,CALIFORNIA|CO,COLORADO|CT,CONNECTICUT|DE,DELAWARE|" +
            "DC,DISTRICTOFCOLUMBIA|FL,FLORIDA|GA,GEORGIA|HI,HAWAII|ID,IDAHO|IL,ILLINOIS|IN,INDIANA|IA,IOWA|KS,KANSAS|" +
            "KY,KENTUCKY|LA,LOUISIANA|ME,MAINE|MD,MARYLAND|MA,MASSACHUSETTS|MI,MICHIGAN|MN,MINNESOTA|MS,MISSISSIPPI|" +
            "MO,MISSOURI|MT,MONTANA|NE,NEBRASKA|NV,NEVADA|NH,NEWHAMPSHIRE|NJ,NEWJERSEY|NM,NEWMEXICO|NY,NEWYORK|" +
            "NC,NORTHCAROLINA|ND,NORTHDAKOTA|OH,OHIO|OK,OKLAHOMA|OR,OREGON|PA,PENNSYLVANIA|RI,RHODEISLAND|" +
            "SC,SOUTHCAROLINA|SD,SOUTHDAKOTA|TN,TENNESSEE|TX,TEXAS|UT,UTAH|VT,VERMONT|VA,VIRGINIA|WA,WASHINGTON|" +
            "WV,WESTVIRGINIA|WI,WISCONSIN|WY,WYOMING|AS,AMERICANSAMOA|GU,GUAM|MP,NORTHERNMARIANAISLANDS|" +
            "PR,PUERTORICO|VI,VIRGINISLANDS");

        private static Dictionary<string, string> Table(string groups)
        {
            var table = new Dictionary<string, string>();
            foreach (string[] words in groups.Split('|').Select(g => g.Split(',')))
                foreach (string word in words)
                    table[word] = words[0];
            return table;
        }

        /// <summary>Upper case, dots dropped, commas and runs of blanks made single separators.</summary>
        private static List<string> Tokens(string text)
        {
            return (text ?? string.Empty).ToUpperInvariant().Replace(".", string.Empty).Replace(',', ' ')
                .Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static bool HasDigit(string s)
        {
            return s.Any(char.IsDigit);
        }

        private static bool AllDigits(string s, int length)
        {
            return s.Length == length && s.All(char.IsDigit);
        }

        /// <summary>Standard form of a word found in the table, noting a correction when it was spelled otherwise.</summary>
        private static string Standard(Dictionary<string, string> table, string word, List<string> codes, string correction)
        {
            string standard = table[word];
            if (standard != word && !codes.Contains(correction)) codes.Add(correction);
            return standard;
        }

        /// <summary>
        /// Error codes (critical for the client): AE07 nothing given, AE05 no street line or neither a
        /// zip nor a city and state, AE11 no leading house number, AE02 no street name, AE01 a
        /// malformed zip or plus4, AE03 an unknown state. Otherwise AS01, then AC02/AC11/AC12 when a
        /// state, suffix or direction was rewritten, AS23 when words follow the unit.
        /// </summary>
        public static StandardAddress Standardize(string line1, string line2, string suite, string city, string state, string zip, string plus4)
        {
            var a = new StandardAddress();
            var errors = new List<string>();
            var notes = new List<string>();
            List<string> street = Tokens(line1 + " " + line2);
            List<string> cityWords = Tokens(city), stateWords = Tokens(state), zipWords = Tokens(zip.Replace('-', ' ')), plus4Words = Tokens(plus4);
            if (street.Count + Tokens(suite).Count + cityWords.Count + stateWords.Count + zipWords.Count + plus4Words.Count == 0)
            {
                a.Codes.Add("AE07");
                return a;
            }

            // The unit: a designator followed by its number (or "#4B") in the street line, else the
            // Suite field.
            for (int i = 1; i < street.Count; i++)
            {
                string word = street[i];
                bool designator = Units.ContainsKey(word) && i + 1 < street.Count
                    && (HasDigit(street[i + 1]) || street[i + 1].TrimStart('#').Length == 1);
                if (!designator && !(word.StartsWith("#") && word.Length > 1)) continue;
                a.SuiteName = designator ? Units[word] : "#";
                a.SuiteRange = designator ? street[i + 1].TrimStart('#') : word.Substring(1);
                if (street.Count > i + (designator ? 2 : 1)) notes.Add("AS23");
                street.RemoveRange(i, street.Count - i);
                break;
            }
            List<string> unit = Tokens(suite).Where(w => w.Any(char.IsLetterOrDigit) || w == "#").ToList();
            if (a.SuiteName.Length == 0 && a.SuiteRange.Length == 0 && unit.Count > 0)
            {
                if (Units.ContainsKey(unit[0]))
                {
                    a.SuiteName = Units[unit[0]];
                    unit.RemoveAt(0);
                }
                else if (unit[0].StartsWith("#"))
                {
                    a.SuiteName = "#";
                    unit[0] = unit[0].Substring(1);
                }
                a.SuiteRange = string.Concat(unit);
            }

            // The street: house number, then post direction and suffix from the end and a pre
            // direction from the start, each only while a street name is left.
            if (street.Count == 0)
                errors.Add("AE05");
            else if (HasDigit(street[0]))
            {
                a.Range = street[0];
                street.RemoveAt(0);
            }
            else
                errors.Add("AE11");
            if (street.Count > 1 && Directions.ContainsKey(street[street.Count - 1]))
            {
                a.PostDirection = Standard(Directions, street[street.Count - 1], notes, "AC12");
                street.RemoveAt(street.Count - 1);
            }
            if (street.Count > 1 && Suffixes.ContainsKey(street[street.Count - 1]))
            {
                a.Suffix = Standard(Suffixes, street[street.Count - 1], notes, "AC11");
                street.RemoveAt(street.Count - 1);
            }
            if (street.Count > 1 && Directions.ContainsKey(street[0]))
            {
                a.PreDirection = Standard(Directions, street[0], notes, "AC12");
                street.RemoveAt(0);
            }
            a.StreetName = string.Join(" ", street);
            if (a.StreetName.Length == 0 && !errors.Contains("AE05")) errors.Add("AE02");

            // The last line: city as given in upper case, state abbreviated, zip and plus4 as digits.
            a.City = string.Join(" ", cityWords);
            string stateKey = string.Concat(stateWords);
            if (States.ContainsKey(stateKey))
                a.State = Standard(States, stateKey, notes, "AC02");
            else if (stateKey.Length > 0)
                errors.Add("AE03");
            string zipDigits = string.Concat(zipWords);
            if (AllDigits(zipDigits, 9))
            {
                a.Zip = zipDigits.Substring(0, 5);
                a.Plus4 = zipDigits.Substring(5);
            }
            else if (AllDigits(zipDigits, 5))
                a.Zip = zipDigits;
            else if (zipDigits.Length > 0)
                errors.Add("AE01");
            string plus4Digits = string.Concat(plus4Words);
            if (AllDigits(plus4Digits, 4))
                a.Plus4 = plus4Digits;
            else if (plus4Digits.Length > 0 && !errors.Contains("AE01"))
                errors.Add("AE01");
            if (zipDigits.Length == 0 && (a.City.Length == 0 || a.State.Length == 0) && !errors.Contains("AE05"))
                errors.Add("AE05");

            if (errors.Count == 0) a.Codes.Add("AS01");
            a.Codes.AddRange(errors);
            a.Codes.AddRange(notes);
            return a;
        }
    }
}
