namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents the pre-pop.ini file.
    /// </summary>
    public interface IPrePopIniFile : IIniFile
    {
        /// <summary>
        /// Inserts the pre pop.
        /// </summary>
        /// <param name="prePopValue">The pre pop value.</param>
        /// <param name="iterateFolder">if set to <c>true</c> [iterate folder].</param>
        /// <param name="iterateSubFolders">if set to <c>true</c> [iterate sub folders].</param>
        void InsertPrePop(string prePopValue, bool iterateFolder, bool iterateSubFolders);
        /// <summary>
        /// The shorter overload leaves 'enabled' and 'doAlways' to the implementation's defaults;
        /// use this one to set them explicitly.
        /// </summary>
        void InsertPrePop(string prePopValue, bool iterateFolder, bool iterateSubFolders, bool enabled, bool doAlways);
    }
}
