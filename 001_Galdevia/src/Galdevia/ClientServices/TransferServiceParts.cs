using System;
using System.Runtime.InteropServices;
using NativeClientSdk;
using clientsdk;

namespace Galdevia.ClientServices
{
    public partial class DataTransferService
    {
        /// <summary>The managed result args of a native data transfer result.</summary>
        private static unsafe DataTransferResultArgs CreateDataTransferResultArgs(CDataTransferResultArgs* resultArgs)
        {
            DataTransferResultArgs args = new DataTransferResultArgs();
            args.ETag = resultArgs->ETag.STLStringToString();
            args.IsNotModified = resultArgs->IsNotModified;
            string location = resultArgs->ActualLocationURL.STLStringToString();
            Uri uri;
            args.ActualLocationURL = Uri.TryCreate(location, UriKind.RelativeOrAbsolute, out uri) && location.Length != 0 ? uri : null;
            args.IsMovedPermanently = resultArgs->IsMovedPermanently;
            return args;
        }
    }

    public partial class DownloadService
    {
        /// <summary>The managed result args of a native download result.</summary>
        private static unsafe DownloadResultArgs CreateDownloadResultArgs(CDownloadResultArgs* resultArgs)
        {
            DownloadResultArgs args = new DownloadResultArgs();
            args.ETag = resultArgs->ETag.STLStringToString();
            args.IsNotModified = resultArgs->IsNotModified;
            string location = resultArgs->ActualLocationURL.STLStringToString();
            Uri uri;
            args.ActualLocationURL = Uri.TryCreate(location, UriKind.RelativeOrAbsolute, out uri) && location.Length != 0 ? uri : null;
            args.IsMovedPermanently = resultArgs->IsMovedPermanently;
            return args;
        }
    }

    public unsafe partial class DownloadWatcher
    {
        /// <summary>Releases the watcher's native listener block, once.</summary>
        private void ReleaseNative()
        {
            DownloadWatcherData* data = m_pData;
            m_pData = null;
            if (data != null)
            {
                NativeListeners.Destroy(data);
            }
        }
    }

    /// <summary>
    /// The native listener of a DownloadWatcher: +0 vtable word, +4 a GCHandle (32-bit) to a
    /// WeakReference to the watcher; 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct DownloadWatcherData
    {
    }

    /// <summary>
    /// A data transfer service's share of its native service (NativeObjectHolder: an 8-byte
    /// shared block {service*, control block}, released when the holder is finalized).
    /// </summary>
    internal sealed unsafe class DataTransferServicePointer : NativeObjectHolder
    {
        internal DataTransferServicePointer(void* pServiceSlot) : base(pServiceSlot, null)
        {
        }
    }

    /// <summary>
    /// A download service's share of its native service (NativeObjectHolder: an 8-byte shared
    /// block {service*, control block}, released when the holder is finalized).
    /// </summary>
    internal sealed unsafe class DownloadServicePointer : NativeObjectHolder
    {
        internal DownloadServicePointer(void* pServiceSlot) : base(pServiceSlot, null)
        {
        }
    }
}
