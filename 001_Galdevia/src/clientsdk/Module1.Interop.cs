namespace clientsdk
{
    /// <summary>
    /// The Module1 that files with a namespace-level "using clientsdk;" bind to: the string
    /// conversion and abort of the global Module1.
    /// </summary>
    internal static unsafe partial class Module1
    {
        internal static string STLStringToString(void* nativeString)
        {
            return global::Module1.STLStringToString(nativeString);
        }

        internal static void abort()
        {
            global::Module1.abort();
        }
    }
}
