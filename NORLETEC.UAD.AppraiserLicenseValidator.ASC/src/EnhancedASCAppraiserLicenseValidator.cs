using System.Data;
using System.Linq;
using NORLETEC.UAD.AppraiserLicenseValidator.ASC.ASCSvc;

namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC
{
    /// <summary>
    /// The same lookup, also asking the registry to show discipline: a disciplinary action on
    /// record is told in the validation message, and the licence type and status come as the
    /// registry's texts for their codes (its queryable fields' applicable values).
    /// </summary>
    public class EnhancedASCAppraiserLicenseValidator : ASCAppraiserLicenseValidator
    {
        public EnhancedASCAppraiserLicenseValidator()
        {
        }

        public EnhancedASCAppraiserLicenseValidator(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        protected override bool ShowDiscipline
        {
            get { return true; }
        }

        protected override void Fill(AppraiserLicenseData result, DataRow row, ASCQuerySvcSoapClient client)
        {
            base.Fill(result, row, client);
            FieldHelper[] fields = client.GetQueryableFields(new UserCredentialsSoapHeader(), true);
            result.LicenseType = ApplicableText(fields, "lic_type", result.LicenseType);
            result.LicenseStatus = ApplicableText(fields, "status", result.LicenseStatus);
        }

        protected override void Validate(AppraiserLicenseData result, DataRow row, string fullName)
        {
            base.Validate(result, row, fullName);
            string action = Text(row, "disc_action");
            if (action.Length > 0)
            {
                result.ValidationMessage += string.Format(" Disciplinary action on record: {0} ({1:d}).", action, Date(row, "disc_date"));
            }
        }

        private static string ApplicableText(FieldHelper[] fields, string field, string value)
        {
            FieldHelper helper = fields.FirstOrDefault(f => f.FieldName == field);
            ValueHelper text = helper == null || helper.ApplicableValues == null ? null : helper.ApplicableValues.FirstOrDefault(v => v.Value == value);
            return text == null ? value : text.Text;
        }
    }
}
