/*
 * Signals that the library is not licensed. The base receives a message format with the executing
 * assembly's full name as its argument, and HResult is set to E_LibraryNotLicensed.
 */
using System.Reflection;
using NORLETEC.Framework;

namespace NORLETEC.Framework.FileSystem
{
    public class LicenseException
        : NORLETECFrameworkException
    {
        #region CONSTRUCTORS

        public LicenseException()
            : base( "\"{0}\" is not licensed!", Assembly.GetExecutingAssembly().FullName )
        {
            base.HResult = (int)HResults.E_LibraryNotLicensed;
        }

        #endregion CONSTRUCTORS
    }
}
