using System.Collections.Generic;
using NORLETEC.NORLETECPermissions.Interop;

namespace NORLETEC.UAD.Licensing
{
    /// <summary>
    /// Defines a licensing profile and combination of available licenses.
    /// </summary>
    public class LicenseProfile
    {
        /// <summary>
        /// Candidate permission types in the order they are tried; FindPermission returns the first
        /// one that licenses, so list order is the priority order.
        /// </summary>
        private List<NORLETECBasePermissionType> PermissionList { get; set; }

        public LicenseProfile()
        {
            BuildPermissionList();
        }

        /// <summary>
        /// Tests each permission against the passed in permissions provider and
        /// returns the first successful IACIPermissions interface.
        /// </summary>
        /// <param name="permissionsProvider">Used to find valid permissions.</param>
        /// <returns>The first IACIPermissions interface that can actually license.</returns>
        public IACIPermissions FindPermission(IACIPermissionsProvider permissionsProvider)
        {
            // Types the provider has no match for are skipped, so an empty or fully unmatched list
            // yields null rather than an exception.
            foreach (var permission in (PermissionList))
            {
                var permType = permissionsProvider.GetMatchingPermissionType(permission);
                if (null == permType)
                {
                    continue;
                }

                var permissions = permissionsProvider.GetPermissions(permType);
                // A provider may return null permissions for a matched type; TestPermission treats
                // that as not licensed and the search moves on.
                if (TestPermission(permissions))
                {
                    return permissions;
                }
            }

            return null;
        }

        /// <summary>
        /// Order here sets precedence: desktop bit licenses first, then user timed, company timed,
        /// per-use credit and finally GTS.
        /// </summary>
        private void BuildPermissionList()
        {
            PermissionList = new List<NORLETECBasePermissionType>();

            // Each group adds the NorletecWindowsCollection entry before the Zooware one, so the
            // first collection wins when both would license.
            AddBitLicensePermissions();
            AddUserTimedPermissions();
            AddCompanyTimedPermissions();
            AddUadComplianceCreditPermissions();
            AddGtsPermissions();
        }

        private void AddBitLicensePermissions()
        {
            PermissionList.Add(new NORLETECDesktopPermissionTypeClass { CollectionID = (int) CollectionId.NorletecWindowsCollection, HighBits = 4, LowBits = 0 });
            PermissionList.Add(new NORLETECDesktopPermissionTypeClass { CollectionID = (int) CollectionId.Zooware, HighBits = 32, LowBits = 0 });
        }

        private void AddUserTimedPermissions()
        {
            PermissionList.Add(new NORLETECWebPermissionTypeClass { ProductName = WebUserTimed, Password = string.Empty, CollectionID = (int)CollectionId.NorletecWindowsCollection, AllowUI = false, AllowConsume = true, ExpirationType = (int)LicenseExpirationType.LxUserWebTimed });
            PermissionList.Add(new NORLETECWebPermissionTypeClass { ProductName = WebUserTimed, Password = string.Empty, CollectionID = (int)CollectionId.Zooware, AllowUI = false, AllowConsume = true, ExpirationType = (int)LicenseExpirationType.LxUserWebTimed });
        }

        private void AddCompanyTimedPermissions()
        {
            PermissionList.Add(new NORLETECWebPermissionTypeClass { ProductName = WebTimed, Password = string.Empty, CollectionID = (int)CollectionId.NorletecWindowsCollection, AllowUI = false, AllowConsume = true, ExpirationType = (int)LicenseExpirationType.LxWebTimed });
            PermissionList.Add(new NORLETECWebPermissionTypeClass { ProductName = WebTimed, Password = string.Empty, CollectionID = (int)CollectionId.Zooware, AllowUI = false, AllowConsume = true, ExpirationType = (int)LicenseExpirationType.LxWebTimed });
        }

        private void AddUadComplianceCreditPermissions()
        {
            // The per-use credit uses collection 0 and consumes one unit per use; it sits after
            // both timed kinds so a timed license is used before any credit.
            PermissionList.Add(new NORLETECWebPermissionTypeClass { ProductName = WebCount, Password = string.Empty, CollectionID = 0, AllowUI = false, AllowConsume = true, ConsumeCount = 1 });
        }

        private void AddGtsPermissions()
        {
            PermissionList.Add(new ACIGTSPermissionTypeClass());
        }

        /// <summary>
        /// Only IsLicensed is tested here; nothing is consumed while searching.
        /// </summary>
        private static bool TestPermission(IACIPermissions permissions)
        {
            return null != permissions && permissions.IsLicensed();
        }

        // These are private so that other code previously using this class doesn't depend on them anymore

        private enum CollectionId
        {
            /// <summary>
            /// These values are cast to int and passed as CollectionID, so they must keep matching
            /// the numbers the permissions provider expects.
            /// </summary>
            NorletecWindowsCollection = 16,
            Zooware = 17,
        }

        /// <summary>
        /// Cast to int for ExpirationType; only the two timed values are used in this class.
        /// </summary>
        private enum LicenseExpirationType
        {
            /// <summary>
            ///  This license has no expiration restrictions
            /// </summary>
            LxWebNone = 0,

            /// <summary>
            ///  This license can be licensed a pre-set number of times
            /// </summary>
            LxWebCount = 1,

            /// <summary>
            ///  This license has an expiration date
            /// </summary>
            LxWebTimed = 2,

            /// <summary>
            ///  This license has a period of use upon first activation
            /// </summary>
            LxUserWebTimed = 3
        }

        /// <summary>
        /// Product names are matched by the permissions provider, so changing these strings changes
        /// which licenses are found.
        /// </summary>
        private const string WebUserTimed = "UAD Compliance User Timed";
        private const string WebTimed = "UAD Compliance Company Timed";
        private const string WebCount = "UAD Compliance Click";
    }
}
