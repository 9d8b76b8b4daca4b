/*
 * Allocates and tears down the element storage behind a family of vectors that hold statistics
 * records, strings, numbers and nested vectors. Size helpers turn an element count into a byte
 * count, and send any count whose size would pass 32 bits to qqs. syr then turns that byte count
 * into a block. Destroy-range functions walk [first, last) and end each element where the type
 * needs it. The flag-taking destructors end one object and free it only when bit 0 is set.
 * Three-slot construction guards and five-slot reallocation guards use those range functions for
 * cleanup. The array-swap functions destroy and free a vector's old block before they install the
 * new first, last and end pointers.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Reads the count through an int view and widens it to uint, so a negative count becomes a
	/// value above 2147483647; sti's size helper then sends it to qqs. A zero count gives null from
	/// syr. The one-call wrappers down to spb follow this same shape with their own size helpers.
	/// </summary>
	internal unsafe static jpAAPCValue* sol(std.mx* _Al, uint* _Count)
	{
		jpAAPCValue* result = sti(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static jpLineSegment* som(std.mz* _Al, uint* _Count)
	{
		jpLineSegment* result = stj(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static jpEstValue* son(std.nb* _Al, uint* _Count)
	{
		jpEstValue* result = stk(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static jpBetaCoefficient* soo(std.nd* _Al, uint* _Count)
	{
		jpBetaCoefficient* result = stl(_Al, (uint)(*(int*)_Count));
		return result;
	}

	/// <summary>
	/// The short buffer's limit in syy is 2147483647, which still lies below every negative count
	/// read as uint, so a negative count reaches qqs here as well.
	/// </summary>
	internal unsafe static short* sop(std.nf* _Al, uint* _Count)
	{
		short* result = stm(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static std.jt* soq(std.nh* _Al, uint* _Count)
	{
		std.jt* result = stn(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static std.hy* sor(std.nj* _Al, uint* _Count)
	{
		std.hy* result = sto(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static NumOfObs* sos(std.no* _Al, uint* _Count)
	{
		NumOfObs* result = stp(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static jpClusterFormat* sot(std.nq* _Al, uint* _Count)
	{
		jpClusterFormat* result = stq(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static ExcludedDataPointValue* sou(std.ns* _Al, uint* _Count)
	{
		ExcludedDataPointValue* result = str(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static ib* sov(std.nu* _Al, uint* _Count)
	{
		ib* result = sts(_Al, (uint)(*(int*)_Count));
		return result;
	}

	/// <summary>
	/// Advances by a fixed 140-byte stride rather than by the type's size, and stops only on _First
	/// == _Last. _Last must therefore be reachable from _First in whole 140-byte steps.
	/// </summary>
	internal unsafe static void sow(jpCustomVarFormatLine* _First, jpCustomVarFormatLine* _Last, std.tb* _Al)
	{
		while (_First != _Last)
		{
			sym(_Al, syl(_First));
			_First = (jpCustomVarFormatLine*)((nint)_First + 140);
		}
	}

	/// <summary>
	/// Returns _Ptr unchanged; sow passes each element through it before handing it to sym.
	/// </summary>
	internal unsafe static jpCustomVarFormatLine* syl(jpCustomVarFormatLine* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Allocator destroy for a custom variable format line; its fields belong to the session's
	/// types and own no block in this layout.
	/// </summary>
	internal unsafe static void sym(std.tb* _Al, jpCustomVarFormatLine* _Ptr)
	{
	}

	internal unsafe static double* sox(std.ny* _Al, uint* _Count)
	{
		double* result = stw(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static jpAdjustVarFormat* soy(std.oa* _Al, uint* _Count)
	{
		jpAdjustVarFormat* result = stx(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static int* soz(std.od* _Al, uint* _Count)
	{
		int* result = sua(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static JpFormatLine* spa(std.oh* _Al, uint* _Count)
	{
		JpFormatLine* result = sub(_Al, (uint)(*(int*)_Count));
		return result;
	}

	internal unsafe static JpString* spb(std.oj* _Al, uint* _Count)
	{
		JpString* result = sue(_Al, (uint)(*(int*)_Count));
		return result;
	}

	/// <summary>
	/// Allocates room for _Count JpStrings; a count whose size would not fit in 32 bits goes to
	/// qqs.
	/// </summary>
	internal unsafe static JpString* sue(std.oj* _Al, uint _Count)
	{
		uint size = (uint)sizeof(JpString);
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		// A count of 3 asks syr for three times sizeof(JpString) bytes, and a count of 0 asks for
		// nothing and gets null.
		return (JpString*)syr(_Count * size);
	}

	/// <summary>
	/// Destructor of a jpClusterFormat: its name string at offset 20 and its list of variable
	/// formats at offset 8 end.
	/// </summary>
	internal unsafe static void xhn(jpClusterFormat* self)
	{
		// The string is ended before the vector, which is the reverse of their offsets. VecTidy
		// gets a 160-byte element size and a null callback.
		StringDestroy((std.hd*)((nint)self + 20));
		VecTidy((void*)((nint)self + 8), 160u, null);
	}

	/// <summary>
	/// Destructor of an ExcludedDataPointValue: its three strings end, last first.
	/// </summary>
	internal unsafe static void qyd(ExcludedDataPointValue* self)
	{
		// Treats the record as exactly three JpStrings laid end to end, at text, text + 1 and text
		// + 2.
		JpString* text = (JpString*)self;
		JpStringDestroy(text + 2);
		JpStringDestroy(text + 1);
		JpStringDestroy(text);
	}

	/// <summary>
	/// Vector destructors: the elements end, the block is freed and the vector is left empty.
	/// </summary>
	internal unsafe static void DoubleVecDestroy(std.hy* self)
	{
		// Doubles need no per-element work, so only the 8-byte element size goes to VecTidy and
		// the callback is null.
		VecTidy(self, 8u, null);
	}

	internal unsafe static void rir(std.lf* self)
	{
		// Each JpString in the vector is destroyed through the callback as VecTidy walks it.
		VecTidy(self, (uint)sizeof(JpString), p => JpStringDestroy((JpString*)p));
	}

	internal unsafe static void rzr(std.ir* self)
	{
		// Hands the whole teardown of this vector to scp.
		scp(self);
	}

	/// <summary>
	/// Ends the cluster format first and frees its 48 bytes second, and frees only when bit 0 of
	/// flags is set. With flags 0 the storage is left to the caller. Returns self either way. spd
	/// through spn keep this order, because freeing first would leave the destructor reading
	/// released memory.
	/// </summary>
	internal unsafe static void* spc(jpClusterFormat* self, uint flags)
	{
		xhn(self);
		if ((flags & 1) != 0)
		{
			delete(self, 48u);
		}
		return self;
	}

	/// <summary>
	/// 84 bytes is three JpStrings in the 4-byte layout, which matches how qyd views the record.
	/// </summary>
	internal unsafe static void* spd(ExcludedDataPointValue* self, uint flags)
	{
		qyd(self);
		if ((flags & 1) != 0)
		{
			delete(self, 84u);
		}
		return self;
	}

	/// <summary>
	/// 12 bytes is the three pointer slots of a vector header in the 4-byte layout.
	/// </summary>
	internal unsafe static void* spe(std.lf* self, uint flags)
	{
		rir(self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* spf(std.ir* self, uint flags)
	{
		rzr(self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	/// <summary>
	/// 80 is the same per-element size that syu uses when allocating jpAAPCValue arrays.
	/// </summary>
	internal unsafe static void* spg(jpAAPCValue* self, uint flags)
	{
		rch(self);
		if ((flags & 1) != 0)
		{
			delete(self, 80u);
		}
		return self;
	}

	/// <summary>
	/// 144 matches the element size in syv.
	/// </summary>
	internal unsafe static void* sph(jpLineSegment* self, uint flags)
	{
		rcd(self);
		if ((flags & 1) != 0)
		{
			delete(self, 144u);
		}
		return self;
	}

	/// <summary>
	/// 48 matches the element size in syw.
	/// </summary>
	internal unsafe static void* spi(jpEstValue* self, uint flags)
	{
		rbm(self);
		if ((flags & 1) != 0)
		{
			delete(self, 48u);
		}
		return self;
	}

	/// <summary>
	/// 40 matches the element size in syx.
	/// </summary>
	internal unsafe static void* spj(jpBetaCoefficient* self, uint flags)
	{
		rbw(self);
		if ((flags & 1) != 0)
		{
			delete(self, 40u);
		}
		return self;
	}

	internal unsafe static void* spk(std.jt* self, uint flags)
	{
		rgv(self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* spl(std.hy* self, uint flags)
	{
		DoubleVecDestroy(self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* spm(std.hd* self, uint flags)
	{
		StringDestroy(self);
		if ((flags & 1) != 0)
		{
			delete(self, 24u);
		}
		return self;
	}

	/// <summary>
	/// 28 is the same stride that rxb walks over NumOfObs ranges.
	/// </summary>
	internal unsafe static void* spn(NumOfObs* self, uint flags)
	{
		spo(self);
		if ((flags & 1) != 0)
		{
			delete(self, 28u);
		}
		return self;
	}

	/// <summary>
	/// The hv at offset 8 is the only part of a NumOfObs that gets torn down here.
	/// </summary>
	internal unsafe static void spo(NumOfObs* self)
	{
		rqo((hv*)((nint)self + 8));
	}

	/// <summary>
	/// Destructor of an hv: its vector of ints ends.
	/// </summary>
	internal unsafe static void rqo(hv* self)
	{
		VecTidy(&self->_Vec, 4u, null);
	}

	/// <summary>
	/// The holder keeps its allocator pointer in its first slot and a JpString right after it at
	/// offset 4. The string is destroyed in place through sma, and the holder's own storage is left
	/// untouched.
	/// </summary>
	internal unsafe static void spp(std.uf* self)
	{
		sma(*(std.oj**)self, syi(spq(self)));
	}

	internal unsafe static JpString* spq(std.uf* self)
	{
		return (JpString*)((nint)self + 4);
	}

	internal unsafe static void spr(std.uh* self)
	{
		syn(*(std.od**)self, syd(sps(self)));
	}

	internal unsafe static int* sps(std.uh* self)
	{
		return (int*)((nint)self + 4);
	}

	/// <summary>
	/// Same pattern with the double at offset 8 instead of 4. syo does nothing for a double, so
	/// this call changes no memory.
	/// </summary>
	internal unsafe static void spt(std.uj* self)
	{
		syo(*(std.ny**)self, sya(spu(self)));
	}

	internal unsafe static double* spu(std.uj* self)
	{
		return (double*)((nint)self + 8);
	}

	/// <summary>
	/// The jpRange also sits at offset 8. Unlike an int or a double, it is ended through rca.
	/// </summary>
	internal unsafe static void spv(std.ur* self)
	{
		sux(*(std.sa**)self, sxq(spw(self)));
	}

	internal unsafe static jpRange* spw(std.ur* self)
	{
		return (jpRange*)((nint)self + 8);
	}

	/// <summary>
	/// Allocator destroy for one element: a string ends; ints, doubles and ranges need nothing
	/// more than their own destructor.
	/// </summary>
	internal unsafe static void sma(std.oj* _Al, JpString* _Ptr)
	{
		JpStringDestroy(_Ptr);
	}

	internal unsafe static void syn(std.od* _Al, int* _Ptr)
	{
	}

	internal unsafe static void syo(std.ny* _Al, double* _Ptr)
	{
	}

	internal unsafe static void sux(std.sa* _Al, jpRange* _Ptr)
	{
		rca(_Ptr);
	}

	/// <summary>
	/// These pass-through helpers return their argument unchanged.
	/// </summary>
	internal unsafe static JpString* syi(JpString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static int* syd(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* sya(double* _Arg)
	{
		return _Arg;
	}

	internal unsafe static jpRange* sxq(jpRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static double* syp(double* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroy-range functions: each element in [_First, _Last) ends in turn. Ints, doubles,
	/// shorts and pointers need nothing.
	/// </summary>
	internal unsafe static void rwc(JpString* _First, JpString* _Last, std.oj* _Al)
	{
		// An empty range with equal ends does no work. Both ends must point into the same block,
		// or the != test never stops the loop.
		for (; _First != _Last; _First++)
		{
			sma(_Al, syi(_First));
		}
	}

	internal unsafe static void rxd(JpFormatLine* _First, JpFormatLine* _Last, std.oh* _Al)
	{
		// A format line's fields belong to the session's types; in this layout it owns no block.
	}

	/// <summary>
	/// Does nothing, since ints own nothing. This lets sqe, sqg and stz call a range destroy for
	/// ints in the same way as for other types.
	/// </summary>
	internal unsafe static void rvr(int* _First, int* _Last, std.od* _Al)
	{
	}

	internal unsafe static void rvm(jpAdjustVarFormat* _First, jpAdjustVarFormat* _Last, std.oa* _Al)
	{
		// An adjustment format's fields belong to the session's types; in this layout it owns no
		// block.
	}

	internal unsafe static void rxc(double* _First, double* _Last, std.ny* _Al)
	{
	}

	/// <summary>
	/// Each ib holds a vector of 84-byte ExcludedDataPointValue records. Tidying that vector runs
	/// qyd on each record. The ib slot itself is not freed here.
	/// </summary>
	internal unsafe static void rvc(ib* _First, ib* _Last, std.nu* _Al)
	{
		for (; _First != _Last; _First++)
		{
			VecTidy(&_First->_Vec, 84u, p => qyd((ExcludedDataPointValue*)p));
		}
	}

	/// <summary>
	/// Steps in 28-byte strides, the NumOfObs size that spn frees, and passes each element through
	/// snj before snk.
	/// </summary>
	internal unsafe static void rxb(NumOfObs* _First, NumOfObs* _Last, std.no* _Al)
	{
		while (_First != _Last)
		{
			snk(_Al, snj(_First));
			_First = (NumOfObs*)((nint)_First + 28);
		}
	}

	internal unsafe static void rwy(std.jt* _First, std.jt* _Last, std.nh* _Al)
	{
		for (; _First != _Last; _First++)
		{
			sne(_Al, snd(_First));
		}
	}

	internal unsafe static void rwx(short* _First, short* _Last, std.nf* _Al)
	{
	}

	internal unsafe static void rww(jpBetaCoefficient* _First, jpBetaCoefficient* _Last, std.nd* _Al)
	{
		for (; _First != _Last; _First++)
		{
			snc(_Al, snb(_First));
		}
	}

	internal unsafe static void rwv(jpEstValue* _First, jpEstValue* _Last, std.nb* _Al)
	{
		for (; _First != _Last; _First++)
		{
			sna(_Al, smz(_First));
		}
	}

	internal unsafe static void rwu(jpLineSegment* _First, jpLineSegment* _Last, std.mz* _Al)
	{
		for (; _First != _Last; _First++)
		{
			smy(_Al, smx(_First));
		}
	}

	/// <summary>
	/// Destroys the double vector inside each ii, reached through smt. The ii slots themselves stay
	/// allocated.
	/// </summary>
	internal unsafe static void rws(ii* _First, ii* _Last, std.mv* _Al)
	{
		for (; _First != _Last; _First++)
		{
			DoubleVecDestroy(&smt(_First)->_Vec);
		}
	}

	internal unsafe static void rwr(std.ir* _First, std.ir* _Last, std.ms* _Al)
	{
		for (; _First != _Last; _First++)
		{
			sms(_Al, smr(_First));
		}
	}

	/// <summary>
	/// Only table pointers are stored, and this range does nothing to the tables they point at.
	/// </summary>
	internal unsafe static void rwq(jpTable** _First, jpTable** _Last, std.mq* _Al)
	{
	}

	internal unsafe static void rwp(std.lf* _First, std.lf* _Last, std.mo* _Al)
	{
		for (; _First != _Last; _First++)
		{
			smq(_Al, smp(_First));
		}
	}

	/// <summary>
	/// This guard runs when a reallocation is abandoned. The guard is five pointer-size slots:
	/// allocator, new block, element count, first and last constructed. A nonzero new block means
	/// it is still owned by the guard. Its constructed range is destroyed, and then the block is
	/// freed with the element count. When that
	/// pointer is zero, ownership has already passed on and nothing is done.
	/// </summary>
	internal unsafe static void spx(std.lf._Reallocation_guard* guard)
	{
		if (((void**)guard)[1] != null)
		{
			rwc(((JpString**)guard)[3], ((JpString**)guard)[4], *(std.oj**)guard);
			rpp(*(std.oj**)guard, ((JpString**)guard)[1], (uint)((nuint*)guard)[2]);
		}
	}

	/// <summary>
	/// Commits the guard: first moves up to current, so the range spz would destroy becomes empty.
	/// Returns current, the end of what was built. Each later trio of methods repeats this commit,
	/// destroy and set-up pattern for its own element type.
	/// </summary>
	internal unsafe static JpString* spy(std.uu* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (JpString*)((void**)self)[1];
	}

	/// <summary>
	/// Destroys [first, current) through rwc. After spy that range is empty, so a committed guard
	/// destroys nothing.
	/// </summary>
	internal unsafe static void spz(std.uu* self)
	{
		rwc((JpString*)((void**)self)[0], (JpString*)((void**)self)[1], (std.oj*)((void**)self)[2]);
	}

	/// <summary>
	/// This sets up a construction guard over _Dest. The first field and the current field both
	/// start at _Dest, and the allocator is kept in the third pointer slot. If construction stops
	/// part way, spz destroys exactly the elements between the first and current fields.
	/// </summary>
	internal unsafe static std.uu* sqa(std.uu* self, JpString* _Dest, std.oj* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static JpFormatLine* sqb(std.uv* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (JpFormatLine*)((void**)self)[1];
	}

	internal unsafe static void sqc(std.uv* self)
	{
		rxd((JpFormatLine*)((void**)self)[0], (JpFormatLine*)((void**)self)[1], (std.oh*)((void**)self)[2]);
	}

	internal unsafe static std.uv* sqd(std.uv* self, JpFormatLine* _Dest, std.oh* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static void sqe(std.hx._Reallocation_guard* guard)
	{
		// Int version of the spx guard. Its range destroy is a no-op, so only the free through rpl
		// has any effect.
		if (((void**)guard)[1] != null)
		{
			rvr(((int**)guard)[3], ((int**)guard)[4], *(std.od**)guard);
			rpl(*(std.od**)guard, ((int**)guard)[1], (uint)((nuint*)guard)[2]);
		}
	}

	internal unsafe static int* sqf(std.uw* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (int*)((void**)self)[1];
	}

	internal unsafe static void sqg(std.uw* self)
	{
		// rvr does nothing, so this destroy leaves ints as they are whatever the range.
		rvr((int*)((void**)self)[0], (int*)((void**)self)[1], (std.od*)((void**)self)[2]);
	}

	internal unsafe static std.uw* sqh(std.uw* self, int* _Dest, std.od* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpAdjustVarFormat* sqi(std.ux* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpAdjustVarFormat*)((void**)self)[1];
	}

	internal unsafe static void sqj(std.ux* self)
	{
		// rvm has an empty body, so this destroy does no work for adjustment formats.
		rvm((jpAdjustVarFormat*)((void**)self)[0], (jpAdjustVarFormat*)((void**)self)[1], (std.oa*)((void**)self)[2]);
	}

	internal unsafe static std.ux* sqk(std.ux* self, jpAdjustVarFormat* _Dest, std.oa* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static void sql(std.hy._Reallocation_guard* guard)
	{
		// Double version of the spx guard. rxc does nothing, so only the free through rph acts.
		if (((void**)guard)[1] != null)
		{
			rxc(((double**)guard)[3], ((double**)guard)[4], *(std.ny**)guard);
			rph(*(std.ny**)guard, ((double**)guard)[1], (uint)((nuint*)guard)[2]);
		}
	}

	internal unsafe static double* sqm(std.uy* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (double*)((void**)self)[1];
	}

	internal unsafe static void sqn(std.uy* self)
	{
		rxc((double*)((void**)self)[0], (double*)((void**)self)[1], (std.ny*)((void**)self)[2]);
	}

	internal unsafe static std.uy* sqo(std.uy* self, double* _Dest, std.ny* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static ib* sqp(std.uz* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (ib*)((void**)self)[1];
	}

	internal unsafe static void sqq(std.uz* self)
	{
		// Each ib in the abandoned range has its inner record vector tidied by rvc.
		rvc((ib*)((void**)self)[0], (ib*)((void**)self)[1], (std.nu*)((void**)self)[2]);
	}

	internal unsafe static std.uz* sqr(std.uz* self, ib* _Dest, std.nu* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static ExcludedDataPointValue* sqs(std.va* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (ExcludedDataPointValue*)((void**)self)[1];
	}

	internal unsafe static void sqt(std.va* self)
	{
		ruz((ExcludedDataPointValue*)((void**)self)[0], (ExcludedDataPointValue*)((void**)self)[1], (std.ns*)((void**)self)[2]);
	}

	internal unsafe static std.va* squ(std.va* self, ExcludedDataPointValue* _Dest, std.ns* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpClusterFormat* sqv(std.vb* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpClusterFormat*)((void**)self)[1];
	}

	internal unsafe static void sqw(std.vb* self)
	{
		ruw((jpClusterFormat*)((void**)self)[0], (jpClusterFormat*)((void**)self)[1], (std.nq*)((void**)self)[2]);
	}

	internal unsafe static std.vb* sqx(std.vb* self, jpClusterFormat* _Dest, std.nq* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static NumOfObs* sqy(std.vd* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (NumOfObs*)((void**)self)[1];
	}

	internal unsafe static void sqz(std.vd* self)
	{
		rxb((NumOfObs*)((void**)self)[0], (NumOfObs*)((void**)self)[1], (std.no*)((void**)self)[2]);
	}

	internal unsafe static std.vd* sra(std.vd* self, NumOfObs* _Dest, std.no* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static std.hy* srb(std.ve* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (std.hy*)((void**)self)[1];
	}

	internal unsafe static void srd(std.ve* self)
	{
		rwz((std.hy*)((void**)self)[0], (std.hy*)((void**)self)[1], (std.nj*)((void**)self)[2]);
	}

	internal unsafe static std.ve* sre(std.ve* self, std.hy* _Dest, std.nj* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static std.jt* srf(std.vf* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (std.jt*)((void**)self)[1];
	}

	internal unsafe static void srg(std.vf* self)
	{
		rwy((std.jt*)((void**)self)[0], (std.jt*)((void**)self)[1], (std.nh*)((void**)self)[2]);
	}

	internal unsafe static std.vf* srh(std.vf* self, std.jt* _Dest, std.nh* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static short* sri(std.vg* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (short*)((void**)self)[1];
	}

	internal unsafe static void srj(std.vg* self)
	{
		// rwx has an empty body, so abandoning a short range frees nothing here.
		rwx((short*)((void**)self)[0], (short*)((void**)self)[1], (std.nf*)((void**)self)[2]);
	}

	internal unsafe static std.vg* srk(std.vg* self, short* _Dest, std.nf* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpBetaCoefficient* srl(std.vh* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpBetaCoefficient*)((void**)self)[1];
	}

	internal unsafe static void srm(std.vh* self)
	{
		rww((jpBetaCoefficient*)((void**)self)[0], (jpBetaCoefficient*)((void**)self)[1], (std.nd*)((void**)self)[2]);
	}

	internal unsafe static std.vh* srn(std.vh* self, jpBetaCoefficient* _Dest, std.nd* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpEstValue* sro(std.vi* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpEstValue*)((void**)self)[1];
	}

	internal unsafe static void srp(std.vi* self)
	{
		rwv((jpEstValue*)((void**)self)[0], (jpEstValue*)((void**)self)[1], (std.nb*)((void**)self)[2]);
	}

	internal unsafe static std.vi* srq(std.vi* self, jpEstValue* _Dest, std.nb* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpLineSegment* srr(std.vj* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpLineSegment*)((void**)self)[1];
	}

	internal unsafe static void srs(std.vj* self)
	{
		rwu((jpLineSegment*)((void**)self)[0], (jpLineSegment*)((void**)self)[1], (std.mz*)((void**)self)[2]);
	}

	internal unsafe static std.vj* srt(std.vj* self, jpLineSegment* _Dest, std.mz* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpAAPCValue* sru(std.vk* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpAAPCValue*)((void**)self)[1];
	}

	internal unsafe static void srv(std.vk* self)
	{
		rwt((jpAAPCValue*)((void**)self)[0], (jpAAPCValue*)((void**)self)[1], (std.mx*)((void**)self)[2]);
	}

	internal unsafe static std.vk* srw(std.vk* self, jpAAPCValue* _Dest, std.mx* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static void srx(std.ja._Reallocation_guard* guard)
	{
		// jpAAPCValue version: the constructed range is ended through rwt before roi frees the
		// block using the element count.
		if (((void**)guard)[1] != null)
		{
			rwt(((jpAAPCValue**)guard)[3], ((jpAAPCValue**)guard)[4], *(std.mx**)guard);
			roi(*(std.mx**)guard, ((jpAAPCValue**)guard)[1], (uint)((nuint*)guard)[2]);
		}
	}

	internal unsafe static ii* sry(std.vl* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (ii*)((void**)self)[1];
	}

	internal unsafe static void srz(std.vl* self)
	{
		rws((ii*)((void**)self)[0], (ii*)((void**)self)[1], (std.mv*)((void**)self)[2]);
	}

	internal unsafe static std.vl* ssa(std.vl* self, ii* _Dest, std.mv* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static std.ir* ssb(std.vm* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (std.ir*)((void**)self)[1];
	}

	internal unsafe static void ssc(std.vm* self)
	{
		rwr((std.ir*)((void**)self)[0], (std.ir*)((void**)self)[1], (std.ms*)((void**)self)[2]);
	}

	internal unsafe static std.vm* ssd(std.vm* self, std.ir* _Dest, std.ms* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpTable** sse(std.vn* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpTable**)((void**)self)[1];
	}

	internal unsafe static void ssf(std.vn* self)
	{
		// rwq has an empty body, so the table pointers are simply dropped.
		rwq((jpTable**)((void**)self)[0], (jpTable**)((void**)self)[1], (std.mq*)((void**)self)[2]);
	}

	internal unsafe static std.vn* ssg(std.vn* self, jpTable** _Dest, std.mq* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static std.lf* ssh(std.vo* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (std.lf*)((void**)self)[1];
	}

	internal unsafe static void ssi(std.vo* self)
	{
		rwp((std.lf*)((void**)self)[0], (std.lf*)((void**)self)[1], (std.mo*)((void**)self)[2]);
	}

	internal unsafe static std.vo* ssj(std.vo* self, std.lf* _Dest, std.mo* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpCalcData** ssk(std.vp* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpCalcData**)((void**)self)[1];
	}

	internal unsafe static void ssl(std.vp* self)
	{
		shp((jpCalcData**)((void**)self)[0], (jpCalcData**)((void**)self)[1], (std.mn*)((void**)self)[2]);
	}

	internal unsafe static std.vp* ssm(std.vp* self, jpCalcData** _Dest, std.mn* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static jpRange* ssn(std.vq* self)
	{
		((void**)self)[0] = ((void**)self)[1];
		return (jpRange*)((void**)self)[1];
	}

	internal unsafe static void sso(std.vq* self)
	{
		shg((jpRange*)((void**)self)[0], (jpRange*)((void**)self)[1], (std.sa*)((void**)self)[2]);
	}

	internal unsafe static std.vq* ssp(std.vq* self, jpRange* _Dest, std.sa* _Al_)
	{
		((void**)self)[0] = _Dest;
		((void**)self)[1] = _Dest;
		((void**)self)[2] = _Al_;
		return self;
	}

	internal unsafe static void ssq(std.iq._Reallocation_guard* guard)
	{
		// jpRange version: shg ends each constructed range, then sfs frees the block.
		if (((void**)guard)[1] != null)
		{
			shg(((jpRange**)guard)[3], ((jpRange**)guard)[4], *(std.sa**)guard);
			sfs(*(std.sa**)guard, ((jpRange**)guard)[1], (uint)((nuint*)guard)[2]);
		}
	}

	/// <summary>
	/// Reads the element pointer that ryh stores in the iterator's first slot, and returns it
	/// through syp unchanged.
	/// </summary>
	internal unsafe static double* ssr(std.ge* self)
	{
		return syp(*(double**)self);
	}

	/// <summary>
	/// Sets the empty vector state: first, last and end are all null. Size and capacity then read
	/// as zero, and a later ssv finds no block to free.
	/// </summary>
	internal unsafe static std.ud* sss(std.ud* self)
	{
		((void**)self)[0] = null;
		((void**)self)[1] = null;
		((void**)self)[2] = null;
		return self;
	}

	/// <summary>
	/// Builds an iterator at _Ptr that is bound to the container object snr returns for this
	/// vector.
	/// </summary>
	internal unsafe static std.qx* sst(std.iq* self, std.qx* result, jpRange* _Ptr)
	{
		scf(result, _Ptr, (std._Container_base0*)snr((std.ud*)self));
		return result;
	}

	/// <summary>
	/// Iterator constructors: the iterator holds the element pointer and is bound to the
	/// container.
	/// </summary>
	internal unsafe static std.qx* scf(std.qx* result, jpRange* _Ptr, std._Container_base0* _Pvector)
	{
		*(jpRange**)result = _Ptr;
		qqy((std._Iterator_base0*)result, _Pvector);
		return result;
	}

	internal unsafe static std.ge* ryh(std.ge* result, double* _Ptr, std._Container_base0* _Pvector)
	{
		*(double**)result = _Ptr;
		qqy((std._Iterator_base0*)result, _Pvector);
		return result;
	}

	internal unsafe static std.qh* scg(std.qh* result, int* _Ptr, std._Container_base0* _Pvector)
	{
		*(int**)result = _Ptr;
		qqy((std._Iterator_base0*)result, _Pvector);
		return result;
	}

	internal unsafe static std.qi* sch(std.qi* result, JpString* _Ptr, std._Container_base0* _Pvector)
	{
		*(JpString**)result = _Ptr;
		qqy((std._Iterator_base0*)result, _Pvector);
		return result;
	}

	/// <summary>
	/// qqv runs on the storage before any pointer changes. If a block exists, its [first, last)
	/// elements are ended through shg and the block is freed with end - first as its count; a null
	/// first skips this step. The new pointers follow: with _Newsize 3 and _Newcapacity 5, last is
	/// _Newvec + 3 and end is _Newvec + 5. _Newvec must not be the old block, because that block is
	/// freed first.
	/// </summary>
	internal unsafe static void ssv(std.iq* self, jpRange* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.ud* storage = (std.ud*)self;
		jpRange** first = (jpRange**)storage;
		jpRange** last = (jpRange**)((void**)storage + 1);
		jpRange** end = (jpRange**)((void**)storage + 2);
		qqv((std._Container_base0*)storage);
		if (*first != null)
		{
			std.sa* allocator = rzi(self);
			shg(*first, *last, allocator);
			sfs(allocator, *first, (uint)(*end - *first));
		}
		*first = _Newvec;
		*last = _Newvec + _Newsize;
		*end = _Newvec + _Newcapacity;
	}

	/// <summary>
	/// New capacity is 1.5 times the current one, raised to _Newsize if that falls short, and
	/// capped at the maximum. The test num &gt; max - num/2 catches the cap without computing a sum
	/// past it. Capacity 10 with request 11 gives 15. Capacity 0 with request 1 gives 1. Capacity
	/// 200000000 gives 268435455, because it exceeds 268435455 - 100000000 = 168435455.
	/// </summary>
	internal unsafe static uint ssw(std.iq* self, uint _Newsize)
	{
		uint num = suf(self);
		uint num2 = ssx(self);
		uint result;
		if (num > num2 - num / 2)
		{
			result = num2;
			return result;
		}
		uint num3 = num + num / 2;
		if (num3 < _Newsize)
		{
			result = _Newsize;
			return result;
		}
		result = num3;
		return result;
	}

	/// <summary>
	/// Capacity in 16-byte jpRange elements: the span between first and end.
	/// </summary>
	internal unsafe static uint suf(std.iq* self)
	{
		jpRange** first = (jpRange**)self;
		// Pointer subtraction counts elements, not bytes: two pointers 48 bytes apart give 3.
		return (uint)(*(first + 2) - *first);
	}

	/// <summary>
	/// Largest jpRange count whose byte size fits in 32 bits.
	/// </summary>
	internal unsafe static uint ssx(std.iq* self)
	{
		// 268435455 times 16 is 4294967280, the largest multiple of 16 that fits in 32 bits.
		return 268435455u;
	}

	internal unsafe static std.sa* ssy(std.sa* allocator)
	{
		return allocator;
	}

	internal unsafe static std.vr* ssz(std.vr* self)
	{
		((void**)self)[0] = null;
		((void**)self)[1] = null;
		((void**)self)[2] = null;
		return self;
	}

	/// <summary>
	/// One pointer-size slot per calc-data pointer; a zero count gives null.
	/// </summary>
	internal unsafe static jpCalcData** sta(std.mn* allocator, uint _Count)
	{
		return (jpCalcData**)syr(syq(_Count));
	}

	/// <summary>
	/// Allocates _Bytes bytes through qqt. A zero request gives null without allocating.
	/// </summary>
	internal unsafe static void* syr(uint _Bytes)
	{
		void* result = null;
		if (_Bytes != 0)
		{
			result = qqt(_Bytes);
		}
		return result;
	}

	/// <summary>
	/// Byte size for _Count slots of pointer size. The int buffers use the same helper, so with
	/// 8-byte pointers they get twice the room they need, which is harmless. A count whose size
	/// would not fit in 32 bits goes to qqs.
	/// </summary>
	internal unsafe static uint syq(uint _Count)
	{
		uint size = (uint)sizeof(void*);
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		return _Count * size;
	}

	/// <summary>
	/// Byte size for _Count vectors (std.lf, std.ir, std.jt, std.hy elements), three pointers each.
	/// </summary>
	internal unsafe static uint sys(uint _Count)
	{
		// For example, if sizeof(std.hy) is 12, any count above 357913941 goes to qqs, since
		// 357913941 times 12 is 4294967292.
		uint size = (uint)sizeof(std.hy);
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		return _Count * size;
	}

	/// <summary>
	/// Byte size for _Count 16-byte records of the 4-byte layout (ii, ib, list nodes): a header or
	/// link of pointer size plus a vector, so four pointer sizes each.
	/// </summary>
	internal unsafe static uint syt(uint _Count)
	{
		// With 8-byte pointers the record size is 32, so any count above 134217727 goes to qqs.
		uint size = (uint)(4 * sizeof(void*));
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		return _Count * size;
	}

	internal unsafe static std.mn* stb(std.mn* allocator)
	{
		return allocator;
	}

	internal unsafe static std.lf* stc(std.mo* allocator, uint _Count)
	{
		return (std.lf*)syr(sys(_Count));
	}

	internal unsafe static jpTable** ste(std.mq* allocator, uint _Count)
	{
		return (jpTable**)syr(syq(_Count));
	}

	internal unsafe static std.ir* stf(std.ms* allocator, uint _Count)
	{
		return (std.ir*)syr(sys(_Count));
	}

	internal unsafe static ii* stg(std.mv* allocator, uint _Count)
	{
		return (ii*)syr(syt(_Count));
	}

	/// <summary>
	/// Same swap as ssv for jpAAPCValue storage: qqv runs, rwt ends the old elements, roi frees the
	/// old block by its capacity, and then the new pointers are installed.
	/// </summary>
	internal unsafe static void sth(std.ja* self, jpAAPCValue* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.sh* storage = (std.sh*)self;
		jpAAPCValue** first = (jpAAPCValue**)storage;
		jpAAPCValue** last = (jpAAPCValue**)((void**)storage + 1);
		jpAAPCValue** end = (jpAAPCValue**)((void**)storage + 2);
		qqv((std._Container_base0*)storage);
		if (*first != null)
		{
			std.mx* allocator = xxx(self);
			rwt(*first, *last, allocator);
			roi(allocator, *first, (uint)(*end - *first));
		}
		*first = _Newvec;
		*last = _Newvec + _Newsize;
		*end = _Newvec + _Newcapacity;
	}

	internal unsafe static jpAAPCValue* sti(std.mx* allocator, uint _Count)
	{
		return (jpAAPCValue*)syr(syu(_Count));
	}

	/// <summary>
	/// 53687091 times 80 is 4294967280. One more would pass 4294967295, so this check keeps _Count
	/// * 80 from wrapping.
	/// </summary>
	internal static uint syu(uint _Count)
	{
		if (_Count > 53687091u)
		{
			qqs();
		}
		return _Count * 80;
	}

	internal unsafe static std.mx* rng(std.mx* allocator)
	{
		return allocator;
	}

	internal unsafe static jpLineSegment* stj(std.mz* allocator, uint _Count)
	{
		return (jpLineSegment*)syr(syv(_Count));
	}

	/// <summary>
	/// 29826161 times 144 is 4294967184, the largest product that fits in 32 bits.
	/// </summary>
	internal static uint syv(uint _Count)
	{
		if (_Count > 29826161u)
		{
			qqs();
		}
		return _Count * 144;
	}

	internal unsafe static jpEstValue* stk(std.nb* allocator, uint _Count)
	{
		return (jpEstValue*)syr(syw(_Count));
	}

	/// <summary>
	/// 89478485 times 48 is 4294967280. stq reuses this helper for cluster formats.
	/// </summary>
	internal static uint syw(uint _Count)
	{
		if (_Count > 89478485u)
		{
			qqs();
		}
		return _Count * 48;
	}

	internal unsafe static jpBetaCoefficient* stl(std.nd* allocator, uint _Count)
	{
		return (jpBetaCoefficient*)syr(syx(_Count));
	}

	/// <summary>
	/// 107374182 times 40 is 4294967280.
	/// </summary>
	internal static uint syx(uint _Count)
	{
		if (_Count > 107374182u)
		{
			qqs();
		}
		return _Count * 40;
	}

	internal unsafe static short* stm(std.nf* allocator, uint _Count)
	{
		return (short*)syr(syy(_Count));
	}

	/// <summary>
	/// 2147483647 times 2 is 4294967294.
	/// </summary>
	internal static uint syy(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			qqs();
		}
		return _Count * 2;
	}

	internal unsafe static std.jt* stn(std.nh* allocator, uint _Count)
	{
		return (std.jt*)syr(sys(_Count));
	}

	internal unsafe static std.hy* sto(std.nj* allocator, uint _Count)
	{
		return (std.hy*)syr(sys(_Count));
	}

	internal unsafe static NumOfObs* stp(std.no* allocator, uint _Count)
	{
		return (NumOfObs*)syr(syz(_Count));
	}

	/// <summary>
	/// Byte size for _Count NumOfObs records: 28 bytes in the 4-byte layout, which holds an hv at
	/// offset 8, so the hv's growth with 8-byte pointers is added.
	/// </summary>
	internal unsafe static uint syz(uint _Count)
	{
		uint size = (uint)(12 + sizeof(hv));
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		return _Count * size;
	}

	/// <summary>
	/// Cluster formats are sized through syw's 48 bytes, the same 48 that spc frees.
	/// </summary>
	internal unsafe static jpClusterFormat* stq(std.nq* allocator, uint _Count)
	{
		return (jpClusterFormat*)syr(syw(_Count));
	}

	internal unsafe static ExcludedDataPointValue* str(std.ns* allocator, uint _Count)
	{
		return (ExcludedDataPointValue*)syr(sza(_Count));
	}

	/// <summary>
	/// Byte size for _Count ExcludedDataPointValue records, three JpStrings each (84 bytes in the
	/// 4-byte layout).
	/// </summary>
	internal unsafe static uint sza(uint _Count)
	{
		uint size = (uint)(3 * sizeof(JpString));
		if (_Count > uint.MaxValue / size)
		{
			qqs();
		}
		return _Count * size;
	}

	internal unsafe static ib* sts(std.nu* allocator, uint _Count)
	{
		return (ib*)syr(syt(_Count));
	}

	internal unsafe static std.ge* stt(std.hy* self, std.ge* result, double* _Ptr)
	{
		ryh(result, _Ptr, (std._Container_base0*)snx((std.nx*)self));
		return result;
	}

	internal unsafe static void stu(std.hy* self, double* first, double* last)
	{
	}

	/// <summary>
	/// Double vector swap. rxc does nothing, so the old contents only go through rph's free, sized
	/// by the old capacity.
	/// </summary>
	internal unsafe static void stv(std.hy* self, double* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.nx* storage = (std.nx*)self;
		double** first = (double**)storage;
		double** last = (double**)((void**)storage + 1);
		double** end = (double**)((void**)storage + 2);
		qqv((std._Container_base0*)storage);
		if (*first != null)
		{
			std.ny* allocator = xyi(self);
			rxc(*first, *last, allocator);
			rph(allocator, *first, (uint)(*end - *first));
		}
		*first = _Newvec;
		*last = _Newvec + _Newsize;
		*end = _Newvec + _Newcapacity;
	}

	/// <summary>
	/// Uses the vector's own address as its allocator object.
	/// </summary>
	internal unsafe static std.ny* xyi(std.hy* self)
	{
		return (std.ny*)self;
	}

	internal unsafe static double* stw(std.ny* allocator, uint _Count)
	{
		return (double*)syr(szb(_Count));
	}

	internal static uint szb(uint _Count)
	{
		// 536870911 times 8 is 4294967288.
		if (_Count > 536870911u)
		{
			qqs();
		}
		return _Count * 8;
	}

	internal unsafe static jpAdjustVarFormat* stx(std.oa* allocator, uint _Count)
	{
		return (jpAdjustVarFormat*)syr(szc(_Count));
	}

	internal static uint szc(uint _Count)
	{
		// 26843545 times 160 is 4294967200. 160 is also the element size that xhn passes for a
		// cluster format's inner vector.
		if (_Count > 26843545u)
		{
			qqs();
		}
		return _Count * 160;
	}

	internal unsafe static std.qh* sty(std.hx* self, std.qh* result, int* _Ptr)
	{
		scg(result, _Ptr, (std._Container_base0*)snz((std.oc*)self));
		return result;
	}

	/// <summary>
	/// Int vector swap. rvr does nothing, so the old block is only freed through rpl before the new
	/// pointers go in.
	/// </summary>
	internal unsafe static void stz(std.hx* self, int* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.oc* storage = (std.oc*)self;
		int** first = (int**)storage;
		int** last = (int**)((void**)storage + 1);
		int** end = (int**)((void**)storage + 2);
		qqv((std._Container_base0*)storage);
		if (*first != null)
		{
			std.od* allocator = xyk(self);
			rvr(*first, *last, allocator);
			rpl(allocator, *first, (uint)(*end - *first));
		}
		*first = _Newvec;
		*last = _Newvec + _Newsize;
		*end = _Newvec + _Newcapacity;
	}

	internal unsafe static std.od* xyk(std.hx* self)
	{
		return (std.od*)self;
	}

	/// <summary>
	/// Ints are sized in pointer-size slots through syq, as described on that helper.
	/// </summary>
	internal unsafe static int* sua(std.od* allocator, uint _Count)
	{
		return (int*)syr(syq(_Count));
	}

	internal unsafe static JpFormatLine* sub(std.oh* allocator, uint _Count)
	{
		return (JpFormatLine*)syr(szd(_Count));
	}

	internal static uint szd(uint _Count)
	{
		// 46684427 times 92 is 4294967284.
		if (_Count > 46684427u)
		{
			qqs();
		}
		return _Count * 92;
	}

	/// <summary>
	/// Builds an iterator over a JpString vector, bound to the container object sob returns.
	/// </summary>
	internal unsafe static std.qi* suc(std.lf* self, std.qi* result, JpString* _Ptr)
	{
		sch(result, _Ptr, (std._Container_base0*)sob((std.sv*)self));
		return result;
	}
}
