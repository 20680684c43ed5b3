// The native half of the bridge as the managed half sees it: the records and enums of the Windows host's headers, and
// the ATL, C++ library and CRT functions of that host. The records are opaque (module1 reaches their fields by 32-bit
// offsets) and the functions run only in the 32-bit Windows host, which these machines lack.

internal struct HKEY__ { }
internal struct HINSTANCE__ { }
internal struct HRSRC__ { }
internal struct tagVARIANT { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }

/// <summary>
/// Keeps the managed broker client alive for native code: one pointer-sized GC handle.
/// </summary>
internal struct BrokerClientRoot
{
    /// <summary>
    /// Zero until BrokerClientRootConstruct has run. ConnectToBroker reads this first pointer-sized
    /// word to decide whether to construct the root before assigning a client. GetBrokerClient
    /// returns null while it is zero, without calling BrokerClientRootGet.
    /// </summary>
    internal System.IntPtr Handle;
}

internal struct WcfBridge { }

/// <summary>
/// Groups the native interface's record types. Module1 reaches these records only by pointer and
/// byte offset, so these empty structs serve only as pointer targets.
/// </summary>
internal struct IWcfBridge
{
    internal struct Broker { }
    internal struct ClientDevice { }
    internal struct ClientDevicesFilter { }
    /// <summary>
    /// GetDesktopPools treats each record as 36 bytes, all at result + i * 36. Two string handles
    /// sit at offsets 0 and 4, a bool at 8, and seven ints from 12 to 32. The third pool of a
    /// result therefore starts at byte 72.
    /// </summary>
    internal struct DesktopPool { }
    internal struct DesktopPoolRedirectionPolicies { }
    internal struct DesktopPoolSummary { }
    internal struct LicenseParameter { }
    internal struct LogEvent { }
    internal struct LogEventsFilter { }
    internal struct ManagedDesktopsFilter { }
    internal struct MultiDatacenterSummary { }
    internal struct UserAccount { }
    internal struct VDIClientDevicesSettings { }
    internal struct VDICommonSettings { }
    internal struct VDIException { }
    internal struct VDIPerformanceSettings { }
    internal struct VDISecuritySettings { }
    internal struct VDISummary { }
    internal struct VirtualEnvironmentInfo { }
    internal struct VirtualizationHost { }
    internal struct VirtualizationHostExtensionState { }

    internal struct ManagedDesktop
    {
        /// <summary>
        /// Numbering starts at 1 and each following member is one more.
        /// ManagedDesktopStatesManagedDeployed is 5 and ManagedDesktopStatesManagedSuspended is 12,
        /// and no member has the value 0.
        /// </summary>
        internal enum States
        {
            ManagedDesktopStatesInventoryOnly = 1,
            ManagedDesktopStatesManagedDisabled,
            ManagedDesktopStatesManagedEnabled,
            ManagedDesktopStatesManagedDeploying,
            ManagedDesktopStatesManagedDeployed,
            ManagedDesktopStatesManagedUndeploying,
            ManagedDesktopStatesManagedOrphaned,
            ManagedDesktopStatesManagedClonePreparing,
            ManagedDesktopStatesManagedClonePrepared,
            ManagedDesktopStatesManagedClonePrepareError,
            ManagedDesktopStatesManagedCloneDeleting,
            ManagedDesktopStatesManagedSuspended,
        }
    }

    /// <summary>
    /// Has no members, so values travel as plain numbers. ExecuteClientDeviceOperation casts them
    /// unchanged to VDIBrokerContract.ClientDeviceOperations, and the contract enum alone gives
    /// them meaning.
    /// </summary>
    internal enum ClientDeviceOperations { }

    /// <summary>
    /// Implicit values run from 0 for DeviceName to 6 for ApprovePerson.
    /// </summary>
    internal enum ClientDevicesOrderBy { DeviceName, DeviceIp, LastUser, RequestTime, Status, ApproveTime, ApprovePerson }

    /// <summary>
    /// GetDesktopPools does not pass these values on as they are but converts them with
    /// ConvertDesktopPoolsOrderByToManagedOne. None is 0 and IsAutomaticPoolAsc is 3.
    /// </summary>
    internal enum DesktopPoolsOrderBy { None, DisplayNameAsc, DisplayNameDesc, IsAutomaticPoolAsc }

    /// <summary>
    /// Members come in ascending and descending pairs, from TimeStampAsc = 0 to EventTypeDesc = 7,
    /// so an even value is ascending and the next odd one descending. EventObjectNameAsc = 8 has no
    /// descending partner.
    /// </summary>
    internal enum LogEventsOrderBy
    {
        TimeStampAsc, TimeStampDesc, EventSeverityAsc, EventSeverityDesc, EventCategoryAsc, EventCategoryDesc,
        EventTypeAsc, EventTypeDesc, EventObjectNameAsc,
    }

    /// <summary>
    /// Has no members either. ExecuteManagedDesktopOperation casts the number unchanged to
    /// VDIBrokerContract.ManagedDesktopOperations.
    /// </summary>
    internal enum ManagedDesktopOperations { }

    /// <summary>
    /// Implicit values run from 0 for DesktopName to 5 for VirtualizationHostName.
    /// </summary>
    internal enum ManagedDesktopsOrderBy { DesktopName, DesktopIpAddress, UserDisplayName, UserEmail, DesktopPoolName, VirtualizationHostName }

    internal enum VirtualizationHostsOrderBy { Name, Status }
}

