/*
 * Low-level helpers over raw 32-bit memory layouts, in which pointers and GCHandles are stored as
 * int words at fixed byte offsets. Owning pairs are moved by copying their words and zeroing the
 * source. Guards and node holders free a 56-, 28- or 44-byte block while they still hold one. A
 * recursive eraser walks a linked tree, and a three-word first/last/end buffer of 8-byte elements
 * is allocated, filled, moved and destroyed, with each element's second word released through
 * ReleaseSharedControlBlock. Managed objects are kept behind GCHandles, and the listener callback
 * at the end resolves a weak reference to signal completion.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    
    internal static unsafe std.dij* vct(std.dlg* self, void* where)
    {
        // Looks past the first 8 bytes of self, treats that address as a k.__l2.dir and hands it
        // to vge; the where argument is never read.
        return (std.dij*)vge((k.__l2.dir*)((byte*)self + 8));
    }
    
    internal static unsafe std.dho* vcv(std.dli* self)
    {
        // Hands ownership to the caller: the pointer at offset 4 is read, the slot is cleared so
        // vdr later finds zero and frees nothing, and the former value is returned.
        int value = *(int*)((byte*)self + 4);
        
        *(int*)((byte*)self + 4) = 0;
        return (std.dho*)value;
    }
    
    internal static unsafe uint* vcw(std.dfn* _Val)
    {
        return (uint*)_Val;
    }
    
    /// <summary>
    /// Move-assignment of a two-word pair: both words are copied into self, then _Right is zeroed
    /// so only self refers to the data afterwards.
    /// </summary>
    internal static unsafe std.dfj* agvm(std.dfj* self, std.dfj* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }
    
    internal static unsafe dhd* vda(dhd* self, dhd* r)
    {
        int value = *(int*)r;
        // A new GCHandle is allocated for the object behind r's handle, so self and r each own a
        // separate handle and freeing one does not invalidate the other.
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target);
        
        *(int*)self = (int)handle.ToPointer();
        return self;
    }
    
    internal static unsafe void vdc(std.dhe* self)
    {
        // nds runs only when the word at offset 4 equals the fixed value vdt returns; for any
        // other value the call does nothing.
        if ((int)vdt(self) == *(int*)((byte*)self + 4))
        {
            nds();
        }
    }
    
    /// <summary>
    /// Puts both words of the pair into the empty state; kjh, pfd and vhc do the same for their own
    /// types.
    /// </summary>
    internal static unsafe std.dhr* vdd(std.dhr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe void* vde(std.dlb* v, uint flags)
    {
        // Runs the matching cleanup first, then frees the 56-byte block only if bit 0 of flags is
        // set. With flags 0 the object is destroyed in place, with flags 1 it is destroyed and its
        // memory released; vdf through vdj follow the same pattern.
        vdl(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void* vdf(std.dlc* v, uint flags)
    {
        vdm(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void* vdg(std.dld* v, uint flags)
    {
        vdn(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void* vdh(std.dle* v, uint flags)
    {
        vdo(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void* vdi(std.dlf* v, uint flags)
    {
        vdp(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void* vdj(std.dlg* v, uint flags)
    {
        vdq(v);
        if ((flags & 1) != 0)
        {
            delete((void*)v, 56u);
        }
        return (void*)v;
    }
    
    internal static unsafe void vdk(std.dlk* self)
    {
        // The dlk object is handed to vdr as a dli, so it is cleaned up by freeing the block held
        // at its offset 4.
        vdr((std.dli*)self);
    }
    
    internal static unsafe std.wh* kjh(std.wh* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.bss* pfd(std.bss* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe void vdr(std.dli* self)
    {
        // The node pointer at offset 4 is freed as a 28-byte block only if nonzero, so a holder
        // emptied by vcv releases nothing.
        uint value = (uint)(*(int*)((byte*)self + 4));
        
        if (value != 0)
        {
            delete((void*)value, 28u);
        }
    }
    
    /// <summary>
    /// Only the int at offset 36 is set to zero; the rest of self and arg are left untouched, and
    /// kdt does the same for xp.
    /// </summary>
    internal static unsafe std.dft* vds(std.dft* self, void* arg)
    {
        *(int*)((byte*)self + 36) = 0;
        return self;
    }
    
    internal static unsafe uint vdt(std.dhe* self)
    {
        // Returns a fixed value that does not depend on self; vdu returns the same value for the
        // allocator form.
        return 153391689u;
    }
    
    internal static unsafe std.xp* kdt(std.xp* self, void* arg)
    {
        *(int*)((byte*)self + 36) = 0;
        return self;
    }
    
    internal static unsafe std.dik* agvu(std.dhe* v)
    {
        return (std.dik*)v;
    }
    
    internal static unsafe uint vdu(std.dik* alloc)
    {
        return 153391689u;
    }
    
    internal static unsafe std.dik* agvw(std.din* v)
    {
        return (std.dik*)v;
    }
    
    /// <summary>
    /// Builds a pair from a pointer in the first word and the low byte of the bool at offset 4; vdy
    /// builds the same layout.
    /// </summary>
    internal static unsafe std.dkz* vdw(std.dkz* self, std.dho** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(byte*)((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }
    
    internal static unsafe std.dkz* vdy(std.dkz* self, std.dho** _Val1, bool* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(byte*)((byte*)self + 4) = *(byte*)_Val2;
        return self;
    }
    
    internal static unsafe std.dgz* vdz(std.dgz* _Arg)
    {
        return _Arg;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vea(k.__l2.dir* _Arg)
    {
        // Returns true whatever it is given; vea, ved, veg, vej, vem and vep all behave this way.
        return true;
    }
    
    internal static unsafe void vec(std.ns.__l2._Guard_type* self)
    {
        // Guard cleanup: the block it holds is freed as 56 bytes only while the guard's first word
        // is nonzero, so a guard whose pointer was cleared after a completed step frees nothing.
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ved(q.__l2.dit* _Arg)
    {
        return true;
    }
    
    internal static unsafe void vef(std.nq.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool veg(l.__l2.div* _Arg)
    {
        return true;
    }
    
    internal static unsafe void vei(std.ny.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vej(p.__l2.dix* _Arg)
    {
        return true;
    }
    
    internal static unsafe void vel(std.nm.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vem(m.__l2.diz* _Arg)
    {
        return true;
    }
    
    internal static unsafe void veo(std.oi.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vep(o.__l2.djb* _Arg)
    {
        return true;
    }
    
    internal static unsafe void ver(std.no.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    /// <summary>
    /// Stores the _This_arg pointer as the first word of self; the tag only selects this overload
    /// and carries no data.
    /// </summary>
    internal static unsafe std.dko* ves(std.dko* self, std._Exact_args_t tag, uint* _This_arg)
    {
        *(int*)self = (int)_This_arg;
        return self;
    }
    
    internal static unsafe std.djg** veu(std.djg** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.dhq* vev(std.dhg* self, std.dgq* _Val)
    {
        // Forwards to vhu with self viewed as a dia and its first word passed as the second
        // argument; vhd does exactly the same.
        return vhu((std.dia*)self, *(int*)self, _Val);
    }
    
    internal static unsafe std.dgq* vew(std.dgq* _Val)
    {
        return _Val;
    }
    
    internal static unsafe std.dhq** vey(std.dhq** _Val)
    {
        return _Val;
    }
    
    internal static unsafe std.dhq** vez(std.dhq** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.mk.__l2.dgg* vfa(Galdevia.ClientServices.mk.__l2.dgg* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.mi.__l2.dge* vfb(Galdevia.ClientServices.mi.__l2.dge* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.my.__l2.dgb* vfc(Galdevia.ClientServices.my.__l2.dgb* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.ml.__l2.dfy* vfd(Galdevia.ClientServices.ml.__l2.dfy* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.nh.__l2.dfv* vfe(Galdevia.ClientServices.nh.__l2.dfv* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe Galdevia.ClientServices.mf.__l2.dfr* vff(Galdevia.ClientServices.mf.__l2.dfr* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe kz.__l2.dfi* vfg(kz.__l2.dfi* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Frees a whole subtree. Recursion follows the link at offset 8, while the link at offset 0 is
    /// walked in the loop, so stack depth grows only along offset-8 links. A nonzero byte at offset
    /// 13 marks a node that stops the walk. For example, three nodes chained through offset 0 with
    /// no offset-8 children take three loop turns, and each recursive call returns at once on the
    /// marker node.
    /// </summary>
    internal static unsafe void vfh(std.dhr* _Al, std.dia* _Rootnode, std.dhq* _Ptr)
    {
        if (*(sbyte*)((byte*)_Ptr + 13) == 0)
        {
            do
            {
                vfh(_Al, _Rootnode, (std.dhq*)*(int*)((byte*)_Ptr + 8));
                // The current node is kept before _Ptr moves on, because uzf frees it and its
                // offset-0 link must already have been read.
                std.dhq* _Cur_node = _Ptr;
                _Ptr = (std.dhq*)*(int*)_Ptr;
                uzf(_Rootnode, _Cur_node);
            }
            while (*(sbyte*)((byte*)_Ptr + 13) == 0);
        }
    }
    
    internal static unsafe o.__l2.djb* vfi(o.__l2.djb* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vfj(o.__l2.djb* obj, std.bsq* _Arg1, std.bst* _Arg2)
    {
        // Forwards the object and both arguments unchanged to uib; vfn, vfr, vfv and vfz forward
        // to uhx, uhp, uhl and uhf the same way.
        uib(obj, _Arg1, _Arg2);
    }
    
    internal static unsafe void vfl(std.nn.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    internal static unsafe m.__l2.diz* vfm(m.__l2.diz* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vfn(m.__l2.diz* obj, std.bsq* _Arg1, std.bst* _Arg2)
    {
        uhx(obj, _Arg1, _Arg2);
    }
    
    internal static unsafe void vfp(std.oh.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    internal static unsafe p.__l2.dix* vfq(p.__l2.dix* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vfr(p.__l2.dix* obj, std.wh* _Arg1, std.bst* _Arg2)
    {
        uhp(obj, _Arg1, _Arg2);
    }
    
    internal static unsafe void vft(std.nl.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    internal static unsafe l.__l2.div* vfu(l.__l2.div* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vfv(l.__l2.div* obj, std.wh* _Arg1, std.bst* _Arg2)
    {
        uhl(obj, _Arg1, _Arg2);
    }
    
    internal static unsafe void vfx(std.nx.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    internal static unsafe q.__l2.dit* vfy(q.__l2.dit* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vfz(q.__l2.dit* obj, std.wh* _Arg1, std.bst* _Arg2)
    {
        uhf(obj, _Arg1, _Arg2);
    }
    
    internal static unsafe void vgb(std.np.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    internal static unsafe k.__l2.dir* vgc(k.__l2.dir* _Val)
    {
        return _Val;
    }
    
    internal static unsafe void vgd(k.__l2.dir* obj, std.wh* _Arg1, std.bst* _Arg2, bool* _Arg3)
    {
        // The bool argument is read as a byte and passed on as true for any nonzero value.
        ugz(obj, _Arg1, _Arg2, *(byte*)_Arg3 != 0);
    }
    
    internal static unsafe void vgf(std.nr.__l2._Guard_type* self)
    {
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            delete((void*)value, 56u);
        }
    }
    
    /// <summary>
    /// Exchange: writes the new pointer into *_Val and returns the one it replaced; vid and vjl
    /// behave identically for their types.
    /// </summary>
    internal static unsafe std.dho* vgg(std.dho** _Val, void** _New_val)
    {
        int _Result = *(int*)_Val;
        
        *(int*)_Val = *(int*)_New_val;
        return (std.dho*)_Result;
    }
    
    internal static unsafe std.dfj* vgh(std.dfj* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Same two-word move as agvm but returns nothing; _Right is left zeroed.
    /// </summary>
    internal static unsafe void vgi(std.dhc* self, std.dhc* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }
    
    /// <summary>
    /// Deliberately empty: destroying a node through this allocator does nothing to the node's
    /// contents.
    /// </summary>
    internal static unsafe void vgm(std.dhr* _Al, std.dhq* _Ptr)
    {
    }
    
    /// <summary>
    /// The node slot is cleared before uos is called, so it never keeps a previous pointer while
    /// the new allocation of one node is made; the result of uos is then stored there.
    /// </summary>
    internal static unsafe void vgn(std.dli* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 4) = uos(*(int*)self, 1u);
    }
    
    /// <summary>
    /// Starts a node holder with the allocator in the first word and no node at offset 4; vgn fills
    /// the slot, vcv releases it and vdr frees it.
    /// </summary>
    internal static unsafe std.dli* vgo(std.dli* self, std.dik* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe void vgp(std.dik* alloc, std.dha* _Ptr, std.dfn* _Val)
    {
        // The allocator is not used; the element is move-constructed in place by vhr.
        vhr(_Ptr, _Val);
    }
    
    internal static unsafe void vgq(std.dho** _Obj, std.dho** _Val)
    {
        *(int*)_Obj = *(int*)_Val;
    }
    
    internal static unsafe std.dho** vgr(std.dho** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.afb* vgy(std.afb* self, std._Exact_args_t tag)
    {
        return self;
    }
    
    internal static unsafe std.dll* vgz(std.dll* self, uint* _Arg)
    {
        *(int*)self = (int)_Arg;
        return self;
    }
    
    internal static unsafe uint* vhb(std.dko* _Tuple)
    {
        return (uint*)*(int*)_Tuple;
    }
    
    internal static unsafe std.dgn* vhc(std.dgn* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.dhq* vhd(std.dhg* self, std.dgq* _Val)
    {
        return vhu((std.dia*)self, *(int*)self, _Val);
    }
    
    internal static unsafe o.__l2.djb* vhe(o.__l2.djb* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe m.__l2.diz* vhg(m.__l2.diz* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe p.__l2.dix* vhi(p.__l2.dix* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe l.__l2.div* vhk(l.__l2.div* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe q.__l2.dit* vhm(q.__l2.dit* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe k.__l2.dir* vho(k.__l2.dir* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.dij* vhq(std.dij* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Move-constructs: the first word is copied and left in _Right, while the two-word pair at
    /// offset 4 is zeroed, filled from _Right's offsets 4 and 8, and then cleared in _Right so only
    /// self owns it.
    /// </summary>
    internal static unsafe std.dha* vhr(std.dha* self, std.dfn* _Right)
    {
        *(int*)self = *(int*)_Right;
        std.arj* _Target = (std.arj*)((byte*)self + 4);
        *(int*)_Target = 0;
        *(int*)((byte*)_Target + 4) = 0;
        *(int*)_Target = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Target + 4) = *(int*)((byte*)_Right + 4 + 4);
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 4 + 4) = 0;
        return self;
    }
    
    internal static unsafe std.dko* vhs(std.dko* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.dgq* vht(std.dgq* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void vhv(std.dlm* self)
    {
        // Frees the 44-byte node at offset 4 only if one is held; vhw fills that slot through uxc
        // and vhx hands it out and clears it.
        uint value = (uint)(*(int*)((byte*)self + 4));
        
        if (value != 0)
        {
            delete((void*)value, 44u);
        }
    }
    
    internal static unsafe void vhw(std.dlm* _Al)
    {
        *(int*)((byte*)_Al + 4) = 0;
        *(int*)((byte*)_Al + 4) = uxc(*(int*)_Al, 1u);
    }
    
    internal static unsafe std.dhq* vhx(std.dlm* _Alnode)
    {
        int value = *(int*)((byte*)_Alnode + 4);
        
        *(int*)((byte*)_Alnode + 4) = 0;
        return (std.dhq*)value;
    }
    
    internal static unsafe std.dlm* vhy(std.dlm* self, std.dia* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }
    
    internal static unsafe std.arj* via(std.arj* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void vib(std.dia* _Al, std.dgq* _Ptr, std.dgq* _Val)
    {
        *(int*)_Ptr = *(int*)_Val;
        // The element's first word is copied directly, while the string at offset 4 is copied
        // through jya; vie repeats these two steps for assignment.
        jya((std.StlString*)((byte*)_Ptr + 4), (std.StlString*)((byte*)_Val + 4));
    }
    
    internal static unsafe void vic(std.dhq** _Obj, std.dhq** _Val)
    {
        *(int*)_Obj = *(int*)_Val;
    }
    
    internal static unsafe std.dhq* vid(std.dhq** _Val, void** _New_val)
    {
        int _Result = *(int*)_Val;
        
        *(int*)_Val = *(int*)_New_val;
        return (std.dhq*)_Result;
    }
    
    internal static unsafe std.dgq* vie(std.dgq* self, std.dgq* other)
    {
        *(int*)self = *(int*)other;
        jya((std.StlString*)((byte*)self + 4), (std.StlString*)((byte*)other + 4));
        return self;
    }
    
    internal static unsafe std.dhq** vif(std.dhq** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void delete(void* p, void* where, dn.__clr_placement_new_t tag)
    {
    }
    
    internal static unsafe void* @new(uint size, void* _Where, dn.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    internal static unsafe uint viu(std.dmc* self)
    {
        // Element count of an 8-byte-element buffer: subtraction binds before the shift, so it is
        // (last - first) >> 3. With first 0x1000 and last 0x1018 the result is 24 >> 3 = 3.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 3);
    }
    
    internal static unsafe std.bsq* viv(std.dmc* self)
    {
        return (std.bsq*)*(int*)((byte*)self + 4);
    }
    
    internal static unsafe std.bsq* viw(std.dmc* self)
    {
        return (std.bsq*)*(int*)self;
    }
    
    internal static unsafe void vix(std.dmc* self)
    {
        vje(self);
    }
    
    internal static unsafe std.dmc* agwe(std.dmc* self, std.dmc* _Right)
    {
        std.bsq* _My_last;
        std.bsq* _My_first;
        // The end, last and first words are each read and then zeroed in _Right, leaving _Right
        // empty; self's previous three words are overwritten without being released.
        std.bsq* _My_end = (std.bsq*)*(int*)((byte*)_Right + 8);
        
        *(int*)((byte*)_Right + 8) = 0;
        _My_last = (std.bsq*)*(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = 0;
        _My_first = (std.bsq*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)self = (int)_My_first;
        *(int*)((byte*)self + 4) = (int)_My_last;
        *(int*)((byte*)self + 8) = (int)_My_end;
        return self;
    }
    
    internal static unsafe std.dmc* viy(std.dmc* self, std.dmc* _Right)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        std.dmc* _Val_last = (std.dmc*)((byte*)_Right + 4);
        
        // self starts empty, then vjo copies the source's element count, computed as (last -
        // first) >> 3, together with the source's first and last pointers.
        vjo(self, (uint)(*(int*)_Val_last - *(int*)_Right >> 3), (std.bsq**)_Right, (std.bsq**)_Val_last);
        return self;
    }
    
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup, Galdevia.ClientServices.ContactErrorEventArgs> viz(dgi* self)
    {
        int value = *(int*)self;
        
        // The first word is taken as a GCHandle and its target is cast to the contact-group
        // retrieval type.
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup,Galdevia.ClientServices.ContactErrorEventArgs>)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target;
    }
    
    [SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup,Galdevia.ClientServices.ContactErrorEventArgs>> vja(dmd* self)
    {
        int value = *(int*)self;
        
        return (System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup,Galdevia.ClientServices.ContactErrorEventArgs>>)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target;
    }
    
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void vjb(dmd* self)
    {
        // The handle stored in the first word is freed and the word set to zero, so the field no
        // longer refers to a handle.
        int value = *(int*)self;
        
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Free();
        *(int*)self = 0;
    }
    
    internal static unsafe dmd* vjc(dmd* self, System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.ContactGroup,Galdevia.ClientServices.ContactErrorEventArgs>> t)
    {
        // A GCHandle is allocated for the WeakReference object itself, keeping that wrapper
        // reachable until vjb frees the handle, while the retrieval it points to stays
        // collectable.
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        
        *(int*)self = (int)handle.ToPointer();
        return self;
    }
    
    /// <summary>
    /// Two-word move: self takes both words and _Right is zeroed.
    /// </summary>
    internal static unsafe std.bsv* agsg(std.bsv* self, std.bsv* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }
    
    internal static unsafe std.dme* vjd(std.dmc* self)
    {
        return (std.dme*)self;
    }
    
    internal static unsafe std.dme* agwf(std.dmc* _Val)
    {
        return (std.dme*)_Val;
    }
    
    internal static unsafe std.dme* vjf(std.dme* self, std.dme* _Al)
    {
        return self;
    }
    
    internal static unsafe std.dme* vjg(std.dme* self, std.dme* other)
    {
        // Copying or rebinding this allocator type has no state to carry, so self is returned
        // unchanged; vjf does the same.
        return self;
    }
    
    internal static unsafe std.dme* vjh(std.dmg* v)
    {
        return (std.dme*)v;
    }
    
    internal static unsafe std.dme* agwg(std.dmg* v)
    {
        return (std.dme*)v;
    }
    
    internal static unsafe std.bsq* vjj(std.bsq* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe std.dme* vjk(std.dme* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.bsq* vjl(std.bsq** _Val, void** _New_val)
    {
        int _Result = *(int*)_Val;
        
        *(int*)_Val = *(int*)_New_val;
        return (std.bsq*)_Result;
    }
    
    internal static unsafe std.dmg* vjm(std.dmg* self, std._One_then_variadic_args_t tag, std.dme* _Val1, std.bsq** _Atv2, std.bsq** _Atv3, std.bsq** _Atv4)
    {
        *(int*)self = *(int*)_Atv2;
        *(int*)((byte*)self + 4) = *(int*)_Atv3;
        *(int*)((byte*)self + 8) = *(int*)_Atv4;
        return self;
    }
    
    internal static unsafe std.dmg* vjn(std.dmg* self, std._One_then_variadic_args_t tag, std.dme* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    
    internal static unsafe void vjp(std.bub* self, std.bub* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }
    
    /// <summary>
    /// Destroys the range [_First, _Last) of 8-byte elements. Only the second word of each element
    /// is looked at; it is passed to ReleaseSharedControlBlock when it is nonzero.
    /// </summary>
    internal static unsafe void vjq(std.bsq* _First, std.bsq* _Last, std.dme* _Al)
    {
        if (_First != _Last)
        {
            // The cursor starts at each element's second word, and the loop stops once cursor
            // minus 4 reaches _Last. With _First 0x100 and _Last 0x110, the cursor visits 0x104
            // and 0x10C, reaches 0x114 and stops, so two elements are released.
            std.bsq* _Next = (std.bsq*)((byte*)_First + 4);
            
            do {
                uint value = (uint)(*(int*)_Next);
                
                if (value != 0)
                {
                    ReleaseSharedControlBlock(value);
                }
                _Next = (std.bsq*)((byte*)_Next + 8);
            }
            while ((byte*)_Next - 4 != (byte*)_Last);
        }
    }
    
    internal static unsafe void vjr(std.dmh* self)
    {
        // The object at the stored address is passed to vje only when the first word is nonzero.
        uint value = (uint)(*(int*)self);
        
        if (value != 0)
        {
            vje(value);
        }
    }
    
    internal static unsafe std.dmi* vjs(std.dmi* self, std.bsq* _First, std.bsq* _Last, std.bsq* _End)
    {
        *(int*)self = (int)_First;
        *(int*)((byte*)self + 4) = (int)_Last;
        *(int*)((byte*)self + 8) = (int)_End;
        return self;
    }
    
    internal static unsafe std.dmi* vjs(std.dmi* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }
    
    internal static unsafe void vjt(std.dmc* self, uint _Newcapacity)
    {
        // A capacity above the limit from vjw goes to vju before the buffer is allocated by vjv.
        if (_Newcapacity > vjw(self))
        {
            vju();
        }
        vjv(self, _Newcapacity);
    }
    
    internal static unsafe void vjv(std.dmc* self, uint _Newcapacity)
    {
        // A new buffer is allocated and first and last are both set to it, so it starts empty,
        // with end placed capacity * 8 bytes further on. With capacity 4 at 0x2000, end is 0x2020.
        // The old buffer is neither copied nor freed here.
        std.bsq* _New_vec = vkj((std.dme*)self, _Newcapacity);
        
        *(int*)self = (int)_New_vec;
        *(int*)((byte*)self + 4) = (int)_New_vec;
        *(int*)((byte*)self + 8) = (int)((int)_Newcapacity * 8 + (int)_New_vec);
    }
    
    internal static unsafe uint vjw(std.dmc* self)
    {
        // Returns a fixed maximum element count, the same limit vjx returns and vkj checks.
        return 536870911u;
    }
    
    internal static unsafe uint vjx(std.dme* alloc)
    {
        return 536870911u;
    }
    
    internal static unsafe std.dme* vjy(std.dme* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.bsq** vjz(std.bsq** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.bsq** vka(std.bsq** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe std.bsq* vkc(std.bsq** _It)
    {
        return (std.bsq*)*(int*)_It;
    }
    
    internal static unsafe std.bsq* vkd(std.bsq* _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void vke(std.dme* alloc, std.bsq* _Ptr)
    {
        // Destroys a single element by releasing the control block in its second word when that
        // word is nonzero; the allocator is not used.
        uint value = (uint)(*(int*)((byte*)_Ptr + 4));
        
        if (value != 0)
        {
            ReleaseSharedControlBlock(value);
        }
    }
    
    internal static unsafe std.bsq* vkf(std.dme* _Al, uint* _Count)
    {
        return vkj(_Al, (uint)(*(int*)_Count));
    }
    
    internal static unsafe std.bsq* vkg(std.dmj* self)
    {
        // Commits the guarded range: the start word is moved up to the cursor, so vkh afterwards
        // sees an empty range and releases nothing, and the cursor is returned as the new last
        // position.
        int _First = *(int*)((byte*)self + 4);
        
        *(int*)self = _First;
        return (std.bsq*)_First;
    }
    
    internal static unsafe void vkh(std.dmj* self)
    {
        std.bsq* _Ptr;
        uint value;
        // Releases control blocks for the elements from the start word up to the cursor at offset
        // 4, which vkl advances only after each element is built.
        std.bsq* _Last = (std.bsq*)*(int*)((byte*)self + 4);
        
        _Ptr = (std.bsq*)*(int*)self;
        if (_Ptr != _Last)
        {
            do {
                value = (uint)(*(int*)((byte*)_Ptr + 4));
                if (value != 0)
                {
                    ReleaseSharedControlBlock(value);
                }
                _Ptr = (std.bsq*)((byte*)_Ptr + 8);
            }
            while (_Ptr != _Last);
        }
    }
    
    /// <summary>
    /// Creates a construction guard whose start and cursor both point at _Dest, with the allocator
    /// kept at offset 8 for vkl.
    /// </summary>
    internal static unsafe std.dmj* vki(std.dmj* self, std.bsq* _Dest, std.dme* _Al_)
    {
        *(int*)self = (int)_Dest;
        *(int*)((byte*)self + 4) = (int)_Dest;
        *(int*)((byte*)self + 8) = (int)_Al_;
        return self;
    }
    
    internal static unsafe std.bsq* vkj(std.dme* self, uint _Count)
    {
        // Counts over the limit go to jza first. At the largest accepted count, 536870911, the
        // shift gives 4294967288 bytes, which still fits in a uint.
        if (_Count > 536870911u)
        {
            jza();
        }
        uint sizebyte = _Count << 3;
        void* _Ptr;
        
        // A count of 0 returns null without allocating. At 4096 bytes or more, jzb is used, so 600
        // elements, which is 4800 bytes, go there. Smaller requests, such as 100 elements or 800
        // bytes, use @new.
        if (sizebyte == 0)
        {
            _Ptr = null;
        } else if (sizebyte >= 4096u) 
                 {
                     _Ptr = jzb(sizebyte);
                 } else {
                     _Ptr = @new(sizebyte);
                 }
        return (std.bsq*)_Ptr;
    }
    
    internal static unsafe std.bsq** vkk(std.bsq** _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void vkl(std.dmj* self, std.bsq* _Val_1)
    {
        // The element is constructed at the cursor through vkn, and only afterwards is the cursor
        // moved 8 bytes on, so the guarded range never includes an element that vkn has not
        // finished.
        vkn(*(int*)((byte*)self + 8), *(int*)((byte*)self + 4), _Val_1);
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 8;
    }
    
    internal static unsafe std.bsq* vkm(std.bsq* _Arg)
    {
        return _Arg;
    }
    
    internal static unsafe void delete(void* p, void* where, ij.__clr_placement_new_t tag)
    {
    }
    
    internal static unsafe void* @new(uint size, void* _Where, ij.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    [SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.ContactService> vli(dmk* self)
    {
        int value = *(int*)self;
        
        // Reads the handle in the first word and casts its target to a weak reference to the
        // contact service; vlj frees that handle and vlk allocates it.
        return (System.WeakReference<Galdevia.ClientServices.ContactService>)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target;
    }
    
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void vlj(dmk* self)
    {
        int value = *(int*)self;
        
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Free();
        *(int*)self = 0;
    }
    
    internal static unsafe dmk* vlk(dmk* self, System.WeakReference<Galdevia.ClientServices.ContactService> t)
    {
        System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        
        *(int*)self = (int)handle.ToPointer();
        return self;
    }
    
    internal static unsafe void delete(void* p, void* where, fz.__clr_placement_new_t tag)
    {
    }
    
    internal static unsafe void* @new(uint size, void* _Where, fz.__clr_placement_new_t tag)
    {
        return _Where;
    }
    
    // CContactServiceResolveContactListener
    internal static unsafe void vlp(Galdevia.ClientServices.CContactServiceResolveContactListener* self)
    {
        Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,Galdevia.ClientServices.DirectorySearchFailureEventArgs> owner = null;
        
        // The retrieval object is reached through the weak reference held at offset 4. If it has
        // been collected or its status is Cancelled, no completion is signalled; otherwise
        // OnDataRetrievalDone is called.
        if (vlr((dhd*)((byte*)self + 4)).TryGetTarget(out owner) && owner.GetStatus() != Galdevia.ClientServices.DataRetrievalStatus.Cancelled)
        {
            owner.OnDataRetrievalDone();
        }
    }
    
    [SecuritySafeCritical]
    internal static unsafe Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,Galdevia.ClientServices.DirectorySearchFailureEventArgs> vlq(dfl* self)
    {
        int value = *(int*)self;
        
        // Casts the target of the handle in the first word straight to the contact retrieval
        // object, while vlr returns only the weak reference to it.
        return (Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,Galdevia.ClientServices.DirectorySearchFailureEventArgs>)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target;
    }
    
    [SecuritySafeCritical]
    internal static unsafe System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,Galdevia.ClientServices.DirectorySearchFailureEventArgs>> vlr(dhd* self)
    {
        int value = *(int*)self;
        
        return (System.WeakReference<Galdevia.ClientServices.DataRetrievalImpl<Galdevia.ClientServices.Contact,Galdevia.ClientServices.DirectorySearchFailureEventArgs>>)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(value)).Target;
    }
}
