/*
 * Raw-pointer helpers read and write native structures whose pointer fields are 32-bit words:
 * configuration getters and setters, two-word moves, vector-style iterators, and buffer growth
 * with element teardown. Managed objects are kept in native memory as a GCHandle in the first
 * 32-bit word. Allocating helpers create that handle, reader helpers cast its Target back, and
 * free helpers release it and zero the word, so each word must be freed once and only after it was
 * filled. Eight-byte elements carry a second word that teardown code passes to
 * ReleaseSharedControlBlock when nonzero. A switch also maps native media directions onto the
 * managed MediaDirection enum.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics;
#pragma warning disable 0169

internal partial class Module1
{
    
    /// <summary>
    /// Moves a two-word value by copying both 32-bit words from _Right into a and then zeroing
    /// _Right. For example, _Right {p, c} becomes {0, 0} and a becomes {p, c}, so only a refers to
    /// the pair afterwards. Whatever a held before is overwritten, not released.
    /// </summary>
    internal static unsafe std.dqh* agxh(std.dqh* a, std.dqh* _Right)
    {
        *((int*)(a)) = *((int*)(_Right));
        *((int*)(((byte*)a) + 4)) = *((int*)(((byte*)_Right) + 4));
        *((int*)(_Right)) = 0;
        *((int*)(((byte*)_Right) + 4)) = 0;
        return a;
    }

    /// <summary>
    /// The first 32-bit word of a holds a GCHandle, which is widened to IntPtr and converted back
    /// to a handle. The cast of Target throws InvalidCastException if the handle refers to an
    /// object of another type.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.LeaveConversationResponse, Galdevia.ClientServices.MessagingFailureEventArgs> xdf(dqj* a)
    {
        IntPtr ptr = (IntPtr)(*(((int*)a)));
        GCHandle gch = (GCHandle)ptr;
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.LeaveConversationResponse, Galdevia.ClientServices.MessagingFailureEventArgs>)(gch.Target);
    }
    
    /// <summary>
    /// Frees the GCHandle kept in the first word and then zeroes the word. Converting a zero IntPtr
    /// back to a GCHandle throws InvalidOperationException, so a second call on the same word fails
    /// instead of freeing twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xdg(dqj* a)
    {
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = ((int)((System.IntPtr)(new System.IntPtr(0)).ToPointer()));
    }
    
    /// <summary>
    /// Reads the stored handle the same way as xdf, but its target is a WeakReference wrapper
    /// rather than the data-retrieval object itself.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.LeaveConversationResponse, Galdevia.ClientServices.MessagingFailureEventArgs>> xdh(dql* a)
    {
        IntPtr ptr = (IntPtr)(*(((int*)a)));
        GCHandle gch = (GCHandle)ptr;
        return (System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.LeaveConversationResponse, Galdevia.ClientServices.MessagingFailureEventArgs>>)(gch.Target);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xdi(dql* a)
    {
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = ((int)((System.IntPtr)(new System.IntPtr(0)).ToPointer()));
    }

    /// <summary>
    /// GCHandle.Alloc with no type argument makes a normal (strong) handle, so the WeakReference
    /// wrapper stays reachable until xdi frees it, while its own target is held only weakly. Any
    /// handle already in a's first word is overwritten without being freed.
    /// </summary>
    internal static unsafe dql* xdj(dql* a, System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.LeaveConversationResponse, Galdevia.ClientServices.MessagingFailureEventArgs>> t)
    {
        // The handle's address is truncated to a 32-bit int when stored, which matches the 32-bit
        // word layout used throughout this class.
        IntPtr ptr = (System.IntPtr)GCHandle.Alloc(t);
  	    (*(((int*)a))) = ((int)((System.IntPtr)(ptr)).ToPointer());
  	    return a;
    }
    
    /// Return Type: std::dqh*
    ///_Arg: std::dqh*
    internal static unsafe std.dqh* xdl(std.dqh* _Arg)
    {
        // Identity helper that hands back the same pointer, with no copy or move.
        return _Arg;
    }
        
    /// <summary>
    /// Performs the same two-word move as agxh, copying then zeroing _Right, but returns nothing.
    /// </summary>
    internal static unsafe void xdm(std.dqi* a, std.dqi* _Right)
    {
        *((int*)(a )) = *((int*)(_Right ));
        *((int*)(((byte*)a ) + 4)) = *((int*)(((byte*)_Right ) + 4));
        *((int*)(_Right )) = 0;
        *((int*)(((byte*)_Right ) + 4)) = 0;
    }
        
    /// Return Type: void
    ///__formal: void*
    ///_Al: void*
    ///__formal: jl::__clr_placement_new_t
    internal static unsafe void delete(void* A_0, void* A_1, jl.__clr_placement_new_t A_2)
    {
    }
    
    /// Return Type: void*
    ///__formal: unsigned int
    ///_Where: void*
    ///__formal: jl::__clr_placement_new_t
    internal static unsafe void* @new(uint __formal, void* _Where, jl.__clr_placement_new_t __formal1)
    {
        // Placement form: no memory is allocated, and the object is built at the caller's _Where
        // address. The delete overload with the same tag type does nothing, since nothing was
        // allocated.
        return _Where;
    }
    
    /// <summary>
    /// Returns the first 32-bit word of the line appearance structure.
    /// </summary>
    internal static unsafe int xdn(clientsdk.CLineAppearance* a)
    {
        return *((int*)(a ));
    }

    /// <summary>
    /// Returns the second 32-bit word, at byte offset 4.
    /// </summary>
    internal static unsafe int xdo(clientsdk.CLineAppearance* a)
    {
        return *((int*)(((byte*)a ) + 4));
    }
    
    /// Return Type: bool
    ///p: clientsdk::CLineAppearance*
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xdr(clientsdk.CLineAppearance* a)
    {
        // Reads the byte at offset 8 as a flag, where any nonzero value counts as true.
        return (0 != *((byte*)(((byte*)a ) + 8)));
    }
        
    /// <summary>
    /// Initialises the contact configuration layout: the enabled flag at offset 0, a ushort at
    /// offset 2 set to 10, and the second flag at offset 4. The ushort at offset 2 is the same
    /// field that xdu writes and xdv reads.
    /// </summary>
    internal static unsafe clientsdk.CLocalContactConfiguration* xds(clientsdk.CLocalContactConfiguration* a, [MarshalAsAttribute(UnmanagedType.U1)] bool bEnabled, [MarshalAsAttribute(UnmanagedType.U1)] bool bSkypeForBusinessContactsEnabled)
    {
        *((bool*)(a )) = bEnabled;
        *((short*)(((byte*)a ) + 2)) = 10;
        *((bool*)(((byte*)a ) + 4)) = bSkypeForBusinessContactsEnabled;
        // Returns a so that construction can be chained.
        return a;
    }
        
    /// Return Type: bool
    ///p: clientsdk::CLocalContactConfiguration*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xdt(clientsdk.CLocalContactConfiguration* p)
    {
        // Reads the flag at offset 0 that xds wrote from bEnabled.
        return (0 != *((byte*)p));
    }
        
    /// <summary>
    /// Overwrites the offset-2 field that xds set to 10 at construction, with no range check.
    /// </summary>
    internal static unsafe void xdu(clientsdk.CLocalContactConfiguration* a, ushort unContactMatchingMinDigits)
    {
        *((ushort*)(((byte*)a ) + 2)) = unContactMatchingMinDigits;
    }

    internal static unsafe ushort xdv(clientsdk.CLocalContactConfiguration* a)
    {
        return *((ushort*)(((byte*)a ) + 2));
    }
    
    /// Return Type: bool
    ///p: clientsdk::CLocalContactConfiguration*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xdw(clientsdk.CLocalContactConfiguration* p)
    {
        // Reads the flag at offset 4 that xds wrote from bSkypeForBusinessContactsEnabled.
        return (0 != *((byte*)(((byte*)p ) + 4)));
    }
    
    /// Return Type: void
    ///sServerURL: std::StlString*
    internal static unsafe void xdy(clientsdk.CLocationConfiguration* thisPointer, std.StlString* sServerURL)
    {
        // The structure pointer itself is passed as the string, so the server URL string is at
        // offset 0 of the location configuration. jpk receives it together with sServerURL.
        jpk(((std.StlString*)(thisPointer )), sServerURL);
    }        

    /// <summary>
    /// The retry interval is a ushort at byte offset 32. xeb writes the same field.
    /// </summary>
    internal static unsafe ushort xea(clientsdk.CLocationConfiguration* a)
    {
        return *((ushort*)(((byte*)a ) + 32));
    }
        
    internal static unsafe void xeb(clientsdk.CLocationConfiguration* a, ushort unRetryInterval)
    {
        *((ushort*)(((byte*)a ) + 32)) = unRetryInterval;
    }

    /// <summary>
    /// The periodic timer interval is a ushort at offset 34, directly after the retry interval.
    /// </summary>
    internal static unsafe ushort xec(clientsdk.CLocationConfiguration* a)
    {
        return *((ushort*)(((byte*)a ) + 34));
    }

    internal static unsafe void xed(clientsdk.CLocationConfiguration* a, ushort unPeriodicTimerInterval)
    {
        *((ushort*)(((byte*)a ) + 34)) = unPeriodicTimerInterval;
    }
    
    /// <summary>
    /// The location info mode is stored as an int at offset 36. Any stored int is cast to the enum
    /// unchecked, so values with no named member pass through.
    /// </summary>
    internal static unsafe clientsdk.etLocationInfoMode xee(clientsdk.CLocationConfiguration * a)
    {
        return ((clientsdk.etLocationInfoMode)(*((int*)(((byte*)a ) + 36))));
    }

    /// <summary>
    /// Writes the enum's underlying int to offset 36 without validation.
    /// </summary>
    internal static unsafe void xef(clientsdk.CLocationConfiguration* a, clientsdk.etLocationInfoMode eLocationInfoMode)
    {
        *((int*)(((byte*)a ) + 36)) = ((int)(eLocationInfoMode));
    }

    /// <summary>
    /// Placement new for another tag type. It returns _Where unchanged and allocates nothing.
    /// </summary>
    internal static unsafe void* @new(uint __formal, void* _Where, fe.__clr_placement_new_t __formal1)
    {
        return _Where;
    }
    
    /// <summary>
    /// Returns the address of the container embedded at offset 8 of the capability, not a copy of
    /// it.
    /// </summary>
    internal static unsafe std.alz* xeg(clientsdk.CMaxSupportedVideoResolutionsCapability* thisPointer)
    {
        return ((std.alz*)(((byte*)thisPointer ) + 8));
    }    

    /// <summary>
    /// Iterator inequality compares only the single 32-bit position word of each iterator.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xeh(std.dqn* _Left, std.dqn* _Right)
    {
        return (!((*((int*)(_Left ))) == (*((int*)(_Right )))));
    }

    /// <summary>
    /// Advances the position by 4 bytes, one element. For example, position 0x1000 becomes 0x1004.
    /// There is no bounds check against the end that xek produces.
    /// </summary>
    internal static unsafe std.dqn* xei(std.dqn* thisPointer)
    {
        *((int*)(thisPointer )) = ((int)(*((int*)(thisPointer )) + 4));
        return thisPointer;
    }
    
    /// <summary>
    /// Returns the position word itself as the element pointer; nothing is read through it.
    /// </summary>
    internal static unsafe clientsdk.media.CVideoResolutionPreference* xej(std.dqn* thisPointer)
    {
        return ((clientsdk.media.CVideoResolutionPreference*)(*((int*)(thisPointer ))));
    }

    /// <summary>
    /// Builds the end iterator from the container's second word (offset 4). Together with xel,
    /// xeh/xem, xej and xei this forms a begin-to-end walk.
    /// </summary>
    internal static unsafe std.dqn* xek(std.alz* aThis, std.dqn* returnValue)
    {
        *((int*)(returnValue)) = *((int*)(((byte*)aThis) + 4));
        return returnValue;
    }
    
    /// <summary>
    /// Builds the begin iterator from the container's first word.
    /// </summary>
    internal static unsafe std.dqn* xel(std.alz* thisPtr, std.dqn* returnValue)
    {
        *((int*)(returnValue)) = *((int*)(thisPtr));
        return returnValue;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xem(std.dqn* _Left, std.dqn* _Right)
    {
        return ((*((int*)(_Left ))) == (*((int*)(_Right ))));
    }

    /// <summary>
    /// Builds an iterator whose position is _Parg. The vector argument is not read.
    /// </summary>
    internal static unsafe std.dqn* xen(std.dqn* thisPointer, clientsdk.media.CVideoResolutionPreference* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(thisPointer )) = ((int)(_Parg));
        return thisPointer;
    }
    
    internal static unsafe void xeo(std.dqn* thisPointer, std.dqn* _Right)
    {
    }
    
    internal static unsafe std.blt* xep(std.blt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Maps each named native direction to its managed counterpart, for example
    /// MediaDirectionSndRcv to SendReceive. MediaDirectionUnknown and any unnamed value both map to
    /// Undefined.
    /// </summary>
    internal static Galdevia.ClientServices.MediaDirection xeq(clientsdk.media.etMediaDirection mediaDirection)
    {
            switch (mediaDirection)
            {
            case clientsdk.media.etMediaDirection.MediaDirectionUnknown:
                return Galdevia.ClientServices.MediaDirection.Undefined;
            case clientsdk.media.etMediaDirection.MediaDirectionSend:
                return Galdevia.ClientServices.MediaDirection.SendOnly;
            case clientsdk.media.etMediaDirection.MediaDirectionReceive:
                return Galdevia.ClientServices.MediaDirection.ReceiveOnly;
            case clientsdk.media.etMediaDirection.MediaDirectionSndRcv:
                return Galdevia.ClientServices.MediaDirection.SendReceive;
            case clientsdk.media.etMediaDirection.MediaDirectionInactive:
                return Galdevia.ClientServices.MediaDirection.Inactive;
            default:
                return Galdevia.ClientServices.MediaDirection.Undefined;
            }
    }

    internal static unsafe void delete(void* A_0, void* A_1, ic.__clr_placement_new_t A_2)
    {
    }
    
    /// <summary>
    /// Placement new for a third tag type. It returns _Where unchanged, and the matching delete
    /// above does nothing.
    /// </summary>
    internal static unsafe void* @new(uint __formal, void* _Where, ic.__clr_placement_new_t __formal1)
    {
        return _Where;
    }

    internal static unsafe void xey(km.__l2.dqq* a)
    {
        // Reads the control word from offset 4. The word is not cleared afterwards.
        uint num = ((uint)(*((int*)(((byte*)a ) + 4))));
        // A zero second word means nothing was allocated, so ReleaseSharedControlBlock is skipped.
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }
    }
        
    /// <summary>
    /// Tears down a handle holder. xfp first frees and zeroes the stored GCHandle, and only then,
    /// if bit 0 of flags is set, is the 4-byte holder deleted. The handle must be freed first
    /// because xfp reads it from the holder. For example, flags = 1 does both steps, while flags =
    /// 0 only frees the handle.
    /// </summary>
    internal static unsafe void* xfc(dqt* thisPointer, uint flags)
    {
        xfp(thisPointer);
        if (0u != (flags & 1u))
        {
            delete(thisPointer, 4);
        }

        return thisPointer;
    }

    /// <summary>
    /// Performs the same two-step teardown as xfc for the completion-handler holder, freeing
    /// through xfh and then deleting 4 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* xfd(dqu* thisPointer, uint flags)
    {
        xfh(thisPointer);
        if (0u != (flags & 1u))
        {
            delete(thisPointer, 4);
        }

        return thisPointer;
    } 
     
    /// <summary>
    /// Treats the structure as empty when its first word equals its second, meaning the begin and
    /// end positions match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xfe(std.bcl* thisPointer)
    {
        return ((*((int*)(thisPointer))) == (*((int*)(((byte*)thisPointer) + 4))));
    }
    
    /// <summary>
    /// Forwards directly to xga.
    /// </summary>
    internal static unsafe void xff(std.bcl* thisPointer)
    {
        xga(thisPointer);
    }
    
    /// Return Type: Galdevia::ClientServices::Message::CompletionHandler
    ///a: int*
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe Galdevia.ClientServices.Message.CompletionHandler xfg(dqu* a)
    {
        // Recovers the completion handler from the GCHandle in the first word. This is only valid
        // between xfi and xfh.
        IntPtr ptr = (System.IntPtr)(*(((int*)a)));
        GCHandle gch = (GCHandle)ptr;
        return (Galdevia.ClientServices.Message.CompletionHandler)(((gch).Target));
    }
    
    /// Return Type: void
    ///a: int*
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xfh(dqu* a)
    {
  	    // Frees the completion handler's GCHandle and zeroes the word, so the delegate can be
  	    // collected once no other references remain.
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = (((int)((System.IntPtr)((new System.IntPtr(0))).ToPointer())));
    }

    /// Return Type: Galdevia::ClientServices::Message::CompletionHandler*
    ///a: int*
    ///t: Galdevia::ClientServices::Message::CompletionHandler
    internal static unsafe dqu* xfi(dqu* a, Galdevia.ClientServices.Message.CompletionHandler t)
    {
        // Allocates a strong handle so the completion handler delegate stays alive while native
        // code holds only the 32-bit word. Any previous handle in the word is overwritten.
        IntPtr ptr = ((System.IntPtr)(GCHandle.Alloc(t)));
  	    (*(((int*)a))) = (((int)((System.IntPtr)(ptr)).ToPointer()));
  	    return a;
    }

    /// <summary>
    /// Inequality of 8-byte-element iterators, comparing position words only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xfj(std.dqv* _Left, std.dqv* _Right)
    {
        return (!((*((int*)(_Left ))) == (*((int*)(_Right )))));
    }
    
    /// <summary>
    /// Steps the position by 8 bytes, one element made of a pointer word and a control word. For
    /// example, 0x2000 becomes 0x2008.
    /// </summary>
    internal static unsafe std.dqv* xfk(std.dqv* a)
    {
        *((int*)(a )) = ((int)(*((int*)(a )) + 8));
        return a;
    }
    
    /// <summary>
    /// Returns the current position as the element pointer.
    /// </summary>
    internal static unsafe std.dqw* xfl(std.dqv* a)
    {
        return ((std.dqw*)(*((int*)(a ))));
    }

    /// <summary>
    /// Releases the element's control word at offset 4 when it is nonzero. The first word is left
    /// as is.
    /// </summary>
    internal static unsafe void xfm(std.dqw* message)
    {
        uint num = ((uint)(*((int*)(((byte*)message) + 4))));
        if (num != 0)
        {
            ReleaseSharedControlBlock(num);
        }
    }
    
    /// Return Type: std::aoc*
    ///a: std::aoc*
    ///_Right: std::aoc*
    internal static unsafe std.aoc* agxi(std.aoc* a, std.aoc* _Right)
    {
        *((int*)(a )) = *((int*)(_Right ));
        *((int*)(((byte*)a ) + 4)) = *((int*)(((byte*)_Right ) + 4));
        *((int*)(_Right )) = 0;
        *((int*)(((byte*)_Right ) + 4)) = 0;
        return a;
    }

    /// Return Type: Galdevia::ClientServices::Message::MessageDeliveryDetailsCompletionHandler
    ///a: int*
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe Galdevia.ClientServices.Message.MessageDeliveryDetailsCompletionHandler xfo(dqt* a)
    {
        // Recovers the delivery-details completion handler from its GCHandle word. This is only
        // valid between xfq and xfp.
        IntPtr ptr = (System.IntPtr)(*(((int*)a)));
        GCHandle gch = (GCHandle)ptr;
        return (Galdevia.ClientServices.Message.MessageDeliveryDetailsCompletionHandler)(((gch).Target));
    }
    
    /// Return Type: void
    ///a: int*
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xfp(dqt* a)
    {
  	    // Frees the delivery-details handler's handle and zeroes the word. xfc calls this before
  	    // it deletes the holder.
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = ((int)((System.IntPtr)(new System.IntPtr(0)).ToPointer()));
    }
    
    /// Return Type: Galdevia::ClientServices::Message::MessageDeliveryDetailsCompletionHandler*
    ///a: int*
    ///t: Galdevia::ClientServices::Message::MessageDeliveryDetailsCompletionHandler
    internal static unsafe dqt* xfq(dqt* a, Galdevia.ClientServices.Message.MessageDeliveryDetailsCompletionHandler t)
    {
        // Stores a new strong handle to the delivery-details handler in the first word.
        IntPtr ptr = ((System.IntPtr)(GCHandle.Alloc(t)));
  	    (*(((int*)a))) = (((int)((System.IntPtr)(ptr)).ToPointer()));
  	    return a;
    }
    
    /// Return Type: void
    ///a: int*
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xfr(dqp* a)
    {
  	    // Frees the participant store's handle and zeroes the word.
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = (((int)((System.IntPtr)((new System.IntPtr(0))).ToPointer())));
    }
        

    /// Return Type: Galdevia::ClientServices::MessagingParticipantStore*
    ///a: Galdevia::ClientServices::MessagingParticipantStore**
    ///r: Galdevia::ClientServices::MessagingParticipantStore**
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static unsafe dqp* xfs(dqp* a, dqp* r)
    {
        // Copies a holder by taking r's handle target and allocating a new, independent handle for
        // a. Afterwards a and r point to different handles with the same target, so each must be
        // freed separately. Freeing r's handle leaves a's handle valid.
        IntPtr ptr = (System.IntPtr)(*(((int*)r)));
        GCHandle gch = (GCHandle)ptr;
        (*(((int*)a))) = (((int)((System.IntPtr)(GCHandle.Alloc((gch).Target))).ToPointer()));
        return a;
    }
    
    /// Return Type: Galdevia::ClientServices::MessagingParticipantStore*
    ///a: Galdevia::ClientServices::MessagingParticipantStore**
    ///t: Galdevia::ClientServices::MessagingParticipantStore*
    internal static unsafe dqp* xfs(dqp* a, Galdevia.ClientServices.MessagingParticipantStore t)
    {
        // Creates a holder from a participant store object by allocating a strong handle to it.
        IntPtr ptr = ((System.IntPtr)(GCHandle.Alloc(t)));
  	    (*(((int*)a))) = (((int)((System.IntPtr)(ptr)).ToPointer()));
  	    return a;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCriticalAttribute()]
    internal static unsafe void xft(dqr* a)
    {
  	    // Frees the message's handle and zeroes the word.
  	    IntPtr ptr = (IntPtr)(*(((int*)a)));
  	    GCHandle gch = (GCHandle)ptr;
  	    (gch).Free();
  	    (*(((int*)a))) = (((int)((System.IntPtr)((new System.IntPtr(0))).ToPointer())));
    }
    
    /// Return Type: Galdevia::ClientServices::Message*
    ///a: Galdevia::ClientServices::Message**
    ///r: Galdevia::ClientServices::Message**
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static unsafe dqr* xfu(dqr* a, dqr* r)
    {
        // Same copy rule as xfs: the message object is shared, but a receives its own handle that
        // needs its own free.
        IntPtr ptr = (System.IntPtr)(*(((int*)r)));
        GCHandle gch = (GCHandle)ptr;
        (*(((int*)a))) = (((int)((System.IntPtr)(GCHandle.Alloc((gch).Target))).ToPointer()));
        return a;
    }

    /// Return Type: Galdevia::ClientServices::Message*
    ///a: Galdevia::ClientServices::Message**
    ///t: Galdevia::ClientServices::Message*
    internal static unsafe dqr* xfu(dqr* a, Galdevia.ClientServices.Message t)
    {
        // Creates a message holder by allocating a strong handle to t.
        IntPtr ptr = ((System.IntPtr)(GCHandle.Alloc(t)));
  	    (*(((int*)a))) = (((int)((System.IntPtr)(ptr)).ToPointer()));
  	    return a;
    }
    
    /// <summary>
    /// The end iterator of this three-word vector comes from its second word (offset 4).
    /// </summary>
    internal static unsafe std.dqv* xfv(std.dqx* a, std.dqv* returnValue)
    {
        (*((int*)(returnValue ))) = *((int*)(((byte*)a ) + 4));
        return returnValue;
    }
        
    /// <summary>
    /// The begin iterator comes from the first word.
    /// </summary>
    internal static unsafe std.dqv* xfw(std.dqx* a, std.dqv* returnValue)
    {
        (*((int*)(returnValue ))) = ((int)((*((int*)(a )))));
        return returnValue;
    }

    /// <summary>
    /// Forwards directly to xgf.
    /// </summary>
    internal static unsafe void xfx(std.dqx* a)
    {
        xgf(a);
    }

    /// <summary>
    /// Copy-constructs a vector. The destination's three words are zeroed first so that xhe starts
    /// from an empty vector. The element count is (last - first) &gt;&gt; 3. For example, first
    /// 0x2000 and last 0x2018 give 0x18 &gt;&gt; 3 = 3 elements. The addresses of _Right's first
    /// and last words are passed along.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static unsafe std.dqx* xfy(std.dqx* a, std.dqx* _Right)
    {
        *((int*)(((byte*)a) + 0)) = 0;
        *((int*)(((byte*)a) + 4)) = 0;
        *((int*)(((byte*)a) + 8)) = 0;
        std.dqx* last = ((std.dqx*)(((byte*)_Right ) + 4));
        xhe(a, ((uint)((*((int*)(last ))) - (*((int*)(_Right ))) >> 3)), ((std.dqw**)(_Right)), ((std.dqw**)last));
        return a;
    }
    
    /// <summary>
    /// Zeroes both words, giving an empty pair whose control word later teardown skips.
    /// </summary>
    internal static unsafe std.auj* xfz(std.auj* a)
    {
        *((int*)(((byte*)a) + 0)) = 0;
        *((int*)(((byte*)a) + 4)) = 0;
        return a;
    }
    
    /// <summary>
    /// Iterator equality on position words.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xgb(std.dqv* _Left, std.dqv* _Right)
    {
        return ((*((int*)(_Left ))) == (*((int*)(_Right ))));
    }
    
    /// Return Type: Galdevia::ClientServices::MessagingParticipantStore*
    ///a: Galdevia::ClientServices::MessagingParticipantStore**
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static unsafe Galdevia.ClientServices.MessagingParticipantStore xgc(dqp* a)
    {
        // Recovers the participant store from its handle. This is only valid between an allocating
        // xfs and xfr.
        IntPtr ptr = (System.IntPtr)(*(((int*)a)));
        GCHandle gch = (GCHandle)ptr;
        return (Galdevia.ClientServices.MessagingParticipantStore)(((gch).Target));
    }        

    internal static unsafe void xgd(std.dqy* msgCollection)
    {
        // Releases the collection's control word at offset 4 when it is nonzero.
        uint num = ((uint)(*((int*)(((byte*)msgCollection ) + 4))));
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }
    }

    /// <summary>
    /// Reinterprets the vector's address as the other type with no adjustment. xgk, xgo, agxj, xgq
    /// and agxk do the same for their types.
    /// </summary>
    internal static unsafe std.dqz* xge(std.dqx* a)
    {
        return ((std.dqz*)(a));
    }
    
    internal static unsafe std.dqv* xgg(std.dqx* a, std.dqv* returnValue)
    {
        (*((int*)(returnValue ))) = ((int)((*((int*)(((byte*)a ) + 4)))));
        return returnValue;
    }
    
    internal static unsafe std.dqv* xgh(std.dqx* a, std.dqv* returnValue)
    {
        *((int*)(returnValue )) = *((int*)(a ));
        return returnValue;
    }
    
    /// <summary>
    /// Returns a. _Al is not read.
    /// </summary>
    internal static unsafe std.dqz* xgi(std.dqz* a, std.dqz* _Al)
    {
        return a;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static unsafe std.dqz* xgj(std.dqz* a, std.dqz* _Al)
    {
        return a;
    }
    
    internal static unsafe std.drb* xgk(std.bcl* a)
    {
        return ((std.drb*)(a));
    }

    internal static unsafe void xgm(std.dqv* a, std.dqv* _Right)
    {
    }
    
    /// <summary>
    /// Builds an iterator positioned at _Parg. The vector argument is not read.
    /// </summary>
    internal static unsafe std.dqv* xgn(std.dqv* a, std.dqw* _Parg, std._Container_base0* _Pvector)
    {
        *((int*)(a )) = ((int)(_Parg));
        return a;
    }
    
    internal static unsafe std.dqz* xgo(std.drc* a)
    {
        return ((std.dqz*)(a));
    }

    internal static unsafe std.dqz* agxj(std.dqx* a)
    {
        return ((std.dqz*)(a));
    }
    
    internal static unsafe std.drb* xgq(std.drd* a)
    {
        return ((std.drb*)(a));
    }
    
    internal static unsafe std.dqz* agxk(std.drc* a)
    {
        return ((std.dqz*)(a));
    }
    
    /// <summary>
    /// True when the first word is nonzero. The second argument is never read.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xgr(std.aod* _Left, void* __formal)
    {
        return ((*((int*)(_Left ))) != 0);
    }

    /// <summary>
    /// Returns the first word as the message interface pointer, with no null check.
    /// </summary>
    internal static unsafe clientsdk.IMessage* xgs(std.aod* y)
    {
        return ((clientsdk.IMessage*)(*((int*)(y))));
    }
    
    /// <summary>
    /// Zeroes both words before xhx runs, so xhx starts from an empty pair.
    /// </summary>
    internal static unsafe std.anz* agxl(std.anz* a, std.dqw* _Other)
    {   
        *((int*)(((byte*)a) + 0)) = 0;
        *((int*)(((byte*)a) + 4)) = 0;
        xhx((std.aui*)a, _Other);
        return a;
    }
    
    /// Return Type: std::aoc*
    ///_Arg: std::aoc*
    internal static unsafe std.aoc* xgy(std.aoc* _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: void
    ///thisPointer: std::auj*
    ///_Right: std::auj*
    internal static unsafe void xgz(std.auj* thisPointer, std.auj* _Right)
    {
        *((int*)(((byte*)thisPointer) + 0)) = *((int*)(_Right));
        *((int*)(((byte*)thisPointer) + 4)) = *((int*)(((byte*)_Right) + 4));
        *((int*)(_Right)) = 0;
        *((int*)(((byte*)_Right) + 4)) = 0;
    }

    /// Return Type: std::aod*
    ///_Arg: std::aod*
    internal static unsafe std.aod* xhb(std.aod* _Arg)
    {
        return _Arg;
    }
        
    internal static unsafe dqp* xhc(dqp* _Arg)
    {
        // Identity helper that returns the same pointer.
        return _Arg;
    }

    /// Return Type: std::drc*
    ///this: std::drc*
    ///__formal: std::_One_then_variadic_args_t
    ///_Val1: std::dqz*
    internal static unsafe std.drc* xhd(std.drc* a, std._One_then_variadic_args_t __formal, std.dqz* _Val1)
    {
        *((int*)(((byte*)a) + 0)) = 0;
        *((int*)(((byte*)a) + 4)) = 0;
        *((int*)(((byte*)a) + 8)) = 0;
        // All three words are zeroed. Neither __formal nor _Val1 is read, so the result is always
        // an empty vector.
        return a;
    }

    /// Return Type: void
    ///_First: std::aob*
    ///_Last: std::aob*
    ///_Al: std::drb*
    internal static unsafe void xhf(std.aob* _First, std.aob* _Last, std.drb* _Al)
    {
            // Walks 8-byte elements from _First to _Last. it points at each element's control word
            // at offset 4, so it - 4 is the element start. For example, _First 0x100 and _Last
            // 0x110 release the words at 0x104 and 0x10C, and the loop stops at 0x114. The
            // distance must be a multiple of 8, otherwise it - 4 never equals _Last.
            std.aob* it;
            if (_First != _Last)
            {
                it = ((std.aob*)(((byte*)_First) + 4));
                do
                {
                    uint num = ((uint)(*((int*)(it ))));
                    if ((num != 0))
                    {
                        ReleaseSharedControlBlock(num);
                    }

                    it = ((std.aob*)(((byte*)it ) + 8));
                } while (((byte*)it -4) != ((byte*)_Last));
            }
    }

    /// Return Type: void
    ///_First: std::dqw*
    ///_Last: std::dqw*
    ///_Al: std::dqz*
    internal static unsafe void xhg(std.dqw* _First, std.dqw* _Last, std.dqz* _Al)
    {
            // Performs the same 8-byte control-word teardown as xhf over message elements. The
            // allocator argument is not read.
            std.dqw* it;
            if (_First != _Last)
            {
                it = ((std.dqw*)(((byte*)_First) + 4));
                do
                {
                    uint num = ((uint)(*((int*)(it ))));
                    if ((num != 0))
                    {
                        ReleaseSharedControlBlock(num);
                    }

                    it = ((std.dqw*)(((byte*)it ) + 8));
                } while (((byte*)it -4) != ((byte*)_Last));
            }
    }
    
    /// Return Type: std::dre*
    ///_Val: std::dre*
    internal static unsafe std.dre* xhh(std.dre* _Val)
    {
        return _Val;
    }
    
    /// Return Type: void
    ///__formal: std::drf*
    internal static unsafe void xhi(std.drf* __formal)
    {
        // The first word is treated as a vector pointer and handed to xgf only when it is nonzero,
        // so an empty holder does nothing.
        uint num = ((uint)(*((int*)(__formal ))));
        if ((num != 0))
        {
            xgf((std.dqx*)num);
        }
    }

    /// Return Type: std::dre*
    ///thisPointer: std::dre*
    internal static unsafe std.dre* xhk(std.dre* thisPointer)
    {
        *((int*)(((byte*)thisPointer) + 0)) = 0;
        *((int*)(((byte*)thisPointer) + 4)) = 0;
        *((int*)(((byte*)thisPointer) + 8)) = 0;
        return thisPointer;
    }

    /// Return Type: void
    ///this: std::dqx*
    ///_Newcapacity: unsigned int
    internal static unsafe void xhl(std.dqx* thisPointer, uint _Newcapacity)
    {
        // Compares the request with the maximum count from xho and calls xhm when it is larger. It
        // then allocates through xhn.
        uint num = xho(thisPointer);
        if ((_Newcapacity > num))
        {
            xhm();
        }

        xhn(thisPointer, _Newcapacity);
    }
    
    /// Return Type: void
    ///this: std::dqx*
    ///_Newcapacity: unsigned int
    internal static unsafe void xhn(std.dqx* thisPointer, uint _Newcapacity)
    {
    	    // Allocates room for _Newcapacity 8-byte elements and sets begin = end = the buffer,
    	    // with capacity end at buffer + count * 8. For example, a count of 4 puts the capacity
    	    // end 32 bytes past the buffer. Any buffer these words held before is not released
    	    // here.
    	    std.dqw* _Tmp = xiy((std.dqz*)thisPointer, _Newcapacity);
            *((int*)(((byte*)thisPointer) + 0)) = ((int)(_Tmp));
            *((int*)(((byte*)thisPointer) + 4)) = ((int)(_Tmp));
            *((int*)(((byte*)thisPointer) + 8)) = ((int)(_Newcapacity * 8)) + ((int)(_Tmp));
    }
    
    internal static unsafe uint xho(std.dqx* thisPointer)
    {
        // Returns 0x1FFFFFFF because 0x1FFFFFFF * 8 = 0xFFFFFFF8, the largest byte size for 8-byte
        // elements that fits in 32 bits.
        return 0x1FFFFFFFu;
    }

    internal static unsafe uint xhp(std.dqz* A_0)
    {
        // Returns the same maximum element count as xho, on the allocator view.
        return 0x1FFFFFFFu;
    }
    
    internal static unsafe km.__l2.dqq* xhq(km.__l2.dqq* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.mv.__l2.dqs* xht(Galdevia.ClientServices.mv.__l2.dqs* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Stores the 32-bit result of xjg at offset 36 of the target.
    /// </summary>
    internal static unsafe void xhu(std.anb* a, Galdevia.ClientServices.mv.__l2.dqs* _Val)
    {
            *((int*)(((byte*)a) + 36)) = ((int)(xjg(_Val)));
    }

    /// Return Type: std::dqw*
    ///_Arg: std::dqw*
    internal static unsafe std.dqw* xhv(std.dqw* _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: std::dqz*
    ///_Arg: std::dqz*
    internal static unsafe std.dqz* xhy(std.dqz* _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: std::dqw**
    ///_Arg: std::dqw**
    internal static unsafe std.dqw** xhz(std.dqw** _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: std::dqw*
    ///_It: std::dqw**
    internal static unsafe std.dqw* xib(std.dqw** _It)
    {
        // Reads the element pointer stored at _It.
        return ((std.dqw*)(*((int*)(_It ))));
    }

    /// Return Type: std::aob*
    ///_Ptr: std::aob*
    internal static unsafe std.aob* xic(std.aob* _Ptr)
    {
        return _Ptr;
    }
    
    /// Return Type: void
    ///__formal: std::drb*
    ///_Ptr: std::aob*
    internal static unsafe void xid(std.drb* __formal, std.aob* _Ptr)
    {
        // Releases the control word at offset 4 of _Ptr when it is nonzero. The allocator argument
        // is not read.
        uint num = ((uint)(*((int*)(((byte*)_Ptr ) + 4))));
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }
    }
    
    /// Return Type: std::dqw*
    ///_Ptr: std::dqw*
    internal static unsafe std.dqw* xie(std.dqw* _Ptr)
    {
        return _Ptr;
    }
    
    /// Return Type: void
    ///__formal: std::dqz*
    ///_Ptr: std::dqw*
    internal static unsafe void xif(std.dqz* __formal, std.dqw* _Ptr)
    {
        // Performs the same conditional release for a message element.
        uint num = ((uint)(*((int*)(((byte*)_Ptr ) + 4))));
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }
    }
    
    /// Return Type: std::dqw*
    ///_Al: std::dqz*
    ///_Count: unsigned int*
    internal static unsafe std.dqw* xig(std.dqz* _Al, uint* _Count)
    {
        // Dereferences the count and delegates to xiy, which applies the overflow check and
        // chooses the allocation path.
        return xiy(_Al, ((uint)(*((int*)(_Count )))));
    }
    
    /// Return Type: void*
    ///a: std::dqw*
    ///A_0: unsigned int
    internal static unsafe void* xih(std.dqw* a, uint flags)
    {
        // The element's second word is released through ReleaseSharedControlBlock when nonzero, and the 8-byte element
        // itself is deleted only when bit 0 of flags is set.
        uint num = ((uint)(*((int*)(((byte*)a ) + 4))));
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }

        if (0u != (flags & 1u))
        {
            // Size 8 matches a single pointer-plus-control-word element.
            delete(a, 8);
        }

        return a;
    }
        
    /// <summary>
    /// Part of a construction guard whose words are start (0), current (4) and allocator (8). This
    /// copies current into start and returns it, so the guard no longer covers any built elements
    /// and xij then destroys nothing.
    /// </summary>
    internal static unsafe std.dqw* xii(std.drh* a)
    {
        int _Myfirst = *((int*)(((byte*)a) + 4));
        *((int*)(a )) = _Myfirst;
        return ((std.dqw*)(_Myfirst));
    }
    
    /// <summary>
    /// Guard teardown: releases the control word of every element from start up to current, in
    /// 8-byte steps. If construction stopped partway, this undoes only the elements that were
    /// finished.
    /// </summary>
    internal static unsafe void xij(std.drh* a)
    {
            std.dqw* _Myfirst;
            uint num;
            std.dqw* _Mylast = ((std.dqw*)(*((int*)(((byte*)a) + 4))));
            _Myfirst = ((std.dqw*)(*((int*)(a ))));
            if ((_Myfirst != _Mylast))
            {
                do
                {
                    num = ((uint)(*((int*)(((byte*)_Myfirst) + 4))));
                    if ((num != 0))
                    {
                        ReleaseSharedControlBlock(num);
                    }

                    _Myfirst = ((std.dqw*)(((byte*)_Myfirst) + 8));
                } while ((_Myfirst != _Mylast));
            }
    }
    
    /// Return Type: std::drh*
    ///_Dest: std::dqw*
    ///_Al: std::dqz*
    internal static unsafe std.drh* xik(std.drh* a, std.dqw* _Dest, std.dqz* _Al_)
    {
        *((int*)(((byte*)a) + 0)) = ((int)(_Dest));
        *((int*)(((byte*)a) + 4)) = ((int)(_Dest));
        *((int*)(((byte*)a) + 8)) = ((int)((_Al_)));
        return a;
    }
    
    /// Return Type: void
    ///a: std::dri*
    ///_Dealloc: bool
    internal static unsafe void xil(std.dri* a, [MarshalAsAttribute(UnmanagedType.U1)] bool _Dealloc)
    {
        // Calls xiz with 0 first. Only afterwards, and only if _Dealloc is set, is the 16-byte
        // block deleted.
        xiz(a, 0u);
        if (_Dealloc)
        {
            delete(a, 16);
        }
    }
    
    internal static unsafe void* xim(std.dri* a)
    {
        // The stored value starts at offset 4 of the 16-byte block. The first word comes before
        // it.
        return ((void*)(((byte*)a) + 4));
    }

    internal static unsafe object xio(std.dri* a)
    {
        // Passes the stored value at offset 4 to xez and returns the result as an object.
        return xez(((Galdevia.ClientServices.mv.__l2.dqs*)(((byte*)a) + 4)));
    }
    
    internal static unsafe std.ane* xip(std.dri* a, void* _Where)
    {
        // Always returns null. Neither argument is read.
        return null;
    }
    
    internal static unsafe std.ane* xiq(std.dri* a, void* _Where)
    {
        // Passes the value at offset 4 to xjm and returns the result as the requested pointer
        // type.
        return ((std.ane*)(xjm(((Galdevia.ClientServices.mv.__l2.dqs*)(((byte*)a) + 4)))));
    }
    
    /// Return Type: void
    ///a: std::drj*
    ///_Dealloc: bool
    internal static unsafe void xir(std.drj* a, [MarshalAsAttribute(UnmanagedType.U1)] bool _Dealloc)
    {
        // The tuple sits at offset 4, and its own second word, at offset 8 of the block, is the
        // control word released when nonzero. The 16-byte block is deleted after that, and only if
        // _Dealloc is set.
        uint num;
        km.__l2.dqq* _Mytuple = ((km.__l2.dqq*)(((byte*)a) + 4));
        num = ((uint)(*((int*)(((byte*)_Mytuple)+4))));
        if ((num != 0))
        {
            ReleaseSharedControlBlock(num);
        }

        if (_Dealloc)
        {
            delete(a, 16);
        }
    }
    
    /// <summary>
    /// Returns the tuple's address at offset 4.
    /// </summary>
    internal static unsafe void* xis(std.drj* a)
    {
        return ((void*)(((byte*)a) + 4));
    }
    
    /// Return Type: void
    ///this: std::drj*
    internal static unsafe void xiu(std.drj* a)
    {
        // Hands the tuple at offset 4 to xew.
        xew(((km.__l2.dqq*)(((byte*)a) + 4)));
    }
    
    /// Return Type: std::dqw*
    ///_Al: std::dqz*
    ///_Count: unsigned int
    internal static unsafe std.dqw* xiy(std.dqz* a, uint _Count)
    {
        // Counts above 0x1FFFFFFF go to jza before the shift, because count << 3 would wrap. For
        // example, 0x20000000 << 3 is 0 in 32 bits.
        if ((_Count > 0x1FFFFFFF))
        {
            jza();
        }

        // Byte size for 8-byte elements. Three elements need 24 bytes.
        uint num = _Count << 3;
        void* result;
        // A count of zero allocates nothing and yields null. Requests of 4096 bytes or more (512
        // or more elements) go through jzb, and smaller ones through @new.
        if (num == 0u)
        {
            result = null;
        }
        else if (num >= 4096u)
        {
            result = jzb(num);
        }
        else
        {
            result = @new(num);
        }

        return ((std.dqw*)(result));
    }
    
    /// Return Type: void*
    ///a: std::drj*
    ///A_0: unsigned int
    internal static unsafe void* xja(std.drj* a, uint A_0)
    {
        // Follows the same teardown order as xir, but deletion depends on bit 0 of A_0 rather than
        // a bool. a is returned in both cases.
        uint num;
        km.__l2.dqq* _Mytuple = ((km.__l2.dqq*)(((byte*)a) + 4));
        num = ((uint)(*((int*)(((byte*)_Mytuple ) + 4))));
        if (((uint)(num)) != 0)
        {
            ReleaseSharedControlBlock(num);
        }

        if ((A_0 & 1u) != 0u)
        {
            delete(a, 16);
        }

        return a;
    }
    
    internal static unsafe void xjc(std.drj* a)
    {
        // Releases the tuple's control word only. The block itself is never deleted here.
        uint num;
        km.__l2.dqq* _Mytuple = ((km.__l2.dqq*)(((byte*)a) + 4));
        num = ((uint)(*((int*)(((byte*)_Mytuple ) + 4))));
        if (num != 0)
        {
            ReleaseSharedControlBlock(num);
        }
    }
    
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xjd(km.__l2.dqq* _Arg)
    {
        // Always true, whatever _Arg holds.
        return (true);
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal static unsafe bool xjf(Galdevia.ClientServices.mv.__l2.dqs* _Arg)
    {
        // Always true, whatever _Arg holds.
        return true;
    }

    internal static unsafe void xjh(std.oe.__l2._Guard_type* a)
    {
        // The guard's only word points to a 16-byte block, which is deleted when it is nonzero. A
        // guard whose word is 0 deletes nothing.
        uint num = ((uint)(*((int*)(a ))));
        if ((num != 0))
        {
            delete((void*)num, 16);
        }
    }
    
    /// Return Type: std::dqw**
    ///_Arg: std::dqw**
    internal static unsafe std.dqw** xji(std.dqw** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void xjj(std.drh* a, std.dqw* _Val)
    {
        // Builds _Val at the guard's current position using the allocator from word 8. Only after
        // xju returns is current advanced by 8, so a failed construction is not counted for xij to
        // destroy.
        xju(((std.dqz*)(*((int*)(((byte*)a) + 8)))), ((std.dqw*)(*((int*)(((byte*)a) + 4)))), _Val);
        *((int*)(((byte*)a) + 4)) = ((int)(*((int*)(((byte*)a) + 4)) + 8));
    }

    internal static unsafe Galdevia.ClientServices.mv.__l2.dqs* xjk(Galdevia.ClientServices.mv.__l2.dqs* _Val)
    {
        return _Val;
    }
    
    internal static unsafe Galdevia.ClientServices.dqo xjl(Galdevia.ClientServices.mv.__l2.dqs* _Obj)
    {
        // Returns xez's result for _Obj.
        return xez(_Obj);
    }

    internal static unsafe void xjn(std.od.__l2._Guard_type* a)
    {
        // Performs the same 16-byte conditional delete as xjh for the other guard type.
        uint num = ((uint)(*((int*)(a ))));
        if ((num != 0))
        {
            delete((void*)num, 16);
        }
    }

    /// Return Type: km::__l2::dqq*
    ///_Val: km::__l2::dqq*
    internal static unsafe km.__l2.dqq* xjo(km.__l2.dqq* _Val)
    {
        return _Val;
    }
    
    /// Return Type: void
    ///_Obj: km::__l2::dqq*
    internal static unsafe void xjp(km.__l2.dqq* _Obj)
    {
        // Destroys the tuple in place through xew. No memory is freed here.
        xew(_Obj);
    }

    /// Return Type: km::__l2::dqq*
    ///_Arg: km::__l2::dqq*
    internal static unsafe km.__l2.dqq* xjq(km.__l2.dqq* _Arg)
    {
        return _Arg;
    }

    /// Return Type: std::dqw*
    ///_Arg: std::dqw*
    internal static unsafe std.dqw* xjt(std.dqw* _Arg)
    {
        return _Arg;
    }

    /// Return Type: Galdevia::ClientServices::mv::__l2::dqs*
    ///_Arg: Galdevia::ClientServices::mv::__l2::dqs*
    internal static unsafe Galdevia.ClientServices.mv.__l2.dqs* xjv(Galdevia.ClientServices.mv.__l2.dqs* _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: km::__l2::dqq*
    ///_Arg: km::__l2::dqq*
    internal static unsafe km.__l2.dqq* xjx(km.__l2.dqq* _Arg)
    {
        return _Arg;
    }
    
    /// Return Type: std::dqy*
    ///a: std::dqy*
    internal static unsafe std.dqy* xjz(std.dqy* a)
    {
        *((int*)(((byte*)a) + 0)) = 0;
        *((int*)(((byte*)a) + 4)) = 0;
        return a;
    }

    internal static unsafe void delete(void* A_0, void* A_1, at.__clr_placement_new_t A_2)
    {
    }
    
    internal static unsafe void* @new(uint __formal, void* _Where, at.__clr_placement_new_t __formal1)
    {
        return _Where;
    }
    
    internal static unsafe std.StlString* xkd(clientsdk.CSIPMessageBodyPart* part)
    {
            // The body part holds three strings at offsets 8, 32 and 56, 24 bytes apart. This
            // returns the first one's address.
            return (((std.StlString*)(((byte*)part) + 8)));
    }

    internal static unsafe std.StlString* xke(clientsdk.CSIPMessageBodyPart* contents)
    {
        // Returns the address of the string at offset 32.
        return ((std.StlString*)(((byte*)contents) + 32));
    }

    internal static unsafe std.StlString* xkf(clientsdk.CSIPMessageBodyPart* thisPointer)
    {
        // Returns the address of the string at offset 56.
        return (((std.StlString*)(((byte*)thisPointer) + 56)));
    }

    internal static unsafe void* xkg(clientsdk.CSIPMessageBodyPart* thisPointer)
    {
        // Returns the first word as an untyped pointer, without reading through it.
        return ((void*)(*((int*)(thisPointer))));
    }
    
    internal static unsafe uint xkh(clientsdk.CSIPMessageBodyPart* thisPointer)
    {
        // Returns the second word, at offset 4, as an unsigned value.
        return ((uint)(*((int*)(((byte*)thisPointer) + 4))));
    }
    
    internal static unsafe clientsdk.CSIPMessageBodyPart* xki(std.czm* thisPointer)
    {
        // Reads the body part pointer from the holder's first word, with no null check.
        return ((clientsdk.CSIPMessageBodyPart*)(*((int*)(thisPointer))));
    }
    
    internal static unsafe clientsdk.CSIPMessageBodyPart* xkj(std.drl* thisPointer)
    {
        // Reads the body part pointer from the first word, as xki does for its holder type.
        return ((clientsdk.CSIPMessageBodyPart*)(*((int*)(thisPointer))));
    }
}
