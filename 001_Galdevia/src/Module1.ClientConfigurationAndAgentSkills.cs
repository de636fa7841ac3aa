/*
 * Low-level helpers that work on native memory through raw word reads and writes at fixed byte
 * offsets. They cover comparisons and field access, pointer exchanges, array allocation with
 * overflow checks, tree-node ownership and teardown, and get/set accessors for a client
 * configuration block. Allocation sends each request to null, @new or jzb by byte size.
 * Destruction pairs a cleanup call with a delete of a fixed byte size, chosen by a flag. Many
 * pointer-returning helpers hand back their argument unchanged so calls can be chained. All state
 * lives in the memory the caller passes in, apart from the jne value that sbf returns.
 */
using System.Runtime.InteropServices;

partial class Module1
{


    /// <summary>
    /// aeeb runs in native code, and SuppressUnmanagedCodeSecurity skips the runtime security stack
    /// walk on each call. It is the in-place cleanup that rvm and rsv run on a CRegistrationGroup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aeeb(clientsdk.CRegistrationGroup* p0);

    /// <summary>
    /// Returns true when the first 32-bit words of a and _Right differ, marshaled as a one-byte
    /// bool. Example: words 5 and 7 give true; 5 and 5 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rre(std.cgc* a, std.cgc* _Right)
    {
        return ((*(int*)(a) == *(int*)(_Right)) != (true)) ? (true) : (false);
    }

    /// <summary>
    /// Mirror of rre: true only when the first 32-bit words are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rrf(std.cgc* a, std.cgc* _Right)
    {
        return ((*(int*)(a) == *(int*)(_Right)) != false) ? (true) : (false);
    }

    /// <summary>
    /// Reads the pointer stored in a's first word and returns the address 8 bytes past it, without
    /// dereferencing it. Example: a stored word 0x1000 yields 0x1008.
    /// </summary>
    internal static unsafe clientsdk.IQueueStatisticsListener** rrh(std.cgc* a)
    {
        return (clientsdk.IQueueStatisticsListener**)(*(int*)(a) + 8);
    }

    /// <summary>
    /// Clears the word at offset 36 and returns a for chaining, so a later rrj on the same block
    /// reports false.
    /// </summary>
    internal static unsafe std.civ* rri(std.civ* a)
    {
        *(int*)((int)a + 36) = 0;
        return a;
    }

    /// <summary>
    /// True when the word at offset 36 is non-zero; rsc fills that slot from rxa and rri clears it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rrj(std.cip* a)
    {
        return ((*(int*)((int)a + 36) == 0) != (true)) ? (true) : (false);
    }

