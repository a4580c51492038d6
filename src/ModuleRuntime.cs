// The module runtime's managed classes: load state, load failures and the uninitializer that runs the
// module's shut-down when its AppDomain unloads or the process exits.
namespace b
{
    internal class Progress
    {
        internal enum State
        {
            NotStarted
        }
    }
    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message)
        {
        }
        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
    /// <summary>
    /// A load failure followed by a failure while cleaning up after it: InnerException is the first,
    /// NestedException the second.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
        internal System.Exception NestedException { get; }
    }
    /// <summary>
    /// Calls the handlers added, newest first and each once, when this AppDomain unloads or, for the
    /// default domain that never unloads, when the process exits.
    /// </summary>
    internal sealed class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        internal readonly System.Collections.Generic.Stack<System.EventHandler> handlers = new System.Collections.Generic.Stack<System.EventHandler>();
        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += Uninitialize;
            System.AppDomain.CurrentDomain.ProcessExit += Uninitialize;
        }
        internal void AddHandler(System.EventHandler handler)
        {
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }
        private void Uninitialize(object source, System.EventArgs arguments)
        {
            while (true)
            {
                System.EventHandler handler;
                lock (handlers)
                {
                    if (handlers.Count == 0)
                    {
                        return;
                    }
                    handler = handlers.Pop();
                }
                handler(source, arguments);
            }
        }
    }
    /// <summary>
    /// A class of this module, so that its metadata tokens can be resolved.
    /// </summary>
    internal class ThisModule
    {
    }
}
internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks the module's start-up; the compiler knows it by name, and net48 lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
