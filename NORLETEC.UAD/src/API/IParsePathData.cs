/*
 * Describes one parse target: an id, a data path, a picklist name with its other-data path, and
 * flags for required-for-valid-parse, blank-can-be-valid and clearing UAD data on parse.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IParsePathData
    {
        string Id { get; set; }
        string PicklistName { get; set; }
        string Path { get; set; }
        string PicklistOtherDataPath { get; set; }
        bool RequiredForValidParse { get; set; }
        bool BlankCanBeValid { get; set; }
        bool ClearUadDataOnParse { get; set; }
    }
}
