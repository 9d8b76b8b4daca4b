/*
 * Frees, resets and resizes unmanaged containers and records through raw pointer arithmetic, while
 * many one-line routines only return self or view it as another pointer type. Typed releases
 * multiply an element count by a fixed element size and pass the byte count through rxm to the
 * sized delete. Holders keep an element pointer at offset 0 and a size at offset 4. A reset
 * routine clears both, and the matching release first frees the block when the size is nonzero,
 * often through a vector deleting destructor that reads an element count stored just before the
 * array and recurses into nested holders. The resize routines shrink, grow in place or reallocate
 * a vector of first, last and end pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Assignment-shaped operator: other is never read and self is returned unchanged, so nothing
	/// is copied. The siblings down to rnw follow the same shape for their own types.
	/// </summary>
	[SpecialName]
	internal static unsafe std.mz* rnh(std.mz* self, std.mz* other)
	{
		return (std.mz*)self;
	}

	[SpecialName]
	internal static unsafe std.nb* rni(std.nb* self, std.nb* other)
	{
		return (std.nb*)self;
	}

	[SpecialName]
	internal static unsafe std.nd* rnj(std.nd* self, std.nd* other)
	{
		return (std.nd*)self;
	}

	[SpecialName]
	internal static unsafe std.nf* rnk(std.nf* self, std.nf* other)
	{
		return (std.nf*)self;
	}

	[SpecialName]
	internal static unsafe std.nh* rnl(std.nh* self, std.nh* other)
	{
		return (std.nh*)self;
	}

	[SpecialName]
	internal static unsafe std.nj* rnm(std.nj* self, std.nj* other)
	{
		return (std.nj*)self;
	}

	[SpecialName]
	internal static unsafe std.no* rnn(std.no* self, std.no* other)
	{
		return (std.no*)self;
	}

	[SpecialName]
	internal static unsafe std.nq* rno(std.nq* self, std.nq* other)
	{
		return (std.nq*)self;
	}

	[SpecialName]
	internal static unsafe std.ns* rnp(std.ns* self, std.ns* other)
	{
		return (std.ns*)self;
	}

	[SpecialName]
	internal static unsafe std.nu* rnq(std.nu* self, std.nu* other)
	{
		return (std.nu*)self;
	}

	[SpecialName]
	internal static unsafe std.ny* rnr(std.ny* self, std.ny* other)
	{
		return (std.ny*)self;
	}

	[SpecialName]
	internal static unsafe std.oa* rns(std.oa* self, std.oa* other)
	{
		return (std.oa*)self;
	}

	[SpecialName]
	internal static unsafe std.od* rnt(std.od* self, std.od* other)
	{
		return (std.od*)self;
	}

	[SpecialName]
	internal static unsafe std.oh* rnu(std.oh* self, std.oh* other)
	{
		return (std.oh*)self;
	}

	[SpecialName]
	internal static unsafe std.oj* rnv(std.oj* self, std.oj* other)
	{
		return (std.oj*)self;
	}

	[SpecialName]
	internal static unsafe std.oo* rnw(std.oo* self, std.oo* other)
	{
		return (std.oo*)self;
	}

	/// <summary>
	/// Returns self at the same address, viewed as another pointer type. The many one-line cast
	/// helpers below work the same way, and some forward to a second cast helper such as xyu.
	/// </summary>
	internal static unsafe std.mn* rnx(std.ox* self)
	{
		std.mn* result = (std.mn*)self;
		return result;
	}

	internal static unsafe std.mn* xyq(std.ox* self)
	{
		std.mn* result = (std.mn*)self;
		return result;
	}

	internal static unsafe std.mo* rny(std.oy* self)
	{
		std.mo* result = (std.mo*)self;
		return result;
	}

	internal static unsafe std.mo* xyr(std.oy* self)
	{
		std.mo* result = (std.mo*)self;
		return result;
	}

	/// <summary>
	/// Each element is 12 bytes, so _Count 5 hands 60 bytes to rxm. self is not used; only the
	/// pointer and the byte count matter.
	/// </summary>
	internal static unsafe void rnz(std.mo* self, std.lf* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 12u);
	}

	/// <summary>
	/// Releases a block that syr allocated. Every block comes from qqt whatever its size, so the
	/// byte count is only passed on to the sized delete.
	/// </summary>
	internal static unsafe void rxm(void* _Ptr, uint _Bytes)
	{
		delete(_Ptr, _Bytes);
	}

	/// <summary>
	/// Compares the two values but returns the pointer to the larger one, so the caller can keep
	/// addressing the winning slot. On a tie, such as 4 and 4, _Left is returned.
	/// </summary>
	internal static unsafe uint* roa(uint* _Left, uint* _Right)
	{
		uint* result = (*_Left >= *_Right) ? _Left : _Right;
		return result;
	}

	internal static unsafe std.mq* rob(std.oz* self)
	{
		std.mq* result = (std.mq*)self;
		return result;
	}

	internal static unsafe std.mq* xys(std.oz* self)
	{
		std.mq* result = (std.mq*)self;
		return result;
	}

	/// <summary>
	/// Each element here is a four-byte pointer, so 10 table pointers free 40 bytes.
	/// </summary>
	internal static unsafe void roc(std.mq* self, jpTable** _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 4u);
	}

	internal static unsafe std.ms* rod(std.pa* self)
	{
		std.ms* result = (std.ms*)self;
		return result;
	}

	internal static unsafe std.ms* xyt(std.pa* self)
	{
		std.ms* result = (std.ms*)self;
		return result;
	}

	internal static unsafe void roe(std.ms* self, std.ir* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 12u);
	}

	internal static unsafe std.mv* rof(std.pb* self)
	{
		std.mv* result = (std.mv*)self;
		return result;
	}

	/// <summary>
	/// Reaches std.mv through xyu instead of a direct cast; the address does not change.
	/// </summary>
	internal static unsafe std.mv* xxw(std.ix* self)
	{
		std.mv* result = xyu((std.pb*)self);
		return result;
	}

	internal static unsafe void rog(std.mv* self, ii* _Ptr, uint _Count)
	{
		// 16 bytes per element, so 3 elements free 48 bytes.
		rxm((void*)_Ptr, _Count * 16u);
	}

	internal static unsafe std.mx* roh(std.pc* self)
	{
		std.mx* result = (std.mx*)self;
		return result;
	}

	internal static unsafe std.mx* xyv(std.pc* self)
	{
		std.mx* result = (std.mx*)self;
		return result;
	}

	internal static unsafe void roi(std.mx* self, jpAAPCValue* _Ptr, uint _Count)
	{
		// 80 bytes per jpAAPCValue, the same stride rtz divides by; 4 elements free 320 bytes.
		rxm((void*)_Ptr, _Count * 80u);
	}

	internal static unsafe std.mz* roj(std.pd* self)
	{
		std.mz* result = (std.mz*)self;
		return result;
	}

	internal static unsafe std.mz* xxy(std.jb* self)
	{
		std.mz* result = xyw((std.pd*)self);
		return result;
	}

	internal static unsafe void rok(std.mz* self, jpLineSegment* _Ptr, uint _Count)
	{
		// 144 bytes per jpLineSegment, so 2 segments free 288 bytes.
		rxm((void*)_Ptr, _Count * 144u);
	}

	internal static unsafe std.nb* rol(std.pe* self)
	{
		std.nb* result = (std.nb*)self;
		return result;
	}

	internal static unsafe std.nb* xxz(std.jc* self)
	{
		std.nb* result = xyx((std.pe*)self);
		return result;
	}

	internal static unsafe void rom(std.nb* self, jpEstValue* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 48u);
	}

	internal static unsafe std.nd* ron(std.pf* self)
	{
		std.nd* result = (std.nd*)self;
		return result;
	}

	internal static unsafe std.nd* xya(std.jd* self)
	{
		std.nd* result = xyy((std.pf*)self);
		return result;
	}

	internal static unsafe void roo(std.nd* self, jpBetaCoefficient* _Ptr, uint _Count)
	{
		// 40 bytes per jpBetaCoefficient.
		rxm((void*)_Ptr, _Count * 40u);
	}

	internal static unsafe std.nf* rop(std.pg* self)
	{
		std.nf* result = (std.nf*)self;
		return result;
	}

	internal static unsafe std.nf* xyb(std.je* self)
	{
		std.nf* result = xyz((std.pg*)self);
		return result;
	}

	internal static unsafe void roq(std.nf* self, short* _Ptr, uint _Count)
	{
		// Two-byte elements, so _Count 7 frees 14 bytes.
		rxm((void*)_Ptr, _Count * 2u);
	}

	internal static unsafe std.nh* ror(std.ph* self)
	{
		std.nh* result = (std.nh*)self;
		return result;
	}

	internal static unsafe std.nh* xyc(std.js* self)
	{
		std.nh* result = xza((std.ph*)self);
		return result;
	}

	internal static unsafe void ros(std.nh* self, std.jt* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 12u);
	}

	internal static unsafe std.nj* rot(std.pi* self)
	{
		std.nj* result = (std.nj*)self;
		return result;
	}

	internal static unsafe std.nj* xzb(std.pi* self)
	{
		std.nj* result = (std.nj*)self;
		return result;
	}

	internal static unsafe void rou(std.nj* self, std.hy* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 12u);
	}

	/// <summary>
	/// Reaches std.pj through rqh on std.qb instead of a direct cast; the address is the same.
	/// </summary>
	internal static unsafe std.pj* rov(std.jz* self)
	{
		std.pj* result = rqh((std.qb*)self);
		return result;
	}

	internal static unsafe void rox(std.pj* self, std.hd* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 24u);
	}

	internal static unsafe std.no* roy(std.pm* self)
	{
		std.no* result = (std.no*)self;
		return result;
	}

	internal static unsafe std.no* xye(std.kg* self)
	{
		std.no* result = xzd((std.pm*)self);
		return result;
	}

	internal static unsafe void roz(std.no* self, NumOfObs* _Ptr, uint _Count)
	{
		// 28 bytes per NumOfObs, the same stride rpp uses for JpString.
		rxm((void*)_Ptr, _Count * 28u);
	}

	internal static unsafe std.nq* rpa(std.pn* self)
	{
		std.nq* result = (std.nq*)self;
		return result;
	}

	internal static unsafe std.nq* xze(std.pn* self)
	{
		std.nq* result = (std.nq*)self;
		return result;
	}

	internal static unsafe void rpb(std.nq* self, jpClusterFormat* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 48u);
	}

	internal static unsafe std.ns* rpc(std.po* self)
	{
		std.ns* result = (std.ns*)self;
		return result;
	}

	internal static unsafe std.ns* xzf(std.po* self)
	{
		std.ns* result = (std.ns*)self;
		return result;
	}

	internal static unsafe void rpd(std.ns* self, ExcludedDataPointValue* _Ptr, uint _Count)
	{
		// 84 bytes per ExcludedDataPointValue, so 2 values free 168 bytes.
		rxm((void*)_Ptr, _Count * 84u);
	}

	internal static unsafe std.nu* rpe(std.pp* self)
	{
		std.nu* result = (std.nu*)self;
		return result;
	}

	internal static unsafe std.nu* xzg(std.pp* self)
	{
		std.nu* result = (std.nu*)self;
		return result;
	}

	internal static unsafe void rpf(std.nu* self, ib* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 16u);
	}

	internal static unsafe std.ny* rpg(std.pr* self)
	{
		std.ny* result = (std.ny*)self;
		return result;
	}

	internal static unsafe std.ny* xzh(std.pr* self)
	{
		std.ny* result = (std.ny*)self;
		return result;
	}

	internal static unsafe void rph(std.ny* self, double* _Ptr, uint _Count)
	{
		// Eight bytes per double, so 100 values free 800 bytes.
		rxm((void*)_Ptr, _Count * 8u);
	}

	internal static unsafe std.oa* rpi(std.ps* self)
	{
		std.oa* result = (std.oa*)self;
		return result;
	}

	internal static unsafe std.oa* xzi(std.ps* self)
	{
		std.oa* result = (std.oa*)self;
		return result;
	}

	internal static unsafe void rpj(std.oa* self, jpAdjustVarFormat* _Ptr, uint _Count)
	{
		// 160 bytes per jpAdjustVarFormat.
		rxm((void*)_Ptr, _Count * 160u);
	}

	internal static unsafe std.od* rpk(std.pt* self)
	{
		std.od* result = (std.od*)self;
		return result;
	}

	internal static unsafe std.od* xzj(std.pt* self)
	{
		std.od* result = (std.od*)self;
		return result;
	}

	internal static unsafe void rpl(std.od* self, int* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 4u);
	}

	internal static unsafe std.oh* rpm(std.pu* self)
	{
		std.oh* result = (std.oh*)self;
		return result;
	}

	internal static unsafe std.oh* xyl(std.le* self)
	{
		std.oh* result = xzk((std.pu*)self);
		return result;
	}

	internal static unsafe void rpn(std.oh* self, JpFormatLine* _Ptr, uint _Count)
	{
		// 92 bytes per JpFormatLine.
		rxm((void*)_Ptr, _Count * 92u);
	}

	internal static unsafe std.oj* rpo(std.pv* self)
	{
		std.oj* result = (std.oj*)self;
		return result;
	}

	internal static unsafe std.oj* xzl(std.pv* self)
	{
		std.oj* result = (std.oj*)self;
		return result;
	}

	internal static unsafe void rpp(std.oj* self, JpString* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 28u);
	}

	internal static unsafe std.om* rpq(std.mg* self)
	{
		std.om* result = (std.om*)self;
		return result;
	}

	internal static unsafe std.om* xyn(std.hq* self)
	{
		std.om* result = xzm((std.mg*)self);
		return result;
	}

	/// <summary>
	/// Both operands are viewed as the container base and handed to qqw; rpy below does the same
	/// for std.hd.
	/// </summary>
	internal static unsafe void rpr(std.hq* self, std.hq* _Right)
	{
		qqw((std._Container_base0*)self, (std._Container_base0*)_Right);
	}

	/// <summary>
	/// Frees one character more than the capacity to cover the terminator, and rqi then counts two
	/// bytes per character, so capacity 10 frees 22 bytes.
	/// </summary>
	internal static unsafe void rps(std.om* _Al, char* _Old_ptr, uint _Capacity)
	{
		rqi(_Al, _Old_ptr, _Capacity + 1u);
	}

	/// <summary>
	/// Hands the pointer member of the storage union to rxn, which is empty, so nothing changes
	/// here.
	/// </summary>
	internal static unsafe void rpt(std.ml._Bxty* self)
	{
		rxn((char**)self);
	}

	/// <summary>
	/// Ends the life of the heap pointer kept in the storage union. A raw pointer has nothing to
	/// tear down; the buffer itself is freed by the caller.
	/// </summary>
	internal static unsafe void rxn(char** _Ptr)
	{
	}

	/// <summary>
	/// Empty: no step is taken for this string object.
	/// </summary>
	internal static unsafe void rpu(std.ml* self)
	{
	}

	/// <summary>
	/// Reads the capacity word at byte offset 20, just after the size, through a raw offset rather
	/// than a named field. A capacity of 8 reports true and 7 reports false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rpv(std.ml* self)
	{
		return *(uint*)((byte*)self + 20) > 7;
	}

	/// <summary>
	/// Returns self; _Al is not read.
	/// </summary>
	internal static unsafe std.om* rpw(std.om* self, std.om* _Al)
	{
		std.om* result = self;
		return result;
	}

	internal static unsafe std.oo* rpx(std.mh* self)
	{
		std.oo* result = (std.oo*)self;
		return result;
	}

	internal static unsafe std.oo* xzn(std.mh* self)
	{
		std.oo* result = (std.oo*)self;
		return result;
	}

	internal static unsafe void rpy(std.hd* self, std.hd* _Right)
	{
		qqw((std._Container_base0*)self, (std._Container_base0*)_Right);
	}

	/// <summary>
	/// Capacity plus one for the terminator at one byte each, so capacity 15 frees 16 bytes through
	/// rqj.
	/// </summary>
	internal static unsafe void rpz(std.oo* _Al, sbyte* _Old_ptr, uint _Capacity)
	{
		rqj(_Al, _Old_ptr, _Capacity + 1u);
	}

	internal static unsafe void rqa(std.mm._Bxty* self)
	{
		rxo((sbyte**)self);
	}

	internal static unsafe void rxo(sbyte** _Ptr)
	{
	}

	internal static unsafe void rqb(std.mm* self)
	{
	}

	/// <summary>
	/// Same check for the narrow-character string, on its capacity field after the size. The inline
	/// limit here is 15 because each element is one byte instead of two.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool rqc(std.mm* self)
	{
		return self->_Myres > 15;
	}

	/// <summary>
	/// Copies one single-byte character; rqf below does the same for two-byte characters by moving
	/// them as a short.
	/// </summary>
	internal static unsafe void rqd(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// memmove gives the right result even when the two ranges overlap, and returning the
	/// destination lets callers chain.
	/// </summary>
	internal static unsafe sbyte* rqe(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		memmove(_First1, _First2, _Count);
		sbyte* result = _First1;
		return result;
	}

	internal static unsafe void rqf(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	/// <summary>
	/// Same assignment shape as rnh: other is ignored and self is returned.
	/// </summary>
	[SpecialName]
	internal static unsafe std.om* rqg(std.om* self, std.om* other)
	{
		return (std.om*)self;
	}

	internal static unsafe std.mv* xyu(std.pb* self)
	{
		std.mv* result = (std.mv*)self;
		return result;
	}

	internal static unsafe std.mz* xyw(std.pd* self)
	{
		std.mz* result = (std.mz*)self;
		return result;
	}

	internal static unsafe std.nb* xyx(std.pe* self)
	{
		std.nb* result = (std.nb*)self;
		return result;
	}

	internal static unsafe std.nd* xyy(std.pf* self)
	{
		std.nd* result = (std.nd*)self;
		return result;
	}

	internal static unsafe std.nf* xyz(std.pg* self)
	{
		std.nf* result = (std.nf*)self;
		return result;
	}

	internal static unsafe std.nh* xza(std.ph* self)
	{
		std.nh* result = (std.nh*)self;
		return result;
	}

	internal static unsafe std.pj* rqh(std.qb* self)
	{
		std.pj* result = (std.pj*)self;
		return result;
	}

	internal static unsafe std.no* xzd(std.pm* self)
	{
		std.no* result = (std.no*)self;
		return result;
	}

	internal static unsafe std.oh* xzk(std.pu* self)
	{
		std.oh* result = (std.oh*)self;
		return result;
	}

	internal static unsafe std.om* xzm(std.mg* self)
	{
		std.om* result = (std.om*)self;
		return result;
	}

	internal static unsafe void rqi(std.om* self, char* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count * 2u);
	}

	/// <summary>
	/// One byte per element, so the count itself is the byte count handed to rxm.
	/// </summary>
	internal static unsafe void rqj(std.oo* self, sbyte* _Ptr, uint _Count)
	{
		rxm((void*)_Ptr, _Count);
	}

	/// <summary>
	/// A fixed bound of int.MaxValue (2147483647), not derived from any container state.
	/// </summary>
	internal static int rqk()
	{
		return int.MaxValue;
	}

	/// <summary>
	/// Same as roa for signed ints: -1 against 3 returns _Right, and a tie returns _Left.
	/// </summary>
	internal static unsafe int* rqn(int* _Left, int* _Right)
	{
		int* result = (*_Left >= *_Right) ? _Left : _Right;
		return result;
	}

	/// <summary>
	/// The counted container starts one pointer size into the object, after its header.
	/// </summary>
	internal static unsafe uint rqp(hv* self)
	{
		return IntVecCount(&self->_Vec);
	}

	/// <summary>
	/// Counts through rip on the _Vec member, as rqp does through IntVecCount.
	/// </summary>
	internal static unsafe uint rqs(hw* self)
	{
		return rip(&self->_Vec);
	}

	/// <summary>
	/// Number of JpString elements: the span between first and last divided by the element size.
	/// </summary>
	internal static unsafe uint rip(std.lf* self)
	{
		JpString** first = (JpString**)self;
		return (uint)(*(first + 1) - *first);
	}

	/// <summary>
	/// Initial state: the pointer word is cleared and qwk resets the size at offset 4, with nothing
	/// freed, so this is for a holder that owns no block yet. rqz is the releasing counterpart.
	/// </summary>
	internal static unsafe void rqy(jy* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// True when the size is zero, so there is no block to release.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool xho(OneDimensionSize* size)
	{
		return *(int*)size == 0;
	}

	/// <summary>
	/// Frees an array block whose elements need no teardown.
	/// </summary>
	internal static unsafe void xhz(void* _Block)
	{
		delete(_Block, 0u);
	}

	/// <summary>
	/// An empty size means there is no block, so only the pointer is cleared; otherwise xhz frees
	/// the block first. Either way the pointer is zeroed before qwk resets the size, which leaves
	/// the same state that rqy produces.
	/// </summary>
	internal static unsafe void rqz(jy* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			xhz(*(void**)self);
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Initial state for the ColumnVector holder, matching rqy; sgx later fills it and rle empties
	/// it.
	/// </summary>
	internal static unsafe void rra(kb* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Releases the ColumnVector array from sgx, like rqz: an empty size only clears the pointer,
	/// otherwise every element frees its store and the block, cookie included, is freed first.
	/// </summary>
	internal static unsafe void rle(kb* self)
	{
		// The pointer is read before anything is cleared. The loop runs on the cookie count rather
		// than the stored size, so it tears down exactly as many elements as sgx built: with a
		// cookie of 3, xhm runs on elements 2, 1 and 0.
		ColumnVector* ptr = *(ColumnVector**)self;
		if (!xho((OneDimensionSize*)((byte*)self + 4)) && ptr != null)
		{
			nuint* cookie = (nuint*)ptr - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				xhm((GeneralMatrix*)(ptr + (i - 1)));
			}
			// The byte count mirrors what sgx requested: for 3 elements, 3 * sizeof(ColumnVector)
			// plus the pointer-size cookie.
			delete(cookie, (uint)(*cookie * (nuint)sizeof(ColumnVector)) + (uint)sizeof(nuint));
		}
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Allocates the ColumnVector array for the given size: the element count goes in a
	/// pointer-size cookie just before the elements (read back by rle), and each element starts
	/// as an empty matrix.
	/// </summary>
	internal static unsafe void sgx(kb* self, OneDimensionSize size)
	{
		// The first int of the size is taken as the element count, the same field xho tests. A
		// count of 0 allocates only the cookie.
		int count = *(int*)&size;
		nuint* cookie = (nuint*)@new((uint)(sizeof(nuint) + count * sizeof(ColumnVector)));
		*cookie = (nuint)count;
		ColumnVector* ptr = (ColumnVector*)(cookie + 1);
		for (int i = 0; i < count; i++)
		{
			ptr[i] = default(ColumnVector);
		}
		*(ColumnVector**)self = ptr;
		qwm((OneDimensionSize*)((byte*)self + 4), &size);
	}

	/// <summary>
	/// Vector deleting destructors. With bit 1 of flags the pointer is an array whose element count
	/// sits in the pointer-size cookie just before it, and every element is torn down from the last
	/// to the first; otherwise only the one object is. Bit 0 then frees the block, cookie included.
	/// </summary>
	internal static unsafe void* rxq(kc* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			// The cookie is the pointer-size word just before self. For 4 elements the loop tears
			// down indices 3, 2, 1 and 0.
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rri(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(kc)) + (uint)sizeof(nuint));
			}
			// Returns the cookie rather than self, giving the start of the whole block even when
			// bit 0 was clear and the block stays allocated.
			return cookie;
		}
		rri(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(kc));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rrn tearing down each element; rrp calls it with flags 3 to tear
	/// down and free.
	/// </summary>
	internal static unsafe void* rxr(jj* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rrn(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(jj)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rrn(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(jj));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with qzv per element; rrw calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxs(BaseJPRegModel_ModelOutput* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				qzv(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(BaseJPRegModel_ModelOutput)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		qzv(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(BaseJPRegModel_ModelOutput));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with qzh per element; rry calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxt(PermutationResults* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				qzh(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(PermutationResults)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		qzh(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(PermutationResults));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rle per element, so each element's ColumnVector array is released
	/// as well; rsa calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxu(kb* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rle(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(kb)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rle(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(kb));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rad per element; rsc calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxv(BestJPRegModel_ModelOutput* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rad(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(BestJPRegModel_ModelOutput)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rad(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(BestJPRegModel_ModelOutput));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rak per element; rse calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxw(MultipleGroupJPResults* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rak(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(MultipleGroupJPResults)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rak(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(MultipleGroupJPResults));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rrp per element. rrp itself runs rxr on its own array, so two array
	/// levels are torn down.
	/// </summary>
	internal static unsafe void* rxx(jr* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rrp(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(jr)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rrp(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(jr));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with raq per element; rsi calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxy(PartitionInfo* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				raq(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(PartitionInfo)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		raq(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(PartitionInfo));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rbd per element; rsk calls it with flags 3.
	/// </summary>
	internal static unsafe void* rxz(BasicJoinPTResults* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rbd(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(BasicJoinPTResults)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rbd(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(BasicJoinPTResults));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rsk per element, and rsk runs rxz on each element's inner array.
	/// </summary>
	internal static unsafe void* rya(jl* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rsk(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(jl)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rsk(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(jl));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rry per element, and rry runs rxt on each element's inner array.
	/// </summary>
	internal static unsafe void* ryb(jw* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rry(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(jw)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rry(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(jw));
		}
		return self;
	}

	/// <summary>
	/// Same scheme as rxq, with rbg per element; rsq calls it with flags 3.
	/// </summary>
	internal static unsafe void* ryc(MultipleKJoinPTResults* self, uint flags)
	{
		if ((flags & 2) != 0)
		{
			nuint* cookie = (nuint*)self - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				rbg(self + (i - 1));
			}
			if ((flags & 1) != 0)
			{
				delete(cookie, (uint)(*cookie * (nuint)sizeof(MultipleKJoinPTResults)) + (uint)sizeof(nuint));
			}
			return cookie;
		}
		rbg(self);
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(MultipleKJoinPTResults));
		}
		return self;
	}

	/// <summary>
	/// Assignment by reallocation: self's elements are released, a block of other's size is
	/// allocated, and then sgy is given other's element pointer to fill it. The size is passed by
	/// value, so sgx stores its own copy.
	/// </summary>
	internal static unsafe kb* rrc(kb* self, kb* other)
	{
		rle(self);
		sgx(self, *(OneDimensionSize*)((byte*)other + 4));
		sgy(self, *(ColumnVector**)other);
		return self;
	}

	/// <summary>
	/// Element teardown used by rxq: clears the pointer word and resets the size at offset 4,
	/// freeing nothing itself.
	/// </summary>
	internal static unsafe void rri(kc* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Initial state for the holder that rrl releases.
	/// </summary>
	internal static unsafe void rrk(jh* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// An empty size skips the pointer. Otherwise a non-null pointer goes to rxq with flags 3 (bit
	/// 1 for an array, bit 0 to free), so every element is torn down and the block is freed with
	/// its cookie. The holder ends cleared either way.
	/// </summary>
	internal static unsafe void rrl(jh* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			kc* ptr = *(kc**)self;
			if (ptr != null)
			{
				rxq(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rrm(jj* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Like rqz: the elements need no teardown, so xhz frees the block directly.
	/// </summary>
	internal static unsafe void rrn(jj* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			xhz(*(void**)self);
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rro(jr* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Like rrl, but rxr runs rrn on each element, and that frees each element's own block as well.
	/// </summary>
	internal static unsafe void rrp(jr* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			jj* ptr = *(jj**)self;
			if (ptr != null)
			{
				rxr(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rrq(jm* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Same release as rqz for this holder type.
	/// </summary>
	internal static unsafe void rrr(jm* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			xhz(*(void**)self);
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Reset only, as in rqy: the pointer is cleared and the size reset without freeing.
	/// </summary>
	internal static unsafe void rrs(ka* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rrv(jx* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rxs with flags 3 tears down each output with qzv and then frees the array.
	/// </summary>
	internal static unsafe void rrw(jx* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			BaseJPRegModel_ModelOutput* ptr = *(BaseJPRegModel_ModelOutput**)self;
			if (ptr != null)
			{
				rxs(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rrx(jw* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Releases the PermutationResults array through rxt; ryb calls this for each element of an
	/// outer array.
	/// </summary>
	internal static unsafe void rry(jw* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			PermutationResults* ptr = *(PermutationResults**)self;
			if (ptr != null)
			{
				rxt(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rrz(jv* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Releases the kb array through rxu. Its rle calls free each nested ColumnVector array in
	/// turn, so three levels of blocks are released.
	/// </summary>
	internal static unsafe void rsa(jv* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			kb* ptr = *(kb**)self;
			if (ptr != null)
			{
				rxu(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsb(ju* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rxv with flags 3 runs rad on each element and then frees the array.
	/// </summary>
	internal static unsafe void rsc(ju* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			BestJPRegModel_ModelOutput* ptr = *(BestJPRegModel_ModelOutput**)self;
			if (ptr != null)
			{
				rxv(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsd(jq* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rxw with flags 3 runs rak on each element and then frees the array.
	/// </summary>
	internal static unsafe void rse(jq* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			MultipleGroupJPResults* ptr = *(MultipleGroupJPResults**)self;
			if (ptr != null)
			{
				rxw(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsf(jo* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Top of the deepest chain here: rxx runs rrp on each jr, rrp runs rxr on its jj array, and
	/// rrn frees each jj's block with xhz.
	/// </summary>
	internal static unsafe void rsg(jo* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			jr* ptr = *(jr**)self;
			if (ptr != null)
			{
				rxx(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsh(jn* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rxy with flags 3 runs raq on each element and then frees the array.
	/// </summary>
	internal static unsafe void rsi(jn* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			PartitionInfo* ptr = *(PartitionInfo**)self;
			if (ptr != null)
			{
				rxy(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsj(jl* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rxz with flags 3 runs rbd on each element and then frees the array; rya calls this for each
	/// element of an outer array.
	/// </summary>
	internal static unsafe void rsk(jl* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			BasicJoinPTResults* ptr = *(BasicJoinPTResults**)self;
			if (ptr != null)
			{
				rxz(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsl(jk* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// rya calls rsk for each element, and rsk calls rxz, so the BasicJoinPTResults arrays inside
	/// the elements are freed before the outer array.
	/// </summary>
	internal static unsafe void rsm(jk* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			jl* ptr = *(jl**)self;
			if (ptr != null)
			{
				rya(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsn(ji* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// ryb calls rry for each element, and rry calls rxt, so the PermutationResults arrays inside
	/// the elements are freed before the outer array.
	/// </summary>
	internal static unsafe void rso(ji* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			jw* ptr = *(jw**)self;
			if (ptr != null)
			{
				ryb(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsp(jg* self)
	{
		*(int*)self = 0;
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// ryc with flags 3 runs rbg on each element and then frees the array.
	/// </summary>
	internal static unsafe void rsq(jg* self)
	{
		if (xho((OneDimensionSize*)((byte*)self + 4)))
		{
			*(int*)self = 0;
		}
		else
		{
			MultipleKJoinPTResults* ptr = *(MultipleKJoinPTResults**)self;
			if (ptr != null)
			{
				ryc(ptr, 3u);
			}
			*(int*)self = 0;
		}
		qwk((OneDimensionSize*)((byte*)self + 4));
	}

	internal static unsafe void rsr(jf* self)
	{
		*(int*)self = 0;
		// This type stores a two-dimensional size at offset 4, so it is reset through qwn rather
		// than qwk.
		qwn((TwoDimensionSize*)((byte*)self + 4));
	}

	/// <summary>
	/// Reads, through rfh, the count of the container that begins one pointer size into the object;
	/// rtd and rtg do the same with rey and rev.
	/// </summary>
	internal static unsafe uint rsy(ie* self)
	{
		return rfh((std.ja*)((byte*)self + sizeof(void*)));
	}

	internal static unsafe uint rtd(ik* self)
	{
		return rey((std.it*)((byte*)self + sizeof(void*)));
	}

	internal static unsafe uint rtg(ij* self)
	{
		return rev((std.iq*)((byte*)self + sizeof(void*)));
	}

	/// <summary>
	/// Resize for 16-byte jpRange elements, with first at offset 0 and last at offset 4. The size
	/// is (last - first) &gt;&gt; 4, so pointers 80 bytes apart give size 5.
	/// </summary>
	internal static unsafe void rtn(std.iq* self, uint _Newsize, std._Value_init_tag* _Val)
	{
		std.sa* left = rzi(self);
		std.ud* obj = (std.ud*)self;
		jpRange** ptr = (jpRange**)obj;
		jpRange** ptr2 = (jpRange**)((byte*)obj + 4);
		uint num = (uint)(*(int*)ptr2 - *(int*)ptr >> 4);
		// Shrink: for size 5 and _Newsize 3 the new end is first + 48 bytes. shg tears down
		// elements 3 and 4 before last is moved back. An equal size does nothing.
		if (_Newsize < num)
		{
			jpRange* ptr3 = (jpRange*)((byte*)*ptr + _Newsize * 16u);
			rzj(self, ptr3, *ptr2);
			shg(ptr3, *ptr2, left);
			*(int*)ptr2 = (int)ptr3;
		}
		else if (_Newsize > num)
		{
			// Capacity comes from the end pointer at offset 8. For size 5, capacity 8 and _Newsize
			// 7, the two new elements fit in place.
			uint num2 = (uint)(*(int*)((byte*)obj + 8) - *(int*)ptr >> 4);
			if (_Newsize > num2)
			{
				// Past capacity, for example _Newsize 10 with capacity 8, shh replaces the whole
				// block.
				shh(self, _Newsize, _Val);
			}
			else
			{
				// ptr4 is the old end; shi constructs the new elements from there, and its return
				// value becomes the new last.
				jpRange* ptr4 = *ptr2;
				*ptr2 = shi(ptr4, _Newsize - num, left);
				rzj(self, ptr4, ptr4);
			}
		}
	}

	internal static unsafe std.sa* rzi(std.iq* self)
	{
		std.sa* result = (std.sa*)self;
		return result;
	}

	/// <summary>
	/// Iterator bookkeeping for the range that is about to change. Iterators here keep no list, so
	/// there is nothing to update.
	/// </summary>
	internal static unsafe void rzj(std.iq* self, jpRange* _First, jpRange* _Last)
	{
	}

	/// <summary>
	/// Grows past capacity: a new block of the grown capacity (ssw) gets the value-initialised
	/// tail, then the kept elements are copied in front of it, and ssv swaps the block in.
	/// </summary>
	internal static unsafe void shh(std.iq* self, uint _Newsize, std._Value_init_tag* _Val)
	{
		uint num = rev(self);
		uint num2 = ssw(self, _Newsize);
		jpRange* newvec = (jpRange*)syr(num2 * (uint)sizeof(jpRange));
		shi(newvec + num, _Newsize - num, rzi(self));
		// sns copies from the old first pointer, which is read here before ssv replaces it.
		sns(*(jpRange**)self, *(jpRange**)self + num, newvec);
		ssv(self, newvec, _Newsize, num2);
	}

	/// <summary>
	/// Constructs _Count default jpRange values from _First on and returns the end of them.
	/// </summary>
	internal static unsafe jpRange* shi(jpRange* _First, uint _Count, std.sa* _Al)
	{
		// A _Count of zero returns _First unchanged; otherwise rbz constructs each element in
		// place.
		for (; _Count != 0; _Count--)
		{
			rbz(_First);
			_First++;
		}
		return _First;
	}

	internal static unsafe std.it* rto(std.it* _Val)
	{
		std.it* result = _Val;
		return result;
	}

	/// <summary>
	/// Empty: neither argument is touched.
	/// </summary>
	internal static unsafe void rtp(std.mn* _Left, std.mn* _Right)
	{
	}

	/// <summary>
	/// _Val1 goes to shs, and then rzv is handed three null pointers for the storage.
	/// </summary>
	internal static unsafe std.oy* rtr(std.oy* self, std._One_then_variadic_args_t tag, std.mo* _Val1)
	{
		shs(_Val1);
		rzv((std.sc*)self, null, null, null);
		return self;
	}

	/// <summary>
	/// Starts the vector storage empty: first, last and end all null. The siblings below do the
	/// same for the other element types.
	/// </summary>
	internal static unsafe std.sd* rzx(std.sd* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.se* rzz(std.se* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sf* sab(std.sf* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sh* sad(std.sh* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.si* sai(std.si* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sj* sak(std.sj* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sk* sam(std.sk* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sl* sao(std.sl* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sm* saq(std.sm* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sn* sas(std.sn* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.so* sau(std.so* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.sp* saw(std.sp* self)
	{
		*(void**)self = null;
		*((void**)self + 1) = null;
		*((void**)self + 2) = null;
		return self;
	}

	internal static unsafe std.pj* sav(std.pj* self)
	{
		std.pj* result = self;
		return result;
	}

	/// <summary>
	/// Same two steps as rtr: shy on _Val1, then rzx sets the pointer triple to null. The siblings
	/// down to ruu pair their own helpers the same way.
	/// </summary>
	internal static unsafe std.oz* rtt(std.oz* self, std._One_then_variadic_args_t tag, std.mq* _Val1)
	{
		shy(_Val1);
		rzx((std.sd*)self);
		return self;
	}

	internal static unsafe std.pa* rtv(std.pa* self, std._One_then_variadic_args_t tag, std.ms* _Val1)
	{
		sid(_Val1);
		rzz((std.se*)self);
		return self;
	}

	internal static unsafe std.pb* rtx(std.pb* self, std._One_then_variadic_args_t tag, std.mv* _Val1)
	{
		sig(_Val1);
		sab((std.sf*)self);
		return self;
	}

	/// <summary>
	/// Same resize as rtn for 80-byte jpAAPCValue elements: first and last 400 bytes apart give
	/// size 5, and shrinking to 2 moves the end to first + 160 after rwt tears down elements 2 to
	/// 4.
	/// </summary>
	internal static unsafe void rtz(std.ja* self, uint _Newsize, std._Value_init_tag* _Val)
	{
		std.mx* left = xxx(self);
		std.sh* obj = (std.sh*)self;
		jpAAPCValue** ptr = (jpAAPCValue**)obj;
		jpAAPCValue** ptr2 = (jpAAPCValue**)((byte*)obj + 4);
		uint num = (uint)((*(int*)ptr2 - *(int*)ptr) / 80);
		if (_Newsize < num)
		{
			jpAAPCValue* ptr3 = (jpAAPCValue*)((byte*)*ptr + _Newsize * 80u);
			sae(self, ptr3, *ptr2);
			rwt(ptr3, *ptr2, left);
			*(int*)ptr2 = (int)ptr3;
		}
		else if (_Newsize > num)
		{
			// Capacity comes from the end pointer at offset 8. Growing within it value-initialises
			// the new records with sil; beyond it, sik reallocates.
			uint num2 = (uint)((*(int*)((byte*)obj + 8) - *(int*)ptr) / 80);
			if (_Newsize > num2)
			{
				sik(self, _Newsize, _Val);
			}
			else
			{
				jpAAPCValue* ptr4 = *ptr2;
				*ptr2 = sil(ptr4, _Newsize - num, left);
				sae(self, ptr4, ptr4);
			}
		}
	}

	internal static unsafe std.mx* xxx(std.ja* self)
	{
		std.mx* result = (std.mx*)self;
		return result;
	}

	/// <summary>
	/// Empty, like rzj: there is no iterator bookkeeping to update before the range changes.
	/// </summary>
	internal static unsafe void sae(std.ja* self, jpAAPCValue* _First, jpAAPCValue* _Last)
	{
	}

	/// <summary>
	/// Tears down each jpAAPCValue in [_First, _Last).
	/// </summary>
	internal static unsafe void rwt(jpAAPCValue* _First, jpAAPCValue* _Last, std.mx* _Al)
	{
		while (_First != _Last)
		{
			// smv yields each element and smw tears it down through _Al; when _First equals _Last
			// nothing runs.
			smw(_Al, smv(_First));
			_First++;
		}
	}

	/// <summary>
	/// Same growth as shh, for jpAAPCValue elements: grown capacity from sdk, value-initialised
	/// tail, kept elements copied by sip, block swapped in by sth.
	/// </summary>
	internal static unsafe void sik(std.ja* self, uint _Newsize, std._Value_init_tag* _Val)
	{
		// num is the current size and num2 the grown capacity; sti then provides room for num2
		// records.
		uint num = rfh(self);
		uint num2 = sdk(self, _Newsize);
		std.mx* al = xxx(self);
		jpAAPCValue* newvec = sti(al, num2);
		sil(newvec + num, _Newsize - num, al);
		sip(*(jpAAPCValue**)self, num, newvec);
		sth(self, newvec, _Newsize, num2);
	}

	/// <summary>
	/// Value-initialises _Count jpAAPCValue records (all bytes zero) and returns the end of them.
	/// </summary>
	internal static unsafe jpAAPCValue* sil(jpAAPCValue* _First, uint _Count, std.mx* _Al)
	{
		// A zero count returns _First unchanged.
		for (; _Count != 0; _Count--)
		{
			*_First = default(jpAAPCValue);
			_First++;
		}
		return _First;
	}

	internal static unsafe std.ja* rua(std.ja* _Val)
	{
		std.ja* result = _Val;
		return result;
	}

	/// <summary>
	/// Empty: neither argument is touched.
	/// </summary>
	internal static unsafe void rub(std.mx* _Left, std.mx* _Right)
	{
	}

	internal static unsafe std.pc* rud(std.pc* self, std._One_then_variadic_args_t tag, std.mx* _Val1)
	{
		siq(_Val1);
		sad((std.sh*)self);
		return self;
	}

	internal static unsafe std.pd* ruf(std.pd* self, std._One_then_variadic_args_t tag, std.mz* _Val1)
	{
		sit(_Val1);
		sai((std.si*)self);
		return self;
	}

	internal static unsafe std.pe* ruh(std.pe* self, std._One_then_variadic_args_t tag, std.nb* _Val1)
	{
		six(_Val1);
		sak((std.sj*)self);
		return self;
	}

	internal static unsafe std.pf* ruj(std.pf* self, std._One_then_variadic_args_t tag, std.nd* _Val1)
	{
		sjb(_Val1);
		sam((std.sk*)self);
		return self;
	}

	internal static unsafe std.pg* rul(std.pg* self, std._One_then_variadic_args_t tag, std.nf* _Val1)
	{
		sjf(_Val1);
		sao((std.sl*)self);
		return self;
	}

	internal static unsafe std.ph* run(std.ph* self, std._One_then_variadic_args_t tag, std.nh* _Val1)
	{
		sjk(_Val1);
		saq((std.sm*)self);
		return self;
	}

	internal static unsafe std.pi* rup(std.pi* self, std._One_then_variadic_args_t tag, std.nj* _Val1)
	{
		sjq(_Val1);
		sas((std.sn*)self);
		return self;
	}

	/// <summary>
	/// There is no argument to forward: sav only returns self, and sau empties the pointer triple.
	/// </summary>
	internal static unsafe std.qb* rur(std.qb* self, std._Zero_then_variadic_args_t tag)
	{
		sav((std.pj*)self);
		sau((std.so*)self);
		return self;
	}

	internal static unsafe std.pm* ruu(std.pm* self, std._One_then_variadic_args_t tag, std.no* _Val1)
	{
		sjt(_Val1);
		saw((std.sp*)self);
		return self;
	}

	/// <summary>
	/// Steps 48 bytes at a time, the same jpClusterFormat stride rpb uses. sjx yields each element
	/// and sjy tears it down through _Al.
	/// </summary>
	internal static unsafe void ruw(jpClusterFormat* _First, jpClusterFormat* _Last, std.nq* _Al)
	{
		while ((nint)_First != (nint)_Last)
		{
			sjy(_Al, sjx(_First));
			_First = (jpClusterFormat*)((byte*)_First + 48);
		}
	}
}
