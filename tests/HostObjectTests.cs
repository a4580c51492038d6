/*
 * Checks that the host's UI-culture subject is fetched once and cached in gc until pc forgets it,
 * that pa removes a registered observer, and that sw turns a method's metadata token into a
 * callable pointer.
 */
using System;
using Xunit;

public class HostObjectTests
{
    /// <summary>
    /// Counts pointer-sized slots between the decoded begin and end of the per-process exit list,
    /// so each _atexit_m append adds one.
    /// </summary>
    private static unsafe long ExitListEntries()
    {
        return (long)((void**)Module1.DecodePointer(Module1.mf) - (void**)Module1.DecodePointer(Module1.me));
    }

    [Fact]
    public unsafe void CultureSubjectIsFetchedOnceUntilForgotten()
    {
        Module1.pc(null);
        Assert.True(Module1.gc == null);
        long entries = ExitListEntries();
        // Two calls to pd fetch the subject once: gc matches uv() and only one exit-list entry is
        // added. After pc clears gc, the next pd fetches again and adds a second entry.
        Module1.pd();
        Module1.pd();
        Assert.True(Module1.gc == Module1.uv());
        Assert.Equal(entries + 1, ExitListEntries());
        Module1.pc(null);
        Assert.True(Module1.gc == null);
        Module1.pd();
        Assert.True(Module1.gc == Module1.uv());
        Assert.Equal(entries + 2, ExitListEntries());
    }

    [Fact]
    public unsafe void ObserverTearDownRemovesItFromTheSubject()
    {
        ObserverId observer;
        // ug fills in the id and uh registers it with the subject. The observer's memory starts
        // with its ObserverId, which is what pm reads.
        Module1.ug(&observer);
        Module1.uh(Module1.uv(), observer, (br*)&observer);
        Assert.True(Module1.uf(&observer));
        Module1.pa((c.CurrentUICultureObserver*)&observer);
        Assert.False(Module1.uf(&observer));
        // A second tear-down finds the id no longer registered, and the test expects it to return
        // without error.
        Module1.pa((c.CurrentUICultureObserver*)&observer);
    }

    [Fact]
    public unsafe void MethodTokenResolvesToACallablePointer()
    {
        // The token of sv is passed as if it were a pointer; sw resolves it to a real function
        // pointer, and calling that returns this module's handle.
        int token = typeof(Module1).GetMethod("sv", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
        var function = (delegate*<ModuleHandle>)Module1.sw((delegate*<void*>)token);
        Assert.Equal(typeof(Module1).Module.ModuleHandle, function());
    }
}
