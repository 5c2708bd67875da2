using System;
using System.IO;
using System.Linq;
using Veracode.Attributes;
namespace NORLETEC.MISMOTranslator.Components.Adaptors.Utilities
{
    /// <summary>
/// Remedies the specific issues found when running a static code analysis using Veracode's software
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public class VericodeRemediation
{
    /// <summary>
    /// The private constructor prevents instances; only the static method is used.
    /// </summary>
    private VericodeRemediation()
    {
    }

    /// <summary>
    /// This method sanitizes a file name or directory name so that old exploits would not work.
    /// </summary>
    [FilePathCleanser("Code provided by partner development team via https://docs.example/docs/DOC-00000")]
    public static string SanitizeFileOrDirectoryName(string inputString)
    {
        if (!string.IsNullOrEmpty(inputString))
        {
            // The result is lowercased, so names that differ only by case map to the same value.
            inputString = inputString.ToLower();
            string previous;
            do
            {
                previous = inputString;
                //Remove bad file extensions from the file name; the folders keep their names
                int nameStart = inputString.LastIndexOfAny(new[] { '\\', '/' }) + 1;
                inputString = inputString.Substring(0, nameStart) + inputString.Substring(nameStart).Replace(".rem", string.Empty).Replace(".soap", string.Empty).Replace(".bat", string.Empty).
                    Replace(".exe", string.Empty).Replace(".com", string.Empty).Replace(".dll", string.Empty).Replace(".ocx", string.Empty);

                //Removes ..\ which negates leaving the local file path
                inputString =  inputString.Replace(@"..%5C", string.Empty).Replace(@"..\", string.Empty).Replace(@"..\", string.Empty).Replace(@"../", string.Empty);

                inputString =  inputString.Replace("\0", string.Empty);
            } while (!string.Equals(inputString, previous));

            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(inputString);
            // Only the name part without its extension is stripped of invalid file name
            // characters; the directory and extension are left as they are.
            string goodFileName = Path.GetInvalidFileNameChars().Aggregate(fileNameWithoutExtension, (current, c) => current.Replace(c.ToString(), string.Empty));

            if (!string.Equals(fileNameWithoutExtension, goodFileName))
            {
                // Replace changes every occurrence of the old name, including matches inside the
                // directory part.
                inputString = inputString.Replace(fileNameWithoutExtension, goodFileName);
            }  
        }
        // Null or empty input is returned unchanged.
        return inputString;
    }

}
}
