/*
 * Low-level helpers over native memory, where every pointer is kept as a 32-bit word. Vector-like
 * objects hold three pointer words at offsets 0, 4 and 8. The kyc-style functions fill those words
 * from an allocator, the kyp-style functions choose the next capacity, and fixed ceilings keep
 * each element count low enough that count times element size fits in 32 bits. kxf and kxh get raw
 * 48- and 20-byte element buffers from jzb or @new, chosen by size, and lci, lco and lez free
 * blocks of the same sizes. Copy loops build editable field elements from existing ones; the rest
 * are identity casts, zeroing initialisers and empty bodies.
 */
using System.Runtime.InteropServices;
using clientsdk;
using clientsdk.media;
using kr.__l2;

internal partial class Module1
{
	/// <summary>
	/// Reads the pointer word at offset 0 of self and passes it to kna only when it is nonzero, so
	/// a zeroed object makes no call. kvx, kvy, kvz, kwa, kwb, kwc and kwd follow the same pattern,
	/// each with its own callee.
	/// </summary>
	internal static unsafe void kvw(std.afq* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kna(pointer);
		}
	}

	internal static unsafe void kvx(std.afr* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kmw(pointer);
		}
	}

	internal static unsafe void kvy(std.afs* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kmt(pointer);
		}
	}

	internal static unsafe void kvz(std.aft* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kmq(pointer);
		}
	}

	internal static unsafe void kwa(std.afu* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kmn(pointer);
		}
	}

	internal static unsafe void kwb(std.afv* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kmk(pointer);
		}
	}

	internal static unsafe void kwc(std.afy* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kkw(pointer);
		}
	}

	internal static unsafe void kwd(std.afz* self)
	{
		uint pointer = (uint)(*(int*)self);
		if (pointer != 0U)
		{
			Module1.kkt(pointer);
		}
	}

	/// <summary>
	/// Zeroes the two 32-bit words at offsets 0 and 4 and returns self so the call can be chained.
	/// kwi, kxn and kxp do the same for their types.
	/// </summary>
	internal static unsafe std.abz* kwg(std.abz* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe std.acb* kwi(std.acb* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Zeroes three consecutive 32-bit words at offsets 0, 4 and 8 and returns self. kwm, kwo, kwq,
	/// kws, kwv, kwy, kxb, kxi and kxl are identical for their types.
	/// </summary>
	internal static unsafe std.agb* kwk(std.agb* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Checks the requested capacity against the fixed ceiling from kyd and calls kyb when it is
	/// exceeded; kyc then runs with the same count. kwn, kwp, kwr, kwt, kww, kwz, kxc, kxj and kxm
	/// each pair their own ceiling, handler and allocating step the same way.
	/// </summary>
	internal static unsafe void kwl(std.aav* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyd(self))
		{
			Module1.kyb();
		}
		Module1.kyc(self, _Newcapacity);
	}

	internal static unsafe std.agc* kwm(std.agc* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kwn(std.aaw* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyg(self))
		{
			Module1.kye();
		}
		Module1.kyf(self, _Newcapacity);
	}

	internal static unsafe std.agd* kwo(std.agd* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kwp(std.aax* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyj(self))
		{
			Module1.kyh();
		}
		Module1.kyi(self, _Newcapacity);
	}

	internal static unsafe std.age* kwq(std.age* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kwr(std.aay* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kym(self))
		{
			Module1.kyk();
		}
		Module1.kyl(self, _Newcapacity);
	}

	internal static unsafe std.agf* kws(std.agf* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kwt(std.aba* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyq(self))
		{
			Module1.kyn();
		}
		Module1.kyo(self, _Newcapacity);
	}

	/// <summary>
	/// Returns self unchanged; koi, koj and kok do the same for their types.
	/// </summary>
	internal static unsafe std.acw* koh(std.acw* self)
	{
		return self;
	}

	internal static unsafe std.agg* kwv(std.agg* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kww(std.abb* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyu(self))
		{
			Module1.kyr();
		}
		Module1.kys(self, _Newcapacity);
	}

	internal static unsafe std.acy* koi(std.acy* self)
	{
		return self;
	}

	internal static unsafe std.agh* kwy(std.agh* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kwz(std.abc* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kyy(self))
		{
			Module1.kyv();
		}
		Module1.kyw(self, _Newcapacity);
	}

	internal static unsafe std.ada* koj(std.ada* self)
	{
		return self;
	}

	internal static unsafe std.agi* kxb(std.agi* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kxc(std.abd* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kzc(self))
		{
			Module1.kyz();
		}
		Module1.kza(self, _Newcapacity);
	}

	internal static unsafe std.adc* kok(std.adc* self)
	{
		return self;
	}

	/// <summary>
	/// Ignores self and returns value unchanged.
	/// </summary>
	internal static unsafe std.adi* kxe(std.abe* self, std.adi* value)
	{
		return value;
	}

	/// <summary>
	/// Allocates raw storage for _Count 48-byte elements and runs no initialisation on it, so the
	/// caller must construct the contents.
	/// </summary>
	internal static unsafe std.aez* kxf(std.adh* self, uint _Count)
	{
		void* buffer;
		// The limit is the largest count whose byte size still fits in 32 bits: 89478485 * 48 =
		// 4294967280, and one more element would wrap past 2^32. Counts above it go to jza.
		if (_Count > 89478485U)
		{
			Module1.jza();
		}
		uint size = _Count * 48U;
		// A zero count gives a null buffer without calling either allocator, so callers must
		// accept null for empty requests.
		if (size == 0U)
		{
			buffer = null;
		}
		else if (size >= 4096U)
		{
			// Requests of 4096 bytes or more go through jzb and smaller ones through @new. For
			// example, 85 elements make 4080 bytes and use @new, while 86 elements make 4128 bytes
			// and use jzb.
			buffer = Module1.jzb(size);
		}
		else
		{
			buffer = Module1.@new(size);
		}
		return (std.aez*)buffer;
	}

	internal static unsafe std.adl* kxg(std.abf* self, std.adl* value)
	{
		return value;
	}

	internal static unsafe std.acc* kxh(std.adk* self, uint _Count)
	{
		void* buffer;
		if (_Count > 214748364U)
		{
			Module1.jza();
		}
		uint size = _Count * 20U;
		if (size == 0U)
		{
			buffer = null;
		}
		else if (size >= 4096U)
		{
			buffer = Module1.jzb(size);
		}
		else
		{
			buffer = Module1.@new(size);
		}
		return (std.acc*)buffer;
	}

	internal static unsafe std.agj* kxi(std.agj* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kxj(std.xn* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kzf(self))
		{
			Module1.kzd();
		}
		Module1.kze(self, _Newcapacity);
	}

	/// <summary>
	/// Assigns _Right's elements into self. Returns at once when both pointers are the same object,
	/// so lfv is only called with a distinct source.
	/// </summary>
	internal static unsafe std.xn* kxk(std.xn* self, std.xn* _Right)
	{
		if (self == _Right)
		{
			return self;
		}
		int first = *(int*)_Right;
		// The element count is the byte span from the first word of _Right to its second word,
		// divided by 96. For example, 288 bytes apart gives 3 elements, which lfv receives
		// together with the first pointer.
		Module1.lfv(self, first, (uint)((*(int*)((long)_Right + 4L) - first) / 96));
		return self;
	}

	internal static unsafe std.agk* kxl(std.agk* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	internal static unsafe void kxm(std.yw* self, uint _Newcapacity)
	{
		if (_Newcapacity > Module1.kzi(self))
		{
			Module1.kzg();
		}
		Module1.kzh(self, _Newcapacity);
	}

	internal static unsafe std.acg* kxn(std.acg* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe std.aci* kxp(std.aci* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Clears only the word at offset 36 and leaves the rest of the object as it was. kxx, kxy, kxz
	/// and kya do the same for their types.
	/// </summary>
	internal static unsafe std.sj* kxs(std.sj* self)
	{
		*(int*)((long)self + 36L) = 0;
		return self;
	}

	/// <summary>
	/// Frees the 12-byte block whose pointer sits at offset 4 and skips a null pointer. The field
	/// itself is not reset afterwards. kxu, kxv and kxw are identical for their types.
	/// </summary>
	internal static unsafe void kxt(std.ago* self)
	{
		uint pointer = (uint)(*(int*)((long)self + 4L));
		if (pointer != 0U)
		{
			Module1.delete((void*)pointer, 12U);
		}
	}

	internal static unsafe void kxu(std.agp* self)
	{
		uint pointer = (uint)(*(int*)((long)self + 4L));
		if (pointer != 0U)
		{
			Module1.delete((void*)pointer, 12U);
		}
	}

	internal static unsafe void kxv(std.agq* self)
	{
		uint pointer = (uint)(*(int*)((long)self + 4L));
		if (pointer != 0U)
		{
			Module1.delete((void*)pointer, 12U);
		}
	}

	internal static unsafe void kxw(std.agr* self)
	{
		uint pointer = (uint)(*(int*)((long)self + 4L));
		if (pointer != 0U)
		{
			Module1.delete((void*)pointer, 12U);
		}
	}

	internal static unsafe std.aag* kxx(std.aag* self)
	{
		*(int*)((long)self + 36L) = 0;
		return self;
	}

	internal static unsafe std.aai* kxy(std.aai* self)
	{
		*(int*)((long)self + 36L) = 0;
		return self;
	}

	internal static unsafe std.aal* kxz(std.aal* self)
	{
		*(int*)((long)self + 36L) = 0;
		return self;
	}

	internal static unsafe std.aan* kya(std.aan* self)
	{
		*(int*)((long)self + 36L) = 0;
		return self;
	}

	/// <summary>
	/// Gets storage for _Newcapacity 96-byte elements from lje. It then sets the first and last
	/// words to the buffer start, meaning no elements are live yet, and the end word to start plus
	/// capacity*96. For example, capacity 4 puts end 384 bytes past first.
	/// </summary>
	internal static unsafe void kyc(std.aav* self, uint _Newcapacity)
	{
		clientsdk.CContactIMAddressField* buffer = Module1.lje((std.aco*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		// The multiply is done in 64 bits and then truncated when stored into the 32-bit slot.
		// Keeping the count at or below the kyd ceiling keeps the product under 2^32.
		clientsdk.CContactIMAddressField* end = (clientsdk.CContactIMAddressField*)((ulong)_Newcapacity * 96UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Returns 44739242, the largest count with count*96 within 32 bits (44739242*96 = 4294967232).
	/// kzl, kzq and kzx return the same value for their allocators.
	/// </summary>
	internal static unsafe uint kyd(std.aav* self)
	{
		return 44739242U;
	}

	/// <summary>
	/// Does the same as kyc for 116-byte elements, getting storage from lji.
	/// </summary>
	internal static unsafe void kyf(std.aaw* self, uint _Newcapacity)
	{
		clientsdk.CContactPhoneField* buffer = Module1.lji((std.acq*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CContactPhoneField* end = (clientsdk.CContactPhoneField*)((ulong)_Newcapacity * 116UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Returns 37025580, the largest count for 116-byte elements (37025580*116 = 4294967280). kzm
	/// and kzs match it.
	/// </summary>
	internal static unsafe uint kyg(std.aaw* self)
	{
		return 37025580U;
	}

	/// <summary>
	/// Does the same as kyc for 64-byte elements, getting storage from ljm.
	/// </summary>
	internal static unsafe void kyi(std.aax* self, uint _Newcapacity)
	{
		clientsdk.CContactEmailAddressField* buffer = Module1.ljm((std.acs*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CContactEmailAddressField* end = (clientsdk.CContactEmailAddressField*)((ulong)_Newcapacity * 64UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Returns 67108863, the largest count for 64-byte elements (67108863*64 = 4294967232). kzn and
	/// kzu match it.
	/// </summary>
	internal static unsafe uint kyj(std.aax* self)
	{
		return 67108863U;
	}

	/// <summary>
	/// Does the same as kyc for 36-byte elements, getting storage from ljq.
	/// </summary>
	internal static unsafe void kyl(std.aay* self, uint _Newcapacity)
	{
		clientsdk.CContactStringField* buffer = Module1.ljq((std.acu*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CContactStringField* end = (clientsdk.CContactStringField*)((ulong)_Newcapacity * 36UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Returns 119304647, the largest count for 36-byte elements (119304647*36 = 4294967292). kzo
	/// and kzw match it.
	/// </summary>
	internal static unsafe uint kym(std.aay* self)
	{
		return 119304647U;
	}

	/// <summary>
	/// Does the same as kyc for 96-byte editable IM address elements, getting storage from ljr.
	/// </summary>
	internal static unsafe void kyo(std.aba* self, uint _Newcapacity)
	{
		clientsdk.CEditableContactIMAddressField* buffer = Module1.ljr((std.acw*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CEditableContactIMAddressField* end = (clientsdk.CEditableContactIMAddressField*)((ulong)_Newcapacity * 96UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Picks a new capacity. The current capacity is (end - first)/96. If adding half of it would
	/// pass the kyq ceiling, it returns the ceiling. Otherwise it returns 1.5 times the capacity,
	/// raised to _Newsize when that is larger.
	/// </summary>
	internal static unsafe uint kyp(std.aba* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)self + 8L) - *(int*)self) / 96);
		uint result;
		// Comparing capacity with ceiling minus capacity/2, rather than adding first, keeps the
		// unsigned sum from wrapping. For example, capacity 30000000 exceeds 44739242 - 15000000 =
		// 29739242, so the ceiling is returned.
		uint limit = Module1.kyq(self) - (capacity >> 1);
		if (capacity > limit)
		{
			result = Module1.kyq(self);
			return result;
		}
		// For example, capacity 10 grows to 15, and a _Newsize of 20 lifts the result to 20.
		// Capacity 0 grows to 0, so _Newsize always wins in that case.
		uint grown = capacity + (capacity >> 1);
		if (grown < _Newsize)
		{
			grown = _Newsize;
		}
		result = grown;
		return result;
	}

	internal static unsafe uint kyq(std.aba* self)
	{
		return 44739242U;
	}

	/// <summary>
	/// Does the same as kyc for 116-byte editable phone elements, getting storage from ljs.
	/// </summary>
	internal static unsafe void kys(std.abb* self, uint _Newcapacity)
	{
		clientsdk.CEditableContactPhoneField* buffer = Module1.ljs((std.acy*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CEditableContactPhoneField* end = (clientsdk.CEditableContactPhoneField*)((ulong)_Newcapacity * 116UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Uses the same growth rule as kyp for 116-byte elements, with the kyu ceiling.
	/// </summary>
	internal static unsafe uint kyt(std.abb* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)self + 8L) - *(int*)self) / 116);
		uint result;
		uint limit = Module1.kyu(self) - (capacity >> 1);
		if (capacity > limit)
		{
			result = Module1.kyu(self);
			return result;
		}
		uint grown = capacity + (capacity >> 1);
		if (grown < _Newsize)
		{
			grown = _Newsize;
		}
		result = grown;
		return result;
	}

	internal static unsafe uint kyu(std.abb* self)
	{
		return 37025580U;
	}

	/// <summary>
	/// Does the same as kyc for 64-byte editable email elements, getting storage from ljt.
	/// </summary>
	internal static unsafe void kyw(std.abc* self, uint _Newcapacity)
	{
		clientsdk.CEditableContactEmailAddressField* buffer = Module1.ljt((std.ada*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CEditableContactEmailAddressField* end = (clientsdk.CEditableContactEmailAddressField*)((ulong)_Newcapacity * 64UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Uses the same growth rule as kyp. Shifting the byte span right by 6 is the division by the
	/// 64-byte element size.
	/// </summary>
	internal static unsafe uint kyx(std.abc* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)self + 8L) - *(int*)self) >> 6);
		uint result;
		uint limit = Module1.kyy(self) - (capacity >> 1);
		if (capacity > limit)
		{
			result = Module1.kyy(self);
			return result;
		}
		uint grown = capacity + (capacity >> 1);
		if (grown < _Newsize)
		{
			grown = _Newsize;
		}
		result = grown;
		return result;
	}

	internal static unsafe uint kyy(std.abc* self)
	{
		return 67108863U;
	}

	/// <summary>
	/// Does the same as kyc for 36-byte editable string elements, getting storage from lju.
	/// </summary>
	internal static unsafe void kza(std.abd* self, uint _Newcapacity)
	{
		clientsdk.CEditableContactStringField* buffer = Module1.lju((std.adc*)self, _Newcapacity);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		clientsdk.CEditableContactStringField* end = (clientsdk.CEditableContactStringField*)((ulong)_Newcapacity * 36UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)end;
	}

	/// <summary>
	/// Uses the same growth rule as kyp for 36-byte elements, with the kzc ceiling.
	/// </summary>
	internal static unsafe uint kzb(std.abd* self, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)self + 8L) - *(int*)self) / 36);
		uint result;
		uint limit = Module1.kzc(self) - (capacity >> 1);
		if (capacity > limit)
		{
			result = Module1.kzc(self);
			return result;
		}
		uint grown = capacity + (capacity >> 1);
		if (grown < _Newsize)
		{
			grown = _Newsize;
		}
		result = grown;
		return result;
	}

	internal static unsafe uint kzc(std.abd* self)
	{
		return 119304647U;
	}

	/// <summary>
	/// Reinterprets self as adi* with no address adjustment. agme, agmf and agmg do the same for
	/// their types.
	/// </summary>
	internal static unsafe std.adi* agmd(std.abe* self)
	{
		return (std.adi*)self;
	}

	internal static unsafe std.adl* agme(std.abf* self)
	{
		return (std.adl*)self;
	}

	/// <summary>
	/// Does the same as kyc for 96-byte provenance elements from lkg. It writes the 32-bit words
	/// through a 64-bit intermediate cast.
	/// </summary>
	internal static unsafe void kze(std.xn* self, uint _Newcapacity)
	{
		clientsdk.CContactFieldProvenance* buffer = Module1.lkg((std.abg*)self, _Newcapacity);
		*(int*)self = (int)((long)buffer);
		*(int*)((long)self + 4L) = (int)((long)buffer);
		clientsdk.CContactFieldProvenance* end = (clientsdk.CContactFieldProvenance*)((ulong)_Newcapacity * 96UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)((long)end);
	}

	internal static unsafe uint kzf(std.xn* self)
	{
		return 44739242U;
	}

	/// <summary>
	/// Does the same as kyc for 32-byte codec-pair elements, getting storage from lkh.
	/// </summary>
	internal static unsafe void kzh(std.yw* self, uint _Newcapacity)
	{
		clientsdk.media.CPayloadTypeCodecPair* buffer = Module1.lkh((std.abk*)self, _Newcapacity);
		*(int*)self = (int)((long)buffer);
		*(int*)((long)self + 4L) = (int)((long)buffer);
		clientsdk.media.CPayloadTypeCodecPair* end = (clientsdk.media.CPayloadTypeCodecPair*)((ulong)_Newcapacity * 32UL + (ulong)((long)buffer));
		*(int*)((long)self + 8L) = (int)((long)end);
	}

	/// <summary>
	/// Returns 134217727, the largest count for 32-byte elements (134217727*32 = 4294967264). kzy
	/// returns the same.
	/// </summary>
	internal static unsafe uint kzi(std.yw* self)
	{
		return 134217727U;
	}

	internal static unsafe uint kzl(std.aco* allocator)
	{
		return 44739242U;
	}

	internal static unsafe uint kzm(std.acq* allocator)
	{
		return 37025580U;
	}

	internal static unsafe uint kzn(std.acs* allocator)
	{
		return 67108863U;
	}

	internal static unsafe uint kzo(std.acu* allocator)
	{
		return 119304647U;
	}

	/// <summary>
	/// Returns the current capacity in elements, (end - first)/96, the same value kyp computes
	/// inline. kzr divides by 116, kzt shifts by 6 and kzv divides by 36.
	/// </summary>
	internal static unsafe uint kzp(std.aba* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) / 96);
	}

	internal static unsafe uint kzq(std.acw* allocator)
	{
		return 44739242U;
	}

	internal static unsafe uint kzr(std.abb* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) / 116);
	}

	internal static unsafe uint kzs(std.acy* allocator)
	{
		return 37025580U;
	}

	internal static unsafe uint kzt(std.abc* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) >> 6);
	}

	internal static unsafe uint kzu(std.ada* allocator)
	{
		return 67108863U;
	}

	internal static unsafe uint kzv(std.abd* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) / 36);
	}

	internal static unsafe uint kzw(std.adc* allocator)
	{
		return 119304647U;
	}

	internal static unsafe std.adi* agmf(std.aey* self)
	{
		return (std.adi*)self;
	}

	internal static unsafe std.adl* agmg(std.afa* self)
	{
		return (std.adl*)self;
	}

	internal static unsafe uint kzx(std.abg* allocator)
	{
		return 44739242U;
	}

	internal static unsafe uint kzy(std.abk* allocator)
	{
		return 134217727U;
	}

	/// <summary>
	/// Zeroes the words at offsets 0 and 4 and never reads tag. lac is identical.
	/// </summary>
	internal static unsafe std.aeq* lab(std.aeq* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe std.aer* lac(std.aer* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Returns the argument unchanged; the other one-line pass-through helpers in this file behave
	/// the same way.
	/// </summary>
	internal static unsafe kr.__l2.xq* lad(kr.__l2.xq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.abg* lak(std.abg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactFieldProvenance** lal(clientsdk.CContactFieldProvenance** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the 32-bit word at _It and widens it to a pointer. lar, lbc, lbg, lbk, lbo, lbs, lbw,
	/// lca and lce do the same for their element types.
	/// </summary>
	internal static unsafe clientsdk.CContactFieldProvenance* lan(clientsdk.CContactFieldProvenance** _It)
	{
		return (clientsdk.CContactFieldProvenance*)((long)(*(int*)_It));
	}

	internal static unsafe clientsdk.media.CPayloadTypeCodecPair* lao(clientsdk.media.CPayloadTypeCodecPair* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe clientsdk.media.CPayloadTypeCodecPair** laq(clientsdk.media.CPayloadTypeCodecPair** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.media.CPayloadTypeCodecPair* lar(clientsdk.media.CPayloadTypeCodecPair** _It)
	{
		return (clientsdk.media.CPayloadTypeCodecPair*)((long)(*(int*)_It));
	}

	internal static unsafe std.abk* las(std.abk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.media.CPayloadTypeCodecPair** lat(clientsdk.media.CPayloadTypeCodecPair** _Arg)
	{
		return _Arg;
	}

	internal static unsafe IContactPresenceListener** lav(IContactPresenceListener** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Has an empty body, so neither the allocator nor _Ptr is touched. lay, lcs, lcu, lcv, lda,
	/// lej and leo are empty in the same way.
	/// </summary>
	internal static unsafe void law(std.acm* allocator, IContactPresenceListener** _Ptr)
	{
	}

	internal static unsafe IContactListener** lax(IContactListener** _Val)
	{
		return _Val;
	}

	internal static unsafe void lay(std.acn* allocator, IContactListener** _Ptr)
	{
	}

	internal static unsafe std.aco* laz(std.aco* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactIMAddressField** lba(clientsdk.CContactIMAddressField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactIMAddressField* lbc(clientsdk.CContactIMAddressField** _It)
	{
		return (clientsdk.CContactIMAddressField*)((long)(*(int*)_It));
	}

	internal static unsafe std.acq* lbd(std.acq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactPhoneField** lbe(clientsdk.CContactPhoneField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactPhoneField* lbg(clientsdk.CContactPhoneField** _It)
	{
		return (clientsdk.CContactPhoneField*)((long)(*(int*)_It));
	}

	internal static unsafe std.acs* lbh(std.acs* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactEmailAddressField** lbi(clientsdk.CContactEmailAddressField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactEmailAddressField* lbk(clientsdk.CContactEmailAddressField** _It)
	{
		return (clientsdk.CContactEmailAddressField*)((long)(*(int*)_It));
	}

	internal static unsafe std.acu* lbl(std.acu* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactStringField** lbm(clientsdk.CContactStringField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CContactStringField* lbo(clientsdk.CContactStringField** _It)
	{
		return (clientsdk.CContactStringField*)((long)(*(int*)_It));
	}

	internal static unsafe std.acw* lbp(std.acw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactIMAddressField** lbq(clientsdk.CEditableContactIMAddressField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactIMAddressField* lbs(clientsdk.CEditableContactIMAddressField** _It)
	{
		return (clientsdk.CEditableContactIMAddressField*)((long)(*(int*)_It));
	}

	internal static unsafe std.acy* lbt(std.acy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactPhoneField** lbu(clientsdk.CEditableContactPhoneField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactPhoneField* lbw(clientsdk.CEditableContactPhoneField** _It)
	{
		return (clientsdk.CEditableContactPhoneField*)((long)(*(int*)_It));
	}

	internal static unsafe std.ada* lbx(std.ada* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactEmailAddressField** lby(clientsdk.CEditableContactEmailAddressField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactEmailAddressField* lca(clientsdk.CEditableContactEmailAddressField** _It)
	{
		return (clientsdk.CEditableContactEmailAddressField*)((long)(*(int*)_It));
	}

	internal static unsafe std.adc* lcb(std.adc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactStringField** lcc(clientsdk.CEditableContactStringField** _Arg)
	{
		return _Arg;
	}

	internal static unsafe clientsdk.CEditableContactStringField* lce(clientsdk.CEditableContactStringField** _It)
	{
		return (clientsdk.CEditableContactStringField*)((long)(*(int*)_It));
	}

	internal static unsafe std.adh* lcf(std.adh* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes the words at offsets 0 and 4. The tag, value, tag-argument and allocator parameters
	/// are not read. lck is identical.
	/// </summary>
	internal unsafe static std.aey* lcg(std.aey* self, std._One_then_variadic_args_t tag, std.adi* _Val1, std._One_then_variadic_args_t* tagArgs, std.adh* allocator)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Returns a 48-byte block to delete with that size, matching kxf. Unlike lez, it calls nothing
	/// on the contents first.
	/// </summary>
	internal static unsafe void lci(std.adh* _Al, std.aez* _Ptr)
	{
		Module1.delete((void*)_Ptr, 48U);
	}

	internal static unsafe std.adk* lcj(std.adk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.afa* lck(std.afa* self, std._One_then_variadic_args_t tag, std.adl* _Val1, std._One_then_variadic_args_t* tagArgs, std.adk* allocator)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Returns true only when the byte at offset 13 of _Bound is zero and the key is at least the
	/// int at offset 16. For example, key 5 against a stored 3 with the flag at 0 gives true, and a
	/// nonzero flag gives false for any key. The attribute marshals the result as a one-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool lcn(std.abf* self, std.acc* _Bound, etCONTACT_SOURCE_TYPE* _Keyval)
	{
		int result;
		// Both sides are compared as signed ints. The key is not read when the flag byte is
		// nonzero.
		if (*(sbyte*)((long)_Bound + 13L) == 0 && *(int*)_Keyval >= *(int*)((long)_Bound + 16L))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Frees a 20-byte block, the element size that kxh allocates.
	/// </summary>
	internal static unsafe void lco(std.adk* _Al, std.acc* _Ptr)
	{
		Module1.delete((void*)_Ptr, 20U);
	}

	internal static unsafe CContactFieldProvenance* lcp(CContactFieldProvenance* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Passes _Ptr to lgn and ignores the allocator, so no memory is released here.
	/// </summary>
	internal static unsafe void lcq(std.abg* allocator, CContactFieldProvenance* _Ptr)
	{
		Module1.lgn(_Ptr);
	}

	internal static unsafe IActiveParticipantListener** lcr(IActiveParticipantListener** _Val)
	{
		return _Val;
	}

	internal static unsafe void lcs(std.ads* allocator, IActiveParticipantListener** _Ptr)
	{
	}

	internal static unsafe IParticipantListener** lct(IParticipantListener** _Val)
	{
		return _Val;
	}

	internal static unsafe void lcu(std.adt* allocator, IParticipantListener** _Ptr)
	{
	}

	internal static unsafe void lcv(std.aby** _Obj)
	{
	}

	internal static unsafe std.acm* lcw(std.acm* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.xb* lcx(std.xb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lda(std.aca** _Obj)
	{
	}

	internal static unsafe std.acn* ldb(std.acn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.xc* ldc(std.xc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe CContactIMAddressField* ldf(CContactIMAddressField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CContactPhoneField* ldh(CContactPhoneField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CContactEmailAddressField* ldj(CContactEmailAddressField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CContactStringField* ldl(CContactStringField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CEditableContactIMAddressField* ldn(CEditableContactIMAddressField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CEditableContactIMAddressField** ldp(CEditableContactIMAddressField** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies _Count 96-byte elements from _First to _Dest one at a time through kvb. It returns
	/// the address just past the last element written, or _Dest itself when _Count is zero.
	/// </summary>
	internal static unsafe CEditableContactIMAddressField* ldr(CEditableContactIMAddressField* _First, uint _Count, CEditableContactIMAddressField* _Dest)
	{
		if (_Count != 0U)
		{
			// The source is tracked as a fixed byte offset from _Dest, so advancing _Dest moves
			// both. For example, _First 0x1000 and _Dest 0x2000 give an offset of -0x1000, and the
			// third copy reads 0x10C0 into 0x20C0.
			int offset = (int)((long)_First - (long)_Dest);
			do
			{
				// Each editable element is handed to kvb as the plain CContactIMAddressField type,
				// in destination-then-source order.
				Module1.kvb((CContactIMAddressField*)_Dest, (CContactIMAddressField*)((long)offset + (long)_Dest));
				_Dest = (CEditableContactIMAddressField*)((long)_Dest + 96L);
				_Count = _Count - 1U;
			}
			while (_Count != 0U);
		}
		return _Dest;
	}

	internal static unsafe CEditableContactPhoneField* lds(CEditableContactPhoneField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CEditableContactPhoneField** ldu(CEditableContactPhoneField** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Uses the same offset-tracking copy loop as ldr for 116-byte elements through kvd.
	/// </summary>
	internal static unsafe CEditableContactPhoneField* ldw(CEditableContactPhoneField* _First, uint _Count, CEditableContactPhoneField* _Dest)
	{
		if (_Count != 0U)
		{
			int offset = (int)((long)_First - (long)_Dest);
			do
			{
				Module1.kvd((CContactPhoneField*)_Dest, (CContactPhoneField*)((long)offset + (long)_Dest));
				_Dest = (CEditableContactPhoneField*)((long)_Dest + 116L);
				_Count = _Count - 1U;
			}
			while (_Count != 0U);
		}
		return _Dest;
	}

	internal static unsafe CEditableContactEmailAddressField* ldx(CEditableContactEmailAddressField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CEditableContactEmailAddressField** ldz(CEditableContactEmailAddressField** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Uses the same offset-tracking copy loop as ldr for 64-byte elements through kvf.
	/// </summary>
	internal static unsafe CEditableContactEmailAddressField* leb(CEditableContactEmailAddressField* _First, uint _Count, CEditableContactEmailAddressField* _Dest)
	{
		if (_Count != 0U)
		{
			int offset = (int)((long)_First - (long)_Dest);
			do
			{
				Module1.kvf((CContactEmailAddressField*)_Dest, (CContactEmailAddressField*)((long)offset + (long)_Dest));
				_Dest = (CEditableContactEmailAddressField*)((long)_Dest + 64L);
				_Count = _Count - 1U;
			}
			while (_Count != 0U);
		}
		return _Dest;
	}

	internal static unsafe CEditableContactStringField* lec(CEditableContactStringField* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe CEditableContactStringField** lee(CEditableContactStringField** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies _Count 36-byte string-field elements field by field. The words at offsets 4 and 8 are
	/// copied directly, and the string at offset 12 through jpk. Offset 0 of each destination is
	/// not written.
	/// </summary>
	internal static unsafe CEditableContactStringField* leg(CEditableContactStringField* _First, uint _Count, CEditableContactStringField* _Dest)
	{
		if (_Count != 0U)
		{
			// The source pointer starts 8 bytes into the element, so source - 4, source and source
			// + 4 address offsets 4, 8 and 12 of each source element.
			CEditableContactStringField* source = (CEditableContactStringField*)((long)_First + 8L);
			do
			{
				*(int*)((long)_Dest + 4L) = *(int*)((long)source - 4L);
				*(int*)((long)_Dest + 8L) = *(int*)source;
				Module1.jpk((std.StlString*)((long)_Dest + 12L), (std.StlString*)((long)source + 4L));
				_Dest = (CEditableContactStringField*)((long)_Dest + 36L);
				source = (CEditableContactStringField*)((long)source + 36L);
				_Count = _Count - 1U;
			}
			while (_Count != 0U);
		}
		return _Dest;
	}

	internal static unsafe std.adi* leh(std.adi* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.adl* lei(std.adl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lej(std.acf** _Obj)
	{
	}

	internal static unsafe std.ads* lek(std.ads* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.xd* lel(std.xd* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void leo(std.ach** _Obj)
	{
	}

	internal static unsafe std.adt* lep(std.adt* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.xe* leq(std.xe* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 32-bit pointer word from source into _Obj; lew does the same for its type.
	/// </summary>
	internal static unsafe void leu(std.aez** _Obj, std.aez** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	internal static unsafe std.adh* lev(std.adh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void lew(std.acc** _Obj, std.acc** source)
	{
		*(int*)_Obj = *(int*)source;
	}

	internal static unsafe std.adk* lex(std.adk* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Performs an exchange: it stores the new value and returns the old one. For example, old A
	/// and new B leave B in _Val and return A, and _New_val is not changed.
	/// </summary>
	internal static unsafe std.aez* ley(std.aez** _Val, std.aez** _New_val)
	{
		int previous = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.aez*)previous;
	}

	/// <summary>
	/// Calls loa on the sub-object at offset 16 with 0 and then frees the 48-byte block. loa has to
	/// run first, because that sub-object lies inside the block that delete releases.
	/// </summary>
	internal static unsafe void lez(std.adh* _Al, std.aez* _Ptr)
	{
		Module1.loa((std.aic*)((long)_Ptr + 16L), 0U);
		Module1.delete((void*)_Ptr, 48U);
	}

	internal static unsafe std.aez** lfa(std.aez** _Arg)
	{
		return _Arg;
	}

	internal static unsafe uint* lfb(uint* _Arg)
	{
		return _Arg;
	}
}
