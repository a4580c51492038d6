// Native types of the host application, the C runtime and Windows that the module only sees behind a
// pointer or in an extern signature. Sized ones are those whose contents the module reads or writes.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AString { }
[NativeCppClass]
internal struct GUIDvalue { }
[NativeCppClass]
internal struct _GUID { }
[NativeCppClass]
internal struct s { }
[NativeCppClass]
internal struct br { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bq { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct u { }
[NativeCppClass]
internal struct aj { }
[NativeCppClass]
internal struct am { }
[NativeCppClass]
internal struct au { }
[NativeCppClass]
internal struct aw { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct dj { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct dk { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct dm { }
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupport { }
/// <summary>
/// Passed by value as its 8-byte id. The field is there for Mono, which passes a struct without
/// fields in memory where the native side takes the id in a register.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ObserverId
{
    private readonly ulong id;
}
[NativeCppClass]
internal struct DllRoots { }
[NativeCppClass]
internal struct ExServiceInfo { }
[NativeCppClass]
internal struct ExternalServiceId { }
[NativeCppClass]
internal struct HostOrLinkElementId { }
[NativeCppClass]
internal struct ARuntimeClass { }
[NativeCppClass]
internal struct AObject { }
[NativeCppClass]
internal struct TreeNodeAllocator
{
    [NativeCppClass]
    internal struct info { }
}
[NativeCppClass]
internal struct type_info { }
[NativeCppClass]
internal struct MEPCalculationServerInfo { }
[NativeCppClass]
internal struct ForeignElemRef { }
internal enum GUIDconstructionOption { }
[NativeCppClass]
internal struct DebugModes
{
    [NativeCppClass]
    internal struct DebugMode { }
}
[NativeCppClass]
internal struct ClientApplicationId { }
[NativeCppClass]
internal struct Singleton { }
[NativeCppClass]
internal struct DllBasedSingleton { }
[NativeCppClass]
internal struct ManageProductDisciplines { }
[NativeCppClass]
internal struct UIFeedbackManager { }
[NativeCppClass]
internal struct LanguageType
{
    internal enum Enum { }
}
[NativeCppClass]
internal struct _RTL_CRITICAL_SECTION { }
[NativeCppClass]
internal struct _s__ThrowInfo { }
[NativeCppClass]
internal struct _EXCEPTION_POINTERS { }
[NativeCppClass]
internal struct UpdaterId { }
[NativeCppClass]
internal struct DiscardedObjectsHospice
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CriticalBlock { }
}
[NativeCppClass]
internal struct RevitApplication { }
[NativeCppClass]
internal struct REVIT_MAINTAIN_STATE { }
namespace ATL
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bz { }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ca { }
    [NativeCppClass]
    internal struct IAtlStringMgr { }
}
namespace crs
{
    [NativeCppClass]
    internal struct al { }
    [NativeCppClass]
    internal struct av { }
}
namespace c
{
    [NativeCppClass]
    internal struct CurrentUICultureObserver { }
    [NativeCppClass]
    internal struct accessedBy_getCurrentUICultureObserverRegister { }
}
