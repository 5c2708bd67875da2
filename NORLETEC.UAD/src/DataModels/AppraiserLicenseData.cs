/*
 * Holds one appraiser license record: its state, number, type, status, effective and expiration
 * dates, the holder's name parts and full name, and the outcome of a validation. The constructor
 * sets every string property to empty and Validated to false, so a fresh record starts with no
 * null strings.
 */
using NORLETEC.UAD.API;
using System;

namespace NORLETEC.UAD.DataModels
{
	public class AppraiserLicenseData : IAppraiserLicenseData
	{

		public string LicenseState { get; set; }
		public string LicenseNumber { get; set; }
		public DateTime LicenseEffectiveDate { get; set; }
		public DateTime LicenseExpirationDate { get; set; }
		public string LicenseType { get; set; }
		public string LicenseStatus { get; set; }
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public string NameSuffix { get; set; }
		public string FullName { get; set; }
		public bool Validated { get; set; }
		public string ValidationMessage { get; set; }

		public AppraiserLicenseData()
		{
			LicenseNumber = String.Empty;
			LicenseState = String.Empty;
			FirstName = String.Empty;
			MiddleName = String.Empty;
			LastName = String.Empty;
			NameSuffix = String.Empty;
			FullName = String.Empty;
			// DateTime cannot be null, so MinValue serves as the unset value for both dates until
			// real ones are assigned.
			LicenseEffectiveDate = DateTime.MinValue;
			LicenseExpirationDate = DateTime.MinValue;
			LicenseStatus = String.Empty;
			LicenseType = String.Empty;

			Validated = false;
			ValidationMessage = String.Empty;
		}
	}
}
