using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns a heap-allocated shared handle and its deleter; both are freed only from the finalizer
/// path, never by an explicit dispose.
/// </summary>
internal sealed unsafe class IOtherPhoneServiceSafe
  {
  private NativeStd.SharedBlock* m_pShared;
  private NativeStd.NativeDeleter* m_pDeleter;

  private void Release()
    {
    NativeStd.NativeDeleter* deleter = m_pDeleter;
    if (deleter != null)
      {
      Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)deleter);
      // Reread after ReleaseDeleter so a deleter cleared during that call is not freed twice.
      deleter = m_pDeleter;
      if (deleter != null)
        {
        Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)deleter);
        Module1.delete(deleter, 40u);
        }

      m_pDeleter = null;
      }

    NativeStd.SharedBlock* shared = m_pShared;
    if (shared != null)
      {
      // The word at offset 4 of the handle is passed to ReleaseSharedControlBlock only when non-zero.
      uint controlBlock = *(uint*)((byte*)shared + 4);
      if (controlBlock != 0u)
        {
        Module1.ReleaseSharedControlBlock(controlBlock);
        }

      Module1.delete(shared, 8u);
      }

    m_pShared = null;
    }

  ~IOtherPhoneServiceSafe()
    {
    Dispose(false);
    }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(bool disposing)
    {
    if (!disposing)
      {
      Release();
      }
    }

  internal clientsdk.IOtherPhoneService* op_MemberSelection()
    {
    clientsdk.IOtherPhoneService* service = (clientsdk.IOtherPhoneService*)*(int*)m_pShared;
    // Keeps the wrapper reachable until the pointer is read, so the finalizer cannot free the
    // handle mid-call.
    GC.KeepAlive(this);

    return service;
    }
  }
