/*
 * Runs the license validators against a local registry server that is started once per test class
 * on a free port. Both validators get an endpoint name and the server's address. The tests pass a
 * license number, state and full name and check the returned data. Numbers wrapped in descriptive
 * text resolve to the bare number, and failures come back as Validated false with a message saying
 * why.
 */
using System;
using NORLETEC.Stubs.AscServer;
using NORLETEC.UAD.API;
using NORLETEC.UAD.AppraiserLicenseValidator.ASC;
using Xunit;

namespace NORLETEC.Tests.License
{
    /// <summary>
    /// The registry stand-in, on a free local port, with its made-up registry.xml.
    /// </summary>
    public sealed class AscServerFixture : IDisposable
    {
        public readonly RegistryServer Server;

        /// <summary>
        /// The server starts before the class's first test and is disposed after its last one.
        /// </summary>
        public AscServerFixture()
        {
            Server = new RegistryServer(TestAppSettings.FreePort(), RegistryServer.DefaultDataFile);
            Server.Start();
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// The validators use the app.config endpoint "ASCQuerySvcSoap" at the stand-in's address.
    /// </summary>
    public class AppraiserLicenseValidatorTests : IClassFixture<AscServerFixture>
    {
        private readonly string _address;

        public AppraiserLicenseValidatorTests(AscServerFixture fixture)
        {
            // Every test in the class reads the same shared server's address.
            _address = fixture.Server.Address;
        }

        [Theory]
        [InlineData("RD4417", "Maria L. Ortega")]
        [InlineData("State-certified residential real estate appraiser RD4417", "ORTEGA, MARIA")]
        public void ListedLicenceIsFilledAndValidated(string number, string fullName)
        {
            IAppraiserLicenseData data = new ASCAppraiserLicenseValidator("ASCQuerySvcSoap", _address).GetAppraiserLicenseData(number, "FL", fullName);

            Assert.True(data.Validated, data.ValidationMessage);
            // The name parts come from the registry record, while FullName is echoed back from the
            // caller's input.
            Assert.Equal(new[] { "FL", "RD4417", "Maria", "Luisa", "Ortega", "", "3", "A", fullName },
                new[] { data.LicenseState, data.LicenseNumber, data.FirstName, data.MiddleName, data.LastName, data.NameSuffix, data.LicenseType, data.LicenseStatus, data.FullName });
            Assert.Equal(new DateTime(2023, 12, 1), data.LicenseEffectiveDate);
            Assert.Equal(new DateTime(2099, 11, 30), data.LicenseExpirationDate);
        }

        [Theory]
        [InlineData("RD9999", "FL", "Maria Ortega", "not found")]
        [InlineData("RD4417", "FL", "Mary Orton", "differs")]
        [InlineData("Indiana certified residential appraiser #CR40012345", "IN", "Daniel K. Weber", "expired on")]
        [InlineData("CR7753", "GA", "Laura Bennett", "is not active")]
        public void LicenceThatFailsIsToldWhy(string number, string state, string fullName, string message)
        {
            IAppraiserLicenseData data = new ASCAppraiserLicenseValidator("ASCQuerySvcSoap", _address).GetAppraiserLicenseData(number, state, fullName);

            Assert.False(data.Validated);
            Assert.Contains(message, data.ValidationMessage);
        }

        [Fact]
        public void EnhancedValidatorTellsDisciplineAndTheTypeAndStatusTexts()
        {
            // Compared with the basic validator's codes "3" and "A", the enhanced validator gives
            // the license type and status as text and appends disciplinary history to the message.
            IAppraiserLicenseData data = new EnhancedASCAppraiserLicenseValidator("ASCQuerySvcSoap", _address).GetAppraiserLicenseData("St. Cert. Gen. RZ2208", "FL", "Thomas B. Hale Jr.");

            Assert.True(data.Validated, data.ValidationMessage);
            Assert.Equal("RZ2208", data.LicenseNumber);
            Assert.Equal("Certified General", data.LicenseType);
            Assert.Equal("Active", data.LicenseStatus);
            Assert.Contains("Disciplinary action on record: Fine and remedial education", data.ValidationMessage);
        }
    }
}
