/*
 * Holds one appraiser's license record together with the outcome of checking it. The default
 * constructor starts every string as empty, both dates at DateTime.MinValue and Validated as
 * false. The copy constructor copies every interface member from another IAppraiserLicenseData.
 * The properties store and return values with no checks.
 */
using System;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC
{
    /// <summary>
    /// Implementing IAppraiserLicenseData lets the copy constructor take any implementation of the
    /// interface, not only this class.
    /// </summary>
    public class AppraiserLicenseData : IAppraiserLicenseData
    {
        private string licenseState;
        private string licenseNumber;
        /// <summary>
        /// DateTime is a value type and cannot be null, so "no date" is shown by comparing against
        /// DateTime.MinValue.
        /// </summary>
        private DateTime licenseEffectiveDate;
        private DateTime licenseExpirationDate;
        private string licenseType;
        private string licenseStatus;
        private string firstName;
        private string middleName;
        private string lastName;
        private string nameSuffix;
        private string fullName;
        /// <summary>
        /// Validated and ValidationMessage are separate fields, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        private bool validated;
        private string validationMessage;

        public string LicenseState
        {
            get { return licenseState; }
            set { licenseState = value; }
        }

        public string LicenseNumber
        {
            get { return licenseNumber; }
            set { licenseNumber = value; }
        }

        public DateTime LicenseEffectiveDate
        {
            get { return licenseEffectiveDate; }
            set { licenseEffectiveDate = value; }
        }

        public DateTime LicenseExpirationDate
        {
            get { return licenseExpirationDate; }
            set { licenseExpirationDate = value; }
        }

        public string LicenseType
        {
            get { return licenseType; }
            set { licenseType = value; }
        }

        public string LicenseStatus
        {
            get { return licenseStatus; }
            set { licenseStatus = value; }
        }

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string MiddleName
        {
            get { return middleName; }
            set { middleName = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public string NameSuffix
        {
            get { return nameSuffix; }
            set { nameSuffix = value; }
        }

        /// <summary>
        /// FullName is stored on its own and is not built from FirstName, MiddleName, LastName or
        /// NameSuffix, so changing a name part leaves it unchanged.
        /// </summary>
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        public bool Validated
        {
            get { return validated; }
            set { validated = value; }
        }

        public string ValidationMessage
        {
            get { return validationMessage; }
            set { validationMessage = value; }
        }

        /// <summary>
        /// Starting the strings as empty lets a new record be read without null checks, but the
        /// setters still accept null later.
        /// </summary>
        public AppraiserLicenseData()
        {
            this.LicenseNumber = string.Empty;
            this.LicenseState = string.Empty;
            this.FirstName = string.Empty;
            this.MiddleName = string.Empty;
            this.LastName = string.Empty;
            this.NameSuffix = string.Empty;
            this.FullName = string.Empty;
            this.LicenseEffectiveDate = DateTime.MinValue;   // Can use to check if int file data exists
            this.LicenseExpirationDate = DateTime.MinValue;  // Can use to check if int file data exists
            this.LicenseStatus = string.Empty;
            this.LicenseType = string.Empty;
            this.Validated = false;  // Default prior running validation process
            this.ValidationMessage = string.Empty;
        }

        /// <summary>
        /// A null item throws a NullReferenceException on the first read. Null strings in item stay
        /// null here, unlike the empty defaults. Validated and ValidationMessage are copied too, so
        /// the new object keeps the source's earlier validation result.
        /// </summary>
        public AppraiserLicenseData(IAppraiserLicenseData item)
        {
            this.LicenseNumber = item.LicenseNumber;
            this.LicenseState = item.LicenseState;
            this.FirstName = item.FirstName;
            this.MiddleName = item.MiddleName;
            this.LastName = item.LastName;
            this.NameSuffix = item.NameSuffix;
            this.FullName = item.FullName;
            this.LicenseEffectiveDate = item.LicenseEffectiveDate;
            this.LicenseExpirationDate = item.LicenseExpirationDate;
            this.LicenseStatus = item.LicenseStatus;
            this.LicenseType = item.LicenseType;
            this.Validated = item.Validated;
            this.ValidationMessage = item.ValidationMessage;
        }
    }
}
