using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace clientsdk
{
    /// <summary>
    /// Native progress report of a library document upload: the progress type at 0, a 24-byte
    /// message string at 4, the upload length at 28 and the position at 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)]
    [NativeCppClass]
    internal struct CWCSUploadDocumentProgress
    {
        /// <summary>
        /// Cast one to one to LibraryManagerUploadProgress.DocumentUploadProgressType.
        /// </summary>
        internal enum etLibraryUploadProgressType
        {
        }
    }
}
