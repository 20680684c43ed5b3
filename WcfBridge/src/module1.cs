internal unsafe partial class Module1
{
    /// <summary>
    /// Reverses EncodePointer for the same process. Together the pair lets a function pointer be
    /// kept in encoded form and recovered only through this call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(
        "KERNEL32.dll",
        EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(
        System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(
        void* Ptr
    );

    /// <summary>
    /// Returns the runtime's encoded form of a null pointer. An encoded slot can then be compared
    /// against this value rather than against a raw null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(
        "MSVCR100.dll",
        EntryPoint = "_encoded_null",
        CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(
        System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    public static extern void* _encoded_null(
    );

    /// <summary>
    /// Encodes a pointer for the current process. The value can be used again only after it is
    /// passed back through DecodePointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport(
        "KERNEL32.dll",
        EntryPoint = "EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(
        System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void* EncodePointer(
        void* Ptr
    );

    /// <summary>
    /// C++ member functions are bound with ThisCall, so the object pointer is the first argument.
    /// _Release drops a facet reference that _Incref added.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCP100.dll", EntryPoint = "?_Release@facet@locale@std@@QAEPAV123@XZ", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Release(
        std.locale.facet* facet
    );

    /// <summary>
    /// Adds one reference to a shared locale facet. LocaleCopy calls this after it copies the facet
    /// pointer, so each locale that refers to the facet accounts for one count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCP100.dll", EntryPoint = "?_Incref@facet@locale@std@@QAEXXZ", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Incref(
        std.locale.facet* facet
    );

    /// <summary>
    /// Binds the runtime's global operator new. The size is a byte count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* @new(
        uint size
    );

    /// <summary>
    /// Closes a registry key handle. Handles returned by RegKeyDetach belong to the caller and are
    /// closed with this call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", EntryPoint = "RegCloseKey", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int RegCloseKey(
        HKEY__* hKey
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize(
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxDetectRethrow(
        void* exceptionPointers
    );

    /// <summary>
    /// CriticalSectionTerm passes its whole object straight to this call, so the critical section
    /// must sit at the very start of that object.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void DeleteCriticalSection(
        _RTL_CRITICAL_SECTION* CriticalSection
    );

    /// <summary>
    /// Returns the byte length of a BSTR, not counting its terminator. BstrCopy and BstrCopyValue
    /// pass this length to SysAllocStringByteLen, so each copy keeps every byte, embedded zeros
    /// included.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "SysStringByteLen", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint SysStringByteLen(
        char* bstr
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _CxxThrowException(
        void* pExceptionObject,
        _s__ThrowInfo* pThrowInfo
    );

    /// <summary>
    /// On success the opened key is written through the last argument. The return value is a Win32
    /// error code, and 0 means success.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", EntryPoint = "RegOpenKeyExW", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int RegOpenKeyExW(
        HKEY__* hKey,
        char* subKey,
        uint options,
        uint samDesired,
        HKEY__** result
    );

    /// <summary>
    /// LockResource and LoadResource both work on the module and resource handles found through
    /// FindResourceW or FindResourceExW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "LockResource", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* LockResource(
        void* hResData
    );

    /// <summary>
    /// Both sizes here are byte counts, unlike wmemcpy_s. CopyCharsChecked doubles its character
    /// counts before calling this.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "memcpy_s", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int memcpy_s(
        void* s1,
        uint s1max,
        void* s2,
        uint n
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "wcstombs_s", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int wcstombs_s(
        uint* pConvertedLen,
        sbyte* mbstr,
        uint sizeInBytes,
        char* wcstr,
        uint count
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __CxxUnregisterExceptionObject(
        void* exceptionObject,
        int rethrow
    );

    /// <summary>
    /// Releases memory obtained from the global operator new. The record Free overloads and the
    /// deleting destructors release through this call, while Free(char*) uses free instead.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "delete", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void delete(
        void* p
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxExceptionFilter(
        void* ppExceptionObject,
        void* pType,
        int dwOptions,
        void* pCatchableType
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "MultiByteToWideChar", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int MultiByteToWideChar(
        uint CodePage,
        uint dwFlags,
        sbyte* lpMultiByteStr,
        int cbMultiByte,
        char* lpWideCharStr,
        int cchWideChar
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = ".dtor", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void NativeDestructor(
        void* instance
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "SizeofResource", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern uint SizeofResource(
        HINSTANCE__* hModule,
        HRSRC__* hResInfo
    );

    /// <summary>
    /// CountInWords is the buffer size in wide characters, not in bytes. FormatString passes its
    /// length straight through to it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "vswprintf_s", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int vswprintf_s(
        char* buffer,
        uint CountInWords,
        char* format,
        sbyte* argptr
    );

    /// <summary>
    /// dataSize is both read and written: on entry it holds the buffer size in bytes, and on return
    /// it holds the byte size of the value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", EntryPoint = "RegQueryValueExW", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int RegQueryValueExW(
        HKEY__* hKey,
        char* valueName,
        uint* reserved,
        uint* type,
        byte* data,
        uint* dataSize
    );

    /// <summary>
    /// Copies exactly len bytes from psz into a new BSTR. A null result means the allocation
    /// failed, and BstrCopy reports that through AtlThrow with E_OUTOFMEMORY.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "SysAllocStringByteLen", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern char* SysAllocStringByteLen(
        sbyte* psz,
        uint len
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxRegisterExceptionObject(
        void* exceptionPointers,
        void* storage
    );

    /// <summary>
    /// VariantCopy clears the destination before it copies, so the destination must already hold a
    /// valid variant. VariantCopyConstruct marks its destination empty first for this reason.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", EntryPoint = "VariantCopy", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int VariantCopy(
        tagVARIANT* varDest,
        tagVARIANT* varSrc
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "malloc", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* malloc(
        uint size
    );

    /// <summary>
    /// Pairs with malloc. Free(char*) releases through this call, so any string passed there must
    /// have come from malloc.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "free", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void free(
        void* ptr
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "InterlockedDecrement", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int InterlockedDecrement(
        int* lpAddend
    );

    /// <summary>
    /// Both counts are in wide characters. A nonzero return is an errno-style code, which
    /// CopyWideChars and CopyChars turn into HRESULTs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "wmemcpy_s", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int wmemcpy_s(
        char* s1,
        uint s1max,
        char* s2,
        uint n
    );

    /// <summary>
    /// Atomically adjusts a 32-bit count and returns the new value. StringDataAddRef uses it on the
    /// reference count at offset 12, so threads sharing one buffer do not lose updates.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "InterlockedIncrement", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int InterlockedIncrement(
        int* lpAddend
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "LoadResource", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* LoadResource(
        HINSTANCE__* hModule,
        HRSRC__* hResInfo
    );

    /// <summary>
    /// An integer resource id travels in the name pointer as a small value. GetStringResourceImage
    /// builds its block name this way.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "FindResourceW", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern HRSRC__* FindResourceW(
        HINSTANCE__* hModule,
        char* lpName,
        char* lpType
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "FindResourceExW", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern HRSRC__* FindResourceExW(
        HINSTANCE__* hModule,
        char* lpType,
        char* lpName,
        ushort wLanguage
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* OperatorNew(
        uint size
    );

    /// <summary>
    /// memmove allows the source and destination ranges to overlap, which is why the
    /// character-trait move helpers use it. The count is in bytes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(
        void* dst,
        void* src,
        uint count
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern HINSTANCE__* GetAtlModuleHandle(
        ATL.CAtlBaseModule* module,
        int resourceInstance
    );

    [System.Runtime.InteropServices.DllImport("MSVCP100.dll", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __ExceptionPtrCopy(
        void* destination,
        void* source
    );

    [System.Runtime.InteropServices.DllImport("ATL100.dll", EntryPoint = "??1CAtlBaseModule@ATL@@QAE@XZ", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void AtlBaseModuleDestruct(
        sbyte* module
    );

    [System.Runtime.InteropServices.DllImport("ATL100.dll", EntryPoint = "??1CAtlModuleT@ATL@@UAE@XZ", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void AtlModuleDestruct(
        sbyte* module
    );

    /// <summary>
    /// Each ExceptionConstruct overload binds a C++ constructor with ThisCall and returns the
    /// object pointer. This overload copies another exception into self.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??0exception@std@@QAE@ABV01@@Z", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern std.exception* ExceptionConstruct(
        std.exception* self,
        std.exception* other
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??0exception@std@@QAE@QBD@Z", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern std.exception* ExceptionConstruct(
        std.exception* self,
        sbyte** message
    );

    /// <summary>
    /// Destructor of the std::exception base. The runtime_error, system_error, ios_base failure and
    /// VDI exception destructors in this class all forward here.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "??1exception@std@@UAE@XZ", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ExceptionDestruct(
        std.exception* self
    );

    /// <summary>
    /// Returns how many wide characters the formatted output needs, not counting the terminator.
    /// GetFormattedLength exposes it so a buffer for FormatString can be sized first.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_vscwprintf", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int _vscwprintf(
        char* format,
        sbyte* argptr
    );

    /// <summary>
    /// Counts are in bytes, as with memcpy_s, but the two ranges may overlap. CopyCharsOverlapped
    /// relies on this.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int memmove_s(
        void* __s1,
        uint __s1max,
        void* __s2,
        uint __n
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void* _getFiberPtrId(
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(
        int errorNumber
    );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie(
    );

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(
        uint milliseconds
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit(
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern int __FrameUnwindFilter(
        _EXCEPTION_POINTERS* exceptionPointers
    );

    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void terminate(
    );

    [System.Runtime.CompilerServices.SpecialName]
    internal static std._Exception_ptr* ExceptionPtrAssign(std._Exception_ptr* self, std._Exception_ptr* _Rhs)
    {
        // __ExceptionPtrCopy does the whole copy. Returning self lets the assignment be used as an
        // expression.
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    internal static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        // The count is in wide characters, so shifting left by 1 converts it to bytes; for example
        // 10 characters is 20 bytes.
        return (char*)memmove(_S1, _S2, _N << 1);
    }

    /// <summary>
    /// Same byte conversion as wmemmove: 4 characters move 8 bytes. Overlapping ranges are handled
    /// because memmove is used.
    /// </summary>
    internal static char* WideCharTraitsMove(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count << 1);
    }

    /// <summary>
    /// Copies a single 16-bit unit through ushort pointers.
    /// </summary>
    internal static void WideCharTraitsAssign(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Counts bytes up to the first zero, as strlen does. For "abc" the cursor stops 3 bytes in. An
    /// empty string returns 0 without entering the loop.
    /// </summary>
    internal static uint NarrowCharTraitsLength(sbyte* _First)
    {
        sbyte* cursor = _First;
        if (*_First != 0)
        {
            do
            {
                cursor++;
            } while (*cursor != 0);
        }
        return (uint)(cursor - _First);
    }

    internal static sbyte* NarrowCharTraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        // Narrow characters are one byte each, so the count goes to memmove without scaling.
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal static void NarrowCharTraitsAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Copies the container's first pointer-sized field into the iterator, which binds the iterator
    /// to that container. With a null parent the iterator is left as it was.
    /// </summary>
    internal static void AdoptIteratorParent(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(void**)self = *(void**)_Parent;
        }
    }

    /// <summary>
    /// The type has no fields, so assignment copies nothing and just returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.EmptyBase* EmptyBaseAssign(std.EmptyBase* self, std.EmptyBase* other)
    {
        return self;
    }

    /// <summary>
    /// Forwards to the std::exception destructor. The cast assumes the exception base begins at the
    /// same address as the derived object.
    /// </summary>
    internal static void RuntimeErrorDestruct(std.runtime_error* self)
    {
        ExceptionDestruct((std.exception*)self);
    }

    /// <summary>
    /// Locales share facet objects. The pointer is copied and its count raised, so each locale that
    /// holds the facet owns one reference to it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.locale* LocaleCopy(std.locale* self, std.locale* _Right)
    {
        std.locale.facet* facet = *(std.locale.facet**)_Right;
        *(std.locale.facet**)self = facet;
        // The increment comes after the pointer is stored. The source locale still holds its own
        // reference, so the facet stays alive until then.
        _Incref(facet);
        return self;
    }

    /// <summary>
    /// Same forwarding to the base exception destructor as RuntimeErrorDestruct.
    /// </summary>
    internal static void SystemErrorDestruct(std.system_error* self)
    {
        ExceptionDestruct((std.exception*)self);
    }

    /// <summary>
    /// Same forwarding to the base exception destructor as RuntimeErrorDestruct.
    /// </summary>
    internal static void IosFailureDestruct(std.ios_base.failure* self)
    {
        ExceptionDestruct((std.exception*)self);
    }

    /// <summary>
    /// Stores the HRESULT in the first field, which is the only state this constructor writes.
    /// </summary>
    internal static ATL.CAtlException* AtlExceptionConstruct(ATL.CAtlException* self, int hr)
    {
        *(int*)self = hr;
        return self;
    }

    /// <summary>
    /// Maps CRT error codes to HRESULT throws: out of memory becomes E_OUTOFMEMORY, invalid
    /// argument or range becomes E_INVALIDARG, and anything else becomes E_FAIL. Success and the
    /// truncation code 80 pass through unchanged.
    /// </summary>
    internal static int AtlCrtErrorCheck(int nError)
    {
        switch (nError)
        {
            // Example: errno 12 takes the out-of-memory branch. If AtlThrow returns, the caller
            // gets 12 back, while the default branch returns 0 instead of the code.
            case 0:
            case 80:
                return nError;
            case 12:
                AtlThrow(-2147024882);
                return nError;
            case 22:
            case 34:
                AtlThrow(-2147024809);
                return nError;
            default:
                AtlThrow(-2147467259);
                return 0;
        }
    }

    /// <summary>
    /// Applies the same mapping as AtlCrtErrorCheck, written inline. _N1 is the destination
    /// capacity and _N the count to copy, both in wide characters.
    /// </summary>
    internal static void CopyWideChars(char* _S1, uint _N1, char* _S2, uint _N)
    {
        switch (wmemcpy_s(_S1, _N1, _S2, _N))
        {
            case 0:
            case 80:
                break;
            case 12:
                AtlThrow(-2147024882);
                break;
            case 22:
            case 34:
                AtlThrow(-2147024809);
                break;
            default:
                AtlThrow(-2147467259);
                break;
        }
    }

    /// <summary>
    /// Tests only for null: returns 1 for a non-null pointer and 0 for null.
    /// </summary>
    internal static int IsValidString(char* psz, uint nMaxLength)
    {
        return psz == null ? 0 : 1;
    }

    /// <summary>
    /// Always returns 0 after deleting the critical section, so no failure can be seen from here.
    /// </summary>
    internal static int CriticalSectionTerm(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    internal static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        // String resources come in blocks of 16 per resource entry, so the block id is id/16 + 1;
        // for example id 35 is in block 3. Type 6 is the string-table resource type.
        HRSRC__* resource = FindResourceW(hInstance, (char*)(nint)(ushort)((id >> 4) + 1u), (char*)6);
        // A string block missing from the module yields null rather than a throw. The full id, not
        // the block number, is passed on.
        if (resource == null)
        {
            return null;
        }
        return GetStringResourceImageFromResource(hInstance, resource, id);
    }

    internal static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id, ushort wLanguage)
    {
        // Uses the same block arithmetic as the overload above, but with the language given
        // explicitly; note that the type and name arguments come in the opposite order for this
        // call.
        HRSRC__* resource = FindResourceExW(hInstance, (char*)6, (char*)(nint)(ushort)((id >> 4) + 1u), wLanguage);
        // A block missing for this language yields null. This method tries no other language.
        if (resource == null)
        {
            return null;
        }
        return GetStringResourceImageFromResource(hInstance, resource, id);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.CComBSTR* BstrCopy(ATL.CComBSTR* self, ATL.CComBSTR* src)
    {
        // A null source gives a null copy. A non-null source that fails to allocate throws only
        // after the null has been stored, so the target is never left holding a stale pointer.
        char* source = *(char**)src;
        char* copy;
        if (source == null)
        {
            copy = null;
        }
        else
        {
            copy = SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        }
        *(char**)self = copy;
        if (*(char**)src != null && copy == null)
        {
            AtlThrow(-2147024882);
        }
        return self;
    }

    /// <summary>
    /// Returns a new BSTR that the caller owns. The stored string stays in place, and a failed
    /// allocation comes back as null with no throw.
    /// </summary>
    internal static char* BstrCopyValue(ATL.CComBSTR* self)
    {
        char* value = *(char**)self;
        if (value == null)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)value, SysStringByteLen(value));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BstrIsNull(ATL.CComBSTR* self)
    {
        return *(char**)self == null;
    }

    /// <summary>
    /// Zeroing the type field marks the destination as VT_EMPTY before the copy. VariantCopy's
    /// clearing of the destination then has nothing to release.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.CComVariant* VariantCopyConstruct(ATL.CComVariant* self, ATL.CComVariant* varSrc)
    {
        *(short*)self = 0;
        int result = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        // On failure the variant is turned into an error variant holding the failing HRESULT at
        // offset 8, and that HRESULT is then thrown.
        if (result < 0)
        {
            *(short*)self = 10;
            *(int*)((byte*)self + 8) = result;
            AtlThrow(result);
        }
        return self;
    }

    /// <summary>
    /// Unlike the other variant copy helpers, this one returns the HRESULT instead of throwing. The
    /// variant is left in whatever state VariantCopy produced.
    /// </summary>
    internal static int VariantCopyRaw(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// The destination is not reset first, so self must already hold a valid variant. On failure it
    /// becomes the same error variant that the copy constructor produces.
    /// </summary>
    internal static void VariantInternalCopy(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        int result = VariantCopy((tagVARIANT*)self, pSrc);
        if (result < 0)
        {
            *(short*)self = 10;
            *(int*)((byte*)self + 8) = result;
            AtlThrow(result);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.CHandle* HandleTransfer(ATL.CHandle* self, ATL.CHandle* other)
    {
        // Ownership moves: the source is nulled so only one holder ever closes the handle.
        void* handle = *(void**)other;
        *(void**)other = null;
        *(void**)self = handle;
        return self;
    }

    /// <summary>
    /// Overwrites the slot without closing any handle it already holds. A held handle should be
    /// detached or transferred before attaching a new one.
    /// </summary>
    internal static void HandleAttach(ATL.CHandle* self, void* handle)
    {
        *(void**)self = handle;
    }

    /// <summary>
    /// Gives the handle to the caller and leaves this object empty, so this object will not close
    /// it.
    /// </summary>
    internal static void* HandleDetach(ATL.CHandle* self)
    {
        void* handle = *(void**)self;
        *(void**)self = null;
        return handle;
    }

    /// <summary>
    /// Construction writes nothing; the object is returned unchanged.
    /// </summary>
    internal static ATL.CAtlReleaseManagedClassFactories* ReleaseManagedClassFactoriesConstruct(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Passes the address of ReleaseManagedClassFactoriesAtExit to _atexit_m. Nothing else happens
    /// here.
    /// </summary>
    internal static void RegisterReleaseManagedClassFactories()
    {
        _atexit_m(&ReleaseManagedClassFactoriesAtExit);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.CRegKey* RegKeyTransfer(ATL.CRegKey* self, ATL.CRegKey* key)
    {
        // The key moves to this object and the source is cleared, including its two trailing
        // fields, so only one wrapper ever closes the key.
        HKEY__* hKey = *(HKEY__**)key;
        *(HKEY__**)key = null;
        *(int*)((byte*)key + 4) = 0;
        *(int*)((byte*)key + 8) = 0;
        *(HKEY__**)self = hKey;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// The caller takes over the key and must close it, for example with RegCloseKey. The two
    /// fields after the handle are zeroed, as in the transfer.
    /// </summary>
    internal static HKEY__* RegKeyDetach(ATL.CRegKey* self)
    {
        HKEY__* hKey = *(HKEY__**)self;
        *(HKEY__**)self = null;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return hKey;
    }

    /// <summary>
    /// Takes the key without closing any key already held. The two fields after the handle are
    /// reset to 0.
    /// </summary>
    internal static void RegKeyAttach(ATL.CRegKey* self, HKEY__* hKey)
    {
        *(HKEY__**)self = hKey;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static void* StringDataGetData(ATL.CStringData* self)
    {
        // Character data starts right after the 16-byte header, and the reference count is at
        // offset 12.
        return (byte*)self + 16;
    }

    /// <summary>
    /// The increment is atomic, so copies on different threads can safely share one buffer.
    /// </summary>
    internal static void StringDataAddRef(ATL.CStringData* self)
    {
        InterlockedIncrement((int*)((byte*)self + 12));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringDataIsLocked(ATL.CStringData* self)
    {
        // A negative reference count marks the buffer as locked, meaning it is held exclusively
        // and must not be shared.
        return *(int*)((byte*)self + 12) < 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool StringDataIsShared(ATL.CStringData* self)
    {
        // More than one reference means writes have to fork the buffer first.
        return *(int*)((byte*)self + 12) > 1;
    }

    /// <summary>
    /// Ordinal compare on signed 16-bit units that returns -1, 0 or 1; the loop stops on the first
    /// difference or at a shared terminator, and the byte offset lets one cursor walk both strings.
    /// </summary>
    internal static int CompareStrings(char* pszA, char* pszB)
    {
        // Example: comparing "ab" with "ac", the first units match and are nonzero, so the cursor
        // advances; then 'b' < 'c' ends the loop with -1. Units are read as signed shorts, so
        // values of 0x8000 and above sort below plain ASCII.
        char* cursor = pszB;
        short left = *(short*)pszA;
        short right = *(short*)pszB;
        // The loop keeps going only while the left unit is not smaller, so any smaller left unit
        // falls through to -1.
        if (left >= right)
        {
            // offset is the byte distance from pszB to pszA. cursor plus offset therefore always
            // addresses the matching unit of pszA, while only cursor is advanced.
            int offset = (int)((byte*)pszA - (byte*)pszB);
            do
            {
                if (left > right)
                {
                    return 1;
                }
                // This point is reached only when left equals right, so a zero here means both
                // strings ended at the same place.
                if (left == 0)
                {
                    return 0;
                }
                cursor++;
                left = *(short*)((byte*)cursor + offset);
                right = *(short*)cursor;
            } while (left >= right);
        }
        return -1;
    }

    /// <summary>
    /// The result counts wide characters without the terminator, so a buffer for FormatString needs
    /// one more unit.
    /// </summary>
    internal static int GetFormattedLength(char* pszFormat, sbyte* args)
    {
        return _vscwprintf(pszFormat, args);
    }

    /// <summary>
    /// nLength is the buffer capacity in wide characters, the terminator included.
    /// </summary>
    internal static int FormatString(char* pszBuffer, uint nLength, char* pszFormat, sbyte* args)
    {
        return vswprintf_s(pszBuffer, nLength, pszFormat, args);
    }

    /// <summary>
    /// Counts 16-bit units before the first zero: "abc" gives 3 and an empty string gives 0. The
    /// pointer is read directly, so it must not be null; SafeStringLength is the form that accepts
    /// null.
    /// </summary>
    internal static int GetStringLength(char* pszSrc)
    {
        char* cursor = pszSrc;
        if (*(short*)pszSrc != 0)
        {
            do
            {
                cursor++;
            } while (*(short*)cursor != 0);
        }
        return (int)(cursor - pszSrc);
    }

    /// <summary>
    /// Returns the given length as is, without reading the string.
    /// </summary>
    internal static int GetStringLength(char* pszSrc, int nLength)
    {
        return nLength;
    }

    internal static void CopyChars(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // A length of -1 means the source is null-terminated; the count then includes the
        // terminator so it is copied too.
        if (nSrcLength == -1)
        {
            char* cursor = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    cursor++;
                } while (*(short*)cursor != 0);
            }
            // Example: "ab" with a length of -1 gives a count of 3, so the terminator is copied
            // along with the two characters. The destination must hold at least that many units.
            nSrcLength = (int)(cursor - pszSrc) + 1;
        }
        // Both lengths go to wmemcpy_s in wide characters. The error codes map to HRESULTs exactly
        // as in AtlCrtErrorCheck.
        switch (wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength))
        {
            case 0:
            case 80:
                break;
            case 12:
                AtlThrow(-2147024882);
                break;
            case 22:
            case 34:
                AtlThrow(-2147024809);
                break;
            default:
                AtlThrow(-2147467259);
                break;
        }
    }

    /// <summary>
    /// The caller supplies the memory; the two counts land at offsets 0 and 4.
    /// Free(VDIPerformanceSettings*) deletes the record without a destructor, since it holds only
    /// values.
    /// </summary>
    internal static IWcfBridge.VDIPerformanceSettings* CreatePerformanceSettings(IWcfBridge.VDIPerformanceSettings* self, int deployOperationsPerCore, int powerOperationsPerCore)
    {
        *(int*)self = deployOperationsPerCore;
        *(int*)((byte*)self + 4) = powerOperationsPerCore;
        return self;
    }

    /// <summary>
    /// Writes the single flag at offset 0 and returns self.
    /// </summary>
    internal static IWcfBridge.VDISecuritySettings* CreateSecuritySettings(IWcfBridge.VDISecuritySettings* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool clientMultisessionEnabled)
    {
        *(bool*)self = clientMultisessionEnabled;
        return self;
    }

    /// <summary>
    /// The seven counts fill consecutive 4-byte slots from offset 0 to offset 24, in parameter
    /// order.
    /// </summary>
    internal static IWcfBridge.DesktopPoolSummary* CreateDesktopPoolSummary(IWcfBridge.DesktopPoolSummary* self, int numberOfAllDesktops, int numberOfDeployingDesktops, int numberOfDeployedDesktops, int numberOfUndeployingDesktops, int numberOfAssignedDesktops, int numberOfConnectedDesktops, int numberOfFailedDesktops)
    {
        *(int*)self = numberOfAllDesktops;
        *(int*)((byte*)self + 4) = numberOfDeployingDesktops;
        *(int*)((byte*)self + 8) = numberOfDeployedDesktops;
        *(int*)((byte*)self + 12) = numberOfUndeployingDesktops;
        *(int*)((byte*)self + 16) = numberOfAssignedDesktops;
        *(int*)((byte*)self + 20) = numberOfConnectedDesktops;
        *(int*)((byte*)self + 24) = numberOfFailedDesktops;
        return self;
    }

    internal static IWcfBridge.MultiDatacenterSummary* CreateMultiDatacenterSummary(IWcfBridge.MultiDatacenterSummary* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool replicationEnabled)
    {
        *(bool*)self = replicationEnabled;
        return self;
    }

    /// <summary>
    /// The two nested summary pointers are stored as given, at offsets 8 and 20, and are not
    /// copied. Free(VDISummary*) deletes only this block, so each nested summary needs its own Free
    /// call.
    /// </summary>
    internal static IWcfBridge.VDISummary* CreateVdiSummary(IWcfBridge.VDISummary* self, int numberOfAllPools, int numberOfAutomaticPools, IWcfBridge.DesktopPoolSummary* allPoolsSummary, int numberOfAllBrokers, int numberOfOnlineBrokers, IWcfBridge.MultiDatacenterSummary* multiDatacenterInfo)
    {
        *(int*)self = numberOfAllPools;
        *(int*)((byte*)self + 4) = numberOfAutomaticPools;
        *(IWcfBridge.DesktopPoolSummary**)((byte*)self + 8) = allPoolsSummary;
        *(int*)((byte*)self + 12) = numberOfAllBrokers;
        *(int*)((byte*)self + 16) = numberOfOnlineBrokers;
        *(IWcfBridge.MultiDatacenterSummary**)((byte*)self + 20) = multiDatacenterInfo;
        return self;
    }

    /// <summary>
    /// The nine flags take one byte each at offsets 0 to 8, in parameter order.
    /// </summary>
    internal static IWcfBridge.DesktopPoolRedirectionPolicies* CreateRedirectionPolicies(IWcfBridge.DesktopPoolRedirectionPolicies* self,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectPrinters,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectSmartCards,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectUSBDevices,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectLocalDisks,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectRemovableDisks,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectClipboard,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectComPorts,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectSound,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool redirectMicrophone)
    {
        *(bool*)self = redirectPrinters;
        *(bool*)((byte*)self + 1) = redirectSmartCards;
        *(bool*)((byte*)self + 2) = redirectUSBDevices;
        *(bool*)((byte*)self + 3) = redirectLocalDisks;
        *(bool*)((byte*)self + 4) = redirectRemovableDisks;
        *(bool*)((byte*)self + 5) = redirectClipboard;
        *(bool*)((byte*)self + 6) = redirectComPorts;
        *(bool*)((byte*)self + 7) = redirectSound;
        *(bool*)((byte*)self + 8) = redirectMicrophone;
        return self;
    }

    internal static IWcfBridge.VDIClientDevicesSettings* CreateClientDevicesSettings(IWcfBridge.VDIClientDevicesSettings* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool approveDevicesAutomatically)
    {
        *(bool*)self = approveDevicesAutomatically;
        return self;
    }

    /// <summary>
    /// Nothing is copied; assignment just returns self.
    /// </summary>
    internal static IWcfBridge* BridgeAssign(IWcfBridge* self, IWcfBridge* other)
    {
        return self;
    }

    internal static IWcfBridge.DesktopPool* CopyDesktopPool(IWcfBridge.DesktopPool* self, IWcfBridge.DesktopPool* source)
    {
        // Records are laid out as 4-byte string slots followed by flags and ints; string slots are
        // assigned so their shared buffers are reference-counted, while value fields are copied
        // byte for byte.
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        *((byte*)self + 8) = *((byte*)source + 8);
        *(int*)((byte*)self + 12) = *(int*)((byte*)source + 12);
        *(int*)((byte*)self + 16) = *(int*)((byte*)source + 16);
        *(int*)((byte*)self + 20) = *(int*)((byte*)source + 20);
        *(int*)((byte*)self + 24) = *(int*)((byte*)source + 24);
        *(int*)((byte*)self + 28) = *(int*)((byte*)source + 28);
        *(int*)((byte*)self + 32) = *(int*)((byte*)source + 32);
        return self;
    }

    internal static IWcfBridge.VirtualizationHost* CopyVirtualizationHost(IWcfBridge.VirtualizationHost* self, IWcfBridge.VirtualizationHost* source)
    {
        // Five string slots at offsets 0 to 16, then a flag byte at 20 and an int at 24. Bytes 21
        // to 23 are not touched.
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 8), (ATL.SimpleString*)((byte*)source + 8));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 12), (ATL.SimpleString*)((byte*)source + 12));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 16), (ATL.SimpleString*)((byte*)source + 16));
        *((byte*)self + 20) = *((byte*)source + 20);
        *(int*)((byte*)self + 24) = *(int*)((byte*)source + 24);
        return self;
    }

    internal static void VdiExceptionDestruct(IWcfBridge.VDIException* self)
    {
        ExceptionDestruct((std.exception*)self);
    }

    /// <summary>
    /// Same as BridgeAssign: returns self without copying anything.
    /// </summary>
    internal static WcfBridge* WcfBridgeAssign(WcfBridge* self, WcfBridge* other)
    {
        return self;
    }

    /// <summary>
    /// All three strings pass unchanged to ConnectToBroker.
    /// </summary>
    internal static void Connect(char* brokerAddress, char* username, char* password)
    {
        ConnectToBroker(brokerAddress, username, password);
    }

    /// <summary>
    /// Forwards to DisconnectFromBroker with 0 as its only argument.
    /// </summary>
    internal static void Disconnect()
    {
        DisconnectFromBroker(0);
    }

    internal static void Free(IWcfBridge.VDICommonSettings* settings)
    {
        // Free accepts null as a no-op, and it destroys the record before delete so that owned
        // strings are released.
        if (settings != null)
        {
            CommonSettingsDestruct(settings);
            delete(settings);
        }
    }

    /// <summary>
    /// The pointer is returned even after delete has run. In that case it can only be compared, not
    /// dereferenced.
    /// </summary>
    internal static void* CommonSettingsDeletingDestructor(IWcfBridge.VDICommonSettings* self, uint flags)
    {
        CommonSettingsDestruct(self);
        // Bit 0 of the flags asks for the memory to be freed as well; without it only destruction
        // happens, for example when the object sits in an array or on the stack.
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// The record holds only plain values, so no destructor runs before delete. A null pointer is
    /// ignored.
    /// </summary>
    internal static void Free(IWcfBridge.VDIPerformanceSettings* settings)
    {
        if (settings != null)
        {
            delete(settings);
        }
    }

    /// <summary>
    /// Like the performance settings, this record holds a single flag and is deleted without a
    /// destructor. A null pointer is ignored.
    /// </summary>
    internal static void Free(IWcfBridge.VDISecuritySettings* settings)
    {
        if (settings != null)
        {
            delete(settings);
        }
    }

    /// <summary>
    /// Only the summary block itself is deleted. The nested records it points to are not freed
    /// here.
    /// </summary>
    internal static void Free(IWcfBridge.VDISummary* summary)
    {
        if (summary != null)
        {
            delete(summary);
        }
    }

    /// <summary>
    /// Two string slots at offsets 0 and 4, and nothing else.
    /// </summary>
    internal static IWcfBridge.LicenseParameter* CopyLicenseParameter(IWcfBridge.LicenseParameter* self, IWcfBridge.LicenseParameter* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        return self;
    }

    /// <summary>
    /// Releases with free rather than delete, so only strings from malloc belong here. A null
    /// pointer is ignored.
    /// </summary>
    internal static void Free(char* str)
    {
        if (str != null)
        {
            free(str);
        }
    }

    /// <summary>
    /// Each ascending and descending pair maps to the same contract key, so this result on its own
    /// carries no sort direction.
    /// </summary>
    internal static VDIBrokerContract.LogEventsOrderBy ConvertLogEventsOrderByToManagedOne(IWcfBridge.LogEventsOrderBy orderBy)
    {
        switch (orderBy)
        {
            case IWcfBridge.LogEventsOrderBy.TimeStampAsc:
                return VDIBrokerContract.LogEventsOrderBy.TimeStamp;
            case IWcfBridge.LogEventsOrderBy.TimeStampDesc:
                return VDIBrokerContract.LogEventsOrderBy.TimeStamp;
            case IWcfBridge.LogEventsOrderBy.EventSeverityAsc:
                return VDIBrokerContract.LogEventsOrderBy.EventSeverity;
            case IWcfBridge.LogEventsOrderBy.EventSeverityDesc:
                return VDIBrokerContract.LogEventsOrderBy.EventSeverity;
            case IWcfBridge.LogEventsOrderBy.EventCategoryAsc:
                return VDIBrokerContract.LogEventsOrderBy.EventCategory;
            case IWcfBridge.LogEventsOrderBy.EventCategoryDesc:
                return VDIBrokerContract.LogEventsOrderBy.EventCategory;
            case IWcfBridge.LogEventsOrderBy.EventTypeAsc:
                return VDIBrokerContract.LogEventsOrderBy.EventType;
            case IWcfBridge.LogEventsOrderBy.EventTypeDesc:
                return VDIBrokerContract.LogEventsOrderBy.EventType;
            case IWcfBridge.LogEventsOrderBy.EventObjectNameAsc:
                return VDIBrokerContract.LogEventsOrderBy.EventObjectName;
            // Unmapped sort values fall back to the time stamp; the direction travels in the ascending argument.
            default:
                return VDIBrokerContract.LogEventsOrderBy.TimeStamp;
        }
    }

    internal static int ConvertTimeFromWcfOne(System.DateTime wcfTime)
    {
        // MinValue stands for "no time" and maps to 0, the same sentinel the filter converters
        // test for.
        if (wcfTime == System.DateTime.MinValue)
        {
            return 0;
        }
        // The epoch has Kind Unspecified. Subtracting it from the UTC value compares raw ticks,
        // which gives the time since the epoch in UTC.
        System.DateTime epoch = new System.DateTime(1970, 1, 1);
        System.TimeSpan elapsed = wcfTime.ToUniversalTime() - epoch;
        // Seconds since the 1970 epoch in UTC; a time before the epoch or beyond the 32-bit
        // unsigned range makes ToUInt32 throw OverflowException. For example, 1970-01-02 UTC gives
        // 86400.
        return (int)System.Convert.ToUInt32(elapsed.TotalSeconds);
    }

    internal static System.DateTime ConvertTimeToWcfOne(int time)
    {
        System.DateTime epoch = new System.DateTime(1970, 1, 1);
        // This is the inverse of the conversion above: 86400 gives 1970-01-02 UTC, returned as
        // local time.
        System.DateTime utcTime = epoch.AddSeconds(System.Convert.ToDouble(time));
        // ToLocalTime treats a value of Unspecified kind as UTC, so the sum is shifted into the
        // machine's time zone.
        return utcTime.ToLocalTime();
    }

    /// <summary>
    /// Reads a fixed layout: an int at 0, five string pointers at 4 to 20, two ints at 24 and 28,
    /// and two timestamps at 32 and 36. The pointer is read directly, so it must not be null.
    /// </summary>
    internal static VDIBrokerContract.LogEventsFilter ConvertLogEventsFilterToManagedOne(IWcfBridge.LogEventsFilter* filter)
    {
        VDIBrokerContract.LogEventsFilter result = new VDIBrokerContract.LogEventsFilter();
        // The int is cast to the contract enum as is. Values without a named member pass through
        // unchanged, and the same holds for the category and severity casts.
        result.EventSource = (VDIBrokerContract.LogEvent.Sources)(*(int*)filter);
        // new string on a null char pointer yields an empty string, so absent text fields become
        // empty rather than null.
        result.EventObjectGuid = new string(*(char**)((byte*)filter + 4));
        result.EventObjectName = new string(*(char**)((byte*)filter + 8));
        result.EventType = new string(*(char**)((byte*)filter + 12));
        result.Username = new string(*(char**)((byte*)filter + 16));
        result.Component = new string(*(char**)((byte*)filter + 20));
        result.EventCategory = (VDIBrokerContract.LogEvent.Categories)(*(int*)((byte*)filter + 24));
        result.EventSeverities = (VDIBrokerContract.Severity)(*(int*)((byte*)filter + 28));
        int fromTimeStamp = *(int*)((byte*)filter + 32);
        // A timestamp of 0 means the range is open, so From falls back to MinValue and Till to
        // MaxValue.
        result.FromTimeStamp = fromTimeStamp != 0 ? ConvertTimeToWcfOne(fromTimeStamp) : System.DateTime.MinValue;
        int tillTimeStamp = *(int*)((byte*)filter + 36);
        result.TillTimeStamp = tillTimeStamp != 0 ? ConvertTimeToWcfOne(tillTimeStamp) : System.DateTime.MaxValue;
        return result;
    }

    /// <summary>
    /// An int at 0, strings at 4 to 16, an int at 20, strings at 24 and 28, an int at 32, and
    /// strings at 36 and 40. Each slot is copied in place, in that order.
    /// </summary>
    internal static IWcfBridge.LogEvent* CopyLogEvent(IWcfBridge.LogEvent* self, IWcfBridge.LogEvent* source)
    {
        *(int*)self = *(int*)source;
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 8), (ATL.SimpleString*)((byte*)source + 8));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 12), (ATL.SimpleString*)((byte*)source + 12));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 16), (ATL.SimpleString*)((byte*)source + 16));
        *(int*)((byte*)self + 20) = *(int*)((byte*)source + 20);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 24), (ATL.SimpleString*)((byte*)source + 24));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 28), (ATL.SimpleString*)((byte*)source + 28));
        *(int*)((byte*)self + 32) = *(int*)((byte*)source + 32);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 36), (ATL.SimpleString*)((byte*)source + 36));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 40), (ATL.SimpleString*)((byte*)source + 40));
        return self;
    }

    /// <summary>
    /// Two string slots, then one flag byte at offset 8.
    /// </summary>
    internal static IWcfBridge.Broker* CopyBroker(IWcfBridge.Broker* self, IWcfBridge.Broker* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        *((byte*)self + 8) = *((byte*)source + 8);
        return self;
    }

    /// <summary>
    /// Both display-name directions map to the name key. Apart from IsAutomaticPoolAsc, every other
    /// value also sorts by name.
    /// </summary>
    internal static VDIBrokerContract.DesktopPoolsOrderBy ConvertDesktopPoolsOrderByToManagedOne(IWcfBridge.DesktopPoolsOrderBy orderBy)
    {
        switch (orderBy)
        {
            case IWcfBridge.DesktopPoolsOrderBy.DisplayNameAsc:
                return VDIBrokerContract.DesktopPoolsOrderBy.DesktopPoolName;
            case IWcfBridge.DesktopPoolsOrderBy.DisplayNameDesc:
                return VDIBrokerContract.DesktopPoolsOrderBy.DesktopPoolName;
            case IWcfBridge.DesktopPoolsOrderBy.IsAutomaticPoolAsc:
                return VDIBrokerContract.DesktopPoolsOrderBy.IsAutomatic;
            default:
                return VDIBrokerContract.DesktopPoolsOrderBy.DesktopPoolName;
        }
    }

    /// <summary>
    /// Convenience overload: no ordering, true for the flag, and 0 for both trailing arguments.
    /// </summary>
    internal static IWcfBridge.DesktopPool* GetDesktopPools(uint* pCount)
    {
        return GetDesktopPools(pCount, IWcfBridge.DesktopPoolsOrderBy.None, true, 0, 0);
    }

    /// <summary>
    /// Runs DesktopPoolDestruct before delete so the record's string slots are released. A null
    /// pointer is a no-op.
    /// </summary>
    internal static void Free(IWcfBridge.DesktopPool* desktopPool)
    {
        if (desktopPool != null)
        {
            DesktopPoolDestruct(desktopPool);
            delete(desktopPool);
        }
    }

    /// <summary>
    /// Same flag rule as CommonSettingsDeletingDestructor: when bit 0 is set, the memory is freed
    /// after destruction.
    /// </summary>
    internal static void* DesktopPoolDeletingDestructor(IWcfBridge.DesktopPool* self, uint flags)
    {
        DesktopPoolDestruct(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// The pool summary holds only counts, so it is deleted without a destructor. A null pointer is
    /// ignored.
    /// </summary>
    internal static void Free(IWcfBridge.DesktopPoolSummary* desktopPoolSummary)
    {
        if (desktopPoolSummary != null)
        {
            delete(desktopPoolSummary);
        }
    }

    /// <summary>
    /// Forwards with 0 as the middle argument.
    /// </summary>
    internal static void UpdateDesktopPool(char* desktopPoolGuid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool needRedeploy)
    {
        UpdateDesktopPool(desktopPoolGuid, 0, needRedeploy);
    }

    /// <summary>
    /// Three string slots at offsets 0, 4 and 8.
    /// </summary>
    internal static IWcfBridge.UserAccount* CopyUserAccount(IWcfBridge.UserAccount* self, IWcfBridge.UserAccount* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 8), (ATL.SimpleString*)((byte*)source + 8));
        return self;
    }

    /// <summary>
    /// Destroys the account's strings before releasing its memory. A null pointer is ignored.
    /// </summary>
    internal static void Free(IWcfBridge.UserAccount* userAccount)
    {
        if (userAccount != null)
        {
            UserAccountDestruct(userAccount);
            delete(userAccount);
        }
    }

    internal static void* UserAccountDeletingDestructor(IWcfBridge.UserAccount* self, uint flags)
    {
        UserAccountDestruct(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Only Name and Status have contract equivalents. Any other value sorts by host name.
    /// </summary>
    internal static VDIBrokerContract.VirtualizationHostsOrderBy ConvertVirtualizationHostsOrderByToManagedOne(IWcfBridge.VirtualizationHostsOrderBy orderBy)
    {
        if (orderBy == IWcfBridge.VirtualizationHostsOrderBy.Name)
        {
            return VDIBrokerContract.VirtualizationHostsOrderBy.HostName;
        }
        if (orderBy == IWcfBridge.VirtualizationHostsOrderBy.Status)
        {
            return VDIBrokerContract.VirtualizationHostsOrderBy.IsOnline;
        }
        return VDIBrokerContract.VirtualizationHostsOrderBy.HostName;
    }

    /// <summary>
    /// Two string slots followed by two flag bytes, at offsets 8 and 9.
    /// </summary>
    internal static IWcfBridge.VirtualizationHostExtensionState* CopyExtensionState(IWcfBridge.VirtualizationHostExtensionState* self, IWcfBridge.VirtualizationHostExtensionState* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        *((byte*)self + 8) = *((byte*)source + 8);
        *((byte*)self + 9) = *((byte*)source + 9);
        return self;
    }

    internal static VDIBrokerContract.ManagedDesktopProperties ConvertManagedDesktopsOrderByToManagedOne(IWcfBridge.ManagedDesktopsOrderBy orderBy)
    {
        switch (orderBy)
        {
            case IWcfBridge.ManagedDesktopsOrderBy.DesktopName:
                return VDIBrokerContract.ManagedDesktopProperties.DesktopName;
            case IWcfBridge.ManagedDesktopsOrderBy.DesktopIpAddress:
                return VDIBrokerContract.ManagedDesktopProperties.DesktopIpAddress;
            case IWcfBridge.ManagedDesktopsOrderBy.DesktopPoolName:
                return VDIBrokerContract.ManagedDesktopProperties.DesktopPoolName;
            case IWcfBridge.ManagedDesktopsOrderBy.VirtualizationHostName:
                return VDIBrokerContract.ManagedDesktopProperties.VirtualizationHostName;
            default:
                // Unmapped values sort by Guid rather than leaving the order unspecified.
                return VDIBrokerContract.ManagedDesktopProperties.DesktopGuid;
        }
    }

    /// <summary>
    /// Only the two in-progress states have a direct match. For example, Deploying maps across, and
    /// every other contract state reads back as InventoryOnly.
    /// </summary>
    internal static IWcfBridge.ManagedDesktop.States ConvertManagedDesktopStateFromWcfOne(VDIBrokerContract.ManagedDesktopBaseStates managedState)
    {
        switch (managedState)
        {
            case VDIBrokerContract.ManagedDesktopBaseStates.Deploying:
                return IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedDeploying;
            case VDIBrokerContract.ManagedDesktopBaseStates.Undeploying:
                return IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedUndeploying;
            default:
                // Unknown managed states fall back to InventoryOnly rather than throwing.
                return IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesInventoryOnly;
        }
    }

    /// <summary>
    /// In a round trip, Deploying and Undeploying survive conversion in both directions.
    /// InventoryOnly goes out as NotReady and comes back as InventoryOnly.
    /// </summary>
    internal static VDIBrokerContract.ManagedDesktopBaseStates ConvertManagedDesktopStateToWcfOne(IWcfBridge.ManagedDesktop.States state)
    {
        switch (state)
        {
            case IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedDeploying:
                return VDIBrokerContract.ManagedDesktopBaseStates.Deploying;
            case IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedUndeploying:
                return VDIBrokerContract.ManagedDesktopBaseStates.Undeploying;
            default:
                // States the contract has no member for become NotReady.
                return VDIBrokerContract.ManagedDesktopBaseStates.NotReady;
        }
    }

    internal static void Free(IWcfBridge.ManagedDesktop* managedDesktop)
    {
        if (managedDesktop != null)
        {
            ManagedDesktopDestruct(managedDesktop);
            delete(managedDesktop);
        }
    }

    internal static void* ManagedDesktopDeletingDestructor(IWcfBridge.ManagedDesktop* self, uint flags)
    {
        ManagedDesktopDestruct(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Layout read: three strings at offsets 0 to 8, the enabled flag at 12, six strings at 16 to
    /// 36, and the state at 40.
    /// </summary>
    internal static VDIBrokerContract.ManagedDesktopsFilter ConvertManagedDesktopsFilterToManagedOne(IWcfBridge.ManagedDesktopsFilter* filter)
    {
        // Only this filter converter accepts null and returns null; the others dereference the
        // pointer directly.
        if (filter == null)
        {
            return null;
        }
        VDIBrokerContract.ManagedDesktopsFilter result = new VDIBrokerContract.ManagedDesktopsFilter();
        result.DesktopName = new string(*(char**)filter);
        result.DesktopIpAddress = new string(*(char**)((byte*)filter + 4));
        result.DesktopPoolGuid = new string(*(char**)((byte*)filter + 8));
        int isDesktopEnabled = *(int*)((byte*)filter + 12);
        // A tri-state field: 0 means no filter, 1 means enabled, and any other non-zero value
        // means disabled.
        result.IsDesktopEnabled = isDesktopEnabled != 0 ? new System.Nullable<bool>(isDesktopEnabled == 1) : null;
        result.DesktopPoolName = new string(*(char**)((byte*)filter + 16));
        result.UserLogonName = new string(*(char**)((byte*)filter + 20));
        result.UserDisplayName = new string(*(char**)((byte*)filter + 24));
        result.UserEmail = new string(*(char**)((byte*)filter + 28));
        result.VirtualizationHostName = new string(*(char**)((byte*)filter + 32));
        result.VirtualizationHostGuid = new string(*(char**)((byte*)filter + 36));
        int state = *(int*)((byte*)filter + 40);
        // A state of 0 means no state filter; any other value goes through the state conversion,
        // where unknown values become NotReady.
        result.State = state != 0
            ? new System.Nullable<VDIBrokerContract.ManagedDesktopBaseStates>(ConvertManagedDesktopStateToWcfOne((IWcfBridge.ManagedDesktop.States)state))
            : null;
        return result;
    }

    /// <summary>
    /// Eleven string slots at offsets 0 to 40, an int at 44, a flag byte at 48 and a last string at
    /// 52.
    /// </summary>
    internal static IWcfBridge.ManagedDesktop* CopyManagedDesktop(IWcfBridge.ManagedDesktop* self, IWcfBridge.ManagedDesktop* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 8), (ATL.SimpleString*)((byte*)source + 8));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 12), (ATL.SimpleString*)((byte*)source + 12));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 16), (ATL.SimpleString*)((byte*)source + 16));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 20), (ATL.SimpleString*)((byte*)source + 20));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 24), (ATL.SimpleString*)((byte*)source + 24));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 28), (ATL.SimpleString*)((byte*)source + 28));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 32), (ATL.SimpleString*)((byte*)source + 32));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 36), (ATL.SimpleString*)((byte*)source + 36));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 40), (ATL.SimpleString*)((byte*)source + 40));
        *(int*)((byte*)self + 44) = *(int*)((byte*)source + 44);
        *((byte*)self + 48) = *((byte*)source + 48);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 52), (ATL.SimpleString*)((byte*)source + 52));
        return self;
    }

    /// <summary>
    /// Forwards with 0 as the third argument.
    /// </summary>
    internal static void ExecuteManagedDesktopOperation(char* desktopGuid, IWcfBridge.ManagedDesktopOperations operation)
    {
        ExecuteManagedDesktopOperation(desktopGuid, operation, 0);
    }

    /// <summary>
    /// Two string slots at offsets 0 and 4.
    /// </summary>
    internal static IWcfBridge.VirtualEnvironmentInfo* CopyVirtualEnvironmentInfo(IWcfBridge.VirtualEnvironmentInfo* self, IWcfBridge.VirtualEnvironmentInfo* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        return self;
    }

    /// <summary>
    /// The record holds a single flag, so it is deleted without a destructor. A null pointer is
    /// ignored.
    /// </summary>
    internal static void Free(IWcfBridge.VDIClientDevicesSettings* settings)
    {
        if (settings != null)
        {
            delete(settings);
        }
    }

    /// <summary>
    /// Destroys the device record's strings before delete. A null pointer is a no-op.
    /// </summary>
    internal static void Free(IWcfBridge.ClientDevice* clientDevice)
    {
        if (clientDevice != null)
        {
            ClientDeviceDestruct(clientDevice);
            delete(clientDevice);
        }
    }

    internal static void* ClientDeviceDeletingDestructor(IWcfBridge.ClientDevice* self, uint flags)
    {
        ClientDeviceDestruct(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Layout read: four strings at offsets 0 to 12, the request-time range at 16 and 20, the
    /// approval status at 24, the approval-time range at 28 and 32, and two strings at 36 and 40.
    /// </summary>
    internal static VDIBrokerContract.ClientDevicesFilter ConvertClientDevicesFilterToManagedOne(IWcfBridge.ClientDevicesFilter* filter)
    {
        VDIBrokerContract.ClientDevicesFilter result = new VDIBrokerContract.ClientDevicesFilter();
        result.ClientDeviceGuid = new string(*(char**)filter);
        result.DeviceName = new string(*(char**)((byte*)filter + 4));
        result.DeviceIPAddress = new string(*(char**)((byte*)filter + 8));
        result.LastUserLogonName = new string(*(char**)((byte*)filter + 12));
        int fromRequestTime = *(int*)((byte*)filter + 16);
        // Each range end treats 0 as open. For example, a FromRequestTime of 86400 becomes one day
        // after the epoch in local time, while a TillRequestTime of 0 becomes MaxValue.
        result.FromRequestTime = fromRequestTime != 0 ? ConvertTimeToWcfOne(fromRequestTime) : System.DateTime.MinValue;
        int tillRequestTime = *(int*)((byte*)filter + 20);
        result.TillRequestTime = tillRequestTime != 0 ? ConvertTimeToWcfOne(tillRequestTime) : System.DateTime.MaxValue;
        // The status int is cast without any range check.
        result.ApproveStatus = (VDIBrokerContract.ClientDevice.Statuses)(*(int*)((byte*)filter + 24));
        int fromApproveTime = *(int*)((byte*)filter + 28);
        result.FromApproveTime = fromApproveTime != 0 ? ConvertTimeToWcfOne(fromApproveTime) : System.DateTime.MinValue;
        int tillApproveTime = *(int*)((byte*)filter + 32);
        result.TillApproveTime = tillApproveTime != 0 ? ConvertTimeToWcfOne(tillApproveTime) : System.DateTime.MaxValue;
        result.ApprovePerson = new string(*(char**)((byte*)filter + 36));
        result.ClientVersion = new string(*(char**)((byte*)filter + 40));
        return result;
    }

    /// <summary>
    /// Six keys map one to one. Any other value sorts by device Guid.
    /// </summary>
    internal static VDIBrokerContract.ClientDevicesOrderBy ConvertClientDevicesOrderByToManagedOne(IWcfBridge.ClientDevicesOrderBy orderBy)
    {
        switch (orderBy)
        {
            case IWcfBridge.ClientDevicesOrderBy.DeviceName:
                return VDIBrokerContract.ClientDevicesOrderBy.DeviceName;
            case IWcfBridge.ClientDevicesOrderBy.DeviceIp:
                return VDIBrokerContract.ClientDevicesOrderBy.DeviceIPAddress;
            case IWcfBridge.ClientDevicesOrderBy.LastUser:
                return VDIBrokerContract.ClientDevicesOrderBy.LastUserLogonName;
            case IWcfBridge.ClientDevicesOrderBy.RequestTime:
                return VDIBrokerContract.ClientDevicesOrderBy.RequestTime;
            case IWcfBridge.ClientDevicesOrderBy.ApproveTime:
                return VDIBrokerContract.ClientDevicesOrderBy.ApproveTime;
            case IWcfBridge.ClientDevicesOrderBy.ApprovePerson:
                return VDIBrokerContract.ClientDevicesOrderBy.ApprovePerson;
            default:
                return VDIBrokerContract.ClientDevicesOrderBy.ClientDeviceGuid;
        }
    }

    /// <summary>
    /// Nine string slots at offsets 0 to 32, three ints at 36 to 44, and two strings at 48 and 52.
    /// </summary>
    internal static IWcfBridge.ClientDevice* CopyClientDevice(IWcfBridge.ClientDevice* self, IWcfBridge.ClientDevice* source)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)source);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 4), (ATL.SimpleString*)((byte*)source + 4));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 8), (ATL.SimpleString*)((byte*)source + 8));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 12), (ATL.SimpleString*)((byte*)source + 12));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 16), (ATL.SimpleString*)((byte*)source + 16));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 20), (ATL.SimpleString*)((byte*)source + 20));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 24), (ATL.SimpleString*)((byte*)source + 24));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 28), (ATL.SimpleString*)((byte*)source + 28));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 32), (ATL.SimpleString*)((byte*)source + 32));
        *(int*)((byte*)self + 36) = *(int*)((byte*)source + 36);
        *(int*)((byte*)self + 40) = *(int*)((byte*)source + 40);
        *(int*)((byte*)self + 44) = *(int*)((byte*)source + 44);
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 48), (ATL.SimpleString*)((byte*)source + 48));
        SimpleStringAssign((ATL.SimpleString*)((byte*)self + 52), (ATL.SimpleString*)((byte*)source + 52));
        return self;
    }

    internal static void ExecuteClientDeviceOperation(char* clientDeviceGuid, IWcfBridge.ClientDeviceOperations operation)
    {
        // Forwards with 0 as the third argument.
        ExecuteClientDeviceOperation(clientDeviceGuid, operation, 0);
    }

    /// <summary>
    /// The object is first put into the empty inline state so the assignment that follows sees a
    /// valid string with nothing to free.
    /// </summary>
    internal static std.NarrowString* NarrowStringConstruct(std.NarrowString* self, sbyte* _Ptr)
    {
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
        // A strlen-style scan: "hi" gives 2, which is passed with the pointer to the
        // three-argument assign.
        sbyte* cursor = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                cursor++;
            } while (*cursor != 0);
        }
        NarrowStringAssign(self, _Ptr, (uint)(cursor - _Ptr));
        return self;
    }

    /// <summary>
    /// Uses the two-argument assign, which takes over the source's heap buffer or copies its inline
    /// bytes and then resets the source to empty. _Right is therefore empty after this call.
    /// </summary>
    internal static std.NarrowString* NarrowStringConstruct(std.NarrowString* self, std.NarrowString* _Right)
    {
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
        NarrowStringAssign(self, _Right);
        return self;
    }

    internal static void NarrowStringTidy(std.NarrowString* self)
    {
        // Capacity 15 with length 0 and a zero first byte is the empty inline form every
        // constructor and reset writes.
        if (16u <= (uint)(*(int*)((byte*)self + 20)))
        {
            // The heap pointer and the inline bytes share offset 0. The pointer is therefore read
            // and deleted before the first byte is zeroed.
            delete(*(void**)self);
        }
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// Starts from the empty inline state (capacity 7, length 0, zero terminator), then copies all
    /// of _Right. Position 0 with uint.MaxValue as the count selects the whole string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static std.WideString* WideStringCopy(std.WideString* self, std.WideString* _Right)
    {
        *(int*)((byte*)self + 20) = 7;
        *(int*)((byte*)self + 16) = 0;
        *(short*)self = 0;
        WideStringAssign(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    internal static void WideStringTidy(std.WideString* self)
    {
        // Wide strings hold 7 characters inline, so a capacity of 8 or more means the buffer is on
        // the heap and owned by this object.
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            delete(*(void**)self);
        }
        *(int*)((byte*)self + 20) = 7;
        *(int*)((byte*)self + 16) = 0;
        *(short*)self = 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.WideCString* CStringCopy(ATL.WideCString* self, ATL.WideCString* strSrc)
    {
        // The character pointer sits 16 bytes past its shared header, so the header is recovered
        // by stepping back 16 bytes; the clone's data pointer is stored again 16 bytes in.
        ATL.CStringData* data = CloneStringData((ATL.CStringData*)(*(byte**)strSrc - 16));
        *(byte**)self = (byte*)data + 16;
        return self;
    }

    internal static ATL.WideCString* CStringAssign(ATL.WideCString* self, ATL.WideCString* strSrc)
    {
        SimpleStringAssign((ATL.SimpleString*)self, (ATL.SimpleString*)strSrc);
        return self;
    }

    /// <summary>
    /// A null argument is handed to AtlThrow with E_FAIL before anything is read. The result
    /// follows CompareStrings: -1, 0 or 1.
    /// </summary>
    internal static int CStringCompare(ATL.WideCString* self, char* psz)
    {
        if (psz == null)
        {
            AtlThrow(-2147467259);
        }
        return CompareStrings(*(char**)self, psz);
    }

    /// <summary>
    /// Returns the stored character pointer itself, not a copy. It stays valid only as long as the
    /// string's buffer does.
    /// </summary>
    internal static char* SimpleStringToPointer(ATL.SimpleString* self)
    {
        return *(char**)self;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static BrokerClientRoot* BrokerClientRootConstruct(BrokerClientRoot* self)
    {
        // Allocates a normal GC handle with no target yet, so the managed client can be set later
        // and is kept alive while native code holds it.
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void BrokerClientRootDestruct(BrokerClientRoot* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(void**)self);
        // The handle has to be freed exactly once; the slot is nulled afterwards.
        handle.Free();
        *(void**)self = null;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static BrokerClientRoot* BrokerClientRootAssign(BrokerClientRoot* self, CommunicationLib.IVDIBrokerOperationsClient client)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(void**)self);
        // Swaps the target in place without reallocating the handle.
        handle.Target = client;
        return self;
    }

    /// <summary>
    /// Returns null until a client has been assigned, because the handle was allocated with a null
    /// target.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CommunicationLib.IVDIBrokerOperationsClient BrokerClientRootArrow(BrokerClientRoot* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(void**)self);
        return (CommunicationLib.IVDIBrokerOperationsClient)handle.Target;
    }

    /// <summary>
    /// Identical to BrokerClientRootArrow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CommunicationLib.IVDIBrokerOperationsClient BrokerClientRootGet(BrokerClientRoot* self)
    {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(void**)self);
        return (CommunicationLib.IVDIBrokerOperationsClient)handle.Target;
    }

    internal static std.NarrowString* NarrowStringAssign(std.NarrowString* self, std.NarrowString* _Right)
    {
        // Self-assignment is skipped. Otherwise self's heap buffer would be released and then used
        // as the source. After the transfer, the source is reset to the empty inline form, so it
        // never refers to the buffer that self now owns.
        if (self != _Right)
        {
            // A capacity of 16 or more means a heap buffer is owned and has to be released before
            // the object returns to its inline state.
            if (16u <= (uint)(*(int*)((byte*)self + 20)))
            {
                delete(*(void**)self);
            }
            *(int*)((byte*)self + 20) = 15;
            *(int*)((byte*)self + 16) = 0;
            *(sbyte*)self = 0;
            // A capacity below 16 means the text lives inline in the object, so the bytes (length
            // plus terminator) are copied; otherwise the heap pointer is moved over and taken from
            // the source.
            if ((uint)(*(int*)((byte*)_Right + 20)) < 16u)
            {
                // Example: an inline source of length 5 moves 6 bytes, terminator included.
                memmove(self, _Right, (uint)(*(int*)((byte*)_Right + 16) + 1));
            }
            else
            {
                *(void**)self = *(void**)_Right;
                *(void**)_Right = null;
            }
            *(int*)((byte*)self + 16) = *(int*)((byte*)_Right + 16);
            *(int*)((byte*)self + 20) = *(int*)((byte*)_Right + 20);
            *(int*)((byte*)_Right + 20) = 15;
            *(int*)((byte*)_Right + 16) = 0;
            *(sbyte*)_Right = 0;
        }
        return self;
    }

    /// <summary>
    /// Measures _Ptr as strlen does, then passes the pointer and length to the three-argument
    /// assign.
    /// </summary>
    internal static std.NarrowString* NarrowStringAssign(std.NarrowString* self, sbyte* _Ptr)
    {
        sbyte* cursor = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                cursor++;
            } while (*cursor != 0);
        }
        return NarrowStringAssign(self, _Ptr, (uint)(cursor - _Ptr));
    }

    /// <summary>
    /// The length in bytes, terminator excluded, read from offset 16.
    /// </summary>
    internal static uint NarrowStringSize(std.NarrowString* self)
    {
        return (uint)(*(int*)((byte*)self + 16));
    }

    /// <summary>
    /// The allocator and value types carry no state. Their constructors, destructors and
    /// assignments do nothing beyond returning self.
    /// </summary>
    internal static std.NarrowStringValue* NarrowStringValueConstruct(std.NarrowStringValue* self, std.CharAllocator* _Al)
    {
        return self;
    }

    internal static void NarrowStringValueDestruct(std.NarrowStringValue* self)
    {
    }

    internal static std.CharAllocator* CharAllocatorConstruct(std.CharAllocator* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.CharAllocator* CharAllocatorAssign(std.CharAllocator* self, std.CharAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// The length in wide characters, read from offset 16.
    /// </summary>
    internal static uint WideStringSize(std.WideString* self)
    {
        return (uint)(*(int*)((byte*)self + 16));
    }

    internal static std.WideStringValue* WideStringValueConstruct(std.WideStringValue* self, std.WideCharAllocator* _Al)
    {
        return self;
    }

    internal static void WideStringValueDestruct(std.WideStringValue* self)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static std.WideCharAllocator* WideCharAllocatorAssign(std.WideCharAllocator* self, std.WideCharAllocator* other)
    {
        return self;
    }

    internal static ATL.WideCString* CStringAssign(ATL.WideCString* self, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            // Counts 16-bit units up to the terminator: "abc" gives 3.
            char* cursor = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    cursor++;
                } while (*(short*)cursor != 0);
            }
            length = (int)(cursor - pszSrc);
        }
        // A null source is treated as an empty string of length 0.
        SimpleStringSetString((ATL.SimpleString*)self, pszSrc, length);
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CStringCheckImplicitLoad(ATL.WideCString* self, void* pv)
    {
        bool loaded = false;
        // A non-null value below 65536 is taken as a resource id rather than a string pointer; it
        // still counts as handled when no module contains the string, leaving the string
        // unchanged.
        if (pv != null && ((nint)pv & -65536) == 0)
        {
            // Example: a pv of 0x1234 passes the mask test and gives id 4660.
            uint id = (ushort)(nint)pv;
            HINSTANCE__* instance = FindStringResourceInstance(id, 0);
            if (instance != null)
            {
                CStringLoadString(self, instance, id);
            }
            loaded = true;
        }
        return loaded;
    }

    /// <summary>
    /// Clones the source's shared data header instead of copying characters here. The new data
    /// pointer is placed 16 bytes past the returned header.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static ATL.SimpleString* SimpleStringCopy(ATL.SimpleString* self, ATL.SimpleString* strSrc)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)strSrc - 16);
        *(byte**)self = (byte*)CloneStringData(data) + 16;
        return self;
    }

    /// <summary>
    /// Returns the stored pointer; no copy is made.
    /// </summary>
    internal static char* SimpleStringGetString(ATL.SimpleString* self)
    {
        return *(char**)self;
    }

    /// <summary>
    /// Position 0 with uint.MaxValue as the count selects all of _Right.
    /// </summary>
    internal static std.NarrowString* NarrowStringAssignAll(std.NarrowString* self, std.NarrowString* _Right)
    {
        return NarrowStringAssign(self, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Returns the caller's result slot unchanged, since a stateless allocator has nothing to fill
    /// in.
    /// </summary>
    internal static std.CharAllocator* NarrowStringGetAllocator(std.NarrowString* self, std.CharAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// Frees the buffer with delete; the count is not passed on.
    /// </summary>
    internal static void CharAllocatorDeallocate(std.CharAllocator* self, sbyte* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static void WideStringEos(std.WideString* self, uint _Newsize)
    {
        *(int*)((byte*)self + 16) = (int)_Newsize;
        char* buffer;
        // The terminator goes into the heap buffer or the inline one depending on capacity; the
        // offset is in bytes, so a new size of 5 writes the zero at byte 10.
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            buffer = *(char**)self;
        }
        else
        {
            buffer = (char*)self;
        }
        *(short*)((byte*)buffer + (int)(_Newsize * 2u)) = 0;
    }

    internal static void WideCharAllocatorDeallocate(std.WideCharAllocator* self, char* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns 0 and leaves the string unchanged when no module holds the id. Otherwise the result
    /// comes from the three-argument load.
    /// </summary>
    internal static int CStringLoadString(ATL.WideCString* self, uint nID)
    {
        HINSTANCE__* instance = FindStringResourceInstance(nID, 0);
        if (instance == null)
        {
            return 0;
        }
        return CStringLoadString(self, instance, nID);
    }

    /// <summary>
    /// Null is treated as an empty string of length 0. Otherwise the length comes from a terminator
    /// scan, for example 2 for "hi".
    /// </summary>
    internal static ATL.SimpleString* SimpleStringAssign(ATL.SimpleString* self, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* cursor = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    cursor++;
                } while (*(short*)cursor != 0);
            }
            length = (int)(cursor - pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
        return self;
    }

    /// <summary>
    /// Points this string at the character area 16 bytes past pData. SimpleStringGetData reverses
    /// the step.
    /// </summary>
    internal static void SimpleStringAttach(ATL.SimpleString* self, ATL.CStringData* pData)
    {
        *(byte**)self = (byte*)pData + 16;
    }

    internal static ATL.CStringData* SimpleStringGetData(ATL.SimpleString* self)
    {
        return (ATL.CStringData*)(*(byte**)self - 16);
    }

    /// <summary>
    /// Makes the same call as NarrowStringAssignAll.
    /// </summary>
    internal static std.NarrowString* NarrowStringCopyAll(std.NarrowString* self, std.NarrowString* _Right)
    {
        return NarrowStringAssign(self, _Right, 0u, uint.MaxValue);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NarrowStringInside(std.NarrowString* self, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            uint capacity = (uint)(*(int*)((byte*)self + 20));
            sbyte* buffer;
            // The capacity decides which buffer is used: 16 or more means the text is on the heap.
            if (16u <= capacity)
            {
                buffer = *(sbyte**)self;
            }
            else
            {
                buffer = (sbyte*)self;
            }
            // True only when the pointer lies within the current text, from the buffer start up to
            // but not including the length, which lets callers detect a source that aliases this
            // string.
            if (_Ptr >= buffer && buffer + *(int*)((byte*)self + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    internal static uint WideStringMaxSize(std.WideString* self)
    {
        // The maximum size values are fixed caps that stay below the allocator limits, leaving
        // room for the terminator.
        return 2147483646u;
    }

    internal static char* SimpleStringGetBuffer(ATL.SimpleString* self, int nMinBufferLength)
    {
        // A negative requested length is rejected with E_INVALIDARG before the header is read.
        if (nMinBufferLength < 0)
        {
            AtlThrow(-2147024809);
        }
        // Example: a buffer with 1 reference and capacity 10, asked for 5, gives 0 | 5. That is
        // not negative, so the buffer is returned directly. With 2 references, 1 - 2 = -1 makes
        // the OR negative and forces the slow path.
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)self - 16);
        // Takes the slow path when the buffer is shared (reference count above 1 makes 1 - count
        // negative) or too small (capacity minus requested length negative); OR-ing the two
        // differences tests both signs in one branch.
        if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nMinBufferLength)) < 0)
        {
            SimpleStringPrepareWriteCore(self, nMinBufferLength);
        }
        return *(char**)self;
    }

    /// <summary>
    /// Same null and length handling as SimpleStringAssign, except that self is not returned.
    /// </summary>
    internal static void SimpleStringSetString(ATL.SimpleString* self, char* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* cursor = pszSrc;
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    cursor++;
                } while (*(short*)cursor != 0);
            }
            length = (int)(cursor - pszSrc);
        }
        SimpleStringSetString(self, pszSrc, length);
    }

    /// <summary>
    /// Example: 5 characters copied into a 10-character destination become 10 bytes into 20.
    /// </summary>
    internal static void CopyCharsChecked(char* pchDest, uint nDestLen, char* pchSrc, int nChars)
    {
        // Lengths are in characters, so both are doubled to get byte counts for the byte-based
        // copy; a return code from this call is never checked.
        memcpy_s(pchDest, nDestLen << 1, pchSrc, (uint)(nChars << 1));
    }

    /// <summary>
    /// memmove_s allows overlap. The counts are doubled the same way, so 3 characters move 6 bytes.
    /// </summary>
    internal static void CopyCharsOverlapped(char* pchDest, uint nDestLen, char* pchSrc, int nChars)
    {
        memmove_s(pchDest, nDestLen << 1, pchSrc, (uint)(nChars << 1));
    }

    /// <summary>
    /// Reports E_OUTOFMEMORY through AtlThrow.
    /// </summary>
    internal static void ThrowMemoryException()
    {
        AtlThrow(-2147024882);
    }

    /// <summary>
    /// Forwards with 0 as the second argument.
    /// </summary>
    internal static HINSTANCE__* FindResourceInstance(uint nID)
    {
        return FindStringResourceInstance(nID, 0);
    }

    /// <summary>
    /// One below uint.MaxValue.
    /// </summary>
    internal static uint NarrowStringMaxSize(std.NarrowString* self)
    {
        return 4294967294u;
    }

    /// <summary>
    /// Forwards the count with a null hint.
    /// </summary>
    internal static char* WideCharAllocatorAllocate(std.WideCharAllocator* self, uint _Count)
    {
        return AllocateWideChars(_Count, null);
    }

    /// <summary>
    /// The wide allocator is capped at int.MaxValue characters, while the narrow one allows
    /// uint.MaxValue.
    /// </summary>
    internal static uint WideCharAllocatorMaxSize(std.WideCharAllocator* self)
    {
        return int.MaxValue;
    }

    internal static int SafeStringLength(char* psz)
    {
        // Returns 0 for null instead of reading from it.
        if (psz == null)
        {
            return 0;
        }
        // Example: "ab" gives 2.
        char* cursor = psz;
        if (*(short*)psz != 0)
        {
            do
            {
                cursor++;
            } while (*(short*)cursor != 0);
        }
        return (int)(cursor - psz);
    }

    /// <summary>
    /// Rejects a negative length with E_INVALIDARG, then takes the fast or slow path. The slow path
    /// may reallocate, so pointers obtained earlier may no longer match the one returned.
    /// </summary>
    internal static char* SimpleStringPrepareWrite(ATL.SimpleString* self, int nLength)
    {
        if (nLength < 0)
        {
            AtlThrow(-2147024809);
        }
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)self - 16);
        // Same combined sign test as the buffer getter: a shared buffer or one whose capacity is
        // below nLength goes to the write core, otherwise the existing buffer is returned as is.
        if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nLength)) < 0)
        {
            SimpleStringPrepareWriteCore(self, nLength);
        }
        return *(char**)self;
    }

    internal static uint CharAllocatorMaxSize(std.CharAllocator* self)
    {
        return uint.MaxValue;
    }

    internal static void SimpleStringPrepareWriteCore(ATL.SimpleString* self, int nLength)
    {
        // Header fields read here: data length at offset 4, allocation length at offset 8 and
        // reference count at offset 12.
        ATL.CStringData* data = (ATL.CStringData*)(*(byte**)self - 16);
        int dataLength = *(int*)((byte*)data + 4);
        // The new size never drops below the current length, so the existing characters always fit
        // after a fork or reallocation.
        if (dataLength > nLength)
        {
            nLength = dataLength;
        }
        // A shared buffer must be forked before writing so other holders keep their text; only an
        // unshared buffer may be grown in place.
        if (*(int*)((byte*)data + 12) > 1)
        {
            SimpleStringFork(self, nLength);
        }
        else
        {
            int allocLength = *(int*)((byte*)data + 8);
            if (allocLength < nLength)
            {
                // Example with an odd capacity: 7 grows to 7 / 2 + 7 = 10 by integer division. A
                // request of 12 then overrides this to 12.
                int newLength = allocLength;
                // Growth is 1.5x up to 1073741824 characters, then a flat 1048576 so large strings
                // do not overflow; for example a capacity of 100 grows to 150, and if the request
                // is larger still the request wins.
                if (newLength > 1073741824)
                {
                    newLength = newLength + 1048576;
                }
                else
                {
                    newLength = newLength / 2 + newLength;
                }
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                SimpleStringReallocate(self, newLength);
            }
        }
    }

    /// <summary>
    /// Returns its argument unchanged; ForwardNarrowString does the same for strings.
    /// </summary>
    internal static std.CharAllocator* ForwardCharAllocator(std.CharAllocator* _Arg)
    {
        return _Arg;
    }

    internal static std.NarrowString* ForwardNarrowString(std.NarrowString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator is stateless, so any two compare equal: not-equal is always false and equal is
    /// always true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CharAllocatorNotEqual(std.CharAllocator* _Left, std.CharAllocator* _Right)
    {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CharAllocatorEqual(std.CharAllocator* self, std.CharAllocator* other)
    {
        return true;
    }
}
