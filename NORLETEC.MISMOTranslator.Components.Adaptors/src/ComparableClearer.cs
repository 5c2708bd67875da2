using System.Collections.Generic;
using System.IO;
using NORLETEC.Framework.FileSystem;
namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
/// <summary>
/// Finds and deletes comparable storages beneath every storage under \DATA\ of a report file.
/// </summary>
public class ComparableClearer
{
    /// <summary>
    /// Clears all the comparables within the rapdx.
    /// </summary>
    /// <param name="reportFile"></param>
    public void ClearAllComparables(IReportFile reportFile)
    {
        var comparablePaths = GetAllComparablePaths(reportFile);
        foreach (var path in comparablePaths)
        {
            // Each collected path is removed in turn; a path listed twice would be removed twice.
            reportFile.RmDir(path);
        }
    }

    /// <summary>
    /// Gets all the names of the comparable pathways.
    /// </summary>
    /// <param name="reportFile"></param>
    /// <returns></returns>
    public IEnumerable<string> GetAllComparablePaths(IReportFile reportFile)
    {
        var comparables = new List<string>();
        // Each prefix is matched with a trailing wildcard, so "COMP_LIST_" also matches storages
        // that "COMP_LIST_PATH" matches, and those are listed twice.
        foreach (var basePath in _comparablePaths)
        {
            //Goes through all the storages at the data level
            foreach (var storageName in reportFile.GetStorageNames("\\DATA\\", "*"))
            {
            
                string filePath = string.Format("\\DATA\\{0}", storageName);
                string nameFilter = string.Format("{0}*",basePath);                    
                foreach (var storage in reportFile.GetStorageNames(filePath, nameFilter))
                {
                    comparables.Add(Path.Combine(filePath,storage));
                }

                string path = string.Format("{0}\\{1}",filePath, "UAD");
                // The lookup uses the full path filePath\UAD, and the result is
                // joined onto filePath\UAD.
                foreach (var storage in reportFile.GetStorageNames(path, nameFilter))
                {
                    comparables.Add(Path.Combine(path, storage));
                }                      
            }
        }
        return comparables;
    }


    private IList<string> _comparablePaths = new List<string>()
                {
                    "COMP_SALES_",
                    "COMP_LIST_",
                    "COMP_RENT_",
                    "COMP_LAND_",
                    "COMP_LIST_PATH",
                    "COMP_SALES_PATH"
                };

}
}
