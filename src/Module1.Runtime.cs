using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
/// <summary>
/// The module's start-up, shut-down, exit lists and lock state, and the members that native code and
/// the rest of the library reach through the handlers in Module1.cs.
/// </summary>
internal partial class Module1
{
    #region Fields
    /// <summary>Per-process start-up has run.</summary>
    [FixedAddressValueType]
    internal static bool lp;
    /// <summary>Native start-up has run.</summary>
    [FixedAddressValueType]
    internal static bool ls;
    /// <summary>This code started the native side, so shut-down tears it down.</summary>
    [FixedAddressValueType]
    internal static bool lw;
    /// <summary>The default domain's start-up has been entered.</summary>
    [FixedAddressValueType]
    internal static bool lr;
    /// <summary>Live initializations of the module.</summary>
    [FixedAddressValueType]
    internal static int lt;
    [FixedAddressValueType]
    internal static __enative_startup_state __native_startup_state;
    /// <summary>uint.MaxValue: not inside a DllMain phase.</summary>
    [FixedAddressValueType]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    /// <summary>Encoded begin and end of the per-process exit list, and its room in entries.</summary>
    [FixedAddressValueType]
    internal unsafe static void* me;
    [FixedAddressValueType]
    internal unsafe static void* mf;
    [FixedAddressValueType]
    internal static ulong md;
    /// <summary>The host's current-UI-culture subject; null until pd fetches it.</summary>
    [FixedAddressValueType]
    internal unsafe static s* gc;
    [FixedAddressValueType]
    internal static DllBasedSingleton dllBasedSingleton;
    #endregion
    #region Methods
    [ModuleInitializer]
    internal static unsafe void Initialize()
    {
        LanguageSupport support;
        rz(&support);
        try
        {
            sb(&support);
        }
        finally
        {
            sa(&support);
        }
    }
    /// <summary>
    /// The load steps: this domain's load state, process-wide start-up when it is due, the app-domain
    /// exit list, then registration for the unload events. Each step stores its failure text first.
    /// </summary>
    [SecurityCritical()]
    internal static unsafe void rt(LanguageSupport* support)
    {
        rg();
        rh();
        ri();
        rj();
        rk();
        rl();
        rm();
        if (rd())
        {
            ro(support);
        }
        se((dm*)support, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        ln = 1;
        rs(support);
    }
    /// <summary>
    /// Process-wide start-up: the native side once (a start-up inside DllMain or one already under
    /// way is a conflict), then the per-process exit list and initializers.
    /// </summary>
    [SecurityCritical()]
    internal static void rf()
    {
        if (rc() && !ls)
        {
            if (!qt() || __native_startup_state == __enative_startup_state.__initializing)
            {
                _amsg_exit(31);
            }
            ls = true;
            if (__native_startup_state == __enative_startup_state.__uninitialized)
            {
                __native_startup_state = __enative_startup_state.__initializing;
                __security_init_cookie();
                __native_startup_state = __enative_startup_state.__initialized;
                lw = true;
            }
        }
        if (rb() && !lp)
        {
            _initatexit_m();
            mm();
            pt();
            lp = true;
        }
        lr = true;
    }
    /// <summary>The module has per-process initializers (mm, pt).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool rb()
    {
        return true;
    }
    /// <summary>The module has native start-up.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool rc()
    {
        return true;
    }
    [SecurityCritical()]
    internal static unsafe void rw()
    {
        if (re())
        {
            rv(null);
        }
        lr = false;
    }
    [SecurityCritical()]
    internal static unsafe void _exit_callback()
    {
        runExitList(ref me, ref mf, ref md);
    }
    [SecurityCritical()]
    internal static unsafe void _app_exit_callback()
    {
        runExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }
    /// <summary>
    /// Calls each function of an exit list once, newest first, clearing its slot before the call,
    /// then frees the list and drops its reference to the lock.
    /// </summary>
    private static unsafe void runExitList(ref void* begin, ref void* end, ref ulong size)
    {
        if (size == 0)
        {
            return;
        }
        void** first = (void**)DecodePointer(begin);
        for (void** entry = (void**)DecodePointer(end) - 1; entry >= first; entry--)
        {
            void* encoded = *entry;
            if (encoded != null)
            {
                *entry = null;
                ((delegate*<void>)DecodePointer(encoded))();
            }
        }
        Marshal.FreeHGlobal((IntPtr)first);
        size = 0;
        st();
    }
    /// <summary>
    /// Appends a function to the per-process exit list under the module lock, doubling the list when
    /// it is full. Returns 0, or -1 when there is no list.
    /// </summary>
    [SecurityCritical()]
    internal static unsafe int _atexit_m(delegate*<void> function)
    {
        int result = -1;
        bool locked = sq();
        try
        {
            if (md != 0)
            {
                void** first = (void**)DecodePointer(me);
                void** end = (void**)DecodePointer(mf);
                if ((ulong)(end - first) == md)
                {
                    first = (void**)Marshal.ReAllocHGlobal((IntPtr)first, (IntPtr)(long)(md * 2 * (ulong)sizeof(void*))).ToPointer();
                    end = first + md;
                    md = md * 2;
                    me = EncodePointer(first);
                }
                *end = EncodePointer(function);
                mf = EncodePointer(end + 1);
                result = 0;
            }
        }
        finally
        {
            if (locked)
            {
                sr();
            }
        }
        return result;
    }
    [SecurityCritical()]
    internal static unsafe void si(object value)
    {
        mh = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }
    [SecurityCritical()]
    internal static object sj()
    {
        ValueType handle = sg();
        if (handle == null)
        {
            return null;
        }
        return ((GCHandle)handle).Target;
    }
    [SecurityCritical()]
    internal static unsafe void sk()
    {
        ValueType handle = sg();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            mh = null;
        }
    }
    /// <summary>
    /// Builds the native string at target: an empty string of the host's string manager, then the
    /// text copied in.
    /// </summary>
    internal static unsafe void qe(ATL.bz* target, string text)
    {
        vi((ATL.ca*)target, AfxGetStringManager());
        fixed (char* chars = text)
        {
            vh(target, chars);
        }
    }
    /// <summary>
    /// Fetches the host's current-UI-culture subject and has pu forget it at exit.
    /// </summary>
    internal static unsafe void pb()
    {
        gc = uv();
        pt();
    }
    internal static unsafe void pu()
    {
        c.accessedBy_getCurrentUICultureObserverRegister register;
        pc(&register);
    }
    /// <summary>
    /// An observer's tear-down: a registered ObserverId, which the observer holds first, is removed
    /// from the subject.
    /// </summary>
    internal static unsafe void pm(bq* observer)
    {
        ObserverId* id = (ObserverId*)observer;
        if (uf(id))
        {
            pd();
            ui(gc, *id, (br*)observer);
        }
    }
    internal static unsafe void mn()
    {
        fixed (DllBasedSingleton* singleton = &dllBasedSingleton)
        {
            pf(singleton);
        }
    }
    #endregion
}
