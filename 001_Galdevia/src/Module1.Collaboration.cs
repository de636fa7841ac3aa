using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Galdevia.ClientServices;
using NativeClientSdk;

/// <summary>
/// Module1 functions called only from the conference and collaboration wrappers: pending
/// participant requests, the completion-handler context cells of PendingParticipant and
/// LibraryManager, and the LibraryManager listener.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>Accepts a pending participant into the conference.</summary>
    internal static void AcceptPendingParticipant(void* participant, void* context)
    {
        DecidePendingParticipant(participant, PendingParticipantState.Accepted, context);
    }

    /// <summary>Denies a pending participant entry to the conference.</summary>
    internal static void DenyPendingParticipant(void* participant, void* context)
    {
        DecidePendingParticipant(participant, PendingParticipantState.Denied, context);
    }

    /// <summary>
    /// Records the moderator's decision on the native participant, which the bridge carries out
    /// (BridgeStandIn.Decide: the caller joins, or its call ends as rejected), and completes the
    /// request: takes the handler out of the 4-byte context cell, frees its GCHandle and the
    /// cell, and calls the handler with no error.
    /// </summary>
    private static void DecidePendingParticipant(void* participant, int decision, void* context)
    {
        PendingParticipantState state = PendingParticipantState.For(participant);
        lock (state)
        {
            state.Decision = decision;
        }
        BridgeStandIn.Decide(participant, decision == PendingParticipantState.Accepted);
        PendingParticipant.ParticipantActionCompletionHandler handler = AppContext_GetParticipantActionHandler(context);
        DeleteContextCell(context);
        if (handler != null)
        {
            handler(null);
        }
    }

    /// <summary>Whether the native conference is locked.</summary>
    internal static bool ConferenceIsLocked(void* conference)
    {
        ConferenceState state = ConferenceState.For(conference);
        lock (state)
        {
            return state.Locked;
        }
    }

    /// <summary>
    /// Locks or unlocks the native conference. A change is reported to the conference's wrappers
    /// (OnLockStatusChanged), then the request completes.
    /// </summary>
    internal static void ConferenceSetLocked(void* conference, bool locked, void* context)
    {
        ConferenceState state = ConferenceState.For(conference);
        bool changed;
        lock (state)
        {
            changed = state.Locked != locked;
            state.Locked = locked;
        }
        if (changed)
        {
            foreach (Conference wrapper in NativeListeners.TargetsOf<Conference>(conference))
            {
                wrapper.OnLockStatusChanged(locked);
            }
        }
        CompleteConferenceAction(conference, context);
    }

    /// <summary>
    /// Mutes (or unmutes) all participants of the native conference, then completes the request.
    /// </summary>
    internal static void ConferenceSetAllMuted(void* conference, bool muted, void* context)
    {
        ConferenceState state = ConferenceState.For(conference);
        lock (state)
        {
            state.AllMuted = muted;
        }
        BridgeStandIn.SetAllMuted(state, muted);
        CompleteConferenceAction(conference, context);
    }

    /// <summary>
    /// Answers a conference request through a wrapper of the conference
    /// (OnConferenceActionSuccessful consumes the context); with no wrapper left, the context
    /// block is released here.
    /// </summary>
    private static void CompleteConferenceAction(void* conference, void* context)
    {
        List<Conference> wrappers = NativeListeners.TargetsOf<Conference>(conference);
        if (wrappers.Count > 0)
        {
            wrappers[0].OnConferenceActionSuccessful(context);
        }
        else if (context != null)
        {
            ActionContext.Delete((ActionContext*)context);
            Marshal.FreeHGlobal((IntPtr)context);
        }
    }

    /// <summary>The completion handler whose GCHandle the PendingParticipant context holds.</summary>
    internal static PendingParticipant.ParticipantActionCompletionHandler AppContext_GetParticipantActionHandler(void* context)
    {
        return ContextCellTarget(context) as PendingParticipant.ParticipantActionCompletionHandler;
    }

    /// <summary>Frees the GCHandle of a PendingParticipant context; the cell stays.</summary>
    internal static void AppContext_FreeParticipantActionHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    /// <summary>
    /// The listener block through which the native library manager (the object of the shared
    /// pointer) calls the LibraryManager back; it is registered with that object.
    /// </summary>
    internal static void* CreateLibraryManagerListener(LibraryManager libraryManager, void* pLibraryManager)
    {
        void* listener = NativeListeners.Create(libraryManager);
        if (pLibraryManager != null)
        {
            NativeListeners.Add((void*)(ulong)*(uint*)pLibraryManager, listener);
        }
        return listener;
    }

    internal static LibraryManager.LibraryManagerGetContentHandler AppContext_GetLibraryManagerGetContentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerGetContentHandler;
    }

    internal static void AppContext_FreeLibraryManagerGetContentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerGetDocumentHandler AppContext_GetLibraryManagerGetDocumentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerGetDocumentHandler;
    }

    internal static void AppContext_FreeLibraryManagerGetDocumentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerRenameDocumentHandler AppContext_GetLibraryManagerRenameDocumentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerRenameDocumentHandler;
    }

    internal static void AppContext_FreeLibraryManagerRenameDocumentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerDeleteDocumentHandler AppContext_GetLibraryManagerDeleteDocumentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerDeleteDocumentHandler;
    }

    internal static void AppContext_FreeLibraryManagerDeleteDocumentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerUploadDocumentHandler AppContext_GetLibraryManagerUploadDocumentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerUploadDocumentHandler;
    }

    internal static void AppContext_FreeLibraryManagerUploadDocumentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerGetUploadDocumentProgressHandler AppContext_GetLibraryManagerGetUploadDocumentProgressHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerGetUploadDocumentProgressHandler;
    }

    internal static void AppContext_FreeLibraryManagerGetUploadDocumentProgressHandle(void* context)
    {
        FreeContextCellHandle(context);
    }

    internal static LibraryManager.LibraryManagerCancelUploadDocumentHandler AppContext_GetLibraryManagerCancelUploadDocumentHandler(void* context)
    {
        return ContextCellTarget(context) as LibraryManager.LibraryManagerCancelUploadDocumentHandler;
    }

    internal static void AppContext_FreeLibraryManagerCancelUploadDocumentHandle(void* context)
    {
        FreeContextCellHandle(context);
    }
}
