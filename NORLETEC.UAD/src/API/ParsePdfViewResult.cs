/*
 * Status codes for parsing, grouped by tens: 1 to 3 are general outcomes, the 10s concern the map
 * file, the 20s rule files and rules, the 30s the report file, and the 40s licensing.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("07BBE0F1-31A8-45dc-A21F-83484062F798")]
    public enum ParsePdfViewResult
    {
        /// <summary>
        /// Values start at 1, so a zero value of this enum matches no named member.
        /// </summary>
        Success = 1
        , Failed = 2
        , Exception = 3

        , MapFileNotFound = 10
        , InvalidMapFile = 11
        , MapFileNotSpecified = 12

        , RuleFileNotFound = 20
        , RuleFileNotSpecified = 21
        , ReportFileDidNotPassRuleFiles = 22
        , RulesDidNotInitialize = 23
        , RunRulesFailed = 24

        , ReportFileNotFound = 30
        , UnableToOpenReportFile = 31
        , ReportFileNotSpecified = 32

        , LicenseProviderNotSet = 40
        , NotLicensed = 41
        , LicenseConsumptionFailed = 42
    }
}
