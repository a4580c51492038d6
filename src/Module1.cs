/*
 * Declares native entry points and the managed helpers built on them. The helpers forward
 * critical-situation notifications to a processor from Product, falling back to the default
 * processor. They also hand native nodes and holders back to native release calls, convert a
 * managed client application id to a native pointer, and track module load and unload. sb stores a
 * failure message in a GCHandle-backed holder, counts itself in lt and runs rt; on failure it
 * undoes the count through ry and rethrows through qv. rx decrements the same lt on unload and
 * calls rw only when it reaches zero. _initatexit_m and _initatexit_app_domain each first bump a
 * reference count through ss and then allocate a 256-byte exit table of 32 slots.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using b;
using Autodesk.Revit;
internal partial class Module1
{
    #region Fields
    /// <summary>
    /// Set back to Progress.State.NotStarted by rj. FixedAddressValueType keeps this static at one
    /// address for its whole lifetime, so a pointer taken to it stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State la;
    /// <summary>
    /// Cleared to false by ri; like the other fields here, it stays at a fixed address.
    /// </summary>
    [FixedAddressValueType]
    internal static bool lc;
    /// <summary>
    /// Set back to Progress.State.NotStarted by rm.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State lf;
    /// <summary>
    /// Set back to Progress.State.NotStarted by rk.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State li;
    /// <summary>
    /// One-shot guard for rx: the first rx call atomically swaps it from 0 to 1 and runs teardown,
    /// and later calls see 1 and skip it. rh puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ll;
    /// <summary>
    /// rx does nothing while this is 0; rg sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ln;
    /// <summary>
    /// Set back to Progress.State.NotStarted by rl.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State lq;
    /// <summary>
    /// Slot capacity of the app-domain exit table, set to 32 by _initatexit_app_domain for its
    /// 256-byte block.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of the app-domain exit table, stored in EncodePointer form, so it must go through
    /// DecodePointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* __onexitbegin_app_domain;
    /// <summary>
    /// End of the used part of the app-domain exit table, also encoded. It equals the begin pointer
    /// right after initialization, meaning no entries are in use.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* __onexitend_app_domain;
    /// <summary>
    /// Reference count kept by sm and sn; sm resets it to 0 before counting when no lock object
    /// exists, and sn calls sk when it falls to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int mg;
    /// <summary>
    /// Raw GCHandle value read back by sg. sh clears it before handing a new object to si, and sg
    /// returns null while it is null.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* mh;
    #endregion
    #region Methods
    /// <summary>
    /// Win32 DecodePointer, reversing EncodePointer within the same process. The reliability
    /// contract lets it be called from constrained execution regions without breaking their
    /// guarantees.
    /// </summary>
    [DllImport("KERNEL32.dll")]
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [SecurityCritical()]
    [SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* DecodePointer(void* Ptr);
    /// <summary>
    /// Win32 EncodePointer, applied by _initatexit_m and _initatexit_app_domain before they store
    /// table pointers in static fields.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [SecurityCritical()]
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [DllImport("KERNEL32.dll")]
    public static extern unsafe void* EncodePointer(void* Ptr);
    /// <summary>
    /// Imports from NativeHost with this attribute set use the cdecl convention, with the caller
    /// cleaning the stack. After each call the marshaller saves the thread's last error so that
    /// Marshal.GetLastWin32Error can read it. Unmanaged pointer arguments cross the boundary
    /// unchanged.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void sx(DllRoots* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* sy(ExServiceInfo* p0, GUIDvalue* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* sz(ExServiceInfo* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* ta(ExServiceInfo* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* tb(ExServiceInfo* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* tc(GUIDvalue* p0, AString* p1);
    /// <summary>
    /// mv passes its result straight to new string(char*), so the returned pointer must reference a
    /// null-terminated UTF-16 buffer that is still alive while that copy is made.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe char* td(AString* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void te(AString* p0);
    /// <summary>
    /// Same AString-free pattern as th below, but taking a GUIDvalue instead of an
    /// ExternalServiceId.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe _GUID* tf(GUIDvalue* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ExternalServiceId* tg(ExternalServiceId* p0, ExternalServiceId* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe _GUID* th(ExternalServiceId* p0);
    /// <summary>
    /// nc calls this on the same pointer right after tv.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void ti(void* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe HostOrLinkElementId* tj(HostOrLinkElementId* p0);
    /// <summary>
    /// Two-argument overload of tk; the one-argument overload is declared further down with the
    /// same name.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe TreeNodeAllocator.info* tk(TreeNodeAllocator.info* p0, TreeNodeAllocator.info* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe sbyte* tl(ARuntimeClass* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ARuntimeClass* tm();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ARuntimeClass* tn(ARuntimeClass* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ARuntimeClass* to(AObject* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* tp();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void tq(TreeNodeAllocator* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe TreeNodeAllocator* tr(TreeNodeAllocator* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* ts(TreeNodeAllocator* p0, TreeNodeAllocator.info* p1, type_info* p2, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, uint p4, ulong p5, void* p6);
    /// <summary>
    /// nt, oa, oj and oq each cast their node to TreeNodeAllocator.info* and pass it here.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void tt(TreeNodeAllocator.info* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe TreeNodeAllocator.info* tk(TreeNodeAllocator.info* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* tu(sbyte* p0);
    /// <summary>
    /// nc calls this first on a non-null pointer read from its owner, then calls ti on the same
    /// pointer.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void tv(MEPCalculationServerInfo* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe MEPCalculationServerInfo* tw(MEPCalculationServerInfo* p0, MEPCalculationServerInfo* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ForeignElemRef* tx(ForeignElemRef* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* ty(GUIDvalue* p0, GUIDvalue* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe MEPCalculationServerInfo* tz(MEPCalculationServerInfo* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* ua(GUIDvalue* p0, GUIDvalue* p1);
    /// <summary>
    /// Overloads of ua differ only in their second parameter: a GUIDvalue pointer, a _GUID pointer,
    /// or a GUIDconstructionOption value.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* ua(GUIDvalue* p0, _GUID* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* ua(GUIDvalue* p0, GUIDconstructionOption p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* ub(uint p0, ulong p1, void* p2);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void uc(void* p0);
    /// <summary>
    /// Native single-argument delete. It is a separate overload from the managed two-argument
    /// delete further down, which is the one qd calls.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void delete(void* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* qd(AString* p0, sbyte* p1);
    /// <summary>
    /// The U1 return marshaling reads a single byte, so any nonzero byte becomes true and zero
    /// becomes false.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool ud(DebugModes.DebugMode* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool ue(ClientApplicationId* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool uf(ObserverId* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ObserverId* ug(ObserverId* p0);
    /// <summary>
    /// The ObserverId argument is passed by value, so the struct is copied onto the native call
    /// stack, while the s and br arguments stay pointers.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void uh(s* p0, ObserverId p1, br* p2);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void ui(s* p0, ObserverId p1, br* p2);
    /// <summary>
    /// pf reaches this by casting a DllBasedSingleton pointer to Singleton*.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void uj(Singleton* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe Singleton* uk(Singleton* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* ul(AString* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool um(ManageProductDisciplines* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool un(ManageProductDisciplines* p0);
    /// <summary>
    /// Has no DllImport. MethodImplOptions.Unmanaged marks the body as unmanaged code in this
    /// module, and PreserveSig keeps the signature exactly as declared.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void uo(AString* p0);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static void up();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe UIFeedbackManager* uq();
    /// <summary>
    /// The bool parameter is marshaled as one byte (U1), matching the native single-byte bool
    /// rather than the four-byte Win32 BOOL.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal extern static unsafe void* ur(ClientApplicationId* p0, char* p1, char* p2, LanguageType.Enum p3, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static bool us();
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static bool ut();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool uu(char* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe s* uv();
    /// <summary>
    /// The @ prefix lets the keyword new serve as the method name.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* @new(ulong p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool uw(ManageProductDisciplines* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool ux(ManageProductDisciplines* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool uy(ManageProductDisciplines* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe char* va(AString* p0);
    /// <summary>
    /// These imports take untyped pointers and ints and pass them through unchanged.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static int __CxxQueryExceptionSize();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe int __CxxDetectRethrow(void* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal extern static unsafe void vc(UIFeedbackManager* p0, AString* p1);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vd(UIFeedbackManager* p0, int p1);
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal extern static unsafe void ve(UIFeedbackManager* p0, int p1, int p2);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe int vf(UIFeedbackManager* p0, int p1);
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal extern static unsafe void vg(UIFeedbackManager* p0, int p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ATL.bz* vh(ATL.bz* p0, char* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ATL.ca* vi(ATL.ca* p0, ATL.IAtlStringMgr* p1);
    /// <summary>
    /// vi and vj both take an ATL.ca pointer; vi also takes the string manager that
    /// AfxGetStringManager returns.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vj(ATL.ca* p0);
    /// <summary>
    /// Imported from NativeHost rather than KERNEL32, unlike DecodePointer and EncodePointer above.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* abr(void* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ATL.IAtlStringMgr* AfxGetStringManager();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vk(ClientApplicationId* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vl(void* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe dj* vm(UpdaterId* p0, dj* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe DiscardedObjectsHospice* vn(RevitApplication* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void* vo(DiscardedObjectsHospice* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe UpdaterId* vp(UpdaterId* p0, ClientApplicationId* p1, GUIDvalue* p2);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* vq(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vr(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe GUIDvalue* vs(ClientApplicationId* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vt(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* vu(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* vv(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* vw(ClientApplicationId* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ClientApplicationId* vx(ClientApplicationId* p0, GUIDvalue* p1, AString* p2, AString* p3, AString* p4);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void vy(REVIT_MAINTAIN_STATE* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe REVIT_MAINTAIN_STATE* vz(REVIT_MAINTAIN_STATE* p0);
    /// <summary>
    /// Four-argument overload of vx; the five-argument form above takes one more AString pointer.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe ClientApplicationId* vx(ClientApplicationId* p0, GUIDvalue* p1, AString* p2, AString* p3);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe RevitApplication* wa();
    /// <summary>
    /// qk reads a critical-section pointer out of its block and passes it here.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* qd(AString* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* wb(AString* p0, AString* p1);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe AString* qd(AString* p0, AString* p1);
    /// <summary>
    /// Declared as unmanaged code in this module with no DllImport, like uo and up.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal extern static unsafe void* _getFiberPtrId();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static void _amsg_exit(int p0);
    /// <summary>
    /// Unlike its neighbours, this import does not request SetLastError, so no last-error value is
    /// captured after the call.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal extern static void __security_init_cookie();
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static void Sleep(uint p0);
    /// <summary>
    /// rv calls this only while lw is set, then resets the startup state.
    /// </summary>
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static void _cexit();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
    [DllImport("NativeHost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity()]
    internal extern static void terminate();
    /// <summary>
    /// Passes a pointer to mn to _atexit_m and nothing else, so mn runs only through whatever list
    /// _atexit_m fills.
    /// </summary>
    internal static unsafe void mm()
    {
        _atexit_m(&mn);
        return;
    }
    internal static unsafe int mv(AString* filename, AString* missingUpdaters)
    {
        // Uses the processor that Product currently returns and falls back to the default one only
        // when that is null.
        Autodesk.Revit.ICriticalSituationProcessor processor = Product.GetCriticalSituationProcessor();
        if (processor == null)
        {
            processor = Product.GetDefaultCriticalSituationProcessor();
            if (processor == null)
            {
                // Raised only when both the current and the default processor are null. The
                // FunctionId names the native handler and its source location for diagnostics.
                throw new Autodesk.Revit.Exceptions.InternalException(new Autodesk.Revit.Exceptions.FunctionId("Sources\\ProductNotificationHandlers.cpp", 38, "ProductNotificationHandlers::requiredUpdaterMissing"), "Could not get critical situation processor!");
            }
        }
        // Each AString is turned into a char pointer by td and copied into a managed string before
        // the call, so the processor never holds native buffers. Its int result is returned
        // unchanged.
        return processor.OnRequiredUpdaterMissing(new string(td(filename)), new string(td(missingUpdaters)));
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool my()
    {
        // Same lookup as mv: the current processor first, then the default one.
        Autodesk.Revit.ICriticalSituationProcessor processor = Product.GetCriticalSituationProcessor();
        if (processor == null)
        {
            processor = Product.GetDefaultCriticalSituationProcessor();
            if (processor == null)
            {
                // Thrown when neither processor is available; the FunctionId identifies the login
                // prompt handler.
                throw new Autodesk.Revit.Exceptions.InternalException(new Autodesk.Revit.Exceptions.FunctionId("Sources\\ProductNotificationHandlers.cpp", 157, "ProductNotificationHandlers::promptUserForSSOLogin"), "Could not get critical situation processor!");
            }
        }
        // The processor's bool answer is returned directly and marshaled to the native caller as a
        // single byte.
        return processor.OnPromptUserForIdentityLogin();
    }
    internal static void nb()
    {
        // Same current-then-default lookup as mv and my.
        Autodesk.Revit.ICriticalSituationProcessor processor = Product.GetCriticalSituationProcessor();
        if (processor == null)
        {
            processor = Product.GetDefaultCriticalSituationProcessor();
            if (processor == null)
            {
                // Thrown only when both lookups return null.
                throw new Autodesk.Revit.Exceptions.InternalException(new Autodesk.Revit.Exceptions.FunctionId("Sources\\ProductNotificationHandlers.cpp", 222, "ProductNotificationHandlers::documentLevelMacrosFoundWithoutEnvironment"), "Could not get critical situation processor!");
            }
        }
        // Fire-and-forget notification: no result goes back to the native side.
        processor.OnDocumentLevelMacrosFoundWithoutEnvironment();
    }
    internal static unsafe void nc(u* owner)
    {
        // Reads the first pointer-sized field of owner as the MEPCalculationServerInfo pointer it
        // holds. A null field makes the method a no-op.
        MEPCalculationServerInfo* info = *(MEPCalculationServerInfo**)owner;
        if (info != null)
        {
            // tv runs before ti on the same pointer, and the owner's field is left as it was.
            tv(info);
            ti(info);
        }
    }
    internal static unsafe void nt(aj* node)
    {
        // Hands the node to tt as a TreeNodeAllocator.info pointer; the cast assumes aj shares
        // that layout at its start.
        tt((TreeNodeAllocator.info*)node);
    }
    /// <summary>
    /// Returns without touching node, unlike nt, oa, oj and oq, which pass theirs to tt.
    /// </summary>
    internal static unsafe void nw(crs.al* node)
    {
        return;
    }
    /// <summary>
    /// Same forwarding to tt as nt, for am nodes.
    /// </summary>
    internal static unsafe void oa(am* node)
    {
        tt((TreeNodeAllocator.info*)node);
    }
    /// <summary>
    /// Same forwarding to tt, for au nodes.
    /// </summary>
    internal static unsafe void oj(au* node)
    {
        tt((TreeNodeAllocator.info*)node);
    }
    /// <summary>
    /// Another no-op node handler, like nw.
    /// </summary>
    internal static unsafe void ol(crs.av* node)
    {
        return;
    }
    /// <summary>
    /// Same forwarding to tt, for aw nodes.
    /// </summary>
    internal static unsafe void oq(aw* node)
    {
        tt((TreeNodeAllocator.info*)node);
    }
    /// <summary>
    /// Takes no action with either pointer. qd calls it when in-place construction throws.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1)
    {
        return;
    }
    /// <summary>
    /// Always throws: pError is copied into a managed string, which becomes the
    /// ApplicationException message. The pointer must be a null-terminated UTF-16 string.
    /// </summary>
    internal static unsafe void throwApplicationException(char* pError)
    {
        throw new Autodesk.Revit.Exceptions.ApplicationException(new Autodesk.Revit.Exceptions.FunctionId("d:\\sundial\\2015_px64\\source\\revit\\revitnet\\sources\\Feedbacks.cpp", 206, "throwApplicationException"), new string(pError));
    }
    internal static unsafe void ow(Autodesk.Revit.DB.ClientApplicationId managedObj, ClientApplicationId** nativeObj, ManagedToNativeParameter convParam)
    {
        // A null managed id has three outcomes. With no convParam, the method returns and leaves
        // *nativeObj untouched. With SupportNullMeaningCreateNewNative, it writes null. With any
        // other option, it throws ArgumentNullException naming convParam.ArgName.
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedToNativeOption.SupportNullMeaningCreateNewNative)
                {
                    *nativeObj = null;
                }
                else
                {
                    throw new Autodesk.Revit.Exceptions.ArgumentNullException(new Autodesk.Revit.Exceptions.FunctionId("D:\\Sundial\\2015_px64\\Source\\Revit\\RevitNET\\inc\\APIClientApplicationIdTypeConverter.h", 72, "APIClientApplicationIdTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
                }
            }
            // Reached only for a null managed id when no exception was thrown.
            return;
        }
        *nativeObj = managedObj.getNativeObjectAsClientApplicationId();
    }
    /// <summary>
    /// Casts the observer to bq* and passes it to pm.
    /// </summary>
    internal static unsafe void pa(c.CurrentUICultureObserver* observer)
    {
        pm((bq*)observer);
    }
    /// <summary>
    /// Clears gc whatever register is; the parameter is not read.
    /// </summary>
    internal static unsafe void pc(c.accessedBy_getCurrentUICultureObserverRegister* register)
    {
        gc = null;
    }
    internal static unsafe void pd()
    {
        // pb runs only while gc is null, so calling pd repeatedly does not call pb again once gc
        // is set.
        if (gc == null)
        {
            pb();
        }
    }
    /// <summary>
    /// Casts the DllBasedSingleton pointer to Singleton* and passes it to uj.
    /// </summary>
    internal static unsafe void pf(DllBasedSingleton* singleton)
    {
        uj((Singleton*)singleton);
    }
    /// <summary>
    /// Same registration pattern as mm, for pu.
    /// </summary>
    internal static unsafe void pt()
    {
        _atexit_m(&pu);
        return;
    }
    /// <summary>
    /// Builds an AString in place at target from a managed string and returns target. A null target
    /// skips qe but still counts as constructed, so null comes back without error.
    /// </summary>
    internal static unsafe AString* qd(AString* target, string pString)
    {
        ATL.bz* buffer = (ATL.bz*)target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                // qe fills the native buffer from pString; if it throws, constructed stays false.
                qe((ATL.bz*)target, pString);
            }
            constructed = true;
        }
        finally
        {
            // Runs only when qe threw. delete is handed the same pointer twice, once as the buffer
            // and once as target, and the exception then continues to the caller.
            if (!constructed)
            {
                delete(buffer, target);
            }
        }
        return target;
    }
    internal static unsafe void qk(DiscardedObjectsHospice.CriticalBlock* block)
    {
        // The block's first pointer-sized field holds the critical-section pointer, so the lock is
        // released through that stored pointer and not through the block itself.
        LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)block);
    }
    internal static unsafe void qo(dj* holder)
    {
        // Passes the pointer stored in the holder's first field to vl.
        vl(*(void**)holder);
    }
    internal static unsafe void qp(dk* holder)
    {
        // Same as qo, for a dk holder.
        vl(*(void**)holder);
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool qt()
    {
        // uint.MaxValue returns true straight away.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        // Only 0 and 1 give false; for example a reason of 2 or 3 gives true.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }
    internal static void qu(System.Exception innerException, System.Exception nestedException)
    {
        // Always throws, keeping both the first failure and the one raised while handling it.
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }
    internal static void qv(string errorMessage)
    {
        // Always throws; the message comes from the caller, such as sb's use of sf.
        throw new b.ModuleLoadException(errorMessage);
    }
    internal static void qv(string errorMessage, System.Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }
    /// <summary>
    /// rs registers rx through this, so rx runs when ModuleUninitializer raises its handlers.
    /// </summary>
    internal static void qw(System.EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }
    [SecuritySafeCritical()]
    internal static unsafe int ra(void* cookie)
    {
        // Returns 0 whatever cookie is.
        GC.KeepAlive((int.MaxValue));
        return 0;
    }
    [SecuritySafeCritical()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool rd()
    {
        // True if rb holds while lp is clear, in which case rc is never evaluated. Otherwise it
        // needs rc to hold, ls to be clear and the native startup state to still be
        // __uninitialized, which rv restores.
        return (rb() && !lp) || (rc() && !ls && __native_startup_state == __enative_startup_state.__uninitialized);
    }
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool re()
    {
        // Exposes lr unchanged.
        return lr;
    }
    internal static void rg()
    {
        // With ln at 0, a later rx returns without doing anything.
        ln = 0;
        return;
    }
    internal static void rh()
    {
        // Clearing ll lets the next rx call pass the one-shot guard again.
        ll = 0;
        return;
    }
    internal static void ri()
    {
        // Puts lc back to false.
        lc = false;
        return;
    }
    internal static void rj()
    {
        // la back to NotStarted.
        la = Progress.State.NotStarted;
        return;
    }
    internal static void rk()
    {
        // li back to NotStarted.
        li = Progress.State.NotStarted;
        return;
    }
    internal static void rl()
    {
        // lq back to NotStarted.
        lq = Progress.State.NotStarted;
        return;
    }
    internal static void rm()
    {
        // lf back to NotStarted.
        lf = Progress.State.NotStarted;
        return;
    }
    [SecurityCritical()]
    internal static unsafe void ro(LanguageSupport* support)
    {
        // Stores this stage's message in the support holder before rf runs, so a failure in rf is
        // reported with it when sb reads the holder through sf.
        se((dm*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        rf();
        return;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void rs(LanguageSupport* support)
    {
        // Replaces the holder message before registering rx, so a failed registration is reported
        // with this text.
        se((dm*)support, "The C++ module failed to load during registration for the unload events.\n");
        qw(rx);
        return;
    }
    [SecurityCritical()]
    internal static void ru()
    {
        // Shared by rx and ry so that both unload paths run the same application exit callback.
        _app_exit_callback();
        return;
    }
    [SecurityCritical()]
    internal static unsafe int rv(void* cookie)
    {
        // _exit_callback runs before any flag is cleared.
        _exit_callback();
        lp = false;
        // Only when lw is set does it call _cexit and mark native startup as uninitialized. That
        // reset lets rd's second condition hold again.
        if (lw)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            lw = false;
        }
        // ls is cleared in every case, and the method always returns 0.
        ls = false;
        return 0;
    }
    [SecurityCritical()]
    [PrePrepareMethod()]
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void rx(object source, System.EventArgs arguments)
    {
        // Unload work is skipped entirely while ln is 0.
        if (ln != 0)
        {
            // Interlocked.Exchange returns the old value, so only the thread that changes ll from
            // 0 to 1 goes on. Concurrent or repeated calls see 1 and stop.
            if (System.Threading.Interlocked.Exchange(ref ll, 1) == 0)
            {
                bool isLast;
                // lt counts loaded instances. If lt was 1 it becomes 0 and this call is last; if
                // it was 2 it becomes 1 and rw is skipped.
                if (System.Threading.Interlocked.Decrement(ref lt) == 0)
                {
                    isLast = true;
                }
                else
                {
                    isLast = false;
                }
                // ru runs on every pass through the guard; rw only after the count reaches zero.
                ru();
                if (isLast)
                {
                    rw();
                }
            }
        }
    }
    [SecurityCritical()]
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [DebuggerStepThrough()]
    internal static unsafe void ry(LanguageSupport* support, System.Exception innerException)
    {
        // Failure-path undo for sb. It does the same decrement, ru and rw steps as rx, but skips
        // the ln and ll checks.
        try
        {
            bool isLast;
            if (System.Threading.Interlocked.Decrement(ref lt) == 0)
            {
                isLast = true;
            }
            else
            {
                isLast = false;
            }
            ru();
            if (isLast)
            {
                rw();
            }
        }
        catch (System.Exception nestedException)
        {
            // An error raised during undo is wrapped together with the original load failure, so
            // neither is lost.
            qu(innerException, nestedException);
        }
    }
    [SecurityCritical()]
    internal static unsafe LanguageSupport* rz(LanguageSupport* support)
    {
        // Sets up the support holder's GCHandle through sc and returns the same pointer, so sa
        // must later free it.
        sc((dm*)support);
        return support;
    }
    [SecurityCritical()]
    internal static unsafe void sa(LanguageSupport* support)
    {
        // Frees the handle that rz created.
        sd((dm*)support);
        return;
    }
    [ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void sb(LanguageSupport* support)
    {
        bool incremented = false;
        // Prepares the catch block ahead of time so it can run under constrained conditions.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Default message, replaced by later stages such as ro and rs as they begin.
            se((dm*)support, "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try inside a constrained region. A
            // thread abort therefore cannot land between raising lt and setting incremented, so
            // the flag always matches the count.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref lt);
                incremented = true;
            }
            // Runs the remaining initialization; any exception from it goes to the catch below.
            rt(support);
        }
        catch (System.Exception exception)
        {
            if (incremented)
            {
                // Undoes the lt count only if this call made it, so lt does not drop below what
                // was added.
                ry(support, exception);
            }
            // Rethrows as a module load failure, using whatever message the last stage stored in
            // the holder.
            qv(sf((dm*)support), exception);
        }
    }
    [DebuggerStepThrough()]
    [SecuritySafeCritical()]
    internal static unsafe dm* sc(dm* holder)
    {
        // GCHandle.Alloc(null) creates a normal handle with no target yet. Its value is stored in
        // the holder's first pointer-sized field for se and sf to reach.
        IntPtr handle = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(void**)holder = handle.ToPointer();
        return holder;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void sd(dm* holder)
    {
        // Rebuilds the GCHandle from the stored value. It must not run twice on one holder,
        // because converting the nulled value back to a GCHandle throws InvalidOperationException.
        IntPtr pointer = new IntPtr(*(void**)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        handle.Free();
        *(void**)holder = null;
        return;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe dm* se(dm* holder, string text)
    {
        // The holder must already hold a handle from sc; se only retargets it.
        IntPtr pointer = new IntPtr(*(void**)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        // Replaces the previous target, so only the latest message survives.
        handle.Target = (text);
        return holder;
    }
    [SecuritySafeCritical()]
    internal static unsafe string sf(dm* holder)
    {
        IntPtr pointer = new IntPtr(*(void**)holder);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(pointer);
        // Returns null if no text was ever stored, because the handle was created with a null
        // target.
        return (string)(handle.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe System.ValueType sg()
    {
        // Wraps a non-null mh back into a GCHandle and returns it boxed as a ValueType.
        if (mh != null)
        {
            IntPtr pointer;
            pointer = new IntPtr(mh);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(pointer);
        }
        return null;
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void sh(object value)
    {
        // Clears mh first, so sg returns null until mh is set again.
        mh = null;
        si(value);
        return;
    }
    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool sl()
    {
        // True when sj returns a non-null object.
        return sj() != null;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void sm()
    {
        // The first caller, finding no object, creates one through sh and restarts the count at 0.
        // Example: the first call leaves mg at 1 and a second call leaves it at 2.
        if (!sl())
        {
            sh(new object());
            mg = 0;
        }
        mg = mg + 1;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void sn()
    {
        // Each call must pair with an earlier sm. With mg at 1 it drops to 0 and sk runs; with mg
        // at 3 it drops to 2 and nothing else happens.
        mg = mg - 1;
        if (mg == 0)
        {
            sk();
        }
        return;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void so()
    {
        // Monitor.Enter throws ArgumentNullException on a null object, so callers check sl first,
        // as sq does.
        System.Threading.Monitor.Enter(sj());
        return;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static void sp()
    {
        // Monitor.Exit must run on the thread that entered; otherwise it throws
        // SynchronizationLockException.
        System.Threading.Monitor.Exit(sj());
        return;
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool sq()
    {
        // Returns whether the lock was taken, so a caller knows whether a matching sr is needed.
        bool locked = false;
        if (sl())
        {
            so();
            locked = true;
        }
        return locked;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool sr()
    {
        // Checks sl again instead of trusting sq's result, so it unlocks only while the object
        // still exists.
        bool unlocked = false;
        if (sl())
        {
            sp();
            unlocked = true;
        }
        return unlocked;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ss()
    {
        // Counts a user through sm and then reports whether a lock object exists.
        sm();
        return sl();
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static void st()
    {
        // Releases one count taken by ss.
        sn();
        return;
    }
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe int _initatexit_m()
    {
        // Stays 0 when ss reports no lock object, and no table is allocated in that case.
        int result = 0;
        if (ss())
        {
            // 256 bytes with a capacity of 32 gives 8 bytes per slot, the size of a pointer in a
            // 64-bit process. AllocHGlobal does not zero the block, and begin equal to end marks
            // it as holding no entries.
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // The table pointer is kept only in encoded form; mf starts equal to it and md records
            // 32 slots.
            me = EncodePointer(block.ToPointer());
            mf = me;
            md = 32ul;
            result = 1;
        }
        return result;
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe int _initatexit_app_domain()
    {
        // Same table setup as _initatexit_m, but this method returns 1 even when ss reports no
        // lock object.
        if (ss())
        {
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }
    [DebuggerStepThrough()]
    internal static System.ModuleHandle sv()
    {
        // The handle of the module that defines ThisModule, used by sw to resolve tokens.
        return typeof(ThisModule).Module.ModuleHandle;
    }
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe delegate*<void*> sw(delegate*<void*> methodToken)
    {
        IntPtr functionPointer;
        RuntimeMethodHandle methodHandle;
        System.ModuleHandle module = sv();
        // The int cast keeps the low 32 bits of the incoming value, which must be a metadata token
        // for a method in this module. ResolveMethodHandle throws if it is not.
        methodHandle = module.ResolveMethodHandle(((int)(methodToken)));
        functionPointer = methodHandle.GetFunctionPointer();
        // The method's native entry point is returned as a function pointer returning void*.
        return (delegate*<void*>)functionPointer.ToPointer();
    }
    #endregion
}