    /// <summary>
    /// Zeroes both words of an eight-byte value and returns it.
    /// </summary>
    internal static unsafe std.UserTreeValue* rrk(std.UserTreeValue* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Orders two values by their first words compared as unsigned, so a word with the high bit set
    /// sorts after small values rather than as a negative. Example: 0x80000000 against 1 gives
    /// false. The a argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rrl(std.cnj* a, std.UserSharedPtr* _Left, std.UserSharedPtr* _Right)
    {
        return ((uint)(*(int*)(_Left)) < (uint)(*(int*)(_Right))) != false ? (true) : (false);
    }

    /// <summary>
    /// Reinterprets the tree as a cnj at the same address; no offset is applied.
    /// </summary>
    internal static unsafe std.cnj* rrm(std.UserTree* a)
    {
        return (std.cnj*)(a);
    }

    internal static unsafe std.UserTreeNodeAllocator* rro(std.UserTreeNodeAllocator* a)
    {
        return a;
    }

    internal static unsafe clientsdk.CAgentSkill* rrp(std.cno* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (clientsdk.CAgentSkill*)(result);
    }

    internal static unsafe std.cnj* rrq(std.cst* a)
    {
        return (std.cnj*)(a);
    }

    /// <summary>
    /// Same size check and size-based routing as rrp, for 12-byte cot slots; a is not read.
    /// </summary>
    internal static unsafe std.cot* rrr(std.cqb* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cot*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cov slots.
    /// </summary>
    internal static unsafe std.cov* rrs(std.cqe* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cov*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cox slots.
    /// </summary>
    internal static unsafe std.cox* rrt(std.cqg* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cox*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte coz slots.
    /// </summary>
    internal static unsafe std.coz* rru(std.cqh* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.coz*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cpb slots.
    /// </summary>
    internal static unsafe std.cpb* rrv(std.cqi* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cpb*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cpd slots.
    /// </summary>
    internal static unsafe std.cpd* rrw(std.cqk* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cpd*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cpf slots.
    /// </summary>
    internal static unsafe std.cpf* rrx(std.cqt* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cpf*)(result);
    }

    /// <summary>
    /// Same allocation path as rrp, sized for 12-byte cph slots.
    /// </summary>
    internal static unsafe std.cph* rry(std.cqu* a, uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        var byteCount = _Count * 12u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.cph*)(result);
    }

    /// <summary>
    /// Variant for 20-byte elements. The limit follows from 214748364 × 20 = 4294967280, which
    /// still fits in 32 bits, while one more element would pass 4294967295. Example: 205 elements →
    /// 4100 bytes → jzb.
    /// </summary>
    internal static unsafe std.bjk* rrz(std.bin* a, uint _Count)
    {
        if (_Count > 214748364u)
        {
            jza();
        }

        var byteCount = _Count * 20u;
        void* result;
        if (byteCount == 0u)
        {
            result = null;
        }
        else if (byteCount >= 4096u)
        {
            result = jzb(byteCount);
        }
        else
        {
            result = @new(byteCount);
        }

        return (std.bjk*)(result);
    }

    internal static unsafe g.__l2.csk* rsb(g.__l2.csk* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores rxa's result for _Val in the offset-36 slot that rrj tests.
    /// </summary>
    internal static unsafe void rsc(std.civ* a, g.__l2.csk* _Val)
    {
        *(int*)((int)a + 36) = rxa(_Val);
    }

    /// <summary>
    /// Returns true without reading its argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rsd(Galdevia.ClientServices.mj.__l2.cin* _Arg)
    {
        return true;
    }

    /// <summary>
    /// The shared pointer sits at the start of the map element, so the element address doubles as
    /// the key address.
    /// </summary>
    internal static unsafe std.UserSharedPtr* rsh(std.UserMapElement* _Val)
    {
        return (std.UserSharedPtr*)(_Val);
    }

    /// <summary>
    /// Same unsigned first-word ordering as rrl, without the unused leading argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rsi(std.UserSharedPtr* _Left, std.UserSharedPtr* _Right)
    {
        return ((uint)(*(int*)(_Left)) < (uint)(*(int*)(_Right))) != false ? (true) : (false);
    }

    /// <summary>
    /// Exchange: writes *_New_val into *_Val and returns the previous pointer, which the caller now
    /// owns. rsr, rsz, rtc, rtf, rti, rtl, rto, rtr and rtu follow the same pattern for their own
    /// pointer types.
    /// </summary>
    internal static unsafe std.UserTreeNode* rsj(std.UserTreeNode** _Val, std.UserTreeNode** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.UserTreeNode*)exp;
    }

    /// <summary>
    /// Destroying a raw node pointer needs no work, so the body is empty.
    /// </summary>
    internal static unsafe void rsk(std.UserTreeNode** _Obj)
    {
    }

    internal static unsafe clientsdk.CAgentSkill** rsl(clientsdk.CAgentSkill** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.CAgentSkill* rsm(clientsdk.CAgentSkill* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest with memmove, so overlapping ranges copy correctly, and
    /// returns the end of the written range. Example: three 12-byte elements move 36 bytes and
    /// return _Dest + 36. An empty range copies nothing and returns _Dest.
    /// </summary>
    internal static unsafe clientsdk.CAgentSkill* rsn(clientsdk.CAgentSkill* _First, clientsdk.CAgentSkill* _Last, clientsdk.CAgentSkill* _Dest)
    {
        var byteCount = (uint)((int)_Last - (int)_First);
        memmove(_Dest, _First, byteCount);
        return (clientsdk.CAgentSkill*)((int)byteCount + (int)_Dest);
    }

    internal static unsafe clientsdk.CRegistrationGroup* rsp(clientsdk.CRegistrationGroup* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bjk* rsr(std.bjk** _Val, std.bjk** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.bjk*)exp;
    }

    /// <summary>
    /// Constructs a pointer slot by copying one word; nothing the pointer refers to is touched. rst
    /// is identical.
    /// </summary>
    internal static unsafe void rss(std.bjk** _Obj, std.bjk** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rst(std.bjk** _Obj, std.bjk** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    /// <summary>
    /// Calls sar with a viewed as a bhx, the word stored at a's start, and _Val; rxm does the same.
    /// </summary>
    internal static unsafe std.bgx* rsu(std.bgc* a, std.bfz* _Val)
    {
        return sar((std.bhx*)(a), *(int*)(a), _Val);
    }

    /// <summary>
    /// Destroys the group in place through aeeb without freeing its storage; the first argument is
    /// not used.
    /// </summary>
    internal static unsafe void rsv(std.bin* __unnamed000, clientsdk.CRegistrationGroup* _Ptr)
    {
        aeeb(_Ptr);
    }

    internal static unsafe std.UserTreeNode** rsw(std.UserTreeNode** _Val)
    {
        return _Val;
    }

    internal static unsafe std.UserTreeNode** rsx(std.UserTreeNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs a listener-pointer slot by copying one word; rtb, rte, rth, rtk, rtn, rtq and rtt
    /// do the same for the other listener types.
    /// </summary>
    internal static unsafe void rsy(std.cqb* __unnamed000, clientsdk.IQueueStatisticsListener** _Ptr, clientsdk.IQueueStatisticsListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cot* rsz(std.cot** _Val, std.cot** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cot*)exp;
    }

    /// <summary>
    /// Copies the pointer word from a into _Obj; no ownership transfer happens, so the caller must
    /// not free the block twice.
    /// </summary>
    internal static unsafe void rta(std.cot** _Obj, std.cot** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rtb(std.cqe* __unnamed000, clientsdk.ISpacesServiceListener** _Ptr, clientsdk.ISpacesServiceListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cov* rtc(std.cov** _Val, std.cov** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cov*)exp;
    }

    internal static unsafe void rtd(std.cov** _Obj, std.cov** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rte(std.cqg* __unnamed000, clientsdk.IPresenceAccessControlListener** _Ptr, clientsdk.IPresenceAccessControlListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cox* rtf(std.cox** _Val, std.cox** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cox*)exp;
    }

    internal static unsafe void rtg(std.cox** _Obj, std.cox** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rth(std.cqh* __unnamed000, clientsdk.IPresenceWatcherRequestListener** _Ptr, clientsdk.IPresenceWatcherRequestListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.coz* rti(std.coz** _Val, std.coz** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.coz*)exp;
    }

    internal static unsafe void rtj(std.coz** _Obj, std.coz** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rtk(std.cqi* __unnamed000, clientsdk.IPresenceAccessControlListListener** _Ptr, clientsdk.IPresenceAccessControlListListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cpb* rtl(std.cpb** _Val, std.cpb** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpb*)exp;
    }

    internal static unsafe void rtm(std.cpb** _Obj, std.cpb** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rtn(std.cqk* __unnamed000, clientsdk.IPresenceServiceListener** _Ptr, clientsdk.IPresenceServiceListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cpd* rto(std.cpd** _Val, std.cpd** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpd*)exp;
    }

    internal static unsafe void rtp(std.cpd** _Obj, std.cpd** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rtq(std.cqt* __unnamed000, clientsdk.IWhiteboardListener** _Ptr, clientsdk.IWhiteboardListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cpf* rtr(std.cpf** _Val, std.cpf** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpf*)exp;
    }

    internal static unsafe void rts(std.cpf** _Obj, std.cpf** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe void rtt(std.cqu* __unnamed000, clientsdk.IWhiteboardSurfaceListener** _Ptr, clientsdk.IWhiteboardSurfaceListener** a)
    {
        *(int*)(_Ptr) = *(int*)(a);
    }

    internal static unsafe std.cph* rtu(std.cph** _Val, std.cph** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cph*)exp;
    }

    internal static unsafe void rtv(std.cph** _Obj, std.cph** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    /// <summary>
    /// Pass-through accessor; this and the similar helpers down to ruv return their argument
    /// unchanged so they can sit in call chains.
    /// </summary>
    internal static unsafe std.cph** rtw(std.cph** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cph** rtx(std.cph** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpf** rty(std.cpf** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cpf** rtz(std.cpf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpd** rua(std.cpd** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cpd** rub(std.cpd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpb** ruc(std.cpb** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cpb** rud(std.cpb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.coz** rue(std.coz** _Val)
    {
        return _Val;
    }

    internal static unsafe std.coz** ruf(std.coz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cox** rug(std.cox** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cox** ruh(std.cox** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cov** rui(std.cov** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cov** ruj(std.cov** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cot** ruk(std.cot** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cot** rul(std.cot** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cph** rum(std.cph** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpf** run(std.cpf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpd** ruo(std.cpd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpb** rup(std.cpb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.coz** ruq(std.coz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cox** rur(std.cox** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cov** rus(std.cov** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cot** rut(std.cot** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjk** ruu(std.bjk** _Val)
    {
        return _Val;
    }

    internal static unsafe std.bjk** ruv(std.bjk** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destroys the element at _Ptr through rvn, passing 0 as its second argument; the allocator
    /// argument is not read.
    /// </summary>
    internal static unsafe void ruw(std.UserTreeNodeAllocator* __unnamed000, std.UserMapElement* _Ptr)
    {
        rvn(_Ptr, 0u);
    }

    /// <summary>
    /// Frees a whole subtree. A non-zero byte at offset 13 marks the sentinel, where the walk
    /// stops. For each real node, the subtree linked at offset 8 is freed recursively. The node
    /// linked at offset 0 is then read before oae frees the current node, because the node must not
    /// be touched once freed. Looping along offset 0 keeps recursion only along offset-8 links.
    /// </summary>
    internal static unsafe void rux(std.bgy* a, std.bhx* _Al, std.bgx* _Rootnode)
    {
        if (*(sbyte*)((int)_Rootnode + 13) == 0)
        {
            do
            {
                rux(a, _Al, (std.bgx*)(*(int*)((int)_Rootnode + 8)));
                var node = _Rootnode;
                _Rootnode = (std.bgx*)(*(int*)(_Rootnode));
                oae(_Al, node);
            }
            while (*(sbyte*)((int)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Exchange that takes its replacement as an untyped pointer; rvd through rvk and rye do the
    /// same for their pointer types.
    /// </summary>
    internal static unsafe std.bjk* ruy(std.bjk** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.bjk*)exp;
    }

    internal static unsafe Galdevia.ClientServices.mj.__l2.cin* ruz(Galdevia.ClientServices.mj.__l2.cin* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to qmf after converting _Arg1 with rgr and a with rgn; b and c are passed
    /// unchanged.
    /// </summary>
    internal static unsafe void rva(Galdevia.ClientServices.mj.__l2.cin* _Obj, cil* _Arg1, csl* a, std.UserSharedPtr* b, std.UserFailureSharedPtr* c)
    {
        qmf(_Obj, rgr(_Arg1), rgn(a), b, c);
    }

    internal static unsafe Galdevia.ClientServices.mj.__l2.cin* rvb(Galdevia.ClientServices.mj.__l2.cin* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cph* rvd(std.cph** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cph*)exp;
    }

    internal static unsafe std.cpf* rve(std.cpf** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpf*)exp;
    }

    internal static unsafe std.cpd* rvf(std.cpd** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpd*)exp;
    }

    internal static unsafe std.cpb* rvg(std.cpb** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cpb*)exp;
    }

    internal static unsafe std.coz* rvh(std.coz** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.coz*)exp;
    }

    internal static unsafe std.cox* rvi(std.cox** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cox*)exp;
    }

    internal static unsafe std.cov* rvj(std.cov** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cov*)exp;
    }

    internal static unsafe std.cot* rvk(std.cot** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.cot*)exp;
    }

    internal static unsafe std.cpy* rvl(std.cpy* a)
    {
        return a;
    }

    /// <summary>
    /// Runs aeeb, then frees the 12-byte object only when bit 0 of A_0 is set. So A_0 = 1 destroys
    /// and frees, while A_0 = 0 only destroys. Returns a in both cases, even after it has been
    /// freed.
    /// </summary>
    internal static unsafe void* rvm(clientsdk.CRegistrationGroup* a, uint A_0)
    {
        aeeb(a);
        if ((int)(A_0 & 1u) != 0)
        {
            delete(a, 12u);
        }

        return a;
    }

    /// <summary>
    /// Returns a; A_0 is not read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Galdevia.ClientServices.mj.__l2.cin* rvo(Galdevia.ClientServices.mj.__l2.cin* a, Galdevia.ClientServices.mj.__l2.cin* A_0)
    {
        return a;
    }

    /// <summary>
    /// Gives up ownership: returns the node pointer held at offset 4 and clears the slot, so a
    /// later rwn on the same holder frees nothing.
    /// </summary>
    internal static unsafe std.UserTreeNode* rvr(std.cyc* a)
    {
        var exp = *(int*)((int)a + 4);
        *(int*)((int)a + 4) = 0;
        return (std.UserTreeNode*)exp;
    }

    internal static unsafe std.UserSharedPtr* rvs(std.cir* _Val)
    {
        return (std.UserSharedPtr*)(_Val);
    }

    /// <summary>
    /// Runs rwm on the 56-byte block, then frees it only when _Dealloc is true.
    /// </summary>
    internal static unsafe void rvt(std.cye* a, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        rwm(a);
        if (_Dealloc)
        {
            delete(a, 56u);
        }
    }

    /// <summary>
    /// The payload starts 8 bytes into the 56-byte block; rvw and rvy use the same offset.
    /// </summary>
    internal static unsafe void* rvu(std.cye* a)
    {
        return (void*)((int)a + 8);
    }

    internal static unsafe void rvw(std.cye* a, std.UserSharedPtr* b, std.UserFailureSharedPtr* c)
    {
        rbh((g.__l2.csk*)((int)a + 8), b, c);
    }

    /// <summary>
    /// Returns null regardless of its arguments.
    /// </summary>
    internal static unsafe std.cpx* rvx(std.cye* a, void* _Where)
    {
        return null;
    }

    /// <summary>
    /// Returns ryh applied to the payload at offset 8; _Where is not read.
    /// </summary>
    internal static unsafe std.cpx* rvy(std.cye* a, void* _Where)
    {
        return (std.cpx*)ryh((g.__l2.csk*)((int)a + 8));
    }

    /// <summary>
    /// Calls nds when the word at offset 4 equals the fixed value rww returns; any other value
    /// makes this a no-op.
    /// </summary>
    internal static unsafe void rwi(std.UserTree* a)
    {
        if ((int)rww(a) == *(int*)((int)a + 4))
        {
            nds();
        }
    }

    /// <summary>
    /// Reads the first word of a as an IUser pointer.
    /// </summary>
    internal static unsafe clientsdk.IUser* rwj(std.btq* a)
    {
        return (clientsdk.IUser*)(*(int*)(a));
    }

    /// <summary>
    /// Treats the cyf as a cyc and lets rwn free any node it still holds.
    /// </summary>
    internal static unsafe void rwk(std.cyf* a)
    {
        rwn((std.cyc*)(a));
    }

    /// <summary>
    /// Same teardown as rvt, but the decision comes from bit 0 of A_0 rather than a bool; returns a
    /// either way.
    /// </summary>
    internal static unsafe void* rwl(std.cye* a, uint A_0)
    {
        rwm(a);
        if ((int)(A_0 & 1u) != 0)
        {
            delete(a, 56u);
        }

        return a;
    }

    /// <summary>
    /// Frees the 28-byte node held at offset 4 when present; a slot cleared by rvr or still zero
    /// frees nothing.
    /// </summary>
    internal static unsafe void rwn(std.cyc* a)
    {
        var block = (uint)(*(int*)((int)a + 4));
        if (block != 0u)
        {
            delete((void*)block, 28u);
        }
    }

    /// <summary>
    /// Returns a fixed constant whatever the tree; rwx returns the same value for the allocator
    /// view, and rwi compares against it.
    /// </summary>
    internal static unsafe uint rww(std.UserTree* a)
    {
        return 153391689u;
    }

    /// <summary>
    /// The allocator lives at the start of the tree, so the tree address is reused as is.
    /// </summary>
    internal static unsafe std.UserTreeNodeAllocator* agso(std.UserTree* a)
    {
        return (std.UserTreeNodeAllocator*)(a);
    }

    internal static unsafe uint rwx(std.UserTreeNodeAllocator* A_0)
    {
        return 153391689u;
    }

    internal static unsafe std.UserTreeNodeAllocator* agsr(std.cpz* a)
    {
        return (std.UserTreeNodeAllocator*)(a);
    }

    /// <summary>
    /// Returns true without reading its argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rwz(g.__l2.csk* _Arg)
    {
        return true;
    }

    /// <summary>
    /// Guard cleanup: frees the 56-byte block it still holds; a zero pointer means ownership has
    /// passed on, and nothing is freed. ryi does the same.
    /// </summary>
    internal static unsafe void rxb(std.nk.__l2._Guard_type* a)
    {
        var block = (uint)(*(int*)(a));
        if (block != 0u)
        {
            delete((void*)block, 56u);
        }
    }

    /// <summary>
    /// Builds a pair from the node pointer at offset 0 and a one-byte flag at offset 4; rxe is
    /// identical.
    /// </summary>
    internal static unsafe std.cxt* rxc(std.cxt* a, std.UserTreeNode** _Val1, bool* _Val2)
    {
        *(int*)(a) = *(int*)(_Val1);
        *(sbyte*)((int)a + 4) = *(sbyte*)(_Val2);
        return a;
    }

    internal static unsafe std.cxt* rxe(std.cxt* a, std.UserTreeNode** _Val1, bool* _Val2)
    {
        *(int*)(a) = *(int*)(_Val1);
        *(sbyte*)((int)a + 4) = *(sbyte*)(_Val2);
        return a;
    }

    internal static unsafe std.UserTreeIterator* rxf(std.UserTreeIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Untyped exchange: stores the new word and returns the old one.
    /// </summary>
    internal static unsafe void* rxg(void** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (void*)exp;
    }

    internal static unsafe clientsdk.CAgentSkill* rxh(clientsdk.CAgentSkill* _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.CRegistrationGroup* rxj(clientsdk.CRegistrationGroup* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjk** rxk(std.bjk** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bjk** rxl(std.bjk** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bgx* rxm(std.bgc* a, std.bfz* b)
    {
        return sar((std.bhx*)(a), *(int*)(a), b);
    }

    internal static unsafe clientsdk.IQueueStatisticsListener** rxn(clientsdk.IQueueStatisticsListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cot** rxo(std.cot** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.ISpacesServiceListener** rxp(clientsdk.ISpacesServiceListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cov** rxq(std.cov** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IPresenceAccessControlListener** rxr(clientsdk.IPresenceAccessControlListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cox** rxs(std.cox** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IPresenceWatcherRequestListener** rxt(clientsdk.IPresenceWatcherRequestListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.coz** rxu(std.coz** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IPresenceAccessControlListListener** rxv(clientsdk.IPresenceAccessControlListListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpb** rxw(std.cpb** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IPresenceServiceListener** rxx(clientsdk.IPresenceServiceListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpd** rxy(std.cpd** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IWhiteboardListener** rxz(clientsdk.IWhiteboardListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpf** rya(std.cpf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe clientsdk.IWhiteboardSurfaceListener** ryb(clientsdk.IWhiteboardSurfaceListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cph** ryc(std.cph** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Galdevia.ClientServices.mj.__l2.cin* ryd(Galdevia.ClientServices.mj.__l2.cin* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.UserTreeNode* rye(std.UserTreeNode** _Val, void** _New_val)
    {
        var exp = *(int*)(_Val);
        *(int*)(_Val) = *(int*)(_New_val);
        return (std.UserTreeNode*)exp;
    }

    internal static unsafe g.__l2.csk* ryf(g.__l2.csk* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to rbh; rvw calls rbh on the payload inside a 56-byte block instead.
    /// </summary>
    internal static unsafe void ryg(g.__l2.csk* _Obj, std.UserSharedPtr* _Arg1, std.UserFailureSharedPtr* a)
    {
        rbh(_Obj, _Arg1, a);
    }

    internal static unsafe void ryi(std.nj.__l2._Guard_type* a)
    {
        var block = (uint)(*(int*)(a));
        if (block != 0u)
        {
            delete((void*)block, 56u);
        }
    }

    /// <summary>
    /// Zeroes two leading words and returns a; sae through sai do the same for their own types.
    /// </summary>
    internal static unsafe std.cvo* sae(std.cvo* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal static unsafe std.cvn* saf(std.cvn* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal static unsafe std.cvm* sag(std.cvm* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal static unsafe std.coe* sah(std.coe* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal static unsafe std.cof* sai(std.cof* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Clears the offset-4 slot, then fills it with rgt called on the allocator word with a count
    /// of 1. Clearing first means that if rgt fails, the slot holds zero rather than a stale
    /// pointer, so rwn frees nothing.
    /// </summary>
    internal static unsafe void saj(std.cyc* a)
    {
        *(int*)((int)a + 4) = 0;
        *(int*)((int)a + 4) = rgt(*(int*)(a), 1u);
    }

    /// <summary>
    /// Starts a node holder with the allocator at offset 0 and no node yet; saj fills the node slot
    /// later.
    /// </summary>
    internal static unsafe std.cyc* sak(std.cyc* a, std.UserTreeNodeAllocator* _Al_)
    {
        *(int*)(a) = (int)_Al_;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal static unsafe std.UserTreeNode** sam(std.UserTreeNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs the element at _Ptr from a through sba; the allocator argument is not read.
    /// </summary>
    internal static unsafe void san(std.UserTreeNodeAllocator* __unnamed000, std.UserMapElement* _Ptr, std.cir* a)
    {
        sba(_Ptr, a);
    }

    internal static unsafe void sao(std.UserTreeNode** _Obj, std.UserTreeNode** a)
    {
        *(int*)(_Obj) = *(int*)(a);
    }

    internal static unsafe std.UserTreeNode** sap(std.UserTreeNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bfz* saq(std.bfz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe g.__l2.csk* sas(g.__l2.csk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cpx* saz(std.cpx* a)
    {
        return a;
    }

    /// <summary>
    /// Returns null regardless of the iterator.
    /// </summary>
    internal static unsafe std._Container_base0* sbc(std._Iterator_base0* a)
    {
        return null;
    }

    internal static unsafe sbyte* sbd(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps single bytes through a temporary.
    /// </summary>
    internal static unsafe void sbe(sbyte* _Left, sbyte* _Right)
    {
        var exp = *_Left;
        *_Left = *_Right;
        *_Right = exp;
    }

    /// <summary>
    /// Returns the log level held in jne.
    /// </summary>
    internal static clientsdk.LOG_LEVEL sbf()
    {
        return jne;
    }

    /// <summary>
    /// Placement delete: does nothing, because the caller owns the memory.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, ji.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Placement new: returns _Where unchanged and ignores the size.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ji.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Fills five consecutive words at offsets 0 through 16 with 0, 1280, 512, 0 and 120, then
    /// returns a.
    /// </summary>
    internal static unsafe clientsdk.CMediaConfiguration* qiz(clientsdk.CMediaConfiguration* a)
    {
        *(int*)(a) = 0;
        *(int*)((int)a + 4) = 1280;
        *(int*)((int)a + 8) = 512;
        *(int*)((int)a + 12) = 0;
        *(int*)((int)a + 16) = 120;
        return a;
    }

    /// <summary>
    /// In the configuration block, strings sit at offsets 144, 168, 192 and 324, the security
    /// policy at 236, a flag byte at 348 and the proxy mode word at 352. Getters return addresses
    /// inside the block, valid only while the block lives.
    /// </summary>
    internal static unsafe std.StlString* sbi(clientsdk.CClientConfiguration* a)
    {
        return (std.StlString*)((int)a + 144);
    }

    /// <summary>
    /// Assigns through jpk into the string at offset 144 that sbi exposes.
    /// </summary>
    internal static unsafe void sbj(clientsdk.CClientConfiguration* a, std.StlString* sGaldeviaModel)
    {
        jpk((std.StlString*)((int)a + 144), sGaldeviaModel);
    }

    /// <summary>
    /// Returns the embedded security policy at offset 236 by address, so changes through it alter
    /// the configuration.
    /// </summary>
    internal static unsafe clientsdk.CSecurityPolicyConfiguration* sbk(clientsdk.CClientConfiguration* a)
    {
        return (clientsdk.CSecurityPolicyConfiguration*)((int)a + 236);
    }

    /// <summary>
    /// Copies config through scc into the embedded policy at offset 236.
    /// </summary>
    internal static unsafe void sbl(clientsdk.CClientConfiguration* a, clientsdk.CSecurityPolicyConfiguration* config)
    {
        scc((clientsdk.CSecurityPolicyConfiguration*)((int)a + 236), config);
    }

    /// <summary>
    /// Assigns the user agent name through jpk into offset 168, read back by sbn.
    /// </summary>
    internal static unsafe void sbm(clientsdk.CClientConfiguration* a, std.StlString* sUserAgentName)
    {
        jpk((std.StlString*)((int)a + 168), sUserAgentName);
    }

    internal static unsafe std.StlString* sbn(clientsdk.CClientConfiguration* a)
    {
        return (std.StlString*)((int)a + 168);
    }

    /// <summary>
    /// Assigns the instance id through jpk into offset 192, read back by sbp.
    /// </summary>
    internal static unsafe void sbo(clientsdk.CClientConfiguration* a, std.StlString* sUserAgentInstanceId)
    {
        jpk((std.StlString*)((int)a + 192), sUserAgentInstanceId);
    }

    internal static unsafe std.StlString* sbp(clientsdk.CClientConfiguration* a)
    {
        return (std.StlString*)((int)a + 192);
    }

    internal static unsafe std.StlString* sbq(clientsdk.CClientConfiguration* a)
    {
        return (std.StlString*)((int)a + 324);
    }

    /// <summary>
    /// Stores one byte at offset 348; sbs reads any non-zero byte there as true.
    /// </summary>
    internal static unsafe void sbr(clientsdk.CClientConfiguration* a, [MarshalAs(UnmanagedType.U1)] bool bEnabled)
    {
        *(bool*)((int)a + 348) = bEnabled;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool sbs(clientsdk.CClientConfiguration* a)
    {
        return *(byte*)((int)a + 348) != 0;
    }

    /// <summary>
    /// Returns the word at offset 352 cast to etProxyMode, with no range check, so any stored int
    /// comes back as an enum value.
    /// </summary>
    internal static unsafe clientsdk.etProxyMode sbt(clientsdk.CClientConfiguration* a)
    {
        return (clientsdk.etProxyMode)(*(int*)((int)a + 352));
    }

    /// <summary>
    /// Writes the mode as a plain int to offset 352, where sbt reads it.
    /// </summary>
    internal static unsafe void sbu(clientsdk.CClientConfiguration* a, clientsdk.etProxyMode eProxyMode)
    {
        *(int*)((int)a + 352) = (int)eProxyMode;
    }
}
