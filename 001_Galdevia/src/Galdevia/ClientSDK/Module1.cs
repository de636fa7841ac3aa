namespace Galdevia.ClientSDK
{
    /// <summary>String conversion as the exchange wrappers call it.</summary>
    internal static unsafe class Module1
    {
        internal static string STLStringToString(void* nativeString)
        {
            return global::Module1.STLStringToString(nativeString);
        }
    }
}
