namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents the options ini file.
    /// </summary>
    public interface IOptionsIniFile : IIniFile
    {
        /// <summary>
        /// Gets the global ini options.
        /// </summary>
        /// <value>The global options.</value>
        GlobalOptions Global
        {
            // The global options parsed from this ini file; the setter is absent, so callers
            // change values on the returned object.
            get;
        }
    }
}
