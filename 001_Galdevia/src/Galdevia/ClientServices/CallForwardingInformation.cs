using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    /// <summary>
    /// The Call forwarding information at a specific time.
    /// </summary>
    /// <remarks>Clients should keep a copy of this information if they wish
    /// to retain it after the Call is updated.  When the Call is updated 
    /// this object will not automatically update.
    /// </remarks>
    public class CallForwardingInformation  
    {
        private string m_ForwarderDisplayName;
        private string m_ForwarderUser;
        private CallForwardingCause m_Cause;

        /// <summary>
        /// The display name of the person who initiated the call forward.
        /// </summary>
        public string ForwarderDisplayName
        {
            get
            {
                return m_ForwarderDisplayName;
            }
        }

        /// <summary>
        /// The address of the person who initiated the call forward.
        /// </summary>
        public string ForwarderUser
        {
            get
            {
                return m_ForwarderUser ;
            }
        }

        /// <summary>
        /// Reason the call was forwarded. 
        /// </summary>
        public CallForwardingCause Cause
        {
            get
            {
                return m_Cause;
            }
        }
        #region internals

        /// <summary>
        /// Creates an instance of CallForwardingInformation from a CCallForwardingInformation
        /// </summary>
        internal unsafe CallForwardingInformation(clientsdk.CCallForwardingInformation* callForwardInfo)
        {
            // Values are copied into managed fields here, so later changes to the native call data
            // do not show up in this object. The pointer only needs to stay valid while the
            // constructor runs.
            this.m_ForwarderDisplayName = Module1.STLStringToString(Module1.GetForwarderDisplayName(callForwardInfo));
            this.m_ForwarderUser = Module1.STLStringToString(Module1.GetForwarderUser(callForwardInfo));
            this.m_Cause = (CallForwardingCause)Module1.GetForwardingCause(callForwardInfo);
            GC.KeepAlive(this);
        }
        #endregion
    }
}

/// <summary>
/// A strong pointer for C++ interop.
/// </summary>
internal sealed class SharedCallPointer
{
    private unsafe NativeStd.SharedBlock* m_pShared;
    private unsafe NativeStd.NativeDeleter* m_pDeleter;

    /// <summary>
    /// Frees the deleter before the shared block. Both fields end up null, so a second call does
    /// nothing.
    /// </summary>
    private unsafe void Release()
    {
        NativeStd.SharedBlock* ut;
        NativeStd.NativeDeleter* context__;
        uint num;
        NativeStd.NativeDeleter* dg_Deleter;

        dg_Deleter = this.m_pDeleter;
        if (dg_Deleter != null)
        {
            Module1.ReleaseDeleter((NativeStd.NativeDeleterBase*)dg_Deleter);
            context__ = this.m_pDeleter;
            if (context__ != null)
            {
                Module1.DestroyDeleter((NativeStd.NativeDeleterBase*)context__);
                Module1.delete(context__, 40u);
            }
            this.m_pDeleter = null;
        }
        ut = this.m_pShared;
        if (ut != null)
        {
            // Reads the second 32-bit word of the shared block; zero means ReleaseSharedControlBlock is skipped.
            num = *((uint*)ut + 1);
            if (num != 0)
            {
                Module1.ReleaseSharedControlBlock(num);
            }
            Module1.delete(ut, 8u);
        }
        this.m_pShared = null;
    }

    internal unsafe clientsdk.ICall* op_MemberSelection()
    {
        clientsdk.ICall* m_pShared;

        // Must not be called after Release, because m_pShared is then null.
        m_pShared = (clientsdk.ICall*)*(int*)this.m_pShared;
        // Keeps this instance reachable until the read finishes, so finalization cannot free the
        // block first.
        GC.KeepAlive(this);
        return m_pShared;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Only a false argument frees native memory; true leaves it untouched.
        if (!A_0)
        {
            this.Release();
        }
    }

}
