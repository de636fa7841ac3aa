/*
 * Holds an 8-byte shared block that points to the visual voicemail service, along with a listener
 * deleter; op_Implicit and op_MemberSelection read the service pointer from the block's first
 * word, and Release frees both.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using clientsdk;

sealed class VisualVoiceMailServiceHandle
{
   private unsafe NativeStd.SharedBlock* m_pShared;
   private unsafe NativeStd.NativeDeleter* m_pDeleter;

   /// <summary>
   /// Frees the deleter before the shared block and sets each field to null, so a second call does
   /// nothing.
   /// </summary>
   private unsafe void Release()
   {
      if (m_pDeleter != null)
      {
         var pDeleter = this.m_pDeleter;
         Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)pDeleter);
         if (pDeleter != null)
         {
            Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)pDeleter);
            // Frees the 40-byte deleter after its destroy step.
            Module1.delete((void*)pDeleter, 40u);
         }
         m_pDeleter = null;
      }
      if (m_pShared != null)
      {
         // Reads the 32-bit value at byte offset 4. ReleaseSharedControlBlock is called only when that value is
         // non-zero.
         var controlBlock = *(uint*)((byte*)m_pShared + 4);
         if (controlBlock != 0u)
         {
            Module1.ReleaseSharedControlBlock(controlBlock);
         }
         Module1.delete((void*)m_pShared, 8u);
      }
      m_pShared = null;
   }

   [HandleProcessCorruptedStateExceptions]
   protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
   {
      if (!disposing)
      {
         Release();
      }
   }

   [SpecialName]
   [return: MarshalAs(UnmanagedType.U1)]
   internal unsafe bool op_Implicit()
   {
       // KeepAlive stops the finalizer from freeing the block while it is being read.
       var result = (IVisualVoiceMailService*)*(int*)m_pShared != null;
       GC.KeepAlive(this);
       return result;
   }

   [SpecialName]
   internal unsafe IVisualVoiceMailService* op_MemberSelection()
   {
      var result = (IVisualVoiceMailService*)*(int*)m_pShared;
      GC.KeepAlive(this);
      return result;
   }
}
