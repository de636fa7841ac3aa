/*
 * Low-level helpers that work on raw memory for contact, participant, messaging and
 * agent-configuration data, reading and writing fields at fixed byte offsets with 4-byte pointers.
 * Most methods do a single pointer step: exchanges that store a new value and return the old one,
 * plain stores, and pass-throughs that return their argument unchanged. The larger pieces are a
 * recursive walk that releases linked nodes (lpu and lpv, reached through loc and lod),
 * single-node holders that allocate, free or hand out one node, a copy loop over 96-byte records,
 * and checks that turn element counts into 32-bit byte counts. Two-word owners keep a shared
 * control block in their second word and release it through ReleaseSharedControlBlock, while move
 * helpers copy both words and zero the source so a later release on it finds null. GCHandle
 * helpers keep managed objects reachable behind an int-sized slot, return them by cast and free
 * them, zeroing the slot afterwards.
 */
using System;

internal partial class Module1
{

    /// <summary>
    /// Exchange: the current pointer is read into _Old_val before it is overwritten, so the caller
    /// gets back the value that was replaced. For example, with *_Val = A and *_New_val = B, B is
    /// left in place and A is returned. llx, llz, lmc, lmf, the void** forms lni to lnl, lnw, lrs
    /// and lrt all keep this read-then-store order.
    /// </summary>
    internal static unsafe global::std.aby* llv(global::std.aby** _Val, global::std.aby** _New_val)
    {
        // This must come before the store; swapping the two lines would return the new value
        // instead of the old one.
        global::std.aby* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    /// <summary>
    /// Plain assignment of the pointed-to value. Unlike llv, nothing is returned and the previous
    /// value is lost; lma, lmd, lmg, lrp and lrr have the same shape.
    /// </summary>
    internal static unsafe void llw(global::std.aby** _Obj, global::std.aby** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe uint llx(uint* _Val, uint* _New_val)
    {
        uint _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    /// <summary>
    /// The first parameter is never read; only the value behind _Val is written into *_Ptr. lmb and
    /// lme do the same for their listener types.
    /// </summary>
    internal static unsafe void lly(global::std.acn* __unnamed000, global::clientsdk.IContactListener** _Ptr, global::clientsdk.IContactListener** _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe global::std.aca* llz(global::std.aca** _Val, global::std.aca** _New_val)
    {
        global::std.aca* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe void lma(global::std.aca** _Obj, global::std.aca** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void lmb(global::std.ads* __unnamed000, global::clientsdk.IActiveParticipantListener** _Ptr, global::clientsdk.IActiveParticipantListener** _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe global::std.acf* lmc(global::std.acf** _Val, global::std.acf** _New_val)
    {
        global::std.acf* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe void lmd(global::std.acf** _Obj, global::std.acf** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe void lme(global::std.adt* __unnamed000, global::clientsdk.IParticipantListener** _Ptr, global::clientsdk.IParticipantListener** _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe global::std.ach* lmf(global::std.ach** _Val, global::std.ach** _New_val)
    {
        global::std.ach* _Old_val = *_Val;
        *_Val = *_New_val;
        return _Old_val;
    }

    internal static unsafe void lmg(global::std.ach** _Obj, global::std.ach** _Val)
    {
        *_Obj = *_Val;
    }

    /// <summary>
    /// Identity helper that returns the pointer it was given unchanged. The other one-line methods
    /// of this shape, up to lna and again from lpk to lpt, only pass their argument through and
    /// perform no conversion.
    /// </summary>
    internal static unsafe global::std.aez** lmh(global::std.aez** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.aez** lmi(global::std.aez** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.acc** lmj(global::std.acc** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.acc** lmk(global::std.acc** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aic* lml(global::std.aic* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The first parameter is ignored; _Ptr is handed to loa together with a second argument of
    /// zero, and loa does all the work.
    /// </summary>
    internal static unsafe void lmm(global::std.adh* __unnamed000, global::std.aic* _Ptr)
    {
        loa(_Ptr, 0u);
    }

    internal static unsafe global::clientsdk.etCONTACT_SOURCE_TYPE* lmn(global::clientsdk.etCONTACT_SOURCE_TYPE* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The body is empty, so calling this on an etCONTACT_SOURCE_TYPE slot has no effect.
    /// </summary>
    internal static unsafe void lmo(global::std.adk* __unnamed000, global::clientsdk.etCONTACT_SOURCE_TYPE* _Ptr)
    {
    }

    internal static unsafe global::std.ach** lmp(global::std.ach** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.ach** lmq(global::std.ach** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.acf** lmr(global::std.acf** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.acf** lms(global::std.acf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aca** lmt(global::std.aca** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.aca** lmu(global::std.aca** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aby** lmv(global::std.aby** _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.aby** lmw(global::std.aby** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.ach** lmx(global::std.ach** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.acf** lmy(global::std.acf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aca** lmz(global::std.aca** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aby** lna(global::std.aby** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Walks _Count records of 96 bytes each and calls lgl once per record, passing the destination
    /// slot and the matching source slot. It returns the destination pointer just past the last
    /// slot written. A zero count returns _Dest unchanged without any call to lgl.
    /// </summary>
    internal static unsafe global::clientsdk.CContactFieldProvenance* lnc(global::clientsdk.CContactFieldProvenance* _First, uint _Count, global::clientsdk.CContactFieldProvenance* _Dest)
    {
        if (_Count != 0)
        {
            // The source is never advanced on its own: keeping its byte distance from _Dest fixed
            // lets a single pointer step drive both. Example: _First = 0x1000, _Dest = 0x2000 and
            // _Count = 2 give _Diff = -0x1000. The loop then calls lgl(0x2000, 0x1000) and
            // lgl(0x2060, 0x1060) and returns 0x20C0.
            int _Diff = (int)((byte*)_First - (byte*)_Dest);
            do
            {
                lgl(_Dest, (global::clientsdk.CContactFieldProvenance*)((byte*)_Dest + _Diff));
                // 96 is the byte stride for every record here, the same multiplier lnn uses when
                // sizing a count.
                _Dest = (global::clientsdk.CContactFieldProvenance*)((byte*)_Dest + 96);
                _Count = _Count - 1;
            }
            while (_Count != 0);
        }
        return _Dest;
    }

    internal static unsafe global::kr.__l2.xq* lne(global::kr.__l2.xq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards _Obj to kdg and does nothing else.
    /// </summary>
    internal static unsafe void lnf(global::kr.__l2.xq* _Obj)
    {
        kdg(_Obj);
    }

    internal static unsafe global::kr.__l2.xq* lng(global::kr.__l2.xq* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same exchange as llv, except that the new value arrives as an untyped void** and is cast
    /// to the slot's type when stored. The cast does no checking, so the caller must pass a pointer
    /// of the slot's type.
    /// </summary>
    internal static unsafe global::std.ach* lni(global::std.ach** _Val, void** _New_val)
    {
        global::std.ach* _Old_val = *_Val;
        *_Val = (global::std.ach*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::std.acf* lnj(global::std.acf** _Val, void** _New_val)
    {
        global::std.acf* _Old_val = *_Val;
        *_Val = (global::std.acf*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::std.aca* lnk(global::std.aca** _Val, void** _New_val)
    {
        global::std.aca* _Old_val = *_Val;
        *_Val = (global::std.aca*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::std.aby* lnl(global::std.aby** _Val, void** _New_val)
    {
        global::std.aby* _Old_val = *_Val;
        *_Val = (global::std.aby*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::clientsdk.CContactIMAddressField* lnm(global::clientsdk.CContactIMAddressField* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Turns an element count into a byte count of count × 96. The limit 44739242 is the largest
    /// count whose product still fits in 32 bits: 44739242 × 96 = 4294967232, while one more gives
    /// 4294967328, which is past 4294967295. Counts above the limit reach jza before the multiply.
    /// </summary>
    internal static uint lnn(uint _Count)
    {
        if (_Count > 44739242u)
        {
            jza();
        }

        return _Count * 96u;
    }

    internal static unsafe global::clientsdk.CContactPhoneField* lno(global::clientsdk.CContactPhoneField* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The same check for 116-byte elements: 37025580 × 116 = 4294967280 is the last product that
    /// fits in a uint.
    /// </summary>
    internal static uint lnp(uint _Count)
    {
        if (_Count > 37025580u)
        {
            jza();
        }

        return _Count * 116u;
    }

    internal static unsafe global::clientsdk.CContactEmailAddressField* lnq(global::clientsdk.CContactEmailAddressField* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The same check for 64-byte elements: 67108863 × 64 = 4294967232 is the last product that
    /// fits.
    /// </summary>
    internal static uint lnr(uint _Count)
    {
        if (_Count > 67108863u)
        {
            jza();
        }

        return _Count * 64u;
    }

    internal static unsafe global::clientsdk.CContactStringField* lns(global::clientsdk.CContactStringField* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The same check for 36-byte elements: 119304647 × 36 = 4294967292 still fits, and 119304648
    /// would not.
    /// </summary>
    internal static uint lnt(uint _Count)
    {
        if (_Count > 119304647u)
        {
            jza();
        }

        return _Count * 36u;
    }

    internal static unsafe global::std.adf* lnu(global::std.adf* _Val)
    {
        return _Val;
    }

    internal static unsafe global::std.abg* lnv(global::std.abg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CContactFieldProvenance* lnw(global::clientsdk.CContactFieldProvenance** _Val, void** _New_val)
    {
        global::clientsdk.CContactFieldProvenance* _Old_val = *_Val;
        *_Val = (global::clientsdk.CContactFieldProvenance*)*_New_val;
        return _Old_val;
    }

    /// <summary>
    /// Fills three consecutive 4-byte pointer slots, at offsets 0, 4 and 8, from the values behind
    /// _Val2, _Val3 and _Val4. Neither _Val1 nor the tag parameter is read.
    /// </summary>
    internal static unsafe global::std.adn* lnx(global::std.adn* self, global::std._One_then_variadic_args_t __unnamed000, global::std.abg* _Val1, global::clientsdk.CContactFieldProvenance** _Val2, global::clientsdk.CContactFieldProvenance** _Val3, global::clientsdk.CContactFieldProvenance** _Val4)
    {
        *(global::clientsdk.CContactFieldProvenance**)self = *_Val2;
        *(global::clientsdk.CContactFieldProvenance**)((byte*)self + 4) = *_Val3;
        *(global::clientsdk.CContactFieldProvenance**)((byte*)self + 8) = *_Val4;
        return self;
    }

    /// <summary>
    /// The same check for 12-byte elements: 357913941 × 12 = 4294967292 is the last product that
    /// fits. 12 bytes is also the size of the three-pointer layout that lnx and kxi fill.
    /// </summary>
    internal static uint lny(uint _Count)
    {
        if (_Count > 357913941u)
        {
            jza();
        }

        return _Count * 12u;
    }

    internal static unsafe global::std.ss* lnz(global::std.ss* self)
    {
        return self;
    }

    /// <summary>
    /// The owner pointer at offset 0 is checked first, and only when it is non-null does lpu run.
    /// The word at offset 4 is passed as its _Al argument and the word at offset 8 as the root, so
    /// the whole linked structure is released. lod does the same through lpv.
    /// </summary>
    internal static unsafe void loc(global::std.acd.ace* self)
    {
        global::std.acd* _Target = *(global::std.acd**)self;
        if (_Target != null)
        {
            lpu(_Target, *(global::std.adk**)((byte*)self + 4), *(global::std.acc**)((byte*)self + 8));
        }
    }

    internal static unsafe void lod(global::std.adf.adg* self)
    {
        global::std.adf* _Target = *(global::std.adf**)self;
        if (_Target != null)
        {
            lpv(_Target, *(global::std.adh**)((byte*)self + 4), *(global::std.aez**)((byte*)self + 8));
        }
    }

    /// <summary>
    /// A two-word value whose second word, at offset 4, refers to a shared control block. The block
    /// is released only when that word is non-null, and the first word is left untouched. loj, lvg,
    /// lvn, lvw and lvz repeat this exactly.
    /// </summary>
    internal static unsafe void loe(global::std.aie* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    /// <summary>
    /// Uses the same three-slot layout as lnx, but takes the pointers themselves: _First goes to
    /// offset 0, _Last to 4 and _End to 8.
    /// </summary>
    internal static unsafe global::std.agj* kxi(global::std.agj* self, global::clientsdk.CContactFieldProvenance* _First, global::clientsdk.CContactFieldProvenance* _Last, global::clientsdk.CContactFieldProvenance* _End)
    {
        *(global::clientsdk.CContactFieldProvenance**)self = _First;
        *(global::clientsdk.CContactFieldProvenance**)((byte*)self + 4) = _Last;
        *(global::clientsdk.CContactFieldProvenance**)((byte*)self + 8) = _End;
        return self;
    }

    internal static unsafe void loj(global::std.aif* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    internal static unsafe global::clientsdk.CContactFieldProvenance* loo(global::clientsdk.CContactFieldProvenance* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The first parameter is ignored, and _Ptr and _Val are handed to lpw. lot, lov, lox and loz
    /// do the same through lgg, lgi, lgh and kbe for their field types.
    /// </summary>
    internal static unsafe void lop(global::std.abg* __unnamed000, global::clientsdk.CContactFieldProvenance* _Ptr, global::clientsdk.CContactFieldProvenance* _Val)
    {
        lpw(_Ptr, _Val);
    }

    internal static unsafe global::clientsdk.media.CPayloadTypeCodecPair* loq(global::clientsdk.media.CPayloadTypeCodecPair* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CContactIMAddressField* los(global::clientsdk.CContactIMAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void lot(global::std.aco* __unnamed000, global::clientsdk.CContactIMAddressField* _Ptr, global::clientsdk.CContactIMAddressField* _Val)
    {
        lgg(_Ptr, _Val);
    }

    internal static unsafe global::clientsdk.CContactPhoneField* lou(global::clientsdk.CContactPhoneField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void lov(global::std.acq* __unnamed000, global::clientsdk.CContactPhoneField* _Ptr, global::clientsdk.CContactPhoneField* _Val)
    {
        lgi(_Ptr, _Val);
    }

    internal static unsafe global::clientsdk.CContactEmailAddressField* low(global::clientsdk.CContactEmailAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void lox(global::std.acs* __unnamed000, global::clientsdk.CContactEmailAddressField* _Ptr, global::clientsdk.CContactEmailAddressField* _Val)
    {
        lgh(_Ptr, _Val);
    }

    internal static unsafe global::clientsdk.CContactStringField* loy(global::clientsdk.CContactStringField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void loz(global::std.acu* __unnamed000, global::clientsdk.CContactStringField* _Ptr, global::clientsdk.CContactStringField* _Val)
    {
        kbe(_Ptr, _Val);
    }

    internal static unsafe global::clientsdk.CEditableContactIMAddressField* lpa(global::clientsdk.CEditableContactIMAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CEditableContactPhoneField* lpc(global::clientsdk.CEditableContactPhoneField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CEditableContactEmailAddressField* lpe(global::clientsdk.CEditableContactEmailAddressField* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CEditableContactStringField* lpg(global::clientsdk.CEditableContactStringField* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes self, reinterpreted as the adh that lrb expects, together with the pointer stored in
    /// self's first word, to lrb and returns its result. lqx is identical, and lpj and lqy do the
    /// same through lrd.
    /// </summary>
    internal static unsafe global::std.aez* lpi(global::std.abe* self, global::std.aic* _Val)
    {
        return lrb((global::std.adh*)self, *(global::std.aez**)self, _Val);
    }

    internal static unsafe global::std.acc* lpj(global::std.abf* self, global::clientsdk.etCONTACT_SOURCE_TYPE* _Val)
    {
        return lrd((global::std.adk*)self, *(global::std.acc**)self, _Val);
    }

    internal static unsafe global::clientsdk.IContactPresenceListener** lpk(global::clientsdk.IContactPresenceListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aby** lpl(global::std.aby** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.IContactListener** lpm(global::clientsdk.IContactListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.aca** lpn(global::std.aca** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.IActiveParticipantListener** lpo(global::clientsdk.IActiveParticipantListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.acf** lpp(global::std.acf** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.IParticipantListener** lpq(global::clientsdk.IParticipantListener** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.ach** lpr(global::std.ach** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::kr.__l2.xq* lps(global::kr.__l2.xq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.CContactFieldProvenance** lpt(global::clientsdk.CContactFieldProvenance** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Recursive release. A zero byte at offset 13 means the walk continues, and any non-zero value
    /// ends it, including at the first check. For each node, the subtree behind the pointer at
    /// offset 8 is released by recursion first; then the loop moves on to the pointer at offset 0
    /// and frees the node it just left as 20 bytes. Only offset-8 links recurse, so call depth
    /// grows with those chains alone.
    /// </summary>
    internal static unsafe void lpu(global::std.acd* self, global::std.adk* _Al, global::std.acc* _Rootnode)
    {
        if (*((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                lpu(self, _Al, *(global::std.acc**)((byte*)_Rootnode + 8));
                global::std.acc* _Node = _Rootnode;
                // The next pointer is read while the node is still allocated; reading it after the
                // delete below would touch freed memory.
                _Rootnode = *(global::std.acc**)_Rootnode;
                delete((void*)_Node, 20u);
            }
            while (*((byte*)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// The same walk as lpu, except that each node is handed to lez along with _Al instead of being
    /// deleted at a fixed size of 20 bytes.
    /// </summary>
    internal static unsafe void lpv(global::std.adf* self, global::std.adh* _Al, global::std.aez* _Rootnode)
    {
        if (*((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                lpv(self, _Al, *(global::std.aez**)((byte*)_Rootnode + 8));
                global::std.aez* _Node = _Rootnode;
                _Rootnode = *(global::std.aez**)_Rootnode;
                lez(_Al, _Node);
            }
            while (*((byte*)_Rootnode + 13) == 0);
        }
    }

    /// <summary>
    /// Zeroes both 4-byte words, leaving an empty two-word value; lrw and lvu do the same.
    /// </summary>
    internal static unsafe global::std.agx* lqw(global::std.agx* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe global::std.aez* lqx(global::std.abe* self, global::std.aic* _Val)
    {
        return lrb((global::std.adh*)self, *(global::std.aez**)self, _Val);
    }

    internal static unsafe global::std.acc* lqy(global::std.abf* self, global::clientsdk.etCONTACT_SOURCE_TYPE* _Val)
    {
        return lrd((global::std.adk*)self, *(global::std.acc**)self, _Val);
    }

    internal static unsafe global::std.aic* lra(global::std.aic* _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::clientsdk.etCONTACT_SOURCE_TYPE* lrc(global::clientsdk.etCONTACT_SOURCE_TYPE* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Single-node holder: offset 0 keeps the _Al pointer and offset 4 keeps the node. If a node is
    /// still held, it is freed here as 20 bytes, the same size lpu uses. A null slot means either
    /// no node was allocated or lrg has already handed it out.
    /// </summary>
    internal static unsafe void lre(global::std.aik* self)
    {
        void* _Myptr = *(void**)((byte*)self + 4);
        if (_Myptr != null)
        {
            delete(_Myptr, 20u);
        }
    }

    /// <summary>
    /// The slot is cleared before kxh is called, so if kxh does not return, the slot stays null and
    /// lre frees nothing. The node then comes from kxh with a count of 1, using the _Al pointer
    /// kept at offset 0.
    /// </summary>
    internal static unsafe void lrf(global::std.aik* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(void**)((byte*)self + 4) = kxh(*(global::std.adk**)self, 1u);
    }

    /// <summary>
    /// Hands the node out and zeroes the slot, so ownership passes to the caller and a later lre
    /// leaves the node alone.
    /// </summary>
    internal static unsafe global::std.acc* lrg(global::std.aik* self)
    {
        global::std.acc* _Tmp = *(global::std.acc**)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return _Tmp;
    }

    /// <summary>
    /// Starts empty, with _Al stored and the node slot null, so running lre on an unused holder
    /// does nothing.
    /// </summary>
    internal static unsafe global::std.aik* lrh(global::std.aik* self, global::std.adk* _Al_)
    {
        *(global::std.adk**)self = _Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The same holder pattern as lre to lrh, but with 48-byte nodes that are allocated by kxf in
    /// lrj and handed out by lrk.
    /// </summary>
    internal static unsafe void lri(global::std.ail* self)
    {
        void* _Myptr = *(void**)((byte*)self + 4);
        if (_Myptr != null)
        {
            delete(_Myptr, 48u);
        }
    }

    internal static unsafe void lrj(global::std.ail* self)
    {
        *(int*)((byte*)self + 4) = 0;
        *(void**)((byte*)self + 4) = kxf(*(global::std.adh**)self, 1u);
    }

    internal static unsafe global::std.aez* lrk(global::std.ail* self)
    {
        global::std.aez* _Tmp = *(global::std.aez**)((byte*)self + 4);
        *(int*)((byte*)self + 4) = 0;
        return _Tmp;
    }

    internal static unsafe global::std.ail* lrl(global::std.ail* self, global::std.adh* _Al_)
    {
        *(global::std.adh**)self = _Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// The first parameter is unused; _Ptr and _Val go to lru.
    /// </summary>
    internal static unsafe void lro(global::std.adh* __unnamed000, global::std.aic* _Ptr, global::std.aic* _Val)
    {
        lru(_Ptr, _Val);
    }

    internal static unsafe void lrp(global::std.aez** _Obj, global::std.aez** _Val)
    {
        *_Obj = *_Val;
    }

    /// <summary>
    /// Stores the value directly; the first parameter is never read.
    /// </summary>
    internal static unsafe void lrq(global::std.adk* __unnamed000, global::clientsdk.etCONTACT_SOURCE_TYPE* _Ptr, global::clientsdk.etCONTACT_SOURCE_TYPE* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe void lrr(global::std.acc** _Obj, global::std.acc** _Val)
    {
        *_Obj = *_Val;
    }

    internal static unsafe global::std.acc* lrs(global::std.acc** _Val, void** _New_val)
    {
        global::std.acc* _Old_val = *_Val;
        *_Val = (global::std.acc*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::std.aez* lrt(global::std.aez** _Val, void** _New_val)
    {
        global::std.aez* _Old_val = *_Val;
        *_Val = (global::std.aez*)*_New_val;
        return _Old_val;
    }

    internal static unsafe global::std.aif* lrw(global::std.aif* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe global::std.aez** lrx(global::std.aez** _Arg)
    {
        return _Arg;
    }

    internal static unsafe global::std.acc** lry(global::std.acc** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self without reading _Right, so assigning a value of this type changes nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::std.afb* lsb(global::std.afb* self, global::std.afb* _Right)
    {
        return self;
    }

    /// <summary>
    /// The body is empty and both arguments are ignored; lsh is also a no-op.
    /// </summary>
    internal static unsafe void lsf(global::std._Iterator_base0* self, void* _Unused)
    {
    }

    internal static unsafe global::std.StlString* lsg(global::std.StlString* _Val)
    {
        return _Val;
    }

    internal static unsafe void lsh(global::std.sh* _Left, global::std.sh* _Right)
    {
    }

    /// <summary>
    /// Assignment with a self-check: when both pointers are equal, the object is returned
    /// untouched. Without the check, jzx would run on _Right as well, since it is the same object,
    /// before jxz reads from it.
    /// </summary>
    internal static unsafe global::std.StlString* agjo(global::std.StlString* self, global::std.StlString* _Right)
    {
        if (self == _Right)
        {
            return self;
        }

        // jzx runs on self before jxz copies from _Right; this order is kept for every non-self
        // assignment.
        jzx(self);
        jxz(self, _Right);
        return self;
    }

    internal static unsafe void delete(void* _Ptr, void* _Where, global::bh.__clr_placement_new_t _Tag)
    {
    }

    /// <summary>
    /// Placement form: count is ignored, no memory is taken, and the caller's storage _Where is
    /// returned as is. The matching delete above is empty because nothing was allocated; the fk and
    /// hr overloads below behave the same way.
    /// </summary>
    internal static unsafe void* @new(uint count, void* _Where, global::bh.__clr_placement_new_t _Tag)
    {
        return _Where;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool lsj(global::std.StlString* self)
    {
        // Returns true exactly when the 4-byte value at offset 16 is zero.
        return *(int*)((byte*)self + 16) == 0;
    }

    internal static unsafe global::std.alv* lsk(global::clientsdk.CAssertionMessage* self)
    {
        // A plain reinterpretation with no offset adjustment, so the alv view starts at the first
        // byte of CAssertionMessage.
        return (global::std.alv*)self;
    }

    internal static unsafe void lsv(Galdevia.ClientServices.CParticipantListener* self)
    {
        // The handle slot sits 8 bytes before the CParticipantListener pointer. lus frees the
        // handle stored there and zeroes the slot.
        lus((global::amc*)((byte*)self - 8));
    }

    /// <summary>
    /// Copies the two leading int fields, then copies the StlString member at offset 8 through jya rather
    /// than as raw bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::clientsdk.CallFailure* ltn(global::clientsdk.CallFailure* self, global::clientsdk.CallFailure* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        jya((global::std.StlString*)((byte*)self + 8), (global::std.StlString*)((byte*)_Right + 8));
        return self;
    }

    /// <summary>
    /// Has the same layout as ltn, but the string member at offset 8 goes through agkb instead of
    /// jya. The int fields of _Right are copied, not cleared.
    /// </summary>
    internal static unsafe global::clientsdk.CallFailure* agmp(global::clientsdk.CallFailure* self, global::clientsdk.CallFailure* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        agkb((global::std.StlString*)((byte*)self + 8), (global::std.StlString*)((byte*)_Right + 8));
        return self;
    }

    /// <summary>
    /// Move: both words pass to self, and then _Right is zeroed so it no longer refers to them. luu
    /// and lwc do the same without returning self.
    /// </summary>
    internal static unsafe global::std.wm* agkf(global::std.wm* self, global::std.wm* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void lum(global::ama* self)
    {
        // The handle is kept as a 32-bit int in the first word of self and rebuilt into a GCHandle
        // here. The slot must hold an allocated handle, because converting a zero value throws
        // InvalidOperationException.
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        // After Free, the slot is set to zero below so the old handle value is not kept. lus, luq,
        // lvp and lvr follow the same free-then-zero order.
        _GcHandle.Free();
        *(int*)self = 0;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::ama* lun(global::ama* self, global::ama* _Right)
    {
        // Copy assignment: the handle in _Right is read only to reach its target.
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)_Right);
        global::System.Runtime.InteropServices.GCHandle _Source = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        // A new normal handle is allocated for the same target, so self and _Right each hold a
        // separate handle that must be freed on its own.
        global::System.IntPtr _Copy = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_Source.Target);
        *(void**)self = _Copy.ToPointer();
        return self;
    }

    internal static unsafe global::ama* lun(global::ama* self, global::Galdevia.ClientServices.Participant t)
    {
        // Allocates a normal GCHandle that keeps t reachable until it is freed, and writes the
        // pointer-sized handle value into self's first word.
        global::System.IntPtr _Handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
        *(void**)self = _Handle.ToPointer();
        return self;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.ActiveParticipant luo(global::xr* self)
    {
        // Reads the handle from the same int slot and casts its target. A null target yields null,
        // and a target of another type makes the cast throw InvalidCastException.
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        return (global::Galdevia.ClientServices.ActiveParticipant)_GcHandle.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.WeakReference<global::Galdevia.ClientServices.ActiveParticipant> lup(global::amb* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        // Returns the WeakReference object itself. The participant it refers to may already have
        // been collected, so callers must still test it with TryGetTarget.
        return (global::System.WeakReference<global::Galdevia.ClientServices.ActiveParticipant>)_GcHandle.Target;
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void luq(global::amb* self)
    {
        // Frees the handle that lur allocated and zeroes the slot; the same live-handle
        // precondition as lum applies.
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        _GcHandle.Free();
        *(int*)self = 0;
    }

    internal static unsafe global::amb* lur(global::amb* self, global::System.WeakReference<global::Galdevia.ClientServices.ActiveParticipant> t)
    {
        // The handle holds the WeakReference object strongly, not the participant. The participant
        // can still be collected while this slot stays allocated.
        global::System.IntPtr _Handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
        *(void**)self = _Handle.ToPointer();
        return self;
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void lus(global::amc* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        _GcHandle.Free();
        *(int*)self = 0;
    }

    internal static unsafe global::std.wm* lut(global::std.wm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void luu(global::std.zm* self, global::std.zm* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe void delete(void* _Ptr, void* _Where, global::fk.__clr_placement_new_t _Tag)
    {
    }

    internal static unsafe void* @new(uint count, void* _Where, global::fk.__clr_placement_new_t _Tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reached when an amg is destroyed; a moved-from amg has a zero word at offset 4 and skips the
    /// release.
    /// </summary>
    internal static unsafe void lvg(global::std.amg* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    /// <summary>
    /// Move for amg: self takes the pointer and the reference word, and _Right is left empty, so
    /// its lvg call skips ReleaseSharedControlBlock.
    /// </summary>
    internal static unsafe global::std.amg* agmq(global::std.amg* self, global::std.amg* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool lvi(global::std.aml* self, global::std.aml* _Right)
    {
        // Compares only the first words, which hold the current positions; lvx returns the exact
        // negation.
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe global::std.aml* lvj(global::std.aml* self)
    {
        *(int*)self = *(int*)self + 8;
        return self;
    }

    internal static unsafe global::std.amg* lvk(global::std.aml* self)
    {
        // Returns the current position as a pointer to the amg element it addresses.
        return *(global::std.amg**)self;
    }

    internal static unsafe global::std.aml* lvl(global::std.amk* self, global::std.aml* _Arg)
    {
        *(int*)_Arg = *(int*)((byte*)self + 4);
        return _Arg;
    }

    internal static unsafe global::std.aml* lvm(global::std.amk* self, global::std.aml* _Arg)
    {
        *(int*)_Arg = *(int*)self;
        return _Arg;
    }

    internal static unsafe void lvn(global::std.MessageServiceSharedPtr* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::Galdevia.ClientServices.DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, global::Galdevia.ClientServices.MessagingFailureEventArgs> lvo(global::amh* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        // The cast fixes the target type to this DataRetrievalImpl instantiation; a target of
        // another type throws InvalidCastException.
        return (global::Galdevia.ClientServices.DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, global::Galdevia.ClientServices.MessagingFailureEventArgs>)_GcHandle.Target;
    }

    [global::System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void lvp(global::amh* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        _GcHandle.Free();
        *(int*)self = 0;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static unsafe global::System.WeakReference<global::Galdevia.ClientServices.DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, global::Galdevia.ClientServices.MessagingFailureEventArgs>> lvq(global::amm* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        // Like lup, this returns only the WeakReference, whose target may already be gone.
        return (global::System.WeakReference<global::Galdevia.ClientServices.DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, global::Galdevia.ClientServices.MessagingFailureEventArgs>>)_GcHandle.Target;
    }

    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static unsafe void lvr(global::amm* self)
    {
        global::System.IntPtr _Handle = new global::System.IntPtr(*(int*)self);
        global::System.Runtime.InteropServices.GCHandle _GcHandle = (global::System.Runtime.InteropServices.GCHandle)_Handle;
        _GcHandle.Free();
        *(int*)self = 0;
    }

    internal static unsafe global::amm* lvs(global::amm* self, global::System.WeakReference<global::Galdevia.ClientServices.DataRetrievalImpl<global::Galdevia.ClientServices.AddressValidationResponse, global::Galdevia.ClientServices.MessagingFailureEventArgs>> t)
    {
        // As in lur, the handle keeps the WeakReference alive, but not the DataRetrievalImpl it
        // refers to.
        global::System.IntPtr _Handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc((object)t);
        *(void**)self = _Handle.ToPointer();
        return self;
    }

    internal static unsafe global::std.amn* lvu(global::std.amn* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Releases the control block at offset 4 as lvg does, and then frees the 8-byte object itself
    /// only when bit 0 of _Flags is set. With _Flags = 0 only the release runs; with 1 both steps
    /// run. The release has to come first, because it reads a word of the object that the delete
    /// frees.
    /// </summary>
    internal static unsafe void* lvv(global::std.amg* self, uint _Flags)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }

        if ((_Flags & 1u) != 0)
        {
            delete((void*)self, 8u);
        }

        return self;
    }

    internal static unsafe void lvw(global::std.amn* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool lvx(global::std.aml* self, global::std.aml* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe global::std.aml* lvy(global::std.aml* self, global::std.amg* _Parg, global::std._Container_base0* _Pvector)
    {
        *(global::std.amg**)self = _Parg;
        return self;
    }

    internal static unsafe void lvz(global::std.amo* self)
    {
        void* _Rep = *(void**)((byte*)self + 4);
        if (_Rep != null)
        {
            ReleaseSharedControlBlock(_Rep);
        }
    }

    /// <summary>
    /// The body is empty, so no bookkeeping is shared between iterators.
    /// </summary>
    internal static unsafe void lwa(global::std.aml* self, global::std.aml* _Right)
    {
    }

    internal static unsafe global::std.amg* lwb(global::std.amg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same move as agmq: the source is zeroed, so its later lvw finds a null word at offset 4 and
    /// releases nothing.
    /// </summary>
    internal static unsafe void lwc(global::std.amn* self, global::std.amn* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
    }

    internal static unsafe global::std.amp* lwe(global::std.amp* _Val)
    {
        return _Val;
    }

    internal static unsafe void* @new(uint count, void* _Where, global::hr.__clr_placement_new_t _Tag)
    {
        return _Where;
    }

    internal static unsafe global::clientsdk.IMessagingAddressValidation* lwg(global::std.amg* self)
    {
        // Reads the first word as the interface pointer. The control block at offset 4 is not
        // touched, so no reference count changes; lwh does the same for amn.
        return *(global::clientsdk.IMessagingAddressValidation**)self;
    }

    internal static unsafe global::clientsdk.IMessagingAddressValidation* lwh(global::std.amn* self)
    {
        return *(global::clientsdk.IMessagingAddressValidation**)self;
    }

    /// <summary>
    /// Sets the default state: byte 0, written by lwj and read by lwk, starts at 0 (false); byte 1,
    /// written by lwl and read by lwm, starts at 1 (true); the int at offset 4, written by lwn and
    /// read by lwo, starts at 0. Bytes 2 and 3 are never written.
    /// </summary>
    internal static unsafe global::clientsdk.CAgentConfiguration* lwi(global::clientsdk.CAgentConfiguration* self)
    {
        *(byte*)self = 0;
        *((byte*)self + 1) = 1;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Stores the flag as a single byte at offset 0; lwk treats any non-zero byte there as true.
    /// </summary>
    internal static unsafe void lwj(global::clientsdk.CAgentConfiguration* self, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bAutoLoginOnStart)
    {
        *(bool*)self = bAutoLoginOnStart;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool lwk(global::clientsdk.CAgentConfiguration* self)
    {
        return *(byte*)self != 0;
    }

    /// <summary>
    /// Stores the flag in byte 1, leaving byte 0 and the int at offset 4 unchanged.
    /// </summary>
    internal static unsafe void lwl(global::clientsdk.CAgentConfiguration* self, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bAutoLogoutOnStop)
    {
        *(bool*)((byte*)self + 1) = bAutoLogoutOnStop;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool lwm(global::clientsdk.CAgentConfiguration* self)
    {
        // Any non-zero value in byte 1 reads as true, not only the 1 that lwi writes.
        return *((byte*)self + 1) != 0;
    }

    /// <summary>
    /// The value is stored without any range check, so every int, including negatives, is kept as
    /// given.
    /// </summary>
    internal static unsafe void lwn(global::clientsdk.CAgentConfiguration* self, int nAutoLogoutReasonCode)
    {
        *(int*)((byte*)self + 4) = nAutoLogoutReasonCode;
    }

    internal static unsafe int lwo(global::clientsdk.CAgentConfiguration* self)
    {
        // Returns the int at offset 4 as stored, which is 0 after lwi until lwn changes it.
        return *(int*)((byte*)self + 4);
    }
}
