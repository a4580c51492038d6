/*
 * Acts as the host for a console run of the module and prints each numbered step. It checks the
 * start-up flags, registers a processor that answers the module's handlers, and builds native
 * strings with qd for the missing-updaters report. It then has a native error come back as a
 * managed exception, and registers an exit function that the module's shut-down runs after Main
 * returns. Both arguments are optional and fall back to a sample file name and updater list.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;

/// <summary>
/// Plays the host application's part: it loads the module, hands in its critical-situation processor,
/// raises what the host's native side raises, and exits, which runs the module's shut-down.
/// Arguments: a document's file name and the list of updaters it misses.
/// </summary>
internal static class Example
{
    private class HostProcessor : ICriticalSituationProcessor
    {
        public int OnRequiredUpdaterMissing(string filename, string missingUpdaters)
        {
            // Empty entries are dropped, so "Structure;Energy" counts 2 and "a;;b;" also counts 2.
            int count = missingUpdaters.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length;
            Console.WriteLine("host: " + filename + " needs " + count + " missing updater(s): " + missingUpdaters);
            // The handler tests show that mv returns the processor's answer, so this count is what
            // step 3 prints.
            return count;
        }

        public bool OnPromptUserForIdentityLogin()
        {
            Console.WriteLine("host: asked whether to prompt the user to sign in; no");
            return false;
        }

        public void OnDocumentLevelMacrosFoundWithoutEnvironment()
        {
            Console.WriteLine("host: told that the document's macros have no environment");
        }
    }

    private static void AtExit()
    {
        Console.WriteLine("6. module shut down: it ran the exit function that the host registered");
    }

    private static unsafe void Main(string[] args)
    {
        string filename = args.Length > 0 ? args[0] : "Office.model";
        string missingUpdaters = args.Length > 1 ? args[1] : "Structure;Energy";
        // ln is set to 1 at the end of rt, and lp and ls are set by rf, so this prints True only
        // when both load steps finished.
        Console.WriteLine("1. module initialized: " + (Module1.ln == 1 && Module1.lp && Module1.ls));
        // This must come before mv, my and nb, because with no processor registered or set as
        // default they throw InternalException.
        Product.RegisterCriticalSituationProcessor(new HostProcessor());
        Console.WriteLine("2. host processor registered");
        AString file, updaters;
        // qd builds a native string of the host's string manager in the uninitialized stack slot
        // and copies the text into it.
        Module1.qd(&file, filename);
        Module1.qd(&updaters, missingUpdaters);
        Console.WriteLine("3. required updaters missing, answer: " + Module1.mv(&file, &updaters));
        Console.WriteLine("   prompt for sign-in, answer: " + Module1.my());
        Module1.nb();
        Console.WriteLine("   macros without environment reported");
        // The text is copied to unmanaged UTF-16 memory to pass it as a char*, and the finally
        // block frees it whether or not the call throws.
        IntPtr error = Marshal.StringToHGlobalUni("Could not open " + filename);
        try
        {
            Module1.throwApplicationException((char*)error);
        }
        catch (Autodesk.Revit.Exceptions.ApplicationException exception)
        {
            // FunctionId.Function names the native function that raised the error; the handler
            // tests expect "throwApplicationException".
            Console.WriteLine("4. native error caught: " + exception.GetType().Name + ": " + exception.Message + " (in " + exception.FunctionId.Function + ")");
        }
        finally
        {
            Marshal.FreeHGlobal(error);
        }
        // This appends to the per-process exit list, which runs newest first at shut-down, so step
        // 6 prints after step 5. A return of -1 would mean no list exists.
        Module1._atexit_m(&AtExit);
        Console.WriteLine("5. exiting");
    }
}
