/*
 * Owns a native DownloadWatcherData pointer and releases it through IDisposable. Both branches of
 * Dispose(bool) end in ReleaseNative. Dispose() then suppresses finalization and keeps the object
 * alive until release has finished.
 */
using System;
using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  public unsafe partial class DownloadWatcher : IDisposable
  {
    private unsafe DownloadWatcherData* m_pData;

    private void Destroy()
    {
      ReleaseNative();
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose (bool disposing)
    {
      if (disposing) {
        Destroy();
      } else {
        ReleaseNative();
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
