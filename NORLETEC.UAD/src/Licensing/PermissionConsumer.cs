/*
 * Checks licensing for the app. Reading IsLicensed asks a new LicenseProfile for the first
 * licensed permission from the provider and caches it. ConsumeLicense uses that cached permission.
 * ConsumeLicense never searches on its own, so it returns false until IsLicensed has found a
 * permission.
 */
using System;
using NORLETEC.NORLETECPermissions.Interop;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Licensing
{
    /// <summary>
    /// Encapsulates the licensing mechanism so it can be easily implemented in 
    /// the rest of the application.
    /// </summary>
    public class PermissionConsumer
    {
        private IACIPermissionsProvider PermissionsProvider { get; set; }

        private IACIPermissions CurrentPermission { get; set; }

        public bool IsLicensed
        {
            get
            {
                // Once a permission is cached, later reads return true without asking the provider
                // again. A failed search leaves it null, so the next read searches again.
                return null == CurrentPermission ? RequestLicense() : true;
            }
        }

        public bool ConsumeLicense()
        {
            return null != CurrentPermission && CurrentPermission.ConsumeLicense();
        }

        public PermissionConsumer(IACIPermissionsProvider permissionsProvider)
        {
            if (null == permissionsProvider)
            {
                throw new ArgumentNullException("permissionsProvider", @"Null permissions providers are not accepted.");
            }

            PermissionsProvider = permissionsProvider;
        }

        private bool RequestLicense()
        {
            CurrentPermission = null;
            if (null == PermissionsProvider)
            {
                return false;
            }

            var profile = new LicenseProfile();
            CurrentPermission = profile.FindPermission(PermissionsProvider);

            return null != CurrentPermission;
        }
    }
}