namespace std
{
    /// <summary>
    /// The C++ standard library's string, allocator and exception types, used as pointer targets.
    /// NarrowStringAssign and WideStringAssign take NarrowString* and WideString*.
    /// </summary>
    internal struct CharAllocator { }
    internal struct EmptyBase { }
    internal struct NarrowString { }
    internal struct NarrowStringValue { }
    internal struct WideCharAllocator { }
    internal struct WideString { }
    internal struct WideStringValue { }
    internal struct _Container_base12 { }
    internal struct _Exception_ptr { }
    internal struct _Iterator_base12 { }
    internal struct exception { }
    internal struct runtime_error { }
    internal struct system_error { }

    /// <summary>
    /// Nested so that the name reads as the C++ one: ios_base.failure for std::ios_base::failure.
    /// </summary>
    internal struct ios_base
    {
        internal struct failure { }
    }

    /// <summary>
    /// Likewise locale.facet for std::locale::facet.
    /// </summary>
    internal struct locale
    {
        internal struct facet { }
    }
}

namespace ATL
{
    /// <summary>
    /// ATL's string, COM and module types, again used only as pointer targets.
    /// </summary>
    internal struct ATLSTRINGRESOURCEIMAGE { }
    internal struct CAtlBaseModule { }
    internal struct CAtlException { }
    internal struct CAtlReleaseManagedClassFactories { }
    internal struct CComBSTR { }
    internal struct CComCriticalSection { }
    internal struct CComVariant { }
    internal struct CHandle { }
    internal struct CRegKey { }
    internal struct CStringData { }
    internal struct SimpleString { }
    /// <summary>
    /// GetDesktopPools writes through this type by casting a record's address, and that address
    /// plus 4, to WideCString* for CStringAssign.
    /// </summary>
    internal struct WideCString { }
}

/// <summary>
/// The native functions of the Windows host that module1 calls: ATL's, the C++ library's and the CRT's, compiled into
/// the host's native half, and the destructors of the native records.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ATL's AtlThrow raises a CAtlException carrying hr, so control does not come back from this
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void AtlThrow(
        int hr
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern ATL.SimpleString* SimpleStringAssign(
        ATL.SimpleString* self,
        ATL.SimpleString* strSrc
    );

    /// <summary>
    /// nLength counts characters, not bytes. Copying a four-character name passes 4 and writes 8
    /// bytes of UTF-16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void SimpleStringSetString(
        ATL.SimpleString* self,
        char* pszSrc,
        int nLength
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern ATL.CStringData* CloneStringData(
        ATL.CStringData* pData
    );

    /// <summary>
    /// Fork gives self a buffer of its own when its data is shared, the copy-on-write step before a
    /// write. Reallocate resizes the buffer. Both count nLength in characters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void SimpleStringFork(
        ATL.SimpleString* self,
        int nLength
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void SimpleStringReallocate(
        ATL.SimpleString* self,
        int nLength
    );

    /// <summary>
    /// Returns the module whose resources hold string nID in the given language, or null when none
    /// does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern HINSTANCE__* FindStringResourceInstance(
        uint nID,
        ushort wLanguage
    );

    /// <summary>
    /// The int is a Win32 BOOL: nonzero when string nID was found in hInstance and loaded into
    /// self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int CStringLoadString(
        ATL.WideCString* self,
        HINSTANCE__* hInstance,
        uint nID
    );

    /// <summary>
    /// Win32 keeps string resources in blocks of 16. String id lives in resource block id / 16 + 1
    /// as entry id % 16. For id 35, hResource must be block 3, and the image returned is its fourth
    /// entry (35 % 16 = 3).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImageFromResource(
        HINSTANCE__* hInstance,
        HRSRC__* hResource,
        uint id
    );

    /// <summary>
    /// Assigns _Count narrow characters from _Ptr, replacing what self held, and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern std.NarrowString* NarrowStringAssign(
        std.NarrowString* self,
        sbyte* _Ptr,
        uint _Count
    );

    /// <summary>
    /// Copies at most _Count characters starting at _Roff, clipped to the end of _Right. For a
    /// 10-character _Right, _Roff 7 and _Count 5 copy 3. An _Roff beyond _Right's length throws
    /// std::out_of_range.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern std.NarrowString* NarrowStringAssign(
        std.NarrowString* self,
        std.NarrowString* _Right,
        uint _Roff,
        uint _Count
    );

    /// <summary>
    /// The same clipping rule as the narrow overload, counted in wide characters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern std.WideString* WideStringAssign(
        std.WideString* self,
        std.WideString* _Right,
        uint _Roff,
        uint _Count
    );

    /// <summary>
    /// Allocates room for _Count wide characters, which is 2 * _Count bytes (6 bytes for 3). hint
    /// only suggests where to place them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern char* AllocateWideChars(
        uint _Count,
        char* hint
    );

    /// <summary>
    /// Registers func to run at exit, as atexit does; the int is 0 when the registration succeeded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int _atexit_m(
        delegate*<void> func
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseManagedClassFactoriesAtExit(
    );

    /// <summary>
    /// Each destructor runs the native destructor of the record at self. An array from
    /// GetDesktopPools needs one DesktopPoolDestruct per 36-byte record, at result + i * 36.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void UserAccountDestruct(
        IWcfBridge.UserAccount* self
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ManagedDesktopDestruct(
        IWcfBridge.ManagedDesktop* self
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void DesktopPoolDestruct(
        IWcfBridge.DesktopPool* self
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void CommonSettingsDestruct(
        IWcfBridge.VDICommonSettings* self
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ClientDeviceDestruct(
        IWcfBridge.ClientDevice* self
    );

    /// <summary>
    /// Constructs a record with empty strings, as GetDesktopPools needs before it fills one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern IWcfBridge.DesktopPool* DesktopPoolConstruct(
        IWcfBridge.DesktopPool* self
    );
}
