using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using NORLETEC.UAD.API;
using NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc;
using NORLETEC.UAD.AppraiserLicenseValidator.ASC.Properties;

namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC
{
    /// <summary>
    /// Looks a licence up in the ASC appraiser registry's query service: strips the state's
    /// prefixes from the number, asks the registry for the licence by state and number, fills the
    /// record from the row that comes back and validates it against the name given.
    /// </summary>
    public class ASCAppraiserLicenseValidator : IAppraiserLicenseValidator
    {
        protected static readonly string[] OutputFields =
        {
            "st_abbr", "lic_number", "fname", "mname", "lname", "name_suffix", "lic_type", "status", "eff_date", "exp_date"
        };

        private readonly string endpointConfigurationName;
        private readonly string remoteAddress;

        /// <summary>
        /// Uses the service endpoint configured in the application's config file.
        /// </summary>
        public ASCAppraiserLicenseValidator()
        {
        }

        /// <summary>
        /// Uses the named endpoint configuration at another address.
        /// </summary>
        public ASCAppraiserLicenseValidator(string endpointConfigurationName, string remoteAddress)
        {
            this.endpointConfigurationName = endpointConfigurationName;
            this.remoteAddress = remoteAddress;
        }

        /// <summary>
        /// Asks for the discipline fields too.
        /// </summary>
        protected virtual bool ShowDiscipline
        {
            get { return false; }
        }

        public IAppraiserLicenseData GetAppraiserLicenseData(string licenseNumber, string state, string fullName)
        {
            AppraiserLicenseData result = new AppraiserLicenseData();
            result.LicenseState = state;
            result.LicenseNumber = ScrubPrefixes(licenseNumber, state);
            result.FullName = fullName;

            ASCQuerySvcSoapClient client = CreateClient();
            try
            {
                FilterCondition[] filters =
                {
                    new FilterCondition { FieldName = "st_abbr", Operator = AvailableOperators.EqualTo, Operands = new[] { state } },
                    new FilterCondition { FieldName = "lic_number", Operator = AvailableOperators.EqualTo, Operands = new[] { result.LicenseNumber } },
                };
                DataSet found = client.RunQuery(new UserCredentialsSoapHeader(), OutputFields, filters, ShowDiscipline, 1);
                if (found.Tables.Count == 0 || found.Tables[0].Rows.Count == 0)
                {
                    result.ValidationMessage = string.Format("License number {0} was not found in the ASC registry for state {1}.", result.LicenseNumber, state);
                }
                else
                {
                    Fill(result, found.Tables[0].Rows[0], client);
                    Validate(result, found.Tables[0].Rows[0], fullName);
                }
                client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }
            return result;
        }

        /// <summary>
        /// Removes, in their order, the prefixes the settings list for the state ("ST: pattern",
        /// matched at the start of the number, case ignored) and, when set to, the spaces before
        /// the number.
        /// </summary>
        private static string ScrubPrefixes(string licenseNumber, string state)
        {
            bool scrubSpace = Settings.Default.NORLETEC_UAD_AppraiserLicense_ScrubPreceedingSpace;
            string number = scrubSpace ? licenseNumber.TrimStart() : licenseNumber;
            foreach (string prefix in Settings.Default.NORLETEC_UAD_AppraiserLicense_Prefixes)
            {
                int colon = prefix.IndexOf(':');
                if (colon < 0 || !string.Equals(prefix.Substring(0, colon).Trim(), state, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                number = Regex.Replace(number, "^(?:" + prefix.Substring(colon + 1).TrimStart() + ")", string.Empty, RegexOptions.IgnoreCase);
                if (scrubSpace)
                {
                    number = number.TrimStart();
                }
            }
            return number;
        }

        /// <summary>
        /// Copies the registry's fields into the record.
        /// </summary>
        protected virtual void Fill(AppraiserLicenseData result, DataRow row, ASCQuerySvcSoapClient client)
        {
            result.LicenseState = Text(row, "st_abbr");
            result.LicenseNumber = Text(row, "lic_number");
            result.FirstName = Text(row, "fname");
            result.MiddleName = Text(row, "mname");
            result.LastName = Text(row, "lname");
            result.NameSuffix = Text(row, "name_suffix");
            result.LicenseType = Text(row, "lic_type");
            result.LicenseStatus = Text(row, "status");
            result.LicenseEffectiveDate = Date(row, "eff_date");
            result.LicenseExpirationDate = Date(row, "exp_date");
        }

        /// <summary>
        /// Validated when the name given holds the licensee's first and last names, the licence
        /// has not expired and the registry lists it as active.
        /// </summary>
        protected virtual void Validate(AppraiserLicenseData result, DataRow row, string fullName)
        {
            string[] given = Words(fullName);
            string licensee = string.Join(" ", new[] { result.FirstName, result.MiddleName, result.LastName, result.NameSuffix }.Where(part => part.Length > 0));
            if (!Words(result.FirstName + " " + result.LastName).All(word => given.Contains(word)))
            {
                result.ValidationMessage = string.Format("The name on license {0} ({1}) differs from {2}.", result.LicenseNumber, licensee, fullName);
            }
            else if (result.LicenseExpirationDate < DateTime.Today)
            {
                result.ValidationMessage = string.Format("License {0} expired on {1:d}.", result.LicenseNumber, result.LicenseExpirationDate);
            }
            else if (Text(row, "status") != "A")
            {
                result.ValidationMessage = string.Format("License {0} is not active in the ASC registry ({1}).", result.LicenseNumber, result.LicenseStatus);
            }
            else
            {
                result.Validated = true;
                result.ValidationMessage = string.Format("License {0} of {1} is listed in the ASC registry and current.", result.LicenseNumber, licensee);
            }
        }

        protected static string Text(DataRow row, string field)
        {
            return row.Table.Columns.Contains(field) && !row.IsNull(field) ? Convert.ToString(row[field]).Trim() : string.Empty;
        }

        protected static DateTime Date(DataRow row, string field)
        {
            return row.Table.Columns.Contains(field) && !row.IsNull(field) ? Convert.ToDateTime(row[field]) : DateTime.MinValue;
        }

        private static string[] Words(string name)
        {
            return Regex.Split((name ?? string.Empty).ToUpperInvariant(), "[^A-Z]+").Where(word => word.Length > 0).ToArray();
        }

        private ASCQuerySvcSoapClient CreateClient()
        {
            return remoteAddress == null ? new ASCQuerySvcSoapClient() : new ASCQuerySvcSoapClient(endpointConfigurationName, remoteAddress);
        }
    }
}
