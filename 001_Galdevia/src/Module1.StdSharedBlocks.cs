internal static partial class Module1
{
    /// <summary>
    /// Releases the offset-4 word and, when bit 0 of flags is set, deletes the 8 bytes that make up
    /// the block's two 4-byte words. Only bit 0 is tested, so flags 1 or 3 delete and flags 0 or 2
    /// leave the block allocated. The address is returned in both cases. After a deleting call it
    /// points at freed memory and can only be compared, not read.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCeh(NativeStd.NativeSharedBlock* self, uint flags)
    {
        // The word at offset 4 is passed to ReleaseSharedControlBlock only when it is nonzero, where zero marks an empty
        // slot. It is read before the delete below, because the block cannot be read after it is
        // freed.
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Same two steps as ReleaseAndFreeCeh, applied to a ceg. Nothing writes the offset-4 word, so
    /// with flags 0 the object survives with the same nonzero word. A second call then passes that
    /// value to ReleaseSharedControlBlock again.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCeg(NativeStd.ceg* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// A cef is treated as two 4-byte words. The word at offset 0 is never read here, and the word
    /// at offset 4 is the one released. That makes 8 bytes in all, the size given to delete.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCef(NativeStd.cef* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// A zero at offset 4 skips ReleaseSharedControlBlock but does not stop the delete when bit 0
    /// is set. For example, word 0 with flags 1 gives no release and one delete.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCed(NativeStd.ced* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// For a cec, flags 1 with a nonzero word runs both steps: ReleaseSharedControlBlock receives
    /// that word, then delete frees 8 bytes at self.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCec(NativeStd.cec* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// SharedBlock2 is handled like the other types here: offset 4 is released when nonzero, and 8
    /// bytes are deleted when bit 0 is set. FreeBufferCea performs only the first of these steps on
    /// the same type.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCea(NativeStd.SharedBlock2* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// FreeBufferCdz repeats this release without the delete. Neither method clears the word, so
    /// calling both on one cdz passes the same word to ReleaseSharedControlBlock twice.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCdz(NativeStd.cdz* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Reinterprets the ckh at the same address as a cmt and hands it to qwc, the same call that
    /// ReleaseCmt, ReleaseCly and ReleaseCmg reach. No offset is added, unlike the ReleaseTail
    /// methods.
    /// </summary>
    internal static unsafe void ReleaseCkhTree(NativeStd.ckh* self)
    {
        qwc((NativeStd.cmt*)self);
    }

    /// <summary>
    /// The ckk address goes unchanged to qwa as a cmr, the same call that ReleaseCmr, ReleaseClz,
    /// ReleaseCmh and ReleaseCmp make.
    /// </summary>
    internal static unsafe void ReleaseCkkTree(NativeStd.ckk* self)
    {
        qwa((NativeStd.cmr*)self);
    }

    /// <summary>
    /// FreeBufferCdy is the non-deleting counterpart for cdy, so with flags 0 this method and
    /// FreeBufferCdy have the same effect.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCdy(NativeStd.cdy* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Takes a NativeShape, the same type FreeBufferCdx takes; with flags 0 the two calls have the
    /// same effect.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCdx(NativeStd.NativeShape* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// The returned pointer is self cast to void*, whether or not a release or delete happened.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCdv(NativeStd.cdv* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// The offset-0 word is not used, so only the offset-4 word and the allocation itself are
    /// affected.
    /// </summary>
    internal static unsafe void* ReleaseAndFreeCdu(NativeStd.cdu* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    internal static unsafe void* ReleaseAndFreeCdt(NativeStd.cdt* self, uint flags)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }

        if ((flags & 1u) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Zeroes both words without passing the offset-4 word to ReleaseSharedControlBlock. If that word must be released,
    /// call FreeBufferCkr first, because afterwards this pair no longer refers to it.
    /// </summary>
    internal static unsafe NativeStd.ckr* ResetCkr(NativeStd.ckr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Clears both words without releasing anything. FreeBufferClh reads the same offset-4 word, so
    /// it has to run before this reset to see the value. After the reset it passes nothing, because
    /// the word is 0.
    /// </summary>
    internal static unsafe NativeStd.clh* ResetClh(NativeStd.clh* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// After this call FreeBufferCli finds 0 at offset 4 and does nothing.
    /// </summary>
    internal static unsafe NativeStd.cli* ResetCli(NativeStd.cli* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// FreeBufferBtq and this reset act on the same offset-4 word, so their order decides whether
    /// the value is released.
    /// </summary>
    internal static unsafe NativeStd.btq* ResetBtq(NativeStd.btq* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Writes node's address as a 32-bit value into the first word and returns self; only node is
    /// stored. GetCitFromCiu and AreEqualCiu read that word. So after AssignCiu(x, n, l),
    /// GetCitFromCiu(x) returns the address n + 16, and any two ciu assigned the same node compare
    /// equal.
    /// </summary>
    internal static unsafe NativeStd.ciu* AssignCiu(NativeStd.ciu* self, NativeStd.ckx* node, NativeStd.cky* list)
    {
        *(int*)self = (int)node;
        return self;
    }

    /// <summary>
    /// The tail starts 8 bytes past self, after the two leading 4-byte words, which are neither
    /// read nor changed. ReleaseTailCls(p) has the same effect as ReleaseCls((cls*)((byte*)p + 8)).
    /// </summary>
    internal static unsafe void ReleaseTailCls(NativeStd.clk* self)
    {
        NativeStd.cls* tail = (NativeStd.cls*)((byte*)self + 8);
        qwv((NativeStd.cnf*)tail);
    }

    /// <summary>
    /// The tail at offset 8 reaches qwt as a cnd, as ReleaseClt does.
    /// </summary>
    internal static unsafe void ReleaseTailClt(NativeStd.cll* self)
    {
        NativeStd.clt* tail = (NativeStd.clt*)((byte*)self + 8);
        qwt((NativeStd.cnd*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwp as a cnb, matching ReleaseClu.
    /// </summary>
    internal static unsafe void ReleaseTailClu(NativeStd.clm* self)
    {
        NativeStd.clu* tail = (NativeStd.clu*)((byte*)self + 8);
        qwp((NativeStd.cnb*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwn as a cmz, matching ReleaseClv.
    /// </summary>
    internal static unsafe void ReleaseTailClv(NativeStd.cln* self)
    {
        NativeStd.clv* tail = (NativeStd.clv*)((byte*)self + 8);
        qwn((NativeStd.cmz*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwl as a cmx, matching ReleaseClw.
    /// </summary>
    internal static unsafe void ReleaseTailClw(NativeStd.clo* self)
    {
        NativeStd.clw* tail = (NativeStd.clw*)((byte*)self + 8);
        qwl((NativeStd.cmx*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwj as a cmv, matching ReleaseClx.
    /// </summary>
    internal static unsafe void ReleaseTailClx(NativeStd.clp* self)
    {
        NativeStd.clx* tail = (NativeStd.clx*)((byte*)self + 8);
        qwj((NativeStd.cmv*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwc as a cmt, matching ReleaseCly and ReleaseCkhTree.
    /// </summary>
    internal static unsafe void ReleaseTailCly(NativeStd.clq* self)
    {
        NativeStd.cly* tail = (NativeStd.cly*)((byte*)self + 8);
        qwc((NativeStd.cmt*)tail);
    }

    /// <summary>
    /// The tail at offset 8 goes to qwa as a cmr, matching ReleaseClz and ReleaseCkkTree.
    /// </summary>
    internal static unsafe void ReleaseTailClz(NativeStd.clr* self)
    {
        NativeStd.clz* tail = (NativeStd.clz*)((byte*)self + 8);
        qwa((NativeStd.cmr*)tail);
    }

    /// <summary>
    /// The cls, cma, cmi and cnf release methods all end in qwv at the unchanged address. The cast
    /// only changes the pointer's type, so the four have the same effect on the same memory.
    /// </summary>
    internal static unsafe void ReleaseCls(NativeStd.cls* self)
    {
        qwv((NativeStd.cnf*)self);
    }

    /// <summary>
    /// The clt, cmb, cmj and cnd methods all reach qwt this way.
    /// </summary>
    internal static unsafe void ReleaseClt(NativeStd.clt* self)
    {
        qwt((NativeStd.cnd*)self);
    }

    /// <summary>
    /// The clu, cmc, cmk and cnb methods all reach qwp at the same address.
    /// </summary>
    internal static unsafe void ReleaseClu(NativeStd.clu* self)
    {
        qwp((NativeStd.cnb*)self);
    }

    /// <summary>
    /// The clv, cmd, cml and cmz methods all reach qwn at the same address.
    /// </summary>
    internal static unsafe void ReleaseClv(NativeStd.clv* self)
    {
        qwn((NativeStd.cmz*)self);
    }

    /// <summary>
    /// The clw, cme, cmm and cmx methods all reach qwl at the same address.
    /// </summary>
    internal static unsafe void ReleaseClw(NativeStd.clw* self)
    {
        qwl((NativeStd.cmx*)self);
    }

    /// <summary>
    /// The clx, cmf, cmn and cmv methods all reach qwj at the same address.
    /// </summary>
    internal static unsafe void ReleaseClx(NativeStd.clx* self)
    {
        qwj((NativeStd.cmv*)self);
    }

    /// <summary>
    /// The cly, cmg, cmo, cmt and ckh methods all reach qwc at the same address.
    /// </summary>
    internal static unsafe void ReleaseCly(NativeStd.cly* self)
    {
        qwc((NativeStd.cmt*)self);
    }

    /// <summary>
    /// The clz, cmh, cmp, cmr and ckk methods all reach qwa at the same address.
    /// </summary>
    internal static unsafe void ReleaseClz(NativeStd.clz* self)
    {
        qwa((NativeStd.cmr*)self);
    }

    internal static unsafe void ReleaseCma(NativeStd.cma* self)
    {
        qwv((NativeStd.cnf*)self);
    }

    internal static unsafe void ReleaseCmb(NativeStd.cmb* self)
    {
        qwt((NativeStd.cnd*)self);
    }

    internal static unsafe void ReleaseCmc(NativeStd.cmc* self)
    {
        qwp((NativeStd.cnb*)self);
    }

    internal static unsafe void ReleaseCmd(NativeStd.cmd* self)
    {
        qwn((NativeStd.cmz*)self);
    }

    internal static unsafe void ReleaseCme(NativeStd.cme* self)
    {
        qwl((NativeStd.cmx*)self);
    }

    internal static unsafe void ReleaseCmf(NativeStd.cmf* self)
    {
        qwj((NativeStd.cmv*)self);
    }

    internal static unsafe void ReleaseCmg(NativeStd.cmg* self)
    {
        qwc((NativeStd.cmt*)self);
    }

    internal static unsafe void ReleaseCmh(NativeStd.cmh* self)
    {
        qwa((NativeStd.cmr*)self);
    }

    internal static unsafe void ReleaseCmi(NativeStd.cmi* self)
    {
        qwv((NativeStd.cnf*)self);
    }

    internal static unsafe void ReleaseCmj(NativeStd.cmj* self)
    {
        qwt((NativeStd.cnd*)self);
    }

    internal static unsafe void ReleaseCmk(NativeStd.cmk* self)
    {
        qwp((NativeStd.cnb*)self);
    }

    internal static unsafe void ReleaseCml(NativeStd.cml* self)
    {
        qwn((NativeStd.cmz*)self);
    }

    internal static unsafe void ReleaseCmm(NativeStd.cmm* self)
    {
        qwl((NativeStd.cmx*)self);
    }

    internal static unsafe void ReleaseCmn(NativeStd.cmn* self)
    {
        qwj((NativeStd.cmv*)self);
    }

    internal static unsafe void ReleaseCmo(NativeStd.cmo* self)
    {
        qwc((NativeStd.cmt*)self);
    }

    internal static unsafe void ReleaseCmp(NativeStd.cmp* self)
    {
        qwa((NativeStd.cmr*)self);
    }

    /// <summary>
    /// Same release step as ReleaseAndFreeCdt, but the block is never deleted. The word is left
    /// unchanged, so a second call passes the same value to ReleaseSharedControlBlock again.
    /// </summary>
    internal static unsafe void FreeBufferCdt(NativeStd.cdt* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Release-only counterpart of ReleaseAndFreeCdv. The word at offset 4 is passed on when
    /// nonzero and left in place, so the cdv is neither freed nor cleared.
    /// </summary>
    internal static unsafe void FreeBufferCdv(NativeStd.cdv* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Non-deleting partner of ReleaseAndFreeCdx for a NativeShape.
    /// </summary>
    internal static unsafe void FreeBufferCdx(NativeStd.NativeShape* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Calling this twice on one cdy releases the same word twice, because the word keeps its
    /// value.
    /// </summary>
    internal static unsafe void FreeBufferCdy(NativeStd.cdy* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Calls qwa with no cast; the other qwa callers here reach it through a cast to cmr.
    /// </summary>
    internal static unsafe void ReleaseCmr(NativeStd.cmr* self)
    {
        qwa(self);
    }

    internal static unsafe void ReleaseCmt(NativeStd.cmt* self)
    {
        qwc(self);
    }

    /// <summary>
    /// Non-deleting partner of ReleaseAndFreeCdz.
    /// </summary>
    internal static unsafe void FreeBufferCdz(NativeStd.cdz* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Non-deleting partner of ReleaseAndFreeCea for a SharedBlock2.
    /// </summary>
    internal static unsafe void FreeBufferCea(NativeStd.SharedBlock2* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCef(NativeStd.cef* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCeg(NativeStd.ceg* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// ReleaseAndFreeCeh runs this same test on a NativeSharedBlock before its optional delete.
    /// </summary>
    internal static unsafe void FreeBufferCeh(NativeStd.NativeSharedBlock* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void ReleaseCmv(NativeStd.cmv* self)
    {
        qwj(self);
    }

    internal static unsafe void ReleaseCmx(NativeStd.cmx* self)
    {
        qwl(self);
    }

    internal static unsafe void ReleaseCmz(NativeStd.cmz* self)
    {
        qwn(self);
    }

    internal static unsafe void ReleaseCnb(NativeStd.cnb* self)
    {
        qwp(self);
    }

    /// <summary>
    /// Zero at offset 4 is the only value skipped. Every other 32-bit pattern, high bit set or not,
    /// is passed to ReleaseSharedControlBlock as read.
    /// </summary>
    internal static unsafe void FreeBufferCen(NativeStd.cen* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCeo(NativeStd.ceo* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void ReleaseCnd(NativeStd.cnd* self)
    {
        qwt(self);
    }

    internal static unsafe void ReleaseCnf(NativeStd.cnf* self)
    {
        qwv(self);
    }

    internal static unsafe void FreeBufferCet(NativeStd.cet* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// The NativeSharedBlock2 is not deleted, and its offset-0 word is not read.
    /// </summary>
    internal static unsafe void FreeBufferCew(NativeStd.NativeSharedBlock2* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCey(NativeStd.cey* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCez(NativeStd.SharedRefBlockAlt* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Returns its argument unchanged, so the address it yields is always the one given.
    /// </summary>
    internal static unsafe NativeStd.cit* IdentityCit(NativeStd.cit* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Reads offset 0 as an address and adds 16 in int arithmetic. For example, a stored word
    /// 0x1000 gives 0x1010. A zero word yields 16, not null, so testing the result for null does
    /// not detect an empty cfe.
    /// </summary>
    internal static unsafe NativeStd.cit* GetCitFromCfe(NativeStd.cfe* self)
    {
        return (NativeStd.cit*)(*(int*)self + 16);
    }

    /// <summary>
    /// Compares only the first words, the values AssignCiu writes. Nothing after offset 0 affects
    /// equality, and two zeroed ciu compare equal.
    /// </summary>
    internal static unsafe bool AreEqualCiu(NativeStd.ciu* self, NativeStd.ciu* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Same storing rule as AssignCiu: only _Pnode's address lands in the first word of the cgq.
    /// </summary>
    internal static unsafe NativeStd.cgq* AssignCgq(NativeStd.cgq* self, NativeStd.ckx* _Pnode, NativeStd.cky* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Clears only the word at offset 36. IsCiwNull then returns true and GetCiwTarget returns
    /// null, while the other bytes of the ciw keep their values.
    /// </summary>
    internal static unsafe NativeStd.ciw* ResetCiwLink(NativeStd.ciw* self)
    {
        *(int*)((byte*)self + 36) = 0;
        return self;
    }

    /// <summary>
    /// Reinterprets the first word as a CUserFailure pointer without reading through it; a zero
    /// word gives null.
    /// </summary>
    internal static unsafe clientsdk.CUserFailure* GetFailureTarget(NativeStd.cnh* self)
    {
        return (clientsdk.CUserFailure*)(*(int*)self);
    }

    /// <summary>
    /// Same address with a new pointer type; no adjustment is applied.
    /// </summary>
    internal static unsafe NativeStd.cky* CastToCky(NativeStd.cix* self)
    {
        return (NativeStd.cky*)self;
    }

    internal static unsafe NativeStd.cni* CastToCni(NativeStd.cix* self)
    {
        return (NativeStd.cni*)self;
    }

    /// <summary>
    /// Both words are zeroed before InitCixRoot runs, so ren receives a cix whose first two words
    /// are 0. Afterwards offset 0 holds ren's result and offset 4 stays 0.
    /// </summary>
    internal static unsafe NativeStd.cix* ConstructCix(NativeStd.cix* self, NativeStd.cnj* _Parg)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        InitCixRoot(self);
        return self;
    }

    internal static unsafe void FreeBufferCnk(NativeStd.cnk* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCkz(NativeStd.ckz* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCnl(NativeStd.cnl* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// FreeBufferCnn acts on offset 4 of the same cnn and leaves offset 0 as is, so this getter
    /// returns the same pointer before and after that call.
    /// </summary>
    internal static unsafe clientsdk.CQueueStatistics* GetQueueStatisticsTarget(NativeStd.cnn* self)
    {
        return (clientsdk.CQueueStatistics*)(*(int*)self);
    }

    internal static unsafe NativeStd.cno* CastToCno(NativeStd.cjb* self)
    {
        return (NativeStd.cno*)self;
    }

    /// <summary>
    /// Returns self; _Al has no effect on the result.
    /// </summary>
    internal static unsafe NativeStd.cno* ReturnAllocatorCno(NativeStd.cno* self, NativeStd.cno* _Al)
    {
        return self;
    }

    internal static unsafe void FreeBufferCnq(NativeStd.cnq* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCnr(NativeStd.cnr* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCep(NativeStd.cep* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Same shape as ReturnAllocatorCno: the first argument comes back unchanged.
    /// </summary>
    internal static unsafe NativeStd.NodeAllocator* ReturnAllocatorBhx(NativeStd.NodeAllocator* self, NativeStd.NodeAllocator* _Al)
    {
        return self;
    }

    internal static unsafe void FreeBufferCnw(NativeStd.cnw* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCla(NativeStd.cla* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Reads offset 0 of a cla as a czo pointer. FreeBufferCla works on offset 4, so the two
    /// methods touch different words of the same pair.
    /// </summary>
    internal static unsafe NativeStd.czo* GetClaTarget(NativeStd.cla* self)
    {
        return (NativeStd.czo*)(*(int*)self);
    }

    internal static unsafe void FreeBufferClb(NativeStd.clb* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Reads offset 0 of a clb as a CPresenceAccessControlList pointer, while FreeBufferClb handles
    /// the offset-4 word of the same clb.
    /// </summary>
    internal static unsafe clientsdk.CPresenceAccessControlList* GetPresenceAclTarget(NativeStd.clb* self)
    {
        return (clientsdk.CPresenceAccessControlList*)(*(int*)self);
    }

    internal static unsafe void FreeBufferCol(NativeStd.col* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCom(NativeStd.com* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChw(NativeStd.chw* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCkr(NativeStd.ckr* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferBii(NativeStd.bii* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Reads offset 0 of a bii as an IExchangeService pointer; FreeBufferBii handles the word at
    /// offset 4 of the same bii.
    /// </summary>
    internal static unsafe clientsdk.IExchangeService* GetExchangeServiceTarget(NativeStd.bii* self)
    {
        return (clientsdk.IExchangeService*)(*(int*)self);
    }

    internal static unsafe void FreeBufferChr(NativeStd.chr* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChj(NativeStd.chj* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChn(NativeStd.chn* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChl(NativeStd.chl* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChp(NativeStd.chp* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferChh(NativeStd.chh* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferClh(NativeStd.clh* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCli(NativeStd.cli* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferArw(NativeStd.arw* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Builds self by taking over _Right's two words. It zeroes self, gives it a fresh offset-0
    /// value from nqf through InitBcs, then swaps. For example, if _Right holds head H and offset-4
    /// value 3, self ends with H and 3, and _Right ends with the new nqf result and 0.
    /// </summary>
    internal static unsafe NativeStd.bcs* ConstructBcs(NativeStd.bcs* self, NativeStd.bcs* _Right)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        InitBcs(self);
        // The swap must follow InitBcs. Done earlier, InitBcs would overwrite the head just taken
        // from _Right, and _Right would be left with a zero head.
        SwapBcs(self, _Right);
        return self;
    }

    /// <summary>
    /// Same address as a bin; CastToBinAlt performs the identical cast.
    /// </summary>
    internal static unsafe NativeStd.bin* CastToBin(NativeStd.bgl* self)
    {
        return (NativeStd.bin*)self;
    }

    internal static unsafe NativeStd.bin* CastToBinAlt(NativeStd.bgl* self)
    {
        return (NativeStd.bin*)self;
    }

    /// <summary>
    /// Copies only the first word of self into target, replacing whatever target held there, and
    /// returns target.
    /// </summary>
    internal static unsafe NativeStd.bew* CopyBgl(NativeStd.bgl* self, NativeStd.bew* target)
    {
        *(int*)target = *(int*)self;
        return target;
    }

    /// <summary>
    /// Returns self; no fields are read or written.
    /// </summary>
    internal static unsafe NativeStd.bin* ReturnAllocatorBin(NativeStd.bin* self, NativeStd.bin* _Al)
    {
        return self;
    }

    /// <summary>
    /// Gets one bji from nmp and makes it point to itself through both its offset-0 and offset-4
    /// words, then stores it as self's offset-0 word. Self's offset-4 word is not written here.
    /// </summary>
    internal static unsafe void InitializeBgm(NativeStd.bgm* self)
    {
        // The 1u is the count passed to nmp; the result is used as a single bji.
        NativeStd.bji* node = (NativeStd.bji*)nmp((NativeStd.bio*)self, 1u);
        *(int*)node = (int)node;
        NativeStd.bji* head = node;
        *(int*)((byte*)node + 4) = (int)head;
        *(int*)self = (int)node;
    }

    /// <summary>
    /// Exchanges both words of two bgm objects: the bji pointer at offset 0 and the word at offset
    /// 4. No node is copied or freed. For example, (A, 2) and (B, 5) become (B, 5) and (A, 2);
    /// passing the same address twice leaves it unchanged.
    /// </summary>
    internal static unsafe void SwapBgm(NativeStd.bgm* self, NativeStd.bgm* _Right)
    {
        NativeStd.bji* head = (NativeStd.bji*)(*(int*)self);
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)head;
        int size = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = size;
    }

    internal static unsafe void FreeBufferBtq(NativeStd.btq* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Swaps rather than copies, using the cik layout. _Other ends with self's former pair, and
    /// nothing is passed to ReleaseSharedControlBlock here.
    /// </summary>
    internal static unsafe void AssignCfc(NativeStd.cfc* self, NativeStd.cfc* _Other)
    {
        SwapCik((NativeStd.cik*)self, (NativeStd.cik*)_Other);
    }

    /// <summary>
    /// Both words are copied, then _Right is zeroed so that it gives up the pair. Whatever self
    /// held before is overwritten without going to ReleaseSharedControlBlock. If self and _Right are the same address,
    /// both words end as 0.
    /// </summary>
    internal static unsafe NativeStd.cfc* MoveAssignCfc(NativeStd.cfc* self, NativeStd.cfc* _Right)
    {
        // second addresses self's offset-4 word. The writes below go through int casts, so its cfc
        // type matters only as an address.
        NativeStd.cfc* second = (NativeStd.cfc*)((byte*)self + 4);
        *(int*)self = *(int*)_Right;
        *(int*)second = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// For a cik the offset-4 word is the _Ref_count_base pointer that SwapCik exchanges. Here it
    /// travels to ReleaseSharedControlBlock as an unsigned 32-bit value.
    /// </summary>
    internal static unsafe void FreeBufferCik(NativeStd.cik* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// The word is read, tested and passed on, but never cleared.
    /// </summary>
    internal static unsafe void FreeBufferAdx(NativeStd.adx* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Returns self; other has no effect on the result.
    /// </summary>
    internal static unsafe NativeStd.cno* ReturnAllocatorCnoOp(NativeStd.cno* self, NativeStd.cno* other)
    {
        return self;
    }

    /// <summary>
    /// Clears both words of a com. For its offset-4 value to reach ReleaseSharedControlBlock,
    /// FreeBufferCom has to run first.
    /// </summary>
    internal static unsafe NativeStd.com* ResetCom(NativeStd.com* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe NativeStd.bin* ReturnAllocatorBinOp(NativeStd.bin* self, NativeStd.bin* other)
    {
        return self;
    }

    /// <summary>
    /// Writes _Pnode's address into the first word only. CopyBgl also fills a bew's first word,
    /// from a bgl.
    /// </summary>
    internal static unsafe NativeStd.bew* AssignBew(NativeStd.bew* self, NativeStd.bjk* _Pnode, NativeStd.bjl* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void FreeBufferCpj(NativeStd.cpj* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpk(NativeStd.cpk* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpl(NativeStd.cpl* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpm(NativeStd.cpm* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Same rule as AssignCiu: the first word of the cgn gets _Pnode, and the method returns self.
    /// </summary>
    internal static unsafe NativeStd.cgn* AssignCgn(NativeStd.cgn* self, NativeStd.cph* _Pnode, NativeStd.cpi* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Stores only _Pnode in the cgm's first word.
    /// </summary>
    internal static unsafe NativeStd.cgm* AssignCgm(NativeStd.cgm* self, NativeStd.cpf* _Pnode, NativeStd.cpg* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void FreeBufferCpn(NativeStd.cpn* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpo(NativeStd.cpo* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpp(NativeStd.cpp* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpq(NativeStd.cpq* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpr(NativeStd.cpr* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Stores only _Pnode in the cgh's first word.
    /// </summary>
    internal static unsafe NativeStd.cgh* AssignCgh(NativeStd.cgh* self, NativeStd.cpd* _Pnode, NativeStd.cpe* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe NativeStd.cgg* AssignCgg(NativeStd.cgg* self, NativeStd.cpb* _Pnode, NativeStd.cpc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Stores only _Pnode in the cgf's first word.
    /// </summary>
    internal static unsafe NativeStd.cgf* AssignCgf(NativeStd.cgf* self, NativeStd.coz* _Pnode, NativeStd.cpa* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe NativeStd.cge* AssignCge(NativeStd.cge* self, NativeStd.cox* _Pnode, NativeStd.coy* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void FreeBufferCps(NativeStd.cps* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpt(NativeStd.cpt* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Stores only _Pnode in the cgd's first word.
    /// </summary>
    internal static unsafe NativeStd.cgd* AssignCgd(NativeStd.cgd* self, NativeStd.cov* _Pnode, NativeStd.cow* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe NativeStd.cgc* AssignCgc(NativeStd.cgc* self, NativeStd.cot* _Pnode, NativeStd.cou* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe void FreeBufferCpu(NativeStd.cpu* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpv(NativeStd.cpv* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe void FreeBufferCpw(NativeStd.cpw* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    /// <summary>
    /// Same computation as GetCitFromCfe, on the word that AssignCiu stores. For example, a node at
    /// 0x2000 yields 0x2010.
    /// </summary>
    internal static unsafe NativeStd.cit* GetCitFromCiu(NativeStd.ciu* self)
    {
        return (NativeStd.cit*)(*(int*)self + 16);
    }

    /// <summary>
    /// Writes the pointer as a 32-bit value at offset 36. GetCivTarget, IsCivSelf and IsCivNull all
    /// read this one word.
    /// </summary>
    internal static unsafe void SetCivTarget(NativeStd.civ* self, NativeStd.cpx* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    /// <summary>
    /// Returns exactly what SetCivTarget stored, or null once the word holds 0.
    /// </summary>
    internal static unsafe NativeStd.cpx* GetCivTarget(NativeStd.civ* self)
    {
        return (NativeStd.cpx*)(*(int*)((byte*)self + 36));
    }

    /// <summary>
    /// True when offset 36 holds the civ's own start address. For example, a civ at 0x3000 whose
    /// word reads 0x3000 gives true, while 0x3024, the word's own address, gives false.
    /// </summary>
    internal static unsafe bool IsCivSelf(NativeStd.civ* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    /// <summary>
    /// True only for a zero word. A self-pointing civ is not null, so IsCivSelf and IsCivNull are
    /// never both true for a civ at a nonzero address.
    /// </summary>
    internal static unsafe bool IsCivNull(NativeStd.civ* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    /// <summary>
    /// ResetCiwLink writes 0 to this same offset-36 word.
    /// </summary>
    internal static unsafe void SetCiwTarget(NativeStd.ciw* self, NativeStd.cpy* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.cpy* GetCiwTarget(NativeStd.ciw* self)
    {
        return (NativeStd.cpy*)(*(int*)((byte*)self + 36));
    }

    /// <summary>
    /// Same self test as IsCivSelf, on the ciw's offset-36 word.
    /// </summary>
    internal static unsafe bool IsCiwSelf(NativeStd.ciw* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    /// <summary>
    /// Also true right after ResetCiwLink.
    /// </summary>
    internal static unsafe bool IsCiwNull(NativeStd.ciw* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    internal static unsafe NativeStd.cni* CastToCniFromCpz(NativeStd.cpz* self)
    {
        return (NativeStd.cni*)self;
    }

    /// <summary>
    /// Passes self, typed as cni, to ren and stores the returned pointer at offset 0. Offset 4 is
    /// not written here, so its value is whatever ConstructCix set, which is 0.
    /// </summary>
    internal static unsafe void InitCixRoot(NativeStd.cix* self)
    {
        *(int*)self = (int)ren((NativeStd.cni*)self);
    }

    internal static unsafe NativeStd.cqb* CastToCqb(NativeStd.cnm* self)
    {
        return (NativeStd.cqb*)self;
    }

    internal static unsafe void FreeBufferCnn(NativeStd.cnn* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe NativeStd.cno* CastToCnoFromCqc(NativeStd.cqc* self)
    {
        return (NativeStd.cno*)self;
    }

    internal static unsafe NativeStd.cno* CastToCnoAlt(NativeStd.cjb* self)
    {
        return (NativeStd.cno*)self;
    }

    internal static unsafe void FreeBufferCqd(NativeStd.cqd* self)
    {
        uint counter = *(uint*)((byte*)(void*)self + 4);
        if (counter != 0)
        {
            ReleaseSharedControlBlock(counter);
        }
    }

    internal static unsafe NativeStd.cqe* CastToCqe(NativeStd.cns* self)
    {
        return (NativeStd.cqe*)self;
    }

    internal static unsafe NativeStd.cqg* CastToCqg(NativeStd.cnx* self)
    {
        return (NativeStd.cqg*)self;
    }

    internal static unsafe NativeStd.cqh* CastToCqh(NativeStd.cny* self)
    {
        return (NativeStd.cqh*)self;
    }

    internal static unsafe NativeStd.cqi* CastToCqi(NativeStd.cnz* self)
    {
        return (NativeStd.cqi*)self;
    }

    internal static unsafe NativeStd.cqk* CastToCqk(NativeStd.cod* self)
    {
        return (NativeStd.cqk*)self;
    }

    internal static unsafe NativeStd.cqt* CastToCqt(NativeStd.con* self)
    {
        return (NativeStd.cqt*)self;
    }

    internal static unsafe NativeStd.cqu* CastToCqu(NativeStd.coo* self)
    {
        return (NativeStd.cqu*)self;
    }

    /// <summary>
    /// Stores nqf's result for this bcs at offset 0; like InitCixRoot, it leaves offset 4 as is.
    /// </summary>
    internal static unsafe void InitBcs(NativeStd.bcs* self)
    {
        *(int*)self = (int)nqf((NativeStd.bcw*)self);
    }

    /// <summary>
    /// Exchanges both words of two bcs objects without touching what they point to. For example,
    /// (H1, 2) and (H2, 7) become (H2, 7) and (H1, 2).
    /// </summary>
    internal static unsafe void SwapBcs(NativeStd.bcs* self, NativeStd.bcs* _Right)
    {
        NativeStd.bcv* head = (NativeStd.bcv*)(*(int*)self);
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)head;
        int size = *(int*)((byte*)self + 4);
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = size;
    }

    internal static unsafe NativeStd.bin* CastToBinFromBjw(NativeStd.bjw* self)
    {
        return (NativeStd.bin*)self;
    }

    internal static unsafe NativeStd.bin* CastToBinFromBjwAlt(NativeStd.bjw* self)
    {
        return (NativeStd.bin*)self;
    }

    /// <summary>
    /// Exchanges the CClient pointer at offset 0 and the _Ref_count_base pointer at offset 4
    /// between two cik. Neither pointer is passed to ReleaseSharedControlBlock; each object simply
    /// takes over the other's pair.
    /// </summary>
    internal static unsafe void SwapCik(NativeStd.cik* self, NativeStd.cik* _Right)
    {
        NativeStd.cik* left = self;
        clientsdk.CClient* client = (clientsdk.CClient*)(*(int*)left);
        *(int*)left = *(int*)_Right;
        *(int*)_Right = (int)client;
        NativeStd.cik* countSlot = (NativeStd.cik*)((byte*)left + 4);
        NativeStd._Ref_count_base* refCount = (NativeStd._Ref_count_base*)(*(int*)countSlot);
        *(int*)countSlot = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = (int)refCount;
    }

    /// <summary>
    /// GetCmrTarget, IsCmrSelf and IsCmrNull read this same offset-36 word.
    /// </summary>
    internal static unsafe void SetCmrTarget(NativeStd.cmr* self, NativeStd.crb* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.crb* GetCmrTarget(NativeStd.cmr* self)
    {
        return (NativeStd.crb*)(*(int*)((byte*)self + 36));
    }

    /// <summary>
    /// True when the offset-36 word equals self's address, the same test as IsCivSelf.
    /// </summary>
    internal static unsafe bool IsCmrSelf(NativeStd.cmr* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    /// <summary>
    /// True only when the word holds 0, for example after SetCmrTarget was given null.
    /// </summary>
    internal static unsafe bool IsCmrNull(NativeStd.cmr* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    /// <summary>
    /// GetCmtTarget, IsCmtSelf and IsCmtNull read this same offset-36 word.
    /// </summary>
    internal static unsafe void SetCmtTarget(NativeStd.cmt* self, NativeStd.crc* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.crc* GetCmtTarget(NativeStd.cmt* self)
    {
        return (NativeStd.crc*)(*(int*)((byte*)self + 36));
    }

    internal static unsafe bool IsCmtSelf(NativeStd.cmt* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    /// <summary>
    /// True only when the offset-36 word holds 0; a self-pointing cmt gives false.
    /// </summary>
    internal static unsafe bool IsCmtNull(NativeStd.cmt* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    /// <summary>
    /// GetCmvTarget, IsCmvSelf and IsCmvNull read this same offset-36 word.
    /// </summary>
    internal static unsafe void SetCmvTarget(NativeStd.cmv* self, NativeStd.crh* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.crh* GetCmvTarget(NativeStd.cmv* self)
    {
        return (NativeStd.crh*)(*(int*)((byte*)self + 36));
    }

    internal static unsafe bool IsCmvSelf(NativeStd.cmv* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }

    internal static unsafe bool IsCmvNull(NativeStd.cmv* self)
    {
        return *(int*)((byte*)self + 36) == 0;
    }

    /// <summary>
    /// GetCmxTarget and IsCmxSelf read this same offset-36 word.
    /// </summary>
    internal static unsafe void SetCmxTarget(NativeStd.cmx* self, NativeStd.cri* _Ptr)
    {
        *(int*)((byte*)self + 36) = (int)_Ptr;
    }

    internal static unsafe NativeStd.cri* GetCmxTarget(NativeStd.cmx* self)
    {
        return (NativeStd.cri*)(*(int*)((byte*)self + 36));
    }

    /// <summary>
    /// True only when the word holds the cmx's own address, for example after SetCmxTarget was
    /// given self.
    /// </summary>
    internal static unsafe bool IsCmxSelf(NativeStd.cmx* self)
    {
        return *(int*)((byte*)self + 36) == (int)self;
    }
}
