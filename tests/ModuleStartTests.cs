/*
 * Checks the module's start-up state after loading, and runs shut-down and a failing load inside
 * separate AppDomains. It also checks that the module lock exists only while referenced, and that
 * the start-up queries follow their flags. Module state is static and shared, so tests that change
 * it either work in a probe domain or restore it in finally.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using b;
using Xunit;

/// <summary>
/// Mono runs a module's initializer only in the first AppDomain that uses the assembly's image, so a
/// host starts the module in each further domain with RunModuleConstructor (a no-op where it ran).
/// </summary>
public class ShutDownProbe : MarshalByRefObject
{
    /// <summary>
    /// Each exit function appends its letter, so the string records the order in which the exit
    /// list ran them.
    /// </summary>
    private static string calls = "";
    private static void A() { calls += "a"; }
    private static void B() { calls += "b"; }
    private static void C() { calls += "c"; }

    public unsafe string ShutDown()
    {
        RuntimeHelpers.RunModuleConstructor(typeof(Module1).Module.ModuleHandle);
        // Thirty-six appends in all, registered as A, then thirty-four B, then C; run newest
        // first, they should give "c", thirty-four "b", then "a".
        Module1._atexit_m(&A);
        for (int i = 0; i < 34; i++)
        {
            Module1._atexit_m(&B);
        }
        Module1._atexit_m(&C);
        // rx is the handler that start-up adds to ModuleUninitializer, so calling it directly runs
        // the module's shut-down in this domain.
        Module1.rx(null, EventArgs.Empty);
        // Read after shut-down, these values should show every start flag cleared, the native
        // state uninitialized, and both exit-list sizes at 0. The lock should be gone, and
        // _atexit_m should return -1 because no list remains.
        return string.Join("|", calls, Module1.lp, Module1.ls, Module1.lw, Module1.lr, Module1.__native_startup_state,
            Module1.md, Module1.__exit_list_size_app_domain, Module1.sj() == null, Module1.rd(), Module1._atexit_m(&A));
    }
}

/// <summary>Starts the module in its domain, and reports how the start-up failed.</summary>
public class LoadProbe : MarshalByRefObject
{
    public string Load()
    {
        try
        {
            // A failure in the module initializer arrives as TypeInitializationException, and its
            // inner exception is the module's load exception.
            RuntimeHelpers.RunModuleConstructor(typeof(Module1).Module.ModuleHandle);
            return "loaded";
        }
        catch (TypeInitializationException exception)
        {
            Exception failure = exception.InnerException;
            return failure.GetType().Name + "|" + failure.Message + "|" + failure.InnerException.GetType().Name;
        }
    }
}

public class ModuleStartTests
{
    /// <summary>
    /// Creates a domain rooted at baseFolder and loads the probe from that folder's
    /// Program.Tests.dll. The call crosses domains through the MarshalByRefObject proxy, and the
    /// domain is always unloaded afterwards.
    /// </summary>
    private static T InDomain<T, TProbe>(string baseFolder, Func<TProbe, T> run)
    {
        // The test domain starts its module before a probe domain can be the first to use the image.
        RuntimeHelpers.RunModuleConstructor(typeof(Module1).Module.ModuleHandle);
        AppDomain domain = AppDomain.CreateDomain("probe", null, new AppDomainSetup { ApplicationBase = baseFolder });
        try
        {
            return run((TProbe)domain.CreateInstanceFromAndUnwrap(Path.Combine(baseFolder, "Program.Tests.dll"), typeof(TProbe).FullName));
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    [Fact]
    public void LoadingTheAssemblyRanTheStartUp()
    {
        Assert.Equal(1, Module1.ln);
        Assert.True(Module1.lp);
        Assert.True(Module1.ls);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        Assert.NotEqual(0ul, Module1.md);
        Assert.NotEqual(0ul, Module1.__exit_list_size_app_domain);
        Assert.NotNull(Module1.sj());
        Assert.Contains((EventHandler)Module1.rx, ModuleUninitializer._ModuleUninitializer.handlers);
    }

    [Fact]
    public void ShutDownRunsExitFunctionsOnceNewestFirstAndResetsStartUp()
    {
        string result = InDomain(Path.GetDirectoryName(typeof(Module1).Assembly.Location), (ShutDownProbe probe) => probe.ShutDown());
        Assert.Equal("c" + new string('b', 34) + "a|False|False|False|False|__uninitialized|0|0|True|True|-1", result);
    }

    [Fact]
    public void FailingLoadStepSurfacesAsModuleLoadException()
    {
        // Only the *.dll files are copied, and the test expects loading from this copy to fail
        // with a DllNotFoundException inside the ModuleLoadException.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        foreach (string assembly in Directory.GetFiles(Path.GetDirectoryName(typeof(Module1).Assembly.Location), "*.dll"))
        {
            File.Copy(assembly, Path.Combine(folder, Path.GetFileName(assembly)));
        }
        try
        {
            Assert.Equal("ModuleLoadException|The C++ module failed to load while attempting to initialize the default appdomain.\n|DllNotFoundException",
                InDomain(folder, (LoadProbe probe) => probe.Load()));
        }
        finally
        {
            // InDomain has already unloaded the probe domain by this point, so the recursive
            // delete runs after the probe is gone.
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void LockExistsExactlyWhileReferenced()
    {
        // mg is the lock's reference count, and ss adds one reference.
        int references = Module1.mg;
        Assert.True(Module1.ss());
        Assert.Equal(references + 1, Module1.mg);
        try
        {
            // Releasing references+1 times with st drops the count to zero; the lock exists before
            // each release and is gone after the last. Without it, sq and sr both return false.
            for (int i = 0; i <= references; i++)
            {
                Assert.NotNull(Module1.sj());
                Module1.st();
            }
            Assert.Null(Module1.sj());
            Assert.False(Module1.sq());
            Assert.False(Module1.sr());
        }
        finally
        {
            // Adding the original number of references back recreates the lock, so sq enters its
            // monitor and sr leaves it again.
            for (int i = 0; i < references; i++)
            {
                Module1.ss();
            }
        }
        Assert.Equal(references, Module1.mg);
        Assert.True(Module1.sq());
        Assert.True(System.Threading.Monitor.IsEntered(Module1.sj()));
        Assert.True(Module1.sr());
        Assert.False(System.Threading.Monitor.IsEntered(Module1.sj()));
    }

    [Fact]
    public void StartUpQueriesAnswerFromTheirFlags()
    {
        // The flags are shared module state, so they are saved here and restored in finally.
        uint reason = Module1.__native_dllmain_reason;
        bool perProcess = Module1.lp, native = Module1.ls, entered = Module1.lr;
        __enative_startup_state state = Module1.__native_startup_state;
        try
        {
            // The test expects qt to be false for reasons 1 and 0 and true for 2.
            Module1.__native_dllmain_reason = 1;
            Assert.False(Module1.qt());
            Module1.__native_dllmain_reason = 0;
            Assert.False(Module1.qt());
            Module1.__native_dllmain_reason = 2;
            Assert.True(Module1.qt());

            // rd is false when lp, ls and the native state are all set up. It turns true when ls
            // is false while the native state is uninitialized, or when lp is false.
            Module1.lp = true;
            Module1.ls = true;
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Assert.False(Module1.rd());
            Module1.ls = false;
            Assert.True(Module1.rd());
            Module1.__native_startup_state = __enative_startup_state.__initialized;
            Assert.False(Module1.rd());
            Module1.lp = false;
            Assert.True(Module1.rd());

            // re simply reports lr, which rw checks before running shut-down.
            Module1.lr = false;
            Assert.False(Module1.re());
            Module1.lr = true;
            Assert.True(Module1.re());
        }
        finally
        {
            Module1.__native_dllmain_reason = reason;
            Module1.lp = perProcess;
            Module1.ls = native;
            Module1.lr = entered;
            Module1.__native_startup_state = state;
        }
    }
}
