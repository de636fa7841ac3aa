internal partial class Module1 {
    internal static unsafe void* @new(uint size, void* _Where, ay.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Clears both 4-byte slots to zero, which leaves an empty pair. Passing such a pair to
    /// ReleaseReference finds a zero control block and calls nothing.
    /// </summary>
    internal static unsafe std.dvb* ResetPair(std.dvb* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// This is the same reset as the dvb overload. MovePair(adx, dvc) leaves its source in this
    /// same all-zero state.
    /// </summary>
    internal static unsafe std.dvc* ResetPair(std.dvc* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Reads the second 4-byte slot (offset 4) and reinterprets it as a CParticipantData pointer.
    /// Nothing is checked, so a zero slot yields null.
    /// </summary>
    internal static unsafe clientsdk.CParticipantData* GetSecondParticipantData(std.alw* self) {
        return ((clientsdk.CParticipantData*)(*(int*)((nint)self + 4)));
    }

    /// <summary>
    /// Reads the first 4-byte slot (offset 0) as a CParticipantData pointer. This is the companion
    /// of GetSecondParticipantData on the same alw layout.
    /// </summary>
    internal static unsafe clientsdk.CParticipantData* GetFirstParticipantData(std.alw* self) {
        return ((clientsdk.CParticipantData*)(*(int*)self));
    }

    /// <summary>
    /// Only the control block is released; both slots keep their values. Releasing the same pair
    /// again, without a reset or move in between, hands the same nonzero value to
    /// ReleaseSharedControlBlock a second time.
    /// </summary>
    internal static unsafe void ReleaseReference(std.wl* self) {
        {
            // The control-block pointer sits in the second slot at offset 4, and zero means the
            // pair owns nothing. Only a nonzero value is handed to ReleaseSharedControlBlock, so releasing an empty or
            // already-moved pair does nothing.
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Same release rule as the std.wl overload. Because MovePair zeroes a dvb source, a moved-from
    /// dvb passed here releases nothing.
    /// </summary>
    internal static unsafe void ReleaseReference(std.dvb* self) {
        {
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Same release rule applied to dvd. ResetPair(dvd) produces the zero state that makes this a
    /// no-op.
    /// </summary>
    internal static unsafe void ReleaseReference(std.dvd* self) {
        {
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Same release rule applied to dvc, which MovePair(adx, dvc) empties after handing its slots
    /// to adx.
    /// </summary>
    internal static unsafe void ReleaseReference(std.dvc* self) {
        {
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Move semantics: both slots are copied to self, then the source is zeroed. A later release of
    /// the source then sees a zero control block and skips ReleaseSharedControlBlock, so the reference is released once
    /// only, through self. Copying without the zeroing would release it twice.
    /// </summary>
    internal static unsafe std.abu* MovePair(std.abu* self, std.dvb* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Returns whatever AllocateSendMessageHandlerRoot gives back. That is null for a null handler,
    /// or otherwise a 4-byte block holding a GCHandle to the handler.
    /// </summary>
    internal static unsafe void* WrapSendMessageHandler(Galdevia.ClientServices.Participant.SendMessageCompletionHandler completionHandler) {
        return AllocateSendMessageHandlerRoot(completionHandler);
    }

    /// <summary>
    /// An identity pass-through: the same pointer comes back, and nothing is copied or checked.
    /// </summary>
    internal static unsafe clientsdk.CParticipantData* ForwardParticipantData(clientsdk.CParticipantData* _Ptr) {
        return _Ptr;
    }

    internal static unsafe std.dvd* ResetPair(std.dvd* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The owned pointer lives at offset 12 of dve. When it is nonzero, the object goes to yjm and
    /// then its 472-byte block is deleted. A null pointer does nothing, so destroying an empty
    /// owner is harmless.
    /// </summary>
    internal static unsafe void DestroyOwnedParticipantData(std.dve* self) {
        {
            clientsdk.CParticipantData* data = ((clientsdk.CParticipantData*)(*(int*)((nint)self + 12)));
            {
                if (data != null) {
                    yjm(data);
                    delete(data, 472);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the dve overload, dvf keeps its pointer at offset 0, which is exactly where
    /// InitParticipantDataOwner stores it. The same null check and yjm-then-delete sequence apply.
    /// </summary>
    internal static unsafe void DestroyOwnedParticipantData(std.dvf* self) {
        {
            clientsdk.CParticipantData* data = ((clientsdk.CParticipantData*)(*(int*)self));
            {
                if (data != null) {
                    yjm(data);
                    delete(data, 472);
                }
            }
        }
    }

    /// <summary>
    /// Stores _Ptr_ in slot 0 and so takes ownership of it. Whatever pointer the slot held before
    /// is overwritten without being destroyed, and DestroyOwnedParticipantData(dvf) later frees the
    /// new one.
    /// </summary>
    internal static unsafe std.dvf* InitParticipantDataOwner(std.dvf* self, clientsdk.CParticipantData* _Ptr_) {
        *(int*)self = (int)_Ptr_;
        return self;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 472-byte block is freed after yjm runs. For example,
    /// flags 1 tears the object down and deletes it, while flags 0 tears it down but leaves the
    /// memory to the caller. The returned value equals data in both cases and must not be
    /// dereferenced after a delete.
    /// </summary>
    internal static unsafe void* DestroyParticipantData(clientsdk.CParticipantData* data, uint flags) {
        yjm(data);
        {
            if ((flags & 1) != 0) {
                delete(data, 472);
            }
        }
        return data;
    }

    /// <summary>
    /// Does nothing. The pointer dve owns at offset 12 is only freed through
    /// DestroyOwnedParticipantData(dve).
    /// </summary>
    internal static unsafe void DestroyRefCountObject(std.dve* self) {
    }

    /// <summary>
    /// An identity forward of the pair pointer, used where the pair is moved rather than copied.
    /// </summary>
    internal static unsafe std.dvb* ForwardPair(std.dvb* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Same transfer as the abu overload, only with no return value. Afterwards _Right is all zero,
    /// so releasing it does nothing.
    /// </summary>
    internal static unsafe void MovePair(std.adx* self, std.dvc* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Writes the object pointer to slot 0 and the control block to slot 4 exactly as given. It
    /// neither adds a reference to _Rx nor releases anything self held before, so the caller must
    /// already hold the reference being stored.
    /// </summary>
    internal static unsafe void SetSharedParticipantData(std.wl* self, clientsdk.CParticipantData* _Px, std._Ref_count_base* _Rx) {
        *(int*)self = (int)_Px;
        *(int*)((nint)self + 4) = (int)_Rx;
    }

    /// <summary>
    /// A null handler returns null before any allocation. Otherwise a 4-byte dvg block is obtained
    /// and filled with a GCHandle to the handler.
    /// </summary>
    internal static unsafe void* AllocateSendMessageHandlerRoot(Galdevia.ClientServices.Participant.SendMessageCompletionHandler pObject) {
        if (pObject == null) {
            return null;
        }
        dvg* root = (dvg*)@new(4);
        bool constructed = false;
        // If InitSendMessageHandlerRoot throws, for example because GCHandle.Alloc fails,
        // constructed stays false. The finally block then deletes the 4-byte block before the
        // exception propagates, so a failed wrap leaves no block behind.
        try {
            if (root != null) {
                InitSendMessageHandlerRoot(root, pObject);
            }
            // This flag is set even when root came back null. In that case nothing is deleted and
            // null is returned to the caller.
            constructed = true;
        } finally {
            if (!constructed) {
                delete(root, 4);
            }
        }
        return root;
    }

    /// <summary>
    /// GCHandle.Alloc creates a normal (strong) handle, so the handler stays reachable as long as
    /// the handle exists. The handle's value is stored as a 4-byte int in slot 0.
    /// </summary>
    internal static unsafe dvg* InitSendMessageHandlerRoot(dvg* self, Galdevia.ClientServices.Participant.SendMessageCompletionHandler t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// The placement delete that matches the fh placement new. It frees nothing, because that new
    /// allocated nothing.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, fh.__clr_placement_new_t placement) {
    }

    /// <summary>
    /// Placement new for the fh tag. It returns the caller's storage and ignores size, just like
    /// the ay overload above.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, fh.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Maps each SDK connection status one-to-one onto the managed enum. Any value outside the six
    /// listed cases, such as a status added later on the SDK side, becomes Unknown.
    /// </summary>
    internal static Galdevia.ClientServices.ParticipantConnectionStatus ToParticipantConnectionStatus(clientsdk.etParticipantConnectionStatus connectionStatus) {
        switch (connectionStatus) {
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_UNKNOWN:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Unknown;
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_CONNECTING:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Connecting;
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_CONNECTED:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Connected;
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_DISCONNECTING:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Disconnecting;
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_DISCONNECTED:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Disconnected;
            case clientsdk.etParticipantConnectionStatus.ePARTICIPANT_CONNECTION_STATUS_AUTHORIZING:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Authorizing;
            default:
                return Galdevia.ClientServices.ParticipantConnectionStatus.Unknown;
        }
    }

    /// <summary>
    /// Converts the stored 4-byte value back into a GCHandle and casts its target to Participant. A
    /// zero slot makes the GCHandle conversion throw InvalidOperationException, and a target of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.Participant GetParticipant(ama* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((Galdevia.ClientServices.Participant)(gcHandle.Target));
    }

    /// <summary>
    /// Returns the WeakReference itself, not the participant. Callers must still call TryGetTarget
    /// and handle a false result if the participant has been collected.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.Participant> GetWeakParticipant(amc* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((System.WeakReference<Galdevia.ClientServices.Participant>)(gcHandle.Target));
    }

    /// <summary>
    /// The GCHandle strongly roots only the WeakReference object. The participant it points to can
    /// still be collected, so native holders of this root do not keep the participant alive.
    /// </summary>
    internal static unsafe amc* InitWeakParticipantRoot(amc* self, System.WeakReference<Galdevia.ClientServices.Participant> t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Placement new for the gr tag. No allocation happens; _Where comes straight back.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, gr.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Translates SDK media states to the managed enum, and any unlisted value becomes NoMedia.
    /// Together with ToParticipantMediaState, each of the seven listed values round-trips
    /// unchanged: for example, SelfMuted becomes SELF_MUTED and then SelfMuted again.
    /// </summary>
    internal static Galdevia.ClientServices.ParticipantMediaStatus ToParticipantMediaStatus(clientsdk.etParticipantMediaState mediaState) {
        switch (mediaState) {
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_NO_MEDIA:
                return Galdevia.ClientServices.ParticipantMediaStatus.NoMedia;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_ONLY:
                return Galdevia.ClientServices.ParticipantMediaStatus.SendOnly;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_RECEIVE_ONLY:
                return Galdevia.ClientServices.ParticipantMediaStatus.ReceiveOnly;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_RECEIVE:
                return Galdevia.ClientServices.ParticipantMediaStatus.SendReceive;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_DISABLED_LOCAL_HOLD_BLOCKED_BY_SERVER:
                return Galdevia.ClientServices.ParticipantMediaStatus.SendBlockedByServer;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SELF_MUTED:
                return Galdevia.ClientServices.ParticipantMediaStatus.SelfMuted;
            case clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_BOTH_MUTED:
                return Galdevia.ClientServices.ParticipantMediaStatus.BothMuted;
            default:
                return Galdevia.ClientServices.ParticipantMediaStatus.NoMedia;
        }
    }

    /// <summary>
    /// The inverse of ToParticipantMediaStatus. A managed value outside the seven cases, such as an
    /// out-of-range cast integer, becomes NO_MEDIA.
    /// </summary>
    internal static clientsdk.etParticipantMediaState ToParticipantMediaState(Galdevia.ClientServices.ParticipantMediaStatus mediaState) {
        switch (mediaState) {
            case Galdevia.ClientServices.ParticipantMediaStatus.NoMedia:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_NO_MEDIA;
            case Galdevia.ClientServices.ParticipantMediaStatus.SendOnly:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_ONLY;
            case Galdevia.ClientServices.ParticipantMediaStatus.ReceiveOnly:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_RECEIVE_ONLY;
            case Galdevia.ClientServices.ParticipantMediaStatus.SendReceive:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_RECEIVE;
            case Galdevia.ClientServices.ParticipantMediaStatus.SendBlockedByServer:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SEND_DISABLED_LOCAL_HOLD_BLOCKED_BY_SERVER;
            case Galdevia.ClientServices.ParticipantMediaStatus.SelfMuted:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_SELF_MUTED;
            case Galdevia.ClientServices.ParticipantMediaStatus.BothMuted:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_BOTH_MUTED;
            default:
                return clientsdk.etParticipantMediaState.ePARTICIPANT_MEDIA_STATUS_NO_MEDIA;
        }
    }

    /// <summary>
    /// This dvh is the functor embedded at offset 4 of dvk. Its control block sits at its own
    /// offset 4, which is what the dvk functor methods below read.
    /// </summary>
    internal static unsafe void ReleaseReference(kv.__l2.dvh* self) {
        {
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Frees the GCHandle first, which zeroes slot 0, and deletes the 4-byte dvj block only when
    /// bit 0 of flags is set. The returned self must not be used after a delete.
    /// </summary>
    internal static unsafe void* DestroyActionHandlerRoot(dvj* self, uint flags) {
        FreeActionHandlerRoot(self);
        {
            if ((flags & 1) != 0) {
                delete(self, 4);
            }
        }
        return self;
    }

    /// <summary>
    /// Recovers the completion handler from the GCHandle in slot 0. After FreeActionHandlerRoot the
    /// slot is zero and this conversion throws instead of reading a stale handle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler GetActionHandler(dvj* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler)(gcHandle.Target));
    }

    /// <summary>
    /// Frees the handle so the handler is no longer rooted, then zeroes the slot. Calling this a
    /// second time would convert a zero value and throw.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeActionHandlerRoot(dvj* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Roots the action completion handler with a strong GCHandle. It stays alive until
    /// FreeActionHandlerRoot or DestroyActionHandlerRoot runs.
    /// </summary>
    internal static unsafe dvj* InitActionHandlerRoot(dvj* self, Galdevia.ClientServices.PendingParticipant.ParticipantActionCompletionHandler t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the strong handle to the PendingParticipant and clears the slot. Only the handle owned
    /// by this dvi is affected; copies made by CopyPendingParticipantRoot keep their own handles.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreePendingParticipantRoot(dvi* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Allocates a new, independent GCHandle to the same target instead of sharing r's handle
    /// value. Each copy must therefore be freed on its own, and freeing r leaves self still valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dvi* CopyPendingParticipantRoot(dvi* self, dvi* r) {
        System.IntPtr handle = new System.IntPtr(*(int*)r);
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle source = ((System.Runtime.InteropServices.GCHandle)handle);
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores a strong GCHandle to the pending participant in slot 0, which GetPendingParticipant
    /// later reads back.
    /// </summary>
    internal static unsafe dvi* InitPendingParticipantRoot(dvi* self, Galdevia.ClientServices.PendingParticipant t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// True when slot 0 is nonzero. The second argument is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSet(std.beh* _Left, void* unused) {
        return *(int*)_Left != 0;
    }

    internal static unsafe kv.__l2.dvh* ForwardFunctor(kv.__l2.dvh* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// The functor lives at self+4 and its control block at functor+4, that is self+8. For example,
    /// with self at 0x3000 the control block is read from 0x3008. When _Dealloc is true, the whole
    /// 16-byte block is deleted after the release.
    /// </summary>
    internal static unsafe void DeleteFunctorImpl(std.dvk* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        {
            uint refCount;
            kv.__l2.dvh* functor = (kv.__l2.dvh*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
        {
            if (_Dealloc) {
                delete(self, 16);
            }
        }
    }

    /// <summary>
    /// Returns the address of the embedded functor at self+4, not a copy of it.
    /// </summary>
    internal static unsafe void* GetFunctorTarget(std.dvk* self) {
        return ((kv.__l2.dvh*)((nint)self + 4));
    }

    /// <summary>
    /// Hands the embedded functor at self+4 to yle. Unlike ReleaseFunctorImpl, no control block is
    /// read here.
    /// </summary>
    internal static unsafe void DestroyFunctorTarget(std.dvk* self) {
        yle(((kv.__l2.dvh*)((nint)self + 4)));
    }

    /// <summary>
    /// Performs the same release as DeleteFunctorImpl, but deallocation is chosen by bit 0 of flags
    /// instead of a bool. It returns self, which is invalid after the 16-byte delete.
    /// </summary>
    internal static unsafe void* DestroyFunctorImpl(std.dvk* self, uint flags) {
        {
            uint refCount;
            kv.__l2.dvh* functor = (kv.__l2.dvh*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
        {
            if ((flags & 1) != 0) {
                delete(self, 16);
            }
        }
        return self;
    }

    /// <summary>
    /// Releases the functor's control block without freeing the 16-byte dvk block. This leaves the
    /// storage for a caller that owns it separately.
    /// </summary>
    internal static unsafe void ReleaseFunctorImpl(std.dvk* self) {
        {
            uint refCount;
            kv.__l2.dvh* functor = (kv.__l2.dvh*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Returns true for every argument; the pointer is never inspected.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCallable(kv.__l2.dvh* _Arg) {
        return true;
    }

    /// <summary>
    /// This and the two methods below are identity functions for dvh: each returns its argument
    /// unchanged, without any copy or move of the functor.
    /// </summary>
    internal static unsafe kv.__l2.dvh* AddressOfFunctor(kv.__l2.dvh* _Val) {
        return _Val;
    }

    internal static unsafe void DestroyFunctor(kv.__l2.dvh* _Obj) {
        yle(_Obj);
    }

    internal static unsafe kv.__l2.dvh* MoveFunctor(kv.__l2.dvh* _Arg) {
        return _Arg;
    }

    internal static unsafe kv.__l2.dvh* ForwardFunctorValue(kv.__l2.dvh* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Placement delete for the cd tag, which does nothing to match the non-allocating placement
    /// new that follows.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place, cd.__clr_placement_new_t placement) {
    }

    internal static unsafe void* @new(uint size, void* _Where, cd.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Resolves the PendingParticipant from the strong handle in dvi. The same zero-slot and
    /// cast-failure exceptions apply as in GetParticipant.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.PendingParticipant GetPendingParticipant(dvi* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((Galdevia.ClientServices.PendingParticipant)(gcHandle.Target));
    }

    /// <summary>
    /// Gives back the WeakReference stored behind the handle. Its target may already be gone, so
    /// callers must check TryGetTarget.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.PendingParticipant> GetWeakPendingParticipant(dvl* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((System.WeakReference<Galdevia.ClientServices.PendingParticipant>)(gcHandle.Target));
    }

    /// <summary>
    /// Frees the handle to the WeakReference and zeroes the slot. The pending participant itself is
    /// unaffected by this call.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeWeakPendingParticipantRoot(dvl* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Strongly roots only the WeakReference, so the pending participant remains collectable while
    /// this dvl exists.
    /// </summary>
    internal static unsafe dvl* InitWeakPendingParticipantRoot(dvl* self, System.WeakReference<Galdevia.ClientServices.PendingParticipant> t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    internal static unsafe void delete(void* memory, void* place, et.__clr_placement_new_t placement) {
    }

    /// <summary>
    /// Placement new for the et tag, which returns _Where and ignores size.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, et.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Placement new for the gg tag, with the same no-allocation behaviour as the other tag
    /// overloads.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, gg.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Delegates teardown of the exception_ptr entirely to __ExceptionPtrDestroy.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self) {
        __ExceptionPtrDestroy(self);
    }

    /// <summary>
    /// Both slots of self are cleared before __ExceptionPtrCopy runs, so self starts as an empty
    /// exception_ptr rather than holding whatever bytes that memory had.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    /// <summary>
    /// Copies only the first slot from _Right and clears self's second slot, so the new iterator
    /// does not carry over the source's second slot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Iterator_base12* CopyIterator(std._Iterator_base12* self, std._Iterator_base12* _Right) {
        *(int*)((nint)self + 4) = 0;
        *(int*)self = *(int*)_Right;
        return self;
    }

    /// <summary>
    /// Unlike CopyIterator, this copies slot 0 only and leaves self's second slot exactly as it
    /// was.
    /// </summary>
    internal static unsafe std._Iterator_base12* AssignIterator(std._Iterator_base12* self, std._Iterator_base12* _Right) {
        *(int*)self = *(int*)_Right;
        return self;
    }

    /// <summary>
    /// Returns the buffer and zeroes the slot, which passes ownership to the caller. A FreeBuffer
    /// call afterwards hands adwg a zero pointer rather than the released buffer.
    /// </summary>
    internal static unsafe sbyte* ReleaseBuffer(msclr.interop.details.dwt* self) {
        int buffer = *(int*)self;
        *(int*)self = 0;
        return (sbyte*)buffer;
    }

    /// <summary>
    /// Reads the buffer pointer without changing ownership; the dwt still holds it.
    /// </summary>
    internal static unsafe sbyte* GetBuffer(msclr.interop.details.dwt* self) {
        return (sbyte*)(*(int*)self);
    }

    /// <summary>
    /// Passes the current slot value to adwg but does not zero it. Calling GetBuffer afterwards
    /// still returns the same address.
    /// </summary>
    internal static unsafe void FreeBuffer(msclr.interop.details.dwt* self) {
        adwg((sbyte*)(*(int*)self));
    }

    /// <summary>
    /// Stores whatever aefk returns for _size in slot 0. A previously held buffer is overwritten
    /// without being passed to adwg.
    /// </summary>
    internal static unsafe msclr.interop.details.dwt* AllocateBuffer(msclr.interop.details.dwt* self, uint _size) {
        *(int*)self = (int)aefk(_size);
        return self;
    }

    /// <summary>
    /// Returns self with neither self nor other read or written. Assignment between these types
    /// changes no memory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.sh* Assign(std.sh* self, std.sh* other) {
        return self;
    }

    /// <summary>
    /// Same as the std.sh overload: this assignment copies nothing and only returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bcc* Assign(std.bcc* self, std.bcc* other) {
        return self;
    }

    /// <summary>
    /// The options word is the first 4 bytes of CPresence. The states follow it in 4-byte steps
    /// from offset 4 through 24.
    /// </summary>
    internal static unsafe uint GetPresenceOptions(clientsdk.CPresence* self) {
        return ((uint)(*(int*)self));
    }

    internal static unsafe void SetPresenceOptions(clientsdk.CPresence* self, uint options) {
        *(int*)self = (int)options;
    }

    /// <summary>
    /// The primary text is a StlString embedded at offset 72. The returned pointer aliases the
    /// presence object and is valid only while that object lives.
    /// </summary>
    internal static unsafe std.StlString* GetPresencePrimaryText(clientsdk.CPresence* self) {
        return (((std.StlString*)((nint)self + 72)));
    }

    /// <summary>
    /// Offset 4 holds the overall state. The other state accessors read offsets 8, 12, 16, 20 and
    /// 24.
    /// </summary>
    internal static unsafe clientsdk.etPresenceState GetPresenceOverallState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 4)));
    }

    internal static unsafe clientsdk.etPresenceState GetPresenceSecondState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 8)));
    }

    internal static unsafe void SetPresenceSecondState(clientsdk.CPresence* self, clientsdk.etPresenceState eState) {
        *(int*)((nint)self + 8) = (int)eState;
    }

    internal static unsafe clientsdk.etPresenceState GetPresenceThirdState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 12)));
    }

    internal static unsafe void SetPresenceThirdState(clientsdk.CPresence* self, clientsdk.etPresenceState eState) {
        *(int*)((nint)self + 12) = (int)eState;
    }

    /// <summary>
    /// The secondary text string is embedded at offset 96, 24 bytes after the primary text at 72.
    /// </summary>
    internal static unsafe std.StlString* GetPresenceSecondaryText(clientsdk.CPresence* self) {
        return (((std.StlString*)((nint)self + 96)));
    }

    internal static unsafe clientsdk.etPresenceState GetPresenceFourthState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 16)));
    }

    internal static unsafe void SetPresenceFourthState(clientsdk.CPresence* self, clientsdk.etPresenceState eState) {
        *(int*)((nint)self + 16) = (int)eState;
    }

    internal static unsafe clientsdk.etPresenceState GetPresenceFifthState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 20)));
    }

    internal static unsafe void SetPresenceFifthState(clientsdk.CPresence* self, clientsdk.etPresenceState eState) {
        *(int*)((nint)self + 20) = (int)eState;
    }

    /// <summary>
    /// The tertiary text is embedded at offset 144, and the returned pointer aliases the presence
    /// object.
    /// </summary>
    internal static unsafe std.StlString* GetPresenceTertiaryText(clientsdk.CPresence* self) {
        return (((std.StlString*)((nint)self + 144)));
    }

    internal static unsafe clientsdk.etPresenceState GetPresenceSixthState(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceState)(*(int*)((nint)self + 24)));
    }

    /// <summary>
    /// Reads an 8-byte value at offset 32. The second value follows at 40, just after the 4-byte
    /// location mode at 28.
    /// </summary>
    internal static unsafe long GetPresenceFirstValue(clientsdk.CPresence* self) {
        return ((*(long*)((nint)self + 32)));
    }

    internal static unsafe long GetPresenceSecondValue(clientsdk.CPresence* self) {
        return ((*(long*)((nint)self + 40)));
    }

    /// <summary>
    /// The location mode is a 4-byte field at offset 28, between the sixth state at 24 and the
    /// first long at 32.
    /// </summary>
    internal static unsafe clientsdk.etPresenceLocationMode GetPresenceLocationMode(clientsdk.CPresence* self) {
        return ((clientsdk.etPresenceLocationMode)(*(int*)((nint)self + 28)));
    }

    internal static unsafe void SetPresenceLocationMode(clientsdk.CPresence* self, clientsdk.etPresenceLocationMode eLocationMode) {
        *(int*)((nint)self + 28) = (int)eLocationMode;
    }

    /// <summary>
    /// The note string is embedded at offset 48, immediately after the second long value at 40.
    /// </summary>
    internal static unsafe std.StlString* GetPresenceNote(clientsdk.CPresence* self) {
        return (((std.StlString*)((nint)self + 48)));
    }

    /// <summary>
    /// Passes the embedded note at offset 48 and sNote to jpk; the embedded StlString is passed
    /// first.
    /// </summary>
    internal static unsafe void SetPresenceNote(clientsdk.CPresence* self, std.StlString* sNote) {
        jpk(((std.StlString*)((nint)self + 48)), sNote);
    }

    /// <summary>
    /// The control block of this functor sits at its offset 4. A zero value skips
    /// ReleaseSharedControlBlock.
    /// </summary>
    internal static unsafe void ReleaseReference(mc.__l2.dyv* self) {
        {
            uint refCount = (uint)(*(int*)((nint)self + 4));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Frees the watcher handler's GCHandle, then deletes the 4-byte dyx block when bit 0 of flags
    /// is set.
    /// </summary>
    internal static unsafe void* DestroyWatcherHandlerRoot(dyx* self, uint flags) {
        FreeWatcherHandlerRoot(self);
        {
            if ((flags & 1) != 0) {
                delete(self, 4);
            }
        }
        return self;
    }

    /// <summary>
    /// Recovers the watcher completion handler from slot 0. This throws once FreeWatcherHandlerRoot
    /// has zeroed the slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.PresenceAccessControlList.PresenceWatcherCompletionHandler GetWatcherHandler(dyx* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((Galdevia.ClientServices.PresenceAccessControlList.PresenceWatcherCompletionHandler)(gcHandle.Target));
    }

    /// <summary>
    /// Unroots the watcher handler and clears slot 0 so later reads fail rather than reuse the
    /// freed handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeWatcherHandlerRoot(dyx* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Roots the watcher completion handler with a strong GCHandle, which is released by
    /// FreeWatcherHandlerRoot or DestroyWatcherHandlerRoot.
    /// </summary>
    internal static unsafe dyx* InitWatcherHandlerRoot(dyx* self, Galdevia.ClientServices.PresenceAccessControlList.PresenceWatcherCompletionHandler t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Advances by the 48-byte size of one CPresenceWatcher. For example, starting at 0x1000, two
    /// increments reach 0x1060.
    /// </summary>
    internal static unsafe std.dyy* IncrementWatcherIterator(std.dyy* self) {
        *(int*)self = *(int*)self + 48;
        return self;
    }

    /// <summary>
    /// The iterator's slot holds the element address directly, so dereferencing is just a cast.
    /// </summary>
    internal static unsafe clientsdk.CPresenceWatcher* DereferenceWatcherIterator(std.dyy* self) {
        return (clientsdk.CPresenceWatcher*)(*(int*)self);
    }

    /// <summary>
    /// Compares the two stored addresses and inverts the result: equal iterators give false and
    /// different ones give true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.dyz* self, std.dyz* _Right) {
        return (((byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0)) != 0);
    }

    /// <summary>
    /// The end address is read from offset 4 of the watcher list. Begin and end determine the
    /// count: for example, begin 0x2000 and end 0x2090 differ by 144 bytes, which is 3 watchers.
    /// </summary>
    internal static unsafe std.dyy* GetWatcherEnd(std.czo* self, std.dyy* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The begin address is read from slot 0 of the watcher list. A loop runs from here, stepping
    /// 48 bytes, until IteratorsEqual matches GetWatcherEnd.
    /// </summary>
    internal static unsafe std.dyy* GetWatcherBegin(std.czo* self, std.dyy* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Frees the strong handle to the managed access control list and zeroes the slot. Copies made
    /// by CopyAccessControlListRoot remain valid.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeAccessControlListRoot(dyw* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Like CopyPendingParticipantRoot, this gives self its own new GCHandle to r's target, so each
    /// dyw is freed independently.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe dyw* CopyAccessControlListRoot(dyw* self, dyw* r) {
        System.IntPtr handle = new System.IntPtr(*(int*)r);
        System.IntPtr copy;
        System.Runtime.InteropServices.GCHandle source = ((System.Runtime.InteropServices.GCHandle)handle);
        copy = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(source.Target);
        *(int*)self = (int)copy.ToPointer();
        return self;
    }

    /// <summary>
    /// Roots the managed PresenceAccessControlList with a strong GCHandle stored in slot 0.
    /// </summary>
    internal static unsafe dyw* InitAccessControlListRoot(dyw* self, Galdevia.ClientServices.PresenceAccessControlList t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Stores only the element address; the container argument is ignored.
    /// </summary>
    internal static unsafe std.dyy* InitWatcherIterator(std.dyy* self, clientsdk.CPresenceWatcher* watcher, std._Container_base0* container) {
        *(int*)self = (int)watcher;
        return self;
    }

    /// <summary>
    /// Two iterators are equal exactly when their stored addresses match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.dyz* self, std.dyz* _Right) {
        return (((byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0));
    }

    /// <summary>
    /// Same 48-byte step as the dyy overload, applied to the dyz iterator.
    /// </summary>
    internal static unsafe std.dyz* IncrementWatcherIterator(std.dyz* self) {
        *(int*)self = *(int*)self + 48;
        return self;
    }

    internal static unsafe clientsdk.CPresenceWatcher* DereferenceWatcherIterator(std.dyz* self) {
        return (clientsdk.CPresenceWatcher*)(*(int*)self);
    }

    /// <summary>
    /// Records only _Parg; _Pvector is not stored.
    /// </summary>
    internal static unsafe std.dyz* InitWatcherIterator(std.dyz* self, clientsdk.CPresenceWatcher* _Parg, std._Container_base0* _Pvector) {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Empty, so iterators from different watcher lists are never rejected here.
    /// </summary>
    internal static unsafe void CheckIteratorsCompatible(std.dyz* self, std.dyz* _Right) {
    }

    /// <summary>
    /// True when the shared pointer's object slot is nonzero; the unused argument is ignored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSet(std.PresenceAccessControlListSharedPtr* _Left, void* unused) {
        return *(int*)_Left != 0;
    }

    /// <summary>
    /// Returns the raw object pointer from slot 0. No reference is added, so it is valid only while
    /// the shared pointer holds it.
    /// </summary>
    internal static unsafe clientsdk.CPresenceAccessControlList* GetAccessControlList(std.PresenceAccessControlListSharedPtr* self) {
        return (((clientsdk.CPresenceAccessControlList*)(*(int*)self)));
    }

    /// <summary>
    /// Reads slot 0 as the watcher list, and GetWatcherBegin and GetWatcherEnd then read from it.
    /// </summary>
    internal static unsafe std.czo* GetWatcherList(std.WatcherListSharedPtr* self) {
        return (((std.czo*)(*(int*)self)));
    }

    internal static unsafe std.dza* ForwardValue(std.dza* _Val) {
        return _Val;
    }

    internal static unsafe mc.__l2.dyv* ForwardFunctor(mc.__l2.dyv* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Same layout as the dvk version, with the functor at self+4 and its control block at self+8.
    /// Here, though, the whole block is 24 bytes when _Dealloc deletes it.
    /// </summary>
    internal static unsafe void DeleteFunctorImpl(std.dzb* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc) {
        {
            uint refCount;
            mc.__l2.dyv* functor = (mc.__l2.dyv*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
        {
            if (_Dealloc) {
                delete(self, 24);
            }
        }
    }

    /// <summary>
    /// Returns the address of the dyv functor embedded at self+4.
    /// </summary>
    internal static unsafe void* GetFunctorTarget(std.dzb* self) {
        return (((mc.__l2.dyv*)((nint)self + 4)));
    }

    /// <summary>
    /// Passes the embedded functor to you without touching the control block or freeing the dzb
    /// block.
    /// </summary>
    internal static unsafe void DestroyFunctorTarget(std.dzb* self) {
        you(((mc.__l2.dyv*)((nint)self + 4)));
    }

    /// <summary>
    /// Releases the functor's control block, then deletes the 24-byte dzb only if bit 0 of flags is
    /// set. The returned self is invalid after that.
    /// </summary>
    internal static unsafe void* DestroyFunctorImpl(std.dzb* self, uint flags) {
        {
            uint refCount;
            mc.__l2.dyv* functor = (mc.__l2.dyv*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
        {
            if ((flags & 1) != 0) {
                delete(self, 24);
            }
        }
        return self;
    }

    /// <summary>
    /// Drops the functor's control-block reference but keeps the 24-byte block allocated.
    /// </summary>
    internal static unsafe void ReleaseFunctorImpl(std.dzb* self) {
        {
            uint refCount;
            mc.__l2.dyv* functor = (mc.__l2.dyv*)((nint)self + 4);
            refCount = ((uint)(*(int*)((nint)functor + 4)));
            {
                if (refCount != 0) {
                    ReleaseSharedControlBlock(refCount);
                }
            }
        }
    }

    /// <summary>
    /// Always returns true, whatever the argument.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsCallable(mc.__l2.dyv* _Arg) {
        return true;
    }

    internal static unsafe mc.__l2.dyv* AddressOfFunctor(mc.__l2.dyv* _Val) {
        return _Val;
    }

    /// <summary>
    /// Hands the functor to you, as DestroyFunctorTarget does for the copy embedded in dzb.
    /// </summary>
    internal static unsafe void DestroyFunctor(mc.__l2.dyv* _Obj) {
        you(_Obj);
    }

    internal static unsafe mc.__l2.dyv* MoveFunctor(mc.__l2.dyv* _Arg) {
        return _Arg;
    }

    internal static unsafe mc.__l2.dyv* ForwardFunctorValue(mc.__l2.dyv* _Arg) {
        return _Arg;
    }

    internal static unsafe void delete(void* memory, void* place, kd.__clr_placement_new_t placement) {
    }

    /// <summary>
    /// Placement new for the kd tag, which returns _Where without allocating.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, kd.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Casts the handle target in dyw back to PresenceAccessControlList. A zero slot or a
    /// mismatched target throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.PresenceAccessControlList GetManagedAccessControlList(dyw* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((Galdevia.ClientServices.PresenceAccessControlList)(gcHandle.Target));
    }

    /// <summary>
    /// Returns the WeakReference, whose target may already have been collected.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.PresenceAccessControlList> GetWeakAccessControlList(dzc* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        return ((System.WeakReference<Galdevia.ClientServices.PresenceAccessControlList>)(gcHandle.Target));
    }

    /// <summary>
    /// Frees only the handle to the WeakReference; the access control list's own lifetime is not
    /// affected.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal static unsafe void FreeWeakAccessControlListRoot(dzc* self) {
        System.IntPtr handle = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle gcHandle = ((System.Runtime.InteropServices.GCHandle)handle);
        gcHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Roots the WeakReference strongly while leaving the access control list itself collectable.
    /// </summary>
    internal static unsafe dzc* InitWeakAccessControlListRoot(dzc* self, System.WeakReference<Galdevia.ClientServices.PresenceAccessControlList> t) {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Placement new for the al tag, which returns the caller's storage unchanged.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, al.__clr_placement_new_t placement) {
        return _Where;
    }
}
