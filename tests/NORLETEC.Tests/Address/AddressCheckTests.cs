using System;
using System.IO;
using System.Linq;
using NORLETEC.UAD.AddressParser.MelissaData;
using NORLETEC.UAD.DataModels;
using Xunit;

namespace NORLETEC.Tests.Address
{
    /// <summary>
    /// Each test starts the address-check stand-in server on a free local port and points the
    /// client's mdUrl setting at it, as the host's app.config does.
    /// </summary>
    public class AddressCheckTests : IDisposable
    {
        private readonly MelissaDataServer.Server _server;

        public AddressCheckTests()
        {
            int port = TestAppSettings.FreePort();
            _server = new MelissaDataServer.Server(port);
            _server.Start();
            // The server is started before the setting is written, so the URL only ever names a
            // listening server.
            TestAppSettings.Set("mdUrl", "http://127.0.0.1:" + port + "/");
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void ChecksAFullAddressAndReturnsItStandardisedInParts()
        {
            var result = new AddressCheck().DoAddressCheck("123 north Main street sw", "", "apt 4b", "Springfield", "Illinois", "62701", "1234", "").Single();

            Assert.True(result.Validated, result.ValidationMessage);
            // Long forms in the input come back standardised: "north" becomes N, "street" becomes
            // ST and "Illinois" becomes IL, while "apt 4b" splits into unit type APT and unit
            // number 4B.
            Assert.Equal(new[] { "123", "N", "MAIN", "ST", "SW", "APT", "4B", "SPRINGFIELD", "IL", "62701", "1234" },
                new[] { result.StreetNumber, result.PreDirection, result.StreetName, result.StreetType, result.PostDirection,
                    result.UnitType, result.UnitNumber, result.City, result.State, result.PostalCodeBase, result.PostalCodePlus4 });
            // A validated message begins with a result code followed by " : ".
            Assert.StartsWith("AS01 : ", result.ValidationMessage);
        }

        [Fact]
        public void AnAddressTheServerCannotParseComesBackNotValidated()
        {
            // The street line has no house number, so the server's parse fails.
            var result = new AddressCheck().DoAddressCheck("Main Street", "", "", "Springfield", "IL", "62701", "", "").Single();

            Assert.False(result.Validated);
            Assert.Contains("AE11 : ", result.ValidationMessage);
        }

        [Fact]
        public void EveryInputFormOfAddressCheck2ReachesTheSameResult()
        {
            var check = new AddressCheck2();
            // The five calls run from a single data object, through separate fields, to one
            // comma-separated line, so each overload must split its text the same way.
            var results = new[]
            {
                check.DoAddressCheck(new AddressData("123 N Main St", "4B", "Springfield", "Illinois", "62701-1234")),
                check.DoAddressCheck("123 N Main St", "4B", "Springfield", "Illinois", "62701-1234"),
                check.DoAddressCheck("123 N Main St", "4B", "Springfield, Illinois 62701-1234"),
                check.DoAddressCheck("123 N Main St", "4B, Springfield, Illinois 62701-1234"),
                check.DoAddressCheck("123 N Main St, 4B, Springfield, Illinois 62701-1234")
            }.Select(list => list.Single()).ToList();

            Assert.True(results[0].Validated, results[0].ValidationMessage);
            Assert.Equal("N MAIN ST 4B SPRINGFIELD IL 62701-1234", string.Join(" ", results[0].PreDirection, results[0].StreetName,
                results[0].StreetType, results[0].UnitNumber, results[0].City, results[0].State, results[0].PostalCode));
            // All five results are compared with the first one by FullAddress.
            Assert.All(results, r => Assert.Equal(results[0].FullAddress, r.FullAddress));
        }

        /// <summary>
        /// The fallback result once dropped address line 2 and gave plus4 "1234-" for "62701-1234".
        /// </summary>
        [Fact]
        public void WithNoAnswerFromTheServiceTheInputComesBackWholeAndNotValidated()
        {
            // The URL uses another free port where no server was started, so the request fails and
            // the client falls back to the input.
            TestAppSettings.Set("mdUrl", "http://127.0.0.1:" + TestAppSettings.FreePort() + "/");

            var result = new AddressCheck().DoAddressCheck("123 Main St", "Rear Building", "", "Springfield", "IL", "62701-1234", "", "").Single();

            Assert.False(result.Validated);
            Assert.StartsWith("Exception encountered", result.ValidationMessage);
            Assert.Contains("Rear Building", result.StreetAddress);
            // The input "62701-1234" splits at the hyphen into base 62701 and plus4 1234.
            Assert.Equal("62701", result.PostalCodeBase);
            Assert.Equal("1234", result.PostalCodePlus4);
        }

        [Fact]
        public void ReadsItsSettingsFileBesideTheAssembly()
        {
            var configuration = new MelissaDataConfiguration();
            // The file is looked up in the folder of the assembly that holds
            // MelissaDataConfiguration, not in the test's working folder.
            string folder = Path.GetDirectoryName(typeof(MelissaDataConfiguration).Assembly.Location);

            Assert.Equal(Path.Combine(folder, "NORLETEC.UAD.AddressParser.MelissaData.Config.xml"), configuration.Path);
            Assert.Equal(Path.Combine(folder, "Data"), configuration.USDataFilesPath);
        }
    }
}
