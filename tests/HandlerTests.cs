/*
 * Checks that the notification handlers mv, my and nb ask the registered critical-situation
 * processor, then the default, and throw InternalException when there is neither. It also checks
 * native strings, native errors and the ClientApplicationId conversion. Product keeps its
 * processors in static fields, so a test that sets them clears them again in finally.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Exceptions;
using Xunit;

public class HandlerTests
{
    private class Processor : ICriticalSituationProcessor
    {
        /// <summary>
        /// Starts empty so the test can show that a processor was never called; each handler
        /// overwrites it with what it received.
        /// </summary>
        public string Told = "";
        public int OnRequiredUpdaterMissing(string filename, string missingUpdaters)
        {
            Told = filename + "|" + missingUpdaters;
            // Summing the lengths makes the answer traceable: "a.mdl" (5) plus "Updater" (7) gives
            // 12, and "b" plus "Up" gives 3.
            return filename.Length + missingUpdaters.Length;
        }
        public bool OnPromptUserForIdentityLogin()
        {
            Told = "login";
            return true;
        }
        public void OnDocumentLevelMacrosFoundWithoutEnvironment()
        {
            Told = "macros";
        }
    }

    private static unsafe int RequiredUpdaterMissing(string filename, string missingUpdaters)
    {
        AString file, updaters;
        // qd returns its target pointer, so its result can be passed straight into mv.
        return Module1.mv(Module1.qd(&file, filename), Module1.qd(&updaters, missingUpdaters));
    }

    [Fact]
    public void NotificationsAskTheRegisteredProcessorBeforeTheDefault()
    {
        var registered = new Processor();
        var fallback = new Processor();
        // Both processors are set, so the assertions below show that the registered one takes
        // precedence over the default.
        Product.SetDefaultCriticalSituationProcessor(fallback);
        Product.RegisterCriticalSituationProcessor(registered);
        try
        {
            Assert.Equal(12, RequiredUpdaterMissing("a.mdl", "Updater"));
            Assert.Equal("a.mdl|Updater", registered.Told);
            Assert.True(Module1.my());
            Assert.Equal("login", registered.Told);
            Module1.nb();
            Assert.Equal("macros", registered.Told);
            Assert.Equal("", fallback.Told);

            // With the registered processor cleared, the handlers fall back to the default one,
            // which records "b|Up".
            Product.RegisterCriticalSituationProcessor(null);
            Assert.Equal(3, RequiredUpdaterMissing("b", "Up"));
            Assert.Equal("b|Up", fallback.Told);
        }
        finally
        {
            // Both are reset so that later tests, such as the one expecting InternalException,
            // find no processor.
            Product.RegisterCriticalSituationProcessor(null);
            Product.SetDefaultCriticalSituationProcessor(null);
        }
    }

    [Fact]
    public void NotificationsWithoutAnyProcessorThrowInternalException()
    {
        // The message of the InternalException must mention the missing critical situation
        // processor.
        Assert.Contains("critical situation processor", Assert.Throws<InternalException>(() => RequiredUpdaterMissing("a", "b")).Message);
        Assert.Throws<InternalException>(() => Module1.my());
        Assert.Throws<InternalException>(() => Module1.nb());
    }

    [Fact]
    public unsafe void NativeStringsHoldTheTextGiven()
    {
        AString target;
        // The pointer returned is the target itself, and td reads back the same text; with a null
        // target, qd returns null.
        Assert.True(Module1.qd(&target, "Wand 1") == &target);
        Assert.Equal("Wand 1", new string(Module1.td(&target)));
        Assert.True(Module1.qd(null, "text") == null);
    }

    [Fact]
    public unsafe void NativeErrorBecomesApplicationException()
    {
        IntPtr text = Marshal.StringToHGlobalUni("disk full");
        try
        {
            var exception = Assert.Throws<Autodesk.Revit.Exceptions.ApplicationException>(() => Module1.throwApplicationException((char*)text));
            Assert.Equal("disk full", exception.Message);
            Assert.Equal("throwApplicationException", exception.FunctionId.Function);
        }
        finally
        {
            Marshal.FreeHGlobal(text);
        }
    }

    [Fact]
    public unsafe void ApplicationIdConvertsToItsNativeObject()
    {
        ClientApplicationId native;
        ClientApplicationId* target = null;
        // A non-null managed id stores its wrapped native pointer into the target.
        Module1.ow(new Autodesk.Revit.DB.ClientApplicationId(&native), &target, new ManagedToNativeParameter("id", ManagedToNativeOption.Default));
        Assert.True(target == &native);

        // A null object with no parameter leaves the target as it was. With
        // SupportNullMeaningCreateNewNative, the target is set to null instead.
        Module1.ow(null, &target, null);
        Assert.True(target == &native);
        Module1.ow(null, &target, new ManagedToNativeParameter("id", ManagedToNativeOption.SupportNullMeaningCreateNewNative));
        Assert.True(target == null);

        var parameter = new ManagedToNativeParameter("applicationId", ManagedToNativeOption.Default);
        // A null object and null target under the Default option throw ArgumentNullException.
        // ArgName comes from the parameter, and the message comes from parameter.ToString(), which
        // gives 'The argument "applicationId" is null.'.
        var exception = Assert.Throws<Autodesk.Revit.Exceptions.ArgumentNullException>(() => Module1.ow(null, null, parameter));
        Assert.Equal("applicationId", exception.ArgName);
        Assert.Equal(parameter.ToString(), exception.Message);
        Assert.Contains("applicationId", exception.Message);
    }
}
