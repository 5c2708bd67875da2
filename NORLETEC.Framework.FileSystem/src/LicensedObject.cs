namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Base class for objects that may only be created when the library is licensed.
    /// </summary>
    public abstract class LicensedObject
    {
        /// <summary>
        /// Checks the license and throws if the library is not licensed.
        /// </summary>
        public LicensedObject()
        {
            // Runs before any derived constructor body, so an unlicensed library never yields a
            // derived instance.
            if (!InternalLicenser.Instance.IsLicensed)
            {
                throw new LicenseException();
            }
        }
    }
}
