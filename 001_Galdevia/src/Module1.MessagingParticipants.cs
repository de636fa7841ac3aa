/*
 * Bridges managed messaging objects and native client structures that are laid out for 32-bit
 * pointers, reading and writing them through raw offsets. Managed objects reach native memory as
 * GCHandle values stored in a single int slot. Each Init* helper allocates the handle, each Get*
 * helper casts its Target back, and each Free* helper frees it and zeroes the slot, so every slot
 * must be freed exactly once. Shared-pointer-like pairs keep the object pointer at offset 0 and a
 * control block at offset 4, and each release helper passes a non-zero control block to
 * ReleaseSharedControlBlock. Vector, map-tree and closure helpers walk native containers by fixed
 * element and node sizes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.ClientServices;
using System.Diagnostics;
internal partial class Module1
{
    /// <summary>
    /// The element count is (end - begin) &gt;&gt; 3, with begin at offset 0 and end at offset 4,
    /// so each element is 8 bytes. For example, begin 0x1000 and end 0x1018 give 0x18 &gt;&gt; 3 =
    /// 3. It assumes end is not below begin.
    /// </summary>
    internal static unsafe uint VectorSize(std.bck* a)
    {
    return (uint)(((*((int*)((nint)(a) + 4)) - *((int*)(a))) >> 3));
    }
    /// <summary>
    /// Treats the first 32-bit word of the native struct as a GCHandle and casts its target. This
    /// throws if the slot holds another type, and it cannot be used after the matching free has
    /// zeroed the slot.
    /// </summary>
    [SecuritySafeCritical]internal static unsafe Galdevia.ClientServices.MessagingMessageStore GetMessageStore(dmv* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (Galdevia.ClientServices.MessagingMessageStore)h.Target;
        
    }
    [SecuritySafeCritical]internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message,Galdevia.ClientServices.MessagingFailureEventArgs> GetMessageRetrieval(dmu* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message,Galdevia.ClientServices.MessagingFailureEventArgs>)h.Target;
        
    }
    /// <summary>
    /// The handle keeps the WeakReference object alive, not the store. Callers still need
    /// TryGetTarget to learn whether the store has been collected.
    /// </summary>
    [SecuritySafeCritical]internal static unsafe System.WeakReference<Galdevia.ClientServices.MessagingMessageStore> GetMessageStoreWeakRef(drm* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (System.WeakReference<Galdevia.ClientServices.MessagingMessageStore>)h.Target;
        
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, so a second Get on this slot no longer finds the old
    /// object. Calling this twice would hand a zero handle to Free.
    /// </summary>
    [SecurityCritical][DebuggerStepThrough]internal static unsafe void FreeMessageStoreWeakRef(drm* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    /// <summary>
    /// Allocates a normal (strong) GCHandle to the WeakReference and stores its integer value in
    /// the first word. The cast to int relies on 32-bit pointers. The struct then owns the handle
    /// until FreeMessageStoreWeakRef is called.
    /// </summary>
    internal static unsafe drm* InitMessageStoreWeakRef(drm* a,System.WeakReference<Galdevia.ClientServices.MessagingMessageStore> t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    [SecuritySafeCritical]internal static unsafe System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message,Galdevia.ClientServices.MessagingFailureEventArgs>> GetMessageRetrievalWeakRef(drn* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message,Galdevia.ClientServices.MessagingFailureEventArgs>>)h.Target;
        
    }
    [SecurityCritical][DebuggerStepThrough]internal static unsafe void FreeMessageRetrievalWeakRef(drn* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    /// <summary>
    /// Same pattern as the store weak reference. Each call allocates a fresh handle, so calling it
    /// twice on one slot without a free in between leaks the first handle.
    /// </summary>
    internal static unsafe drn* InitMessageRetrievalWeakRef(drn* a,System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Message,Galdevia.ClientServices.MessagingFailureEventArgs>> t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    /// <summary>
    /// Only the context's control block, at offset 4, is released. The a and data arguments are not
    /// touched here.
    /// </summary>
    internal static unsafe void ReleaseRetrievalContext(clientsdk.dna* a,std.aoa* context,std.bck* data)
    {
        uint U=(uint)(*((int*)((nint)(context) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    /// <summary>
    /// Placement delete matching the placement new below. There is no storage of its own to free.
    /// </summary>
    internal static unsafe void delete(void*A_0,void*A_1,du.__clr_placement_new_t A_2)
    {
    
    }
    /// <summary>
    /// Placement new does no allocation and returns the caller-supplied address, so the object is
    /// built in place.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000,void* _Where,du.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// A map is torn down by destroying its underlying tree at the same address.
    /// </summary>
    internal static unsafe void DestroyMap(std.dro* a)
    {
    DestroyTree((std.drr*)(a));
    }
    /// <summary>
    /// A map node value keeps its control block at offset 4. It is released only when non-zero, so
    /// an empty value is a no-op.
    /// </summary>
    internal static unsafe void ReleaseNodeValue(std.drp* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool MapIteratorNotEquals(std.drq* a,std.drq* _Right)
    {
    // Iterators compare by node address only, the first word of each iterator.
    return ((((*((int*)a) == *((int*)_Right)))) == false)!=false;
    }
    
    /// <summary>
    /// Advancing is delegated to xma on the same memory viewed as the unchecked iterator, and the
    /// iterator is updated in place.
    /// </summary>
    internal static unsafe std.drq* MapIteratorIncrement(std.drq* a)
    {
        xma((&(*(std.drv*)(a))));
        return a;
    }
    /// <summary>
    /// Node payloads start 16 bytes into a node, after the header fields that EraseTreeNodes reads
    /// at offsets 0, 8 and 13.
    /// </summary>
    internal static unsafe std.drp* MapIteratorValue(std.drq* a)
    {
    return (std.drp*)((*((int*)a)) + 16);
    }
    
    /// <summary>
    /// Only the pointer word at offset 0 is tested. A null object with a live control block still
    /// reports false.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool ContextPtrIsSet(std.aoc* a)
    {
        int V;
        if(*((int*)a) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    /// <summary>
    /// The end iterator is the tree's head node, the first word of the tree.
    /// </summary>
    internal static unsafe std.drs* MapEnd(std.drr* a,std.drs* b)
    {
        *((int*)b)=*((int*)a);
        return b;
        
    }
    /// <summary>
    /// Erases every node through xmh, passing the tree's data and allocator views. Both views are
    /// the same address, as the accessors below show.
    /// </summary>
    internal static unsafe void DestroyTree(std.drr* a)
    {
    xmh((&(*(std.dru*)(a))),(std.drw*)(a));
    }
    /// <summary>
    /// The container argument is ignored, so these iterators carry only a node pointer.
    /// </summary>
    internal static unsafe std.drs* InitMapConstIterator(std.drs* a,std.drt* A_0,std.dru* A_1)
    {
        *((int*)a)=(int)A_0;
        return a;
        
    }
    internal static unsafe std.drq* InitMapIterator(std.drq* a,std.drt* A_0,std.dru* A_1)
    {
        *((int*)a)=(int)A_0;
        return a;
        
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool MapIteratorEquals(std.drq* a,std.drq* _Right)
    {
    return (*((int*)a)) == (*((int*)_Right))!=false;
    }
    
    /// <summary>
    /// As with the other iterator initialisers, only the node address is kept and the list pointer
    /// is dropped.
    /// </summary>
    internal static unsafe std.drv* InitMapUncheckedIterator(std.drv* a,std.drt* _Pnode,std.dru* _Plist)
    {
        *((int*)a)=(int)_Pnode;
        return a;
        
    }
    /// <summary>
    /// Returns the raw pointer held in the first word without checking it for null.
    /// </summary>
    internal static unsafe clientsdk.CMessagingMessageDeliveryDetails* GetDeliveryDetails(std.auj* a)
    {
        return (clientsdk.CMessagingMessageDeliveryDetails*)(*((int*)a));
    }
    /// <summary>
    /// The data, allocator and base views share one address. This lets callers switch between these
    /// types by a plain cast.
    /// </summary>
    internal static unsafe std.dru* GetTreeData(std.drr* a)
    {
        return (std.dru*)(a);
    }
    internal static unsafe std.drw* GetTreeAllocator(std.drr* a)
    {
        return (std.drw*)(a);
    }
    internal static unsafe std.drw* GetTreeAllocatorFromBase(std.drx* a)
    {
        return (std.drw*)(a);
    }
    internal static unsafe std.dru* AddressOfTreeData(std.dru* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Removes a whole subtree without rebalancing. It recurses into the child at offset 8, then
    /// frees the current node and loops to the child at offset 0. A non-zero byte at offset 13
    /// marks the sentinel, which ends both the recursion and the loop. If the root passed in is
    /// already the sentinel, nothing is freed.
    /// </summary>
    internal static unsafe void EraseTreeNodes(std.dru* a,std.drw* _Al,std.drt* _Rootnode)
    {
        if(*((sbyte*)((nint)(_Rootnode) + 13)) == 0)
    do
    {
    EraseTreeNodes(a,_Al,(std.drt*)(*((int*)((nint)(_Rootnode) + 8))));
    // The node is saved before the walk moves on, because it must not be destroyed while its
    // offset-0 link is still needed.
    std.drt* U=_Rootnode;
    _Rootnode=(std.drt*)(*((int*)_Rootnode));
    DestroyTreeNode(_Al,U);
    
    }while(*((sbyte*)((nint)(_Rootnode) + 13)) == 0);
    
    }
    /// <summary>
    /// Frees the 28-byte node storage without releasing its payload, unlike DestroyTreeNode.
    /// </summary>
    internal static unsafe void FreeTreeNode(std.drw* _Al,std.drt* _Ptr)
    {
    delete(_Ptr,28);
    
    }
    /// <summary>
    /// Stores the new pointer into the slot and returns the old one, so the caller takes ownership
    /// of the previous node.
    /// </summary>
    internal static unsafe std.drt* ExchangeNodePointer(std.drt** _Val,std.drt** _New_val)
    {
        std.drt* U=(std.drt*)(*((int*)_Val));
    *((int*)_Val)=*((int*)_New_val);
    return U;
    
    }
    /// <summary>
    /// The payload at offset 16 is released first, because the 28-byte block that holds it is freed
    /// right after.
    /// </summary>
    internal static unsafe void DestroyTreeNode(std.drw* _Al,std.drt* _Ptr)
    {
        std.drp* U=(std.drp*)((nint)(_Ptr) + 16);
    ReleaseNodeValue(U);
    delete(_Ptr,28);
    
    }
    internal static unsafe void DestroyNodePointer(std.drt** _Obj)
    {
    
    }
    internal static unsafe std.drp* AddressOfNodeValue(std.drp* _Val)
    {
        return _Val;
    }
    internal static unsafe void DestroyNodeValue(std.drw* __unnamed000,std.drp* _Ptr)
    {
    ReleaseNodeValue(_Ptr);
    }
    /// <summary>
    /// Follows the usual deleting-destructor rule. The value is always released, and its 12-byte
    /// storage is freed only when bit 0 of the flags is set. The pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteNodeValue(std.drp* a,uint A_0)
    {
        ReleaseNodeValue(a);
        if((A_0 & 1) != 0)
    delete(a,12);
    
    return (void*)(a);
    
    }
    internal static unsafe void delete(void*A_0,void*A_1,jh.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,jh.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// Returns the strongly held Message behind the handle in the first word.
    /// </summary>
    [SecuritySafeCritical]internal static unsafe Galdevia.ClientServices.Message GetManagedMessage(dqr* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (Galdevia.ClientServices.Message)h.Target;
        
    }
    [SecuritySafeCritical]internal static unsafe System.WeakReference<Galdevia.ClientServices.Message> GetMessageWeakRef(drz* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (System.WeakReference<Galdevia.ClientServices.Message>)h.Target;
        
    }
    [SecurityCritical][DebuggerStepThrough]internal static unsafe void FreeMessageWeakRef(drz* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    /// <summary>
    /// Allocates a new strong handle on every call. The caller must pair it with
    /// FreeMessageWeakRef.
    /// </summary>
    internal static unsafe drz* InitMessageWeakRef(drz* a,System.WeakReference<Galdevia.ClientServices.Message> t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    internal static unsafe void delete(void*A_0,void*A_1,gi.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,gi.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// Vector iterators are raw element pointers, so they are compared by address.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool VectorIteratorNotEquals(std.dsb* a,std.dsb* _Right)
    {
    return ((((*((int*)a) == *((int*)_Right)))) == false)!=false;
    }
    
    /// <summary>
    /// Advances by 8 bytes, the same element size that VectorSize assumes.
    /// </summary>
    internal static unsafe std.dsb* VectorIteratorIncrement(std.dsb* a)
    {
        *((int*)a)=*((int*)a) + 8;
        return a;
    }
    internal static unsafe std.aob* VectorIteratorValue(std.dsb* a)
    {
        return (std.aob*)(*((int*)a));
    }
    /// <summary>
    /// End is read from offset 4 and begin from offset 0 of the vector header. Iteration runs from
    /// begin until the pointer equals end, so an empty vector yields no elements.
    /// </summary>
    internal static unsafe std.dsb* VectorEnd(std.bcl* a,std.dsb* b)
    {
        *((int*)b)=*((int*)((nint)(a) + 4));
        return b;
        
    }
    internal static unsafe std.dsb* VectorBegin(std.bcl* a,std.dsb* b)
    {
        *((int*)b)=*((int*)a);
        return b;
        
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool VectorIteratorEquals(std.dsb* a,std.dsb* _Right)
    {
    return (*((int*)a)) == (*((int*)_Right))!=false;
    }
    
    /// <summary>
    /// The container pointer is not recorded, so there is no container check on these iterators.
    /// </summary>
    internal static unsafe std.dsb* InitVectorIterator(std.dsb* a,std.aob* _Parg,std._Container_base0* _Pvector)
    {
        *((int*)a)=(int)_Parg;
        return a;
        
    }
    internal static unsafe void CheckVectorIteratorCompat(std.dsb* a,std.dsb* _Right)
    {
    
    }
    internal static unsafe std.drk* PassThroughReference(std.drk* _Val)
    {
        return _Val;
    }
    internal static unsafe void delete(void*A_0,void*A_1,y.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,y.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// Sets the defaults: initial reconnect interval 2, maximum reconnect interval 1800, read-state
    /// monitoring off and read reporting on. The field offsets are 0, 2, 4 and 5, matching the
    /// getters and setters below.
    /// </summary>
    internal static unsafe clientsdk.CMessagingConfiguration* InitMessagingConfiguration(clientsdk.CMessagingConfiguration* a)
    {
        *((short*)a)=2;
        *((short*)((nint)(a) + 2))=1800;
        *((sbyte*)((nint)(a) + 4))=0;
        *((sbyte*)((nint)(a) + 5))=1;
        return a;
        
    }
    /// <summary>
    /// Writes the 16-bit field at offset 0. No check ensures it stays below the maximum at offset
    /// 2.
    /// </summary>
    internal static unsafe void SetInitialReconnectInterval(clientsdk.CMessagingConfiguration* a,ushort unInitialReconnectInterval)
    {
        *((ushort*)a)=unInitialReconnectInterval;
    }
    internal static unsafe ushort GetInitialReconnectInterval(clientsdk.CMessagingConfiguration* a)
    {
        return *((ushort*)a);
    }
    internal static unsafe void SetMaxReconnectInterval(clientsdk.CMessagingConfiguration* a,ushort unMaxReconnectInterval)
    {
        *((ushort*)((nint)(a) + 2))=unMaxReconnectInterval;
    }
    internal static unsafe ushort GetMaxReconnectInterval(clientsdk.CMessagingConfiguration* a)
    {
        return *((ushort*)((nint)(a) + 2));
    }
    /// <summary>
    /// Any non-zero byte counts as enabled, though the setter writes a bool.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool IsMessageDeliveryReadStateMonitoringEnabled(clientsdk.CMessagingConfiguration* a)
    {
        return (*((byte*)((nint)(a) + 4))) != 0;
    }
    internal static unsafe void SetMessageDeliveryReadStateMonitoringEnabled(clientsdk.CMessagingConfiguration* a,[MarshalAs(UnmanagedType.U1)]bool bMessageDeliveryReadStateMonitoringEnabled)
    {
        *((bool*)((nint)(a) + 4))=bMessageDeliveryReadStateMonitoringEnabled;
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool IsMessageReadReportingEnabled(clientsdk.CMessagingConfiguration* a)
    {
        return (*((byte*)((nint)(a) + 5))) != 0;
    }
    internal static unsafe void SetMessageReadReportingEnabled(clientsdk.CMessagingConfiguration* a,[MarshalAs(UnmanagedType.U1)]bool bMessageReadReportingEnabled)
    {
        *((bool*)((nint)(a) + 5))=bMessageReadReportingEnabled;
    }
    internal static unsafe void delete(void*A_0,void*A_1,bq.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,bq.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// True when the limits pointer at offset 0 is non-null. The control block is not consulted.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool LimitsPtrIsSet(std.cem* a)
    {
        int V;
        if(*((int*)a) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    internal static unsafe void ReleaseLimitsPtr(std.cem* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    /// <summary>
    /// Releases the held limits through the control block at offset 4. GetHeldLimits reads offset 0
    /// and returns null once the pointer is empty.
    /// </summary>
    internal static unsafe void ReleaseLimitsHolder(std.dsd* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    internal static unsafe clientsdk.IMessagingLimits* GetHeldLimits(std.dsd* a)
    {
        return (clientsdk.IMessagingLimits*)(*((int*)a));
    }
    internal static unsafe clientsdk.IMessagingLimits* GetLimits(std.cem* a)
    {
        return (clientsdk.IMessagingLimits*)(*((int*)a));
    }
    internal static unsafe void delete(void*A_0,void*A_1,ag.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,ag.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// A captured pointer in a closure uses the same pointer and control-block layout as the other
    /// shared pairs.
    /// </summary>
    internal static unsafe void ReleaseCapturedPtr(ln.__l2.dsf* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool PhoneNumberPtrIsSet(std.bcm* a)
    {
        int V;
        if(*((int*)a) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    /// <summary>
    /// Pins the completion delegate behind a strong handle so it survives while native code holds
    /// the context. DeletePictureHandlerContext frees it later.
    /// </summary>
    internal static unsafe dsh* InitPictureHandlerRoot(dsh* a,Galdevia.ClientServices.MessagingParticipant.RetrievePictureCompletionHandler t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    [DebuggerStepThrough][SecurityCritical]internal static unsafe void FreeParticipantRoot(dsg* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    /// <summary>
    /// The copying overload allocates a second, independent handle to the same target. Source and
    /// copy must each be freed separately.
    /// </summary>
    [SpecialName]internal static unsafe dsg* InitParticipantRoot(dsg* a,dsg* r)
    {
        IntPtr i=new IntPtr(*((int*)r));
        IntPtr p;
    GCHandle h=(GCHandle)i;
    p=(IntPtr)GCHandle.Alloc(h.Target);
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    internal static unsafe dsg* InitParticipantRoot(dsg* a,Galdevia.ClientServices.MessagingParticipant t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    /// <summary>
    /// Phone numbers and modalities use the same begin/end header as the other vectors. Their
    /// destruction is delegated to xqf and xqg.
    /// </summary>
    internal static unsafe std.bcm* PhoneNumbersEnd(std.dsi* a)
    {
        return (std.bcm*)(*((int*)((nint)(a) + 4)));
    }
    internal static unsafe std.bcm* PhoneNumbersBegin(std.dsi* a)
    {
        return (std.bcm*)(*((int*)a));
    }
    internal static unsafe void DestroyPhoneNumbers(std.dsi* a)
    {
    xqf(a);
    }
    internal static unsafe clientsdk.CMessagingParticipantModality.etModality* ModalitiesEnd(std.dsj* a)
    {
        return (clientsdk.CMessagingParticipantModality.etModality*)(*((int*)((nint)(a) + 4)));
    }
    internal static unsafe clientsdk.CMessagingParticipantModality.etModality* ModalitiesBegin(std.dsj* a)
    {
        return (clientsdk.CMessagingParticipantModality.etModality*)(*((int*)a));
    }
    internal static unsafe void DestroyModalities(std.dsj* a)
    {
    xqg(a);
    }
    internal static unsafe clientsdk.IMessagingParticipantPhoneNumber* GetHeldPhoneNumber(std.dsk* a)
    {
        return (clientsdk.IMessagingParticipantPhoneNumber*)(*((int*)a));
    }
    internal static unsafe clientsdk.IMessagingParticipant* GetHeldParticipant(std.aui* a)
    {
        return (clientsdk.IMessagingParticipant*)(*((int*)a));
    }
    internal static unsafe std.dsl* GetPhoneNumbersAllocator(std.dsi* a)
    {
        return (std.dsl*)(a);
    }
    internal static unsafe std.dsm* GetModalitiesAllocator(std.dsj* a)
    {
        return (std.dsm*)(a);
    }
    internal static unsafe std.dsl* GetPhoneNumbersAllocatorFromBase(std.dsn* a)
    {
        return (std.dsl*)(a);
    }
    internal static unsafe std.dsm* GetModalitiesAllocatorFromBase(std.dso* a)
    {
        return (std.dsm*)(a);
    }
    /// <summary>
    /// The second argument is unused, so this is a plain test that the participant pointer is
    /// non-null.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool ParticipantPtrNotNull(std.anz* _Left,void*__unnamed001)
    {
        int V;
        if(*((int*)_Left) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    internal static unsafe clientsdk.IMessagingParticipant* GetNativeParticipant(std.anz* a)
    {
        return (clientsdk.IMessagingParticipant*)(*((int*)a));
    }
    /// <summary>
    /// Reads the handler through xra before the context is deleted, because deleting it frees the
    /// handle that keeps the delegate reachable. Setting *pContext to null afterwards stops the
    /// caller from using the freed block.
    /// </summary>
    internal static unsafe Galdevia.ClientServices.MessagingParticipant.RetrievePictureCompletionHandler TakePictureHandler(void** pContext)
    {
    Galdevia.ClientServices.MessagingParticipant.RetrievePictureCompletionHandler I=xra(*pContext);
    DeletePictureHandlerContext(*pContext);
    *pContext=null;
    return I;
    
    }
    internal static unsafe clientsdk.IMessagingParticipantPhoneNumber* GetPhoneNumber(std.bcm* a)
    {
        return (clientsdk.IMessagingParticipantPhoneNumber*)(*((int*)a));
    }
    internal static unsafe std.bcm* UnfancyPhoneNumber(std.bcm* _Ptr)
    {
    return _Ptr;
    }
    internal static unsafe clientsdk.CMessagingParticipantModality.etModality* UnfancyModality(clientsdk.CMessagingParticipantModality.etModality* _Ptr)
    {
    return _Ptr;
    }
    /// <summary>
    /// Walks 8-byte phone-number elements, starting at the first element's control block (offset 4)
    /// and releasing each non-zero one. It stops once U - 4 equals _Last. For example, _First 0x100
    /// and _Last 0x110 release blocks at 0x104 and 0x10C, then stop at 0x114. Equal bounds release
    /// nothing.
    /// </summary>
    internal static unsafe void DestroyPhoneNumberRange(std.bcm* _First,std.bcm* _Last,std.dsl* _Al)
    {
        if(_First != _Last)
    {
    std.bcm* U=(std.bcm*)((nint)(_First) + 4);
    do
    {
    uint I=(uint)(*((int*)U));
    if(I != 0)
    {
    ReleaseSharedControlBlock(I);
    
    }
    U=(std.bcm*)((nint)(U) + 8);
    
    }while((nint)(U) - 4 != (nint)(_Last));
    
    }
    
    }
    internal static unsafe void DestroyModalityRange(clientsdk.CMessagingParticipantModality.etModality* _First,clientsdk.CMessagingParticipantModality.etModality* _Last,std.dsm* _Al)
    {
    
    }
    internal static unsafe ln.__l2.dsf* ForwardCapture(ln.__l2.dsf* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// A null context is ignored. Otherwise the handle is freed and then the 4-byte block holding
    /// it is deleted, in that order, so the handle is never leaked.
    /// </summary>
    internal static unsafe void DeletePictureHandlerContext(void* pContext)
    {
        if(pContext != null)
    {
    FreePictureHandlerRoot((dsh*)(pContext));
    delete(pContext,4);
    
    }
    
    }
    internal static unsafe std.bcm* AddressOfPhoneNumber(std.bcm* _Ptr)
    {
    return _Ptr;
    }
    internal static unsafe void DestroyPhoneNumber(std.dsl* __unnamed000,std.bcm* _Ptr)
    {
        uint U=(uint)(*((int*)((nint)(_Ptr) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    /// <summary>
    /// Always frees the handle. The 4-byte block is deleted only when bit 0 of the flags is set.
    /// </summary>
    internal static unsafe void* DeletePictureHandlerRoot(dsh* a,uint A_0)
    {
        FreePictureHandlerRoot(a);
        if((A_0 & 1) != 0)
    delete(a,4);
    
    return (void*)(a);
    
    }
    /// <summary>
    /// Releases the control block at offset 4 and deletes the 8-byte element only when bit 0 of the
    /// flags is set.
    /// </summary>
    internal static unsafe void* DeletePhoneNumberPtr(std.bcm* a,uint A_0)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
    if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    if((A_0 & 1) != 0)
    delete(a,8);
    
    return (void*)(a);
    
    }
    /// <summary>
    /// The captured closure sits at offset 4 of the functor, so its control block is at offset 8.
    /// The 16-byte functor is freed only when _Dealloc is true.
    /// </summary>
    internal static unsafe void DeleteCaptureFunctor(std.dsq* a,[MarshalAs(UnmanagedType.U1)]bool _Dealloc)
    {
        uint U;
    ln.__l2.dsf* I=(ln.__l2.dsf*)((nint)(a) + 4);
    U=(uint)(*((int*)((nint)(I) + 4)));
    if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    if(_Dealloc)
    {
    delete((void*)(a),16);
    
    }
    
    }
    internal static unsafe void* GetCaptureTarget(std.dsq* a)
    {
    return (void*)((nint)(a) + 4);
    }
    internal static unsafe void DestroyCapturedClosure(std.dsq* a)
    {
    xpq((ln.__l2.dsf*)((nint)(a) + 4));
    }
    internal static unsafe void ReleasePhoneNumberPtr(std.bcm* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    [SecuritySafeCritical]internal static unsafe Galdevia.ClientServices.MessagingParticipant.RetrievePictureCompletionHandler GetPictureHandler(dsh* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (Galdevia.ClientServices.MessagingParticipant.RetrievePictureCompletionHandler)h.Target;
        
    }
    [SecurityCritical][DebuggerStepThrough]internal static unsafe void FreePictureHandlerRoot(dsh* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    [SpecialName]internal static unsafe dsh* InitPictureHandlerRoot(dsh* a,dsh* r)
    {
        IntPtr i=new IntPtr(*((int*)r));
        IntPtr p;
    GCHandle h=(GCHandle)i;
    p=(IntPtr)GCHandle.Alloc(h.Target);
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    /// <summary>
    /// This is the flag-driven form of DeleteCaptureFunctor: bit 0 of A_0 decides whether the
    /// 16-byte block is deleted.
    /// </summary>
    internal static unsafe void* ScalarDeleteCaptureFunctor(std.dsq* a,uint A_0)
    {
        uint U;
    ln.__l2.dsf* I=(ln.__l2.dsf*)((nint)(a) + 4);
    U=(uint)(*((int*)((nint)(I) + 4)));
    if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    if((A_0 & 1) != 0)
    delete(a,16);
    
    return (void*)(a);
    
    }
    /// <summary>
    /// Releases the captured control block without freeing the functor's own storage.
    /// </summary>
    internal static unsafe void ReleaseCaptureFunctor(std.dsq* a)
    {
        uint U;
    ln.__l2.dsf* I=(ln.__l2.dsf*)((nint)(a) + 4);
    U=(uint)(*((int*)((nint)(I) + 4)));
    if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    internal static unsafe void ReleaseHeldPhoneNumber(std.dsk* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    /// <summary>
    /// Always reports the closure as callable, whatever its contents.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool TestCallable(ln.__l2.dsf* _Arg)
    {
        return true;
    }
    internal static unsafe ln.__l2.dsf* AddressOfClosure(ln.__l2.dsf* _Val)
    {
        return _Val;
    }
    internal static unsafe void DestroyClosure(ln.__l2.dsf* _Obj)
    {
    xpq(_Obj);
    }
    internal static unsafe ln.__l2.dsf* ForwardClosure(ln.__l2.dsf* _Arg)
    {
        return (ln.__l2.dsf*)(_Arg);
    }
    internal static unsafe ln.__l2.dsf* MoveClosure(ln.__l2.dsf* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void delete(void*A_0,void*A_1,gk.__clr_placement_new_t A_2)
    {
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,gk.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// The listener holds a weak-reference handle at offset 4. If the participant has already been
    /// collected, the result is dropped, and the picture data and context are not passed on or
    /// released here.
    /// </summary>
    internal static unsafe void ParticipantPictureRetrieved(Galdevia.ClientServices.MessagingParticipantListener* a,std.anz* pParticipant,std.RetrievedByteVector* pictureData,void* pContext)
    {
        Galdevia.ClientServices.MessagingParticipant participant=null;
        if(GetParticipantWeakRef((dst*)((nint)(a) + 4)).TryGetTarget(out participant))
    {
    participant.OnMessagingParticipantRetrievePictureSucceeded(pContext,pictureData);
    
    }
    
    }
    [SecuritySafeCritical]internal static unsafe Galdevia.ClientServices.MessagingParticipant GetManagedParticipant(dsg* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (Galdevia.ClientServices.MessagingParticipant)h.Target;
        
    }
    [SecuritySafeCritical]internal static unsafe System.WeakReference<Galdevia.ClientServices.MessagingParticipant> GetParticipantWeakRef(dst* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        return (System.WeakReference<Galdevia.ClientServices.MessagingParticipant>)h.Target;
        
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, as the other weak-reference free helpers do.
    /// </summary>
    [SecurityCritical][DebuggerStepThrough]internal static unsafe void FreeParticipantWeakRef(dst* a)
    {
        IntPtr i=new IntPtr(*((int*)a));
        System.Runtime.InteropServices.GCHandle h=(GCHandle)i;
        h.Free();
        *((int*)a)=0;
        
    }
    internal static unsafe dst* InitParticipantWeakRef(dst* a,System.WeakReference<Galdevia.ClientServices.MessagingParticipant> t)
    {
        IntPtr p;
    GCHandle h=GCHandle.Alloc(t);
    p=(IntPtr)h;
    *((int*)a)=(int)p.ToPointer();
    return a;
    
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,av.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool ParticipantPtrIsSet(std.anz* a)
    {
        int V;
        if(*((int*)a) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    internal static unsafe void* @new(uint __unnamed000,void* _Where,aq.__clr_placement_new_t __unnamed002)
    {
    return _Where;
    }
    /// <summary>
    /// The query's three flags are single bytes at offsets 4, 5 and 6, and the count is a 32-bit
    /// value at offset 56. Any non-zero byte reads as true.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool GetMessagingQueryFirstFlag(Galdevia.ClientServices.MessagingQuery* a)
    {
        return (*((byte*)((nint)(a) + 4))) != 0;
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool GetMessagingQuerySecondFlag(Galdevia.ClientServices.MessagingQuery* a)
    {
        return (*((byte*)((nint)(a) + 5))) != 0;
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool GetMessagingQueryThirdFlag(Galdevia.ClientServices.MessagingQuery* a)
    {
        return (*((byte*)((nint)(a) + 6))) != 0;
    }
    internal static unsafe uint GetMessagingQueryCount(Galdevia.ClientServices.MessagingQuery* a)
    {
        return *((uint*)((nint)(a) + 56));
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool SharedVectorIteratorNotEquals(std.dsz* a,std.dsz* _Right)
    {
    return ((((*((int*)a) == *((int*)_Right)))) == false)!=false;
    }
    
    /// <summary>
    /// Shared-pointer elements are 8 bytes (pointer plus control block), so the iterator steps by
    /// 8.
    /// </summary>
    internal static unsafe std.dsz* SharedVectorIteratorIncrement(std.dsz* a)
    {
        *((int*)a)=*((int*)a) + 8;
        return a;
    }
    internal static unsafe std.dsx* SharedVectorIteratorValue(std.dsz* a)
    {
        return (std.dsx*)(*((int*)a));
    }
    internal static unsafe std.dsz* SharedVectorEnd(std.dsy* a,std.dsz* b)
    {
        *((int*)b)=*((int*)((nint)(a) + 4));
        return b;
        
    }
    internal static unsafe std.dsz* SharedVectorBegin(std.dsy* a,std.dsz* b)
    {
        *((int*)b)=*((int*)a);
        return b;
        
    }
    /// <summary>
    /// Tests only the object pointer at offset 0 of the element.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool SharedElementIsSet(std.dsx* a)
    {
        int V;
        if(*((int*)a) == 0)
        V=0;
        else
        V=1;
        return V!=0;
        
    }
    internal static unsafe void ReleaseSharedElement(std.dsx* a)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    
    }
    /// <summary>
    /// Copies both words and then zeroes the source. Ownership of the control block moves to the
    /// destination, so releasing the source afterwards is a no-op.
    /// </summary>
    internal static unsafe std.dsx* MoveSharedElement(std.dsx* a,std.dsx* _Right)
    {
        *((int*)a)=*((int*)_Right);
    *((int*)((nint)(a) + 4))=*((int*)((nint)(_Right) + 4));
    *((int*)_Right)=0;
    *((int*)((nint)(_Right) + 4))=0;
    return a;
    
    }
    /// <summary>
    /// Both words are zeroed, giving an element whose release does nothing.
    /// </summary>
    internal static unsafe std.dta* InitEmptySharedElement(std.dta* a)
    {
        *((int*)a)=0;
        *((int*)((nint)(a) + 4))=0;
        return a;
        
    }
    /// <summary>
    /// Releases a non-zero control block and deletes the 8-byte element only when bit 0 of the
    /// flags is set. The pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteSharedElement(std.dsx* a,uint A_0)
    {
        uint U=(uint)(*((int*)((nint)(a) + 4)));
        if(U != 0)
    {
    ReleaseSharedControlBlock(U);
    
    }
    if((A_0 & 1) != 0)
    delete(a,8);
    
    return (void*)(a);
    
    }
    [return:MarshalAs(UnmanagedType.U1)]internal static unsafe bool SharedVectorIteratorEquals(std.dsz* a,std.dsz* _Right)
    {
    return (*((int*)a)) == (*((int*)_Right))!=false;
    }
    
}
