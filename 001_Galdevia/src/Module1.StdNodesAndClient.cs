/*
 * Low-level helpers over raw unmanaged memory that treat structures as runs of 4-byte words at
 * fixed byte offsets. They read, write and compare pointer slots, move or swap word-sized handles,
 * zero-initialize new objects, free fixed-size blocks and allocate 28-byte tree nodes. The move
 * helpers copy a pair of words and then zero the source, so the source no longer refers to the
 * data; the exchange and swap helpers trade single slots instead. Managed objects such as a Client
 * or a completion delegate are kept in unmanaged memory as GCHandle values stored in one word:
 * each copy allocates a new handle to the same target, and rgo frees one handle and clears its
 * slot. Node allocation goes through rgt, which guards the size multiplication and chooses between
 * jzb and @new by size, and ren builds a self-linked node on top of it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.ClientServices;
using clientsdk;
using clientsdk.media;
using std;

internal partial class Module1
{
    /// <summary>
    /// Reports whether the pointer slot at byte offset 36 of a holds zero. The setter, getter, self
    /// check and zero check below all use this same offset for each of their structure types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qyx(cmx* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Stores _Ptr into the word at byte offset 36 as a 4-byte int, so qyz reads back exactly the
    /// value written here.
    /// </summary>
    internal static unsafe void qyy(cmz* a, crj* _Ptr)
    {
        *(int*)((nint)a + 36) = (int)_Ptr;
    }

    internal static unsafe crj* qyz(cmz* a)
    {
        return (crj*)*(int*)((nint)a + 36);
    }

    /// <summary>
    /// Returns true when the slot at offset 36 holds the address of a itself. This tells a
    /// self-referencing slot apart from an empty one, which qzb checks, and from one that points
    /// elsewhere. For example, if a sits at 0x1000 and the slot holds 0x1000, this returns true and
    /// qzb returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qza(cmz* a)
    {
        return (byte)((*(int*)((nint)a + 36) == (nint)a) ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzb(cmz* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Same offset-36 setter, getter, self check and zero check as the cmz group, here for cnb; the
    /// cnd and cnf groups below follow the identical layout.
    /// </summary>
    internal static unsafe void qzc(cnb* a, crk* _Ptr)
    {
        *(int*)((nint)a + 36) = (int)_Ptr;
    }

    internal static unsafe crk* qzd(cnb* a)
    {
        return (crk*)*(int*)((nint)a + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qze(cnb* a)
    {
        return (byte)((*(int*)((nint)a + 36) == (nint)a) ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzf(cnb* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// The cnd variant of the offset-36 slot accessors; qzi compares the slot with the object's own
    /// address and qzj compares it with zero.
    /// </summary>
    internal static unsafe void qzg(cnd* a, crl* _Ptr)
    {
        *(int*)((nint)a + 36) = (int)_Ptr;
    }

    internal static unsafe crl* qzh(cnd* a)
    {
        return (crl*)*(int*)((nint)a + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzi(cnd* a)
    {
        return (byte)((*(int*)((nint)a + 36) == (nint)a) ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzj(cnd* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// The cnf variant of the offset-36 slot accessors, with the same three states: zero, the
    /// object's own address, or another pointer.
    /// </summary>
    internal static unsafe void qzk(cnf* a, crm* _Ptr)
    {
        *(int*)((nint)a + 36) = (int)_Ptr;
    }

    internal static unsafe crm* qzl(cnf* a)
    {
        return (crm*)*(int*)((nint)a + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzm(cnf* a)
    {
        return (byte)((*(int*)((nint)a + 36) == (nint)a) ? 1u : 0u) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool qzn(cnf* a)
    {
        return (byte)((*(int*)((nint)a + 36) == 0) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Reinterprets a as cqb at the same address without copying anything. The agss, qzs, agsu and
    /// later cast helpers likewise assume that the target view starts at the same address.
    /// </summary>
    internal static unsafe cqb* qzo(cro* a)
    {
        return (cqb*)a;
    }

    internal static unsafe cqb* agss(cnm* a)
    {
        return (cqb*)a;
    }

    /// <summary>
    /// Copies only the first word of a into b and returns b, so b holds the same pointer value; any
    /// further words of b are left as they were. qzt, qzy, rac, rag, rak, rao and ras repeat this
    /// pattern.
    /// </summary>
    internal static unsafe cgc* qzp(cnm* a, cgc* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    /// <summary>
    /// Returns a and never reads _Al; qzv, raa, rae, rai, ram, raq and rau follow the same pattern.
    /// </summary>
    internal static unsafe cqb* qzr(cqb* a, cqb* _Al)
    {
        return a;
    }

    internal static unsafe cno* agst(cqc* a)
    {
        return (cno*)a;
    }

    internal static unsafe cqe* qzs(crq* a)
    {
        return (cqe*)a;
    }

    internal static unsafe cqe* agsu(cns* a)
    {
        return (cqe*)a;
    }

    internal static unsafe cgd* qzt(cns* a, cgd* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqe* qzv(cqe* a, cqe* _Al)
    {
        return a;
    }

    internal static unsafe void qzw(bgy* a, bgx* _Ptr)
    {
    }

    internal static unsafe cqg* qzx(crs* a)
    {
        return (cqg*)a;
    }

    internal static unsafe cqg* agsv(cnx* a)
    {
        return (cqg*)a;
    }

    internal static unsafe cge* qzy(cnx* a, cge* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqg* raa(cqg* a, cqg* _Al)
    {
        return a;
    }

    internal static unsafe cqh* rab(cru* a)
    {
        return (cqh*)a;
    }

    internal static unsafe cqh* agsw(cny* a)
    {
        return (cqh*)a;
    }

    internal static unsafe cgf* rac(cny* a, cgf* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqh* rae(cqh* a, cqh* _Al)
    {
        return a;
    }

    internal static unsafe cqi* raf(crw* a)
    {
        return (cqi*)a;
    }

    internal static unsafe cqi* agsx(cnz* a)
    {
        return (cqi*)a;
    }

    internal static unsafe cgg* rag(cnz* a, cgg* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqi* rai(cqi* a, cqi* _Al)
    {
        return a;
    }

    internal static unsafe cqk* raj(cry* a)
    {
        return (cqk*)a;
    }

    internal static unsafe cqk* agsy(cod* a)
    {
        return (cqk*)a;
    }

    internal static unsafe cgh* rak(cod* a, cgh* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqk* ram(cqk* a, cqk* _Al)
    {
        return a;
    }

    internal static unsafe cqt* ran(cse* a)
    {
        return (cqt*)a;
    }

    internal static unsafe cqt* agsz(con* a)
    {
        return (cqt*)a;
    }

    internal static unsafe cgm* rao(con* a, cgm* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqt* raq(cqt* a, cqt* _Al)
    {
        return a;
    }

    internal static unsafe cqu* rar(csg* a)
    {
        return (cqu*)a;
    }

    internal static unsafe cqu* agta(coo* a)
    {
        return (cqu*)a;
    }

    internal static unsafe cgn* ras(coo* a, cgn* b)
    {
        *(int*)b = *(int*)a;
        return b;
    }

    internal static unsafe cqu* rau(cqu* a, cqu* _Al)
    {
        return a;
    }

    /// <summary>
    /// Returns its first argument unchanged. The argument named other is never read, so a keeps its
    /// contents; the same holds for raw through rbc.
    /// </summary>
    [SpecialName]
    internal static unsafe cqb* rav(cqb* a, cqb* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqe* raw(cqe* a, cqe* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqg* rax(cqg* a, cqg* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqh* ray(cqh* a, cqh* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqi* raz(cqi* a, cqi* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqk* rba(cqk* a, cqk* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqt* rbb(cqt* a, cqt* other)
    {
        return a;
    }

    [SpecialName]
    internal static unsafe cqu* rbc(cqu* a, cqu* other)
    {
        return a;
    }

    internal static unsafe cqb* agtc(cro* a)
    {
        return (cqb*)a;
    }

    internal static unsafe cqe* agtd(crq* a)
    {
        return (cqe*)a;
    }

    internal static unsafe cqg* agte(crs* a)
    {
        return (cqg*)a;
    }

    internal static unsafe cqh* agtf(cru* a)
    {
        return (cqh*)a;
    }

    internal static unsafe cqi* agtg(crw* a)
    {
        return (cqi*)a;
    }

    internal static unsafe cqk* agth(cry* a)
    {
        return (cqk*)a;
    }

    internal static unsafe cqt* agti(cse* a)
    {
        return (cqt*)a;
    }

    internal static unsafe cqu* agtj(csg* a)
    {
        return (cqu*)a;
    }

    /// <summary>
    /// Treats the first word of the shared-pointer holder as the raw object pointer and returns it.
    /// No other word of the holder is read or changed; rbe and rbf do the same for their types.
    /// </summary>
    internal static unsafe IPresenceService* rbd(PresenceServiceSharedPtr* a)
    {
        return (IPresenceService*)*(int*)a;
    }

    internal static unsafe CClient* rbe(CClientSharedPtr* a)
    {
        return (CClient*)*(int*)a;
    }

    internal static unsafe CUserFailure* rbf(UserFailureSharedPtr* a)
    {
        return (CUserFailure*)*(int*)a;
    }

    /// <summary>
    /// Passes the map to rke reinterpreted as a UserTree, together with b and _Val. It then returns
    /// the same b buffer that rke was given.
    /// </summary>
    internal static unsafe csm* rbm(UserMap* a, csm* b, cir* _Val)
    {
        rke((UserTree*)a, b, _Val);
        return b;
    }

    /// <summary>
    /// Returns its argument unchanged; the one-argument pass-throughs below, such as rbq, rca, rcg
    /// and rdr, behave the same way.
    /// </summary>
    internal static unsafe cip* rbn(cip* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ces* rbq(ces* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Moves a two-word holder: both words are copied from _Right to a, and then _Right is zeroed.
    /// For example, _Right = {0x20, 0x30} ends as a = {0x20, 0x30} and _Right = {0, 0}. Whatever a
    /// held before is overwritten, not released.
    /// </summary>
    internal static unsafe void rbr(ckz* a, ckz* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Builds an empty three-word object by zeroing the words at offsets 0, 4 and 8; neither the
    /// tag nor _Val1 is read.
    /// </summary>
    internal static unsafe cqc* rbx(cqc* a, _One_then_variadic_args_t __unnamed000, cno* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe WatcherListSharedPtr* rca(WatcherListSharedPtr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-word move as rbr, here for cla. rcn, rcp, rcs, rcu, rcx, rcz, rdc, rdf, rdh, rdk,
    /// rdq and rem repeat it for their own types, each leaving the source as two zero words.
    /// </summary>
    internal static unsafe void rcb(cla* a, cla* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe bct* rcg(bct* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchange: stores the word from _New_val into _Val and returns the old word as a pointer.
    /// With *_Val = 0x10 and *_New_val = 0x40, the result is 0x10 and *_Val becomes 0x40. The slot
    /// behind _New_val is left unchanged.
    /// </summary>
    internal static unsafe uint* rch(uint** _Val, void** _New_val)
    {
        int result = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (uint*)result;
    }

    /// <summary>
    /// Fills the three words of a, at offsets 0, 4 and 8, from the values that b, c and e point to,
    /// in that order. The tag and _Val1 are not read.
    /// </summary>
    internal static unsafe bcx* rci(bcx* a, _One_then_variadic_args_t __unnamed000, bct* _Val1, uint** b, uint** c, uint** e)
    {
        *(int*)a = *(int*)b;
        *(int*)((nint)a + 4) = *(int*)c;
        *(int*)((nint)a + 8) = *(int*)e;
        return a;
    }

    internal static unsafe bil* rcj(bil* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as rch, typed for etCryptoSuite pointers: the old value is returned and the
    /// new one is stored.
    /// </summary>
    internal static unsafe etCryptoSuite* rck(etCryptoSuite** _Val, void** _New_val)
    {
        int result = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (etCryptoSuite*)result;
    }

    /// <summary>
    /// Same three-word fill as rci for bjv, taking the words in the order b, c, e.
    /// </summary>
    internal static unsafe bjv* rcl(bjv* a, _One_then_variadic_args_t __unnamed000, bil* _Val1, etCryptoSuite** b, etCryptoSuite** c, etCryptoSuite** e)
    {
        *(int*)a = *(int*)b;
        *(int*)((nint)a + 4) = *(int*)c;
        *(int*)((nint)a + 8) = *(int*)e;
        return a;
    }

    internal static unsafe chq* rcm(chq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcn(chr* a, chr* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe chi* rco(chi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcp(chj* a, chj* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe chk* rcr(chk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcs(chl* a, chl* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe cho* rct(cho* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcu(chp* a, chp* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe chg* rcw(chg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcx(chh* a, chh* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe DownloadServiceSharedPtr* rcy(DownloadServiceSharedPtr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rcz(clh* a, clh* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe cfa* rdb(cfa* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rdc(cli* a, cli* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe CertificateManagerSharedPtr* rde(CertificateManagerSharedPtr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rdf(bhc* a, bhc* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe aro* rdg(aro* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rdh(arw* a, arw* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe EmergencyNumberVector* rdi(EmergencyNumberVector* _Arg)
    {
        return _Arg;
    }

    internal static unsafe abu* rdj(abu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rdk(adx* a, adx* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Zeroes the two words of a and ignores _Val1, giving an empty holder.
    /// </summary>
    internal static unsafe bjw* rdm(bjw* a, _One_then_variadic_args_t __unnamed000, bin* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe bio* rdo(bio* _Arg)
    {
        return _Arg;
    }

    internal static unsafe UserSharedPtr* rdp(UserSharedPtr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void rdq(btq* a, btq* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    internal static unsafe CClientSharedPtr* rdr(CClientSharedPtr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe UserMapElement* rdt(UserMapElement* _Val)
    {
        return _Val;
    }

    internal static unsafe UserTreeValue* rdu(UserTreeValue* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Produces an empty two-word object by zeroing offsets 0 and 4 of a, then returns a.
    /// </summary>
    internal static unsafe cst* rdv(cst* a, _One_then_variadic_args_t __unnamed000, cnj* _Val1, _Zero_then_variadic_args_t* b)
    {
        _Zero_then_variadic_args_t tag = *b;
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Releases a block through delete, passing its size of 12 bytes explicitly; _Al is not used.
    /// The releasers from rdy to rfj below do the same for their own node types.
    /// </summary>
    internal static unsafe void rdw(cqb* _Al, cot* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void rdx(CAgentSkill* _First, CAgentSkill* _Last, cno* _Al)
    {
    }

    internal static unsafe void rdy(cqe* _Al, cov* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void rea(cqg* _Al, cox* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void reb(cqh* _Al, coz* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void rec(cqi* _Al, cpb* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void red(cqk* _Al, cpd* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void reg(cqt* _Al, cpf* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe void reh(cqu* _Al, cph* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe bcw* rei(bcw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Releases a bjk block through delete with a size of 20 bytes, unlike the 12-byte releasers
    /// around it.
    /// </summary>
    internal static unsafe void rek(bin* _Al, bjk* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 20u);
    }

    /// <summary>
    /// Swaps two pointer slots through a temporary copy of the left one; rfm and rfn do the same
    /// for bcv and CClient pointers.
    /// </summary>
    internal static unsafe void rel(bji** _Left, bji** _Right)
    {
        bji* left = (bji*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)left;
    }

    internal static unsafe void rem(ClientPointerHolder* a, ClientPointerHolder* _Right)
    {
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
    }

    /// <summary>
    /// Allocates one node through rgt, which is 28 bytes. It then points the three link words at
    /// offsets 0, 4 and 8 at the node itself and sets the bytes at offsets 12 and 13 to 1. The
    /// result is a node whose links all lead back to itself.
    /// </summary>
    internal static unsafe UserTreeNode* ren(UserTreeNodeAllocator* _Al)
    {
        UserTreeNode* result = rgt(_Al, 1u);
        *(int*)result = (int)result;
        *(int*)((nint)result + 4) = (int)result;
        *(int*)((nint)result + 8) = (int)result;
        *(sbyte*)((nint)result + 12) = 1;
        *(sbyte*)((nint)result + 13) = 1;
        return result;
    }

    internal static unsafe void reo(cqb* _Al, cot* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    /// <summary>
    /// Zeroes both words of a; the allocator argument is not stored. res, rev, rey, rfb, rfe, rfh
    /// and rfk do the same.
    /// </summary>
    internal static unsafe cro* rep(cro* a, _One_then_variadic_args_t __unnamed000, cqb* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rer(cqe* _Al, cov* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe crq* res(crq* a, _One_then_variadic_args_t __unnamed000, cqe* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void reu(cqg* _Al, cox* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe crs* rev(crs* a, _One_then_variadic_args_t __unnamed000, cqg* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rex(cqh* _Al, coz* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe cru* rey(cru* a, _One_then_variadic_args_t __unnamed000, cqh* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rfa(cqi* _Al, cpb* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe crw* rfb(crw* a, _One_then_variadic_args_t __unnamed000, cqi* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rfd(cqk* _Al, cpd* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe cry* rfe(cry* a, _One_then_variadic_args_t __unnamed000, cqk* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rfg(cqt* _Al, cpf* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe cse* rfh(cse* a, _One_then_variadic_args_t __unnamed000, cqt* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rfj(cqu* _Al, cph* _Ptr)
    {
        void* _PAYLOAD_TO_FREE = (void*)_Ptr;
        delete(_PAYLOAD_TO_FREE, 12u);
    }

    internal static unsafe csg* rfk(csg* a, _One_then_variadic_args_t __unnamed000, cqu* _Val1)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe void rfm(bcv** _Left, bcv** _Right)
    {
        bcv* left = (bcv*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)left;
    }

    internal static unsafe void rfn(CClient** _Left, CClient** _Right)
    {
        CClient* left = (CClient*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)left;
    }

    /// <summary>
    /// Resets a to two zero words; rgv and rhd do the same for their types.
    /// </summary>
    internal static unsafe coj* rfo(coj* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Initializes a four-word object: word 0 keeps the allocator pointer _Al_, and the words at
    /// offsets 4, 8 and 12 start at zero. Unlike rep and its siblings, the constructors from rfr to
    /// rgh record the allocator.
    /// </summary>
    internal static unsafe ctc* rfr(ctc* a, cqu* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe ctd* rft(ctd* a, cqt* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe cte* rfv(cte* a, cqk* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe ctf* rfx(ctf* a, cqi* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe ctg* rfz(ctg* a, cqh* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe cth* rgb(cth* a, cqg* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe cti* rgd(cti* a, cqe* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe ctj* rgf(ctj* a, cqb* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    internal static unsafe bmp* rgh(bmp* a, bin* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    /// <summary>
    /// Calls nom with the word at offset 4 and the word at offset 0, but only when the offset-4
    /// word is non-zero. An object with zero there is a no-op, so after rgj clears that word, rgi
    /// does nothing.
    /// </summary>
    internal static unsafe void rgi(cts* a)
    {
        uint num = (uint)(*(int*)((nint)a + 4));
        if (num != 0)
        {
            nom(num, *(int*)a);
        }
    }

    internal static unsafe void rgj(cts* a)
    {
        *(int*)((nint)a + 4) = 0;
    }

    /// <summary>
    /// Calls qud with the first word only when that word is non-zero, so a zeroed ctt is a no-op.
    /// </summary>
    internal static unsafe void rgl(ctt* a)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            qud(num);
        }
    }

    /// <summary>
    /// Copies a managed reference: reads the GCHandle stored in rhs, allocates a new handle to the
    /// same target and stores it in target. target and rhs then hold separate handles, and each
    /// must be freed on its own. Any handle already in target is overwritten without being freed.
    /// </summary>
    [SpecialName]
    internal unsafe static cis* qne(cis* target, cis* rhs)
    {
        IntPtr value = new IntPtr((void*)(*(int*)rhs));
        IntPtr value2;
        GCHandle gCHandle = (GCHandle)value;
        value2 = (IntPtr)(GCHandle.Alloc(gCHandle.Target));
        *(int*)target = (int)value2.ToPointer();
        return target;
    }

    /// <summary>
    /// Copies the iterator's first word into r and returns r, so r refers to the same position.
    /// </summary>
    internal static unsafe ctu* rgm(UserTreeIterator* l, ctu* r)
    {
        *(int*)r = *(int*)l;
        return r;
    }

    /// <summary>
    /// Recovers the completion delegate from the GCHandle stored in the first word of s. The cast
    /// throws InvalidCastException if the handle's target is some other type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Client.CreateUserCompletionHandler rgn(csl* s)
    {
        IntPtr value = new IntPtr((void*)(*(int*)s));
        GCHandle gCHandle = (GCHandle)value;
        return (Client.CreateUserCompletionHandler)gCHandle.Target;
    }

    /// <summary>
    /// Frees the handle in the slot and writes zero back, so the slot no longer names a handle. A
    /// zero slot is not a valid handle for the GCHandle conversion used by rgn, rgp and this
    /// method.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void rgo(csl* handle)
    {
        IntPtr value = new IntPtr((void*)(*(int*)handle));
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(int*)handle = 0;
    }

    /// <summary>
    /// Copy for csl, following the same one-new-handle-per-copy rule as qne, so each csl copy needs
    /// its own rgo.
    /// </summary>
    [SpecialName]
    internal unsafe static csl* rgp(csl* target, csl* rhs)
    {
        IntPtr value = new IntPtr((void*)(*(int*)rhs));
        IntPtr value2;
        GCHandle gCHandle = (GCHandle)value;
        value2 = (IntPtr)(GCHandle.Alloc(gCHandle.Target));
        *(int*)target = (int)value2.ToPointer();
        return target;
    }

    /// <summary>
    /// Wraps the delegate in a new normal GCHandle and stores it in target. The handle keeps the
    /// delegate reachable by the garbage collector until rgo frees it.
    /// </summary>
    internal unsafe static csl* rgp(csl* target, Client.CreateUserCompletionHandler handler)
    {
        IntPtr intPtr = (IntPtr)(GCHandle.Alloc(handler));
        *(int*)target = (int)intPtr.ToPointer();
        return target;
    }

    /// <summary>
    /// Returns the Client object behind the GCHandle stored in the first word of c; the cast throws
    /// InvalidCastException if the target is not a Client.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Client rgr(cil* c)
    {
        IntPtr value = new IntPtr((void*)(*(int*)c));
        GCHandle gCHandle = (GCHandle)value;
        return (Client)gCHandle.Target;
    }

    /// <summary>
    /// Reinterprets the tree as its value type at the same address; no data moves.
    /// </summary>
    internal static unsafe UserTreeValue* agsn(UserTree* p0)
    {
        return (UserTreeValue*)p0;
    }

    /// <summary>
    /// Allocates room for _Count nodes of 28 bytes each. The guard limit is the largest count whose
    /// byte size fits in 32 bits: 153391689 * 28 = 4294967292, while 153391690 * 28 would pass
    /// 4294967295 and wrap. Counts above the limit reach jza before the multiplication.
    /// </summary>
    internal unsafe static UserTreeNode* rgt(UserTreeNodeAllocator* allocator, uint _Count)
    {
        if (_Count > 153391689)
        {
            jza();
        }
        unchecked
        {
            uint num = _Count * 28;
            void* result;
            // A zero count gives a zero size and returns null without calling either allocator.
            if (num == 0)
            {
                result = null;
            }
            else if (num >= 4096)
            {
                result = jzb(num);
            }
            else
            {
                result = @new(num);
            }
            return (UserTreeNode*)result;
        }
    }

    internal static unsafe cou* rgv(cou* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Zeroes all three words of a, at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe ctv* rhb(ctv* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Checks _Newcapacity against the limit returned by rje and calls rjc only when the request
    /// exceeds it; a value equal to the limit passes. The check comes before rjd is given the
    /// requested capacity.
    /// </summary>
    internal static unsafe void rhc(AgentSkillVector* vector, uint _Newcapacity)
    {
        if (_Newcapacity > rje(vector))
        {
            rjc();
        }
        rjd(vector, _Newcapacity);
    }

    internal static unsafe cow* rhd(cow* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Reads the first word of p0 as the presence service pointer, as rbd does for the
    /// shared-pointer holder.
    /// </summary>
    internal static unsafe IPresenceService* rhg(cnw* p0)
    {
        return (IPresenceService*)*(int*)p0;
    }
}
