// The library's public surface that the module's handlers use: the critical-situation processors that
// the embedding application hands in, the exceptions it throws and the application id it converts.
namespace Autodesk.Revit
{
    /// <summary>
    /// Answers the critical situations that native code reports; the embedding application implements
    /// it and registers it with Product.
    /// </summary>
    public interface ICriticalSituationProcessor
    {
        int OnRequiredUpdaterMissing(string filename, string missingUpdaters);
        bool OnPromptUserForIdentityLogin();
        void OnDocumentLevelMacrosFoundWithoutEnvironment();
    }
    public static class Product
    {
        private static ICriticalSituationProcessor processor;
        private static ICriticalSituationProcessor defaultProcessor;
        public static ICriticalSituationProcessor GetCriticalSituationProcessor()
        {
            return processor;
        }
        public static ICriticalSituationProcessor GetDefaultCriticalSituationProcessor()
        {
            return defaultProcessor;
        }
        public static void RegisterCriticalSituationProcessor(ICriticalSituationProcessor value)
        {
            processor = value;
        }
        public static void SetDefaultCriticalSituationProcessor(ICriticalSituationProcessor value)
        {
            defaultProcessor = value;
        }
    }
}
namespace Autodesk.Revit.Exceptions
{
    /// <summary>
    /// Where an exception was raised: source file, line and function.
    /// </summary>
    public class FunctionId
    {
        public FunctionId(string file, int line, string function)
        {
            File = file;
            Line = line;
            Function = function;
        }
        public string File { get; }
        public int Line { get; }
        public string Function { get; }
    }
    public class ApplicationException : System.ApplicationException
    {
        public ApplicationException(FunctionId functionId, string message) : base(message)
        {
            FunctionId = functionId;
        }
        public FunctionId FunctionId { get; }
    }
    public class InternalException : ApplicationException
    {
        public InternalException(FunctionId functionId, string message) : base(functionId, message)
        {
        }
    }
    public class ArgumentNullException : ApplicationException
    {
        public ArgumentNullException(FunctionId functionId, string argName, string message) : base(functionId, message)
        {
            ArgName = argName;
        }
        public string ArgName { get; }
    }
}
namespace Autodesk.Revit.DB
{
    /// <summary>
    /// The managed face of a native ClientApplicationId.
    /// </summary>
    public class ClientApplicationId
    {
        private readonly unsafe global::ClientApplicationId* nativeObject;
        internal unsafe ClientApplicationId(global::ClientApplicationId* nativeObject)
        {
            this.nativeObject = nativeObject;
        }
        internal unsafe global::ClientApplicationId* getNativeObjectAsClientApplicationId()
        {
            return nativeObject;
        }
    }
}
/// <summary>
/// How a managed-to-native conversion treats its argument.
/// </summary>
internal enum ManagedToNativeOption
{
    Default,
    SupportNullMeaningCreateNewNative
}
internal class ManagedToNativeParameter
{
    internal ManagedToNativeParameter(string argName, ManagedToNativeOption option)
    {
        ArgName = argName;
        Option = option;
    }
    internal string ArgName { get; }
    internal ManagedToNativeOption Option { get; }
    public override string ToString()
    {
        return "The argument \"" + ArgName + "\" is null.";
    }
}
