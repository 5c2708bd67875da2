// Stand-in for the licence/permission COM server (NORLETEC.NORLETECPermissions.Interop), which is
// not to be had here. Written from its callers (NORLETEC.UAD's LicenseProfile, PermissionConsumer
// and Fct.SetProvider), it holds only the members they call. Its provider always refuses: it holds
// no licence, so every permission it hands out is not licensed and none can be consumed.
namespace NORLETEC.NORLETECPermissions.Interop
{
    /// <summary>A kind of permission a caller asks the provider for.</summary>
    public interface NORLETECBasePermissionType
    {
    }

    /// <summary>A desktop (bit) licence of a collection.</summary>
    public class NORLETECDesktopPermissionTypeClass : NORLETECBasePermissionType
    {
        public int CollectionID { get; set; }
        public int HighBits { get; set; }
        public int LowBits { get; set; }
    }

    /// <summary>A web licence of a product: timed or counted.</summary>
    public class NORLETECWebPermissionTypeClass : NORLETECBasePermissionType
    {
        public string ProductName { get; set; }
        public string Password { get; set; }
        public int CollectionID { get; set; }
        public bool AllowUI { get; set; }
        public bool AllowConsume { get; set; }
        public int ExpirationType { get; set; }
        public int ConsumeCount { get; set; }
    }

    /// <summary>A GTS licence.</summary>
    public class ACIGTSPermissionTypeClass : NORLETECBasePermissionType
    {
    }

    /// <summary>The permissions granted for one permission type.</summary>
    public interface IACIPermissions
    {
        bool IsLicensed();
        bool ConsumeLicense();
    }

    /// <summary>The licence server a host hands in.</summary>
    public interface IACIPermissionsProvider
    {
        NORLETECBasePermissionType GetMatchingPermissionType(NORLETECBasePermissionType permissionType);
        IACIPermissions GetPermissions(NORLETECBasePermissionType permissionType);
    }

    /// <summary>
    /// The provider. It knows every permission kind the callers ask for, so a type is matched as
    /// given (null stays null), but it holds no licence of any kind.
    /// </summary>
    public class ACIPermissionsProviderClass : IACIPermissionsProvider
    {
        public NORLETECBasePermissionType GetMatchingPermissionType(NORLETECBasePermissionType permissionType)
        {
            return permissionType;
        }

        public IACIPermissions GetPermissions(NORLETECBasePermissionType permissionType)
        {
            return null == permissionType ? null : new ACIPermissionsClass(permissionType);
        }
    }

    /// <summary>
    /// The permissions of one type on this machine: none are held, so it is never licensed and
    /// nothing can be consumed.
    /// </summary>
    public class ACIPermissionsClass : IACIPermissions
    {
        public ACIPermissionsClass(NORLETECBasePermissionType permissionType)
        {
            PermissionType = permissionType;
        }

        public NORLETECBasePermissionType PermissionType { get; private set; }

        /// <summary>Uses left of this permission: always 0, as the provider holds no licence.</summary>
        public int RemainingUses { get { return 0; } }

        public bool IsLicensed()
        {
            return RemainingUses > 0;
        }

        public bool ConsumeLicense()
        {
            return IsLicensed();
        }
    }
}
