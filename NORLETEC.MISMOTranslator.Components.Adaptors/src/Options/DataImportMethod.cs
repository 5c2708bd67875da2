namespace NORLETEC.MISMOTranslator.Components.Adaptors.Options
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enumerates the data import methods that specify handling of existing data when importing MISMO v2 data.
    /// </summary>
    [ComVisible(true)]
    [Guid("ACB80B47-AB59-47E3-82A5-9A19DF961C8D")]
    public enum DataImportMethod
    {
        /// <summary>
        /// No data import method has been specified.
        /// </summary>
        None = 0,

        /// <summary>
        /// Overwrite existing Rapid data with data from the MISMO document.
        /// </summary>
        OverwriteExisting = 1,

        /// <summary>
        /// Leave any existing Rapid data untouched without modification.
        /// </summary>
        LeaveExistingData = 2,

        /// <summary>
        /// Clear all existing Rapid comparable data and import the MISMO data as the comps.
        /// </summary>
        ClearComps = 3
    }
}
