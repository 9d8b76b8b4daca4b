using System;

internal partial class Module1
{
	/// <summary>
	/// This turns the count into the typed allocation call for 80-byte elements. The other thin
	/// wrappers below follow the same form for their own element types.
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
	/// This tears down every element in [_First, _Last). The elements are 140 bytes apart, so the
	/// stride must match the size of jpCustomVarFormatLine. Equal pointers mean an empty range and
	/// no work.
	/// </summary>
	internal unsafe static void sow(jpCustomVarFormatLine* _First, jpCustomVarFormatLine* _Last, std.tb* _Al)
	{
		while (_First != _Last)
		{
			sym(_Al, syl(_First));
			_First = (jpCustomVarFormatLine*)((nint)_First + 140);
		}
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
	/// This is a scalar destructor. It always runs the element cleanup, and it releases the 48-byte
	/// block only when bit 0 of flags is set. This lets objects stored in arrays be destroyed
	/// without being freed. The pointer is returned in both cases.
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
	/// This follows the same destroy-then-optionally-free pattern as spc. The size passed to
	/// delete, here 84 bytes, must match the allocation size of the type.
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

	internal unsafe static void* spg(jpAAPCValue* self, uint flags)
	{
		rch(self);
		if ((flags & 1) != 0)
		{
			delete(self, 80u);
		}
		return self;
	}

	internal unsafe static void* sph(jpLineSegment* self, uint flags)
	{
		rcd(self);
		if ((flags & 1) != 0)
		{
			delete(self, 144u);
		}
		return self;
	}

	internal unsafe static void* spi(jpEstValue* self, uint flags)
	{
		rbm(self);
		if ((flags & 1) != 0)
		{
			delete(self, 48u);
		}
		return self;
	}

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
		rib(self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* spm(std.hd* self, uint flags)
	{
		riw(self);
		if ((flags & 1) != 0)
		{
			delete(self, 24u);
		}
		return self;
	}

	/// <summary>
	/// This follows the same pattern, with a 28-byte block. The cleanup in spo only touches the
	/// member that starts at offset 8.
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

	internal unsafe static void spo(NumOfObs* self)
	{
		rqo((hv*)((nint)self + 8));
	}

	/// <summary>
	/// This passes the allocator word at offset 0 and the payload that starts at offset 4 to the
	/// same destroy call.
	/// </summary>
	internal unsafe static void spp(std.uf* self)
	{
		sma(*(int*)self, syi(spq(self)));
	}

	internal unsafe static JpString* spq(std.uf* self)
	{
		return (JpString*)((nint)self + 4);
	}

	internal unsafe static void spr(std.uh* self)
	{
		syn(*(int*)self, syd(sps(self)));
	}

	internal unsafe static int* sps(std.uh* self)
	{
		return (int*)((nint)self + 4);
	}

	internal unsafe static void spt(std.uj* self)
	{
		// The payload here is at offset 8, not 4, so the double stays on an 8-byte boundary.
		syo(*(int*)self, sya(spu(self)));
	}

	internal unsafe static double* spu(std.uj* self)
	{
		return (double*)((nint)self + 8);
	}

	internal unsafe static void spv(std.ur* self)
	{
		// The jpRange payload also starts at offset 8, following the same alignment layout as spt.
		sux(*(int*)self, sxq(spw(self)));
	}

	internal unsafe static jpRange* spw(std.ur* self)
	{
		return (jpRange*)((nint)self + 8);
	}

	/// <summary>
	/// This guard runs when a reallocation is abandoned. A nonzero pointer at offset 4 means a new
	/// block is still owned by the guard. Its constructed range, between offsets 12 and 16, is
	/// destroyed, and then the block is freed with the element count stored at offset 8. When that
	/// pointer is zero, ownership has already passed on and nothing is done.
	/// </summary>
	internal unsafe static void spx(std.lf._Reallocation_guard* guard)
	{
		if (*(int*)((nint)guard + 4) != 0)
		{
			rwc(*(int*)((nint)guard + 12), *(int*)((nint)guard + 16), *(int*)guard);
			rpp(*(int*)guard, *(int*)((nint)guard + 4), (uint)(*(int*)((nint)guard + 8)));
		}
	}

	/// <summary>
	/// This commits the guard by moving the first field up to the current one. After that the
	/// guard's range is empty, so the destroy call in spz has no effect.
	/// </summary>
	internal unsafe static JpString* spy(std.uu* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (JpString*)(*(int*)((nint)self + 4));
	}

	/// <summary>
	/// This destroys the elements that were constructed but not committed, from the first field up
	/// to the current one. It does nothing once spy has run.
	/// </summary>
	internal unsafe static void spz(std.uu* self)
	{
		rwc(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	/// <summary>
	/// This sets up a construction guard over _Dest. The first field and the current field both
	/// start at _Dest, and the allocator is kept at offset 8. If construction stops part way, spz
	/// destroys exactly the elements between the first and current fields.
	/// </summary>
	internal unsafe static std.uu* sqa(std.uu* self, JpString* _Dest, std.oj* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static JpFormatLine* sqb(std.uv* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (JpFormatLine*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqc(std.uv* self)
	{
		rxd(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.uv* sqd(std.uv* self, JpFormatLine* _Dest, std.oh* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// This is the same reallocation-guard rollback as spx, for the int container.
	/// </summary>
	internal unsafe static void sqe(std.hx._Reallocation_guard* guard)
	{
		if (*(int*)((nint)guard + 4) != 0)
		{
			rvr(*(int*)((nint)guard + 12), *(int*)((nint)guard + 16), *(int*)guard);
			rpl(*(int*)guard, *(int*)((nint)guard + 4), (uint)(*(int*)((nint)guard + 8)));
		}
	}

	internal unsafe static int* sqf(std.uw* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (int*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqg(std.uw* self)
	{
		rvr(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.uw* sqh(std.uw* self, int* _Dest, std.od* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpAdjustVarFormat* sqi(std.ux* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpAdjustVarFormat*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqj(std.ux* self)
	{
		rvm(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.ux* sqk(std.ux* self, jpAdjustVarFormat* _Dest, std.oa* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// This is the same reallocation-guard rollback as spx, for the double container.
	/// </summary>
	internal unsafe static void sql(std.hy._Reallocation_guard* guard)
	{
		if (*(int*)((nint)guard + 4) != 0)
		{
			rxc(*(int*)((nint)guard + 12), *(int*)((nint)guard + 16), *(int*)guard);
			rph(*(int*)guard, *(int*)((nint)guard + 4), (uint)(*(int*)((nint)guard + 8)));
		}
	}

	internal unsafe static double* sqm(std.uy* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (double*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqn(std.uy* self)
	{
		rxc(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.uy* sqo(std.uy* self, double* _Dest, std.ny* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static ib* sqp(std.uz* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (ib*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqq(std.uz* self)
	{
		rvc(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.uz* sqr(std.uz* self, ib* _Dest, std.nu* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static ExcludedDataPointValue* sqs(std.va* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (ExcludedDataPointValue*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqt(std.va* self)
	{
		ruz(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.va* squ(std.va* self, ExcludedDataPointValue* _Dest, std.ns* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpClusterFormat* sqv(std.vb* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpClusterFormat*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqw(std.vb* self)
	{
		ruw(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vb* sqx(std.vb* self, jpClusterFormat* _Dest, std.nq* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static NumOfObs* sqy(std.vd* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (NumOfObs*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sqz(std.vd* self)
	{
		rxb(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vd* sra(std.vd* self, NumOfObs* _Dest, std.no* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static std.hy* srb(std.ve* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (std.hy*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srd(std.ve* self)
	{
		rwz(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.ve* sre(std.ve* self, std.hy* _Dest, std.nj* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static std.jt* srf(std.vf* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (std.jt*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srg(std.vf* self)
	{
		rwy(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vf* srh(std.vf* self, std.jt* _Dest, std.nh* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static short* sri(std.vg* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (short*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srj(std.vg* self)
	{
		rwx(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vg* srk(std.vg* self, short* _Dest, std.nf* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpBetaCoefficient* srl(std.vh* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpBetaCoefficient*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srm(std.vh* self)
	{
		rww(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vh* srn(std.vh* self, jpBetaCoefficient* _Dest, std.nd* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpEstValue* sro(std.vi* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpEstValue*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srp(std.vi* self)
	{
		rwv(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vi* srq(std.vi* self, jpEstValue* _Dest, std.nb* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpLineSegment* srr(std.vj* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpLineSegment*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srs(std.vj* self)
	{
		rwu(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vj* srt(std.vj* self, jpLineSegment* _Dest, std.mz* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpAAPCValue* sru(std.vk* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpAAPCValue*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srv(std.vk* self)
	{
		rwt(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vk* srw(std.vk* self, jpAAPCValue* _Dest, std.mx* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// This is the same reallocation-guard rollback as spx, for the 80-byte element container.
	/// </summary>
	internal unsafe static void srx(std.ja._Reallocation_guard* guard)
	{
		if (*(int*)((nint)guard + 4) != 0)
		{
			rwt(*(int*)((nint)guard + 12), *(int*)((nint)guard + 16), *(int*)guard);
			roi(*(int*)guard, *(int*)((nint)guard + 4), (uint)(*(int*)((nint)guard + 8)));
		}
	}

	internal unsafe static ii* sry(std.vl* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (ii*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void srz(std.vl* self)
	{
		rws(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vl* ssa(std.vl* self, ii* _Dest, std.mv* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static std.ir* ssb(std.vm* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (std.ir*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void ssc(std.vm* self)
	{
		rwr(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vm* ssd(std.vm* self, std.ir* _Dest, std.ms* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpTable** sse(std.vn* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpTable**)(*(int*)((nint)self + 4));
	}

	internal unsafe static void ssf(std.vn* self)
	{
		rwq(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vn* ssg(std.vn* self, jpTable** _Dest, std.mq* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static std.lf* ssh(std.vo* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (std.lf*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void ssi(std.vo* self)
	{
		rwp(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vo* ssj(std.vo* self, std.lf* _Dest, std.mo* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpCalcData** ssk(std.vp* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpCalcData**)(*(int*)((nint)self + 4));
	}

	internal unsafe static void ssl(std.vp* self)
	{
		shp(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vp* ssm(std.vp* self, jpCalcData** _Dest, std.mn* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static jpRange* ssn(std.vq* self)
	{
		*(int*)self = *(int*)((nint)self + 4);
		return (jpRange*)(*(int*)((nint)self + 4));
	}

	internal unsafe static void sso(std.vq* self)
	{
		shg(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
	}

	internal unsafe static std.vq* ssp(std.vq* self, jpRange* _Dest, std.sa* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((nint)self + 4) = (int)_Dest;
		*(int*)((nint)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// This is the same reallocation-guard rollback as spx, for the 16-byte element container.
	/// </summary>
	internal unsafe static void ssq(std.iq._Reallocation_guard* guard)
	{
		if (*(int*)((nint)guard + 4) != 0)
		{
			shg(*(int*)((nint)guard + 12), *(int*)((nint)guard + 16), *(int*)guard);
			sfs(*(int*)guard, *(int*)((nint)guard + 4), (uint)(*(int*)((nint)guard + 8)));
		}
	}

	internal unsafe static double* ssr(std.ge* self)
	{
		return syp(*(int*)self);
	}

	/// <summary>
	/// This puts the three container pointers at zero, which is the empty state the buffer-swap
	/// routines check for before freeing.
	/// </summary>
	internal unsafe static std.ud* sss(std.ud* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal unsafe static std.qx* sst(std.iq* self, std.qx* result, jpRange* _Ptr)
	{
		scf(result, _Ptr, (std._Container_base0*)snr((std.ud*)self));
		return result;
	}

	/// <summary>
	/// Replaces the container's buffer with a buffer sized for _Newsize and _Newcapacity elements;
	/// each element is 16 bytes, hence the shifts by 4. The old buffer, if any, has its live range
	/// [first, last) torn down first and is then freed with its element capacity, (end - first) /
	/// 16. Only after that are the three pointers rewritten, so the caller must already have moved
	/// the live elements into _Newvec.
	/// </summary>
	internal unsafe static void ssv(std.iq* self, jpRange* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.ud* storage = (std.ud*)self;
		jpRange** first = (jpRange**)storage;
		jpRange** last = (jpRange**)((nint)storage + 4);
		jpRange** end = (jpRange**)((nint)storage + 8);
		qqv((std._Container_base0*)storage);
		// A zero first pointer means the container has never held storage, so there is nothing to
		// destroy or free.
		if (*(int*)first != 0)
		{
			std.sa* allocator = rzi(self);
			shg(*(int*)first, *(int*)last, allocator);
			// The free call takes a count of elements, not bytes. For example, first = 0x1000 and
			// end = 0x1040 give 64 bytes, which is 4 elements.
			sfs(allocator, *(int*)first, (uint)(*(int*)end - *(int*)first) >> 4);
		}
		*(int*)first = (int)_Newvec;
		*(int*)last = (int)_Newvec + (int)(_Newsize << 4);
		*(int*)end = (int)_Newvec + (int)(_Newcapacity << 4);
	}

	/// <summary>
	/// Works out the next capacity when the container must grow to hold _Newsize elements. It grows
	/// by half of the current capacity, is never less than _Newsize, and is capped at the value
	/// from ssx, which is used as the maximum.
	/// </summary>
	internal unsafe static uint ssw(std.iq* self, uint _Newsize)
	{
		uint num = suf(self);
		uint num2 = ssx(self);
		uint result;
		// The check is written as num > max - num / 2 so that num + num / 2 is never computed when
		// it could exceed the maximum or wrap around uint. When growing by half would pass the
		// maximum, the maximum is returned.
		if (num > num2 - num / 2)
		{
			result = num2;
			return result;
		}
		// Takes capacity 10 to 15. A capacity of 0 or 1 gains nothing here, so the _Newsize check
		// below provides the growth.
		uint num3 = num + num / 2;
		if (num3 < _Newsize)
		{
			result = _Newsize;
			return result;
		}
		result = num3;
		return result;
	}

	internal unsafe static std.sa* ssy(std.sa* allocator)
	{
		return allocator;
	}

	internal unsafe static std.vr* ssz(std.vr* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal unsafe static jpCalcData** sta(std.mn* allocator, uint _Count)
	{
		return (jpCalcData**)syr(syq(_Count));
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
	/// This is the same buffer swap as ssv, with 80-byte elements. For example, _Newcapacity 3
	/// places end 240 bytes past _Newvec, and freeing a block from 0x2000 to 0x20F0 passes a count
	/// of 240 / 80 = 3.
	/// </summary>
	internal unsafe static void sth(std.ja* self, jpAAPCValue* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.sh* storage = (std.sh*)self;
		jpAAPCValue** first = (jpAAPCValue**)storage;
		jpAAPCValue** last = (jpAAPCValue**)((nint)storage + 4);
		jpAAPCValue** end = (jpAAPCValue**)((nint)storage + 8);
		qqv((std._Container_base0*)storage);
		if (*(int*)first != 0)
		{
			std.mx* allocator = xxx(self);
			rwt(*(int*)first, *(int*)last, allocator);
			roi(allocator, *(int*)first, (uint)(*(int*)end - *(int*)first) / 80);
		}
		*(int*)first = (int)_Newvec;
		*(int*)last = (int)_Newvec + (int)(_Newsize * 80);
		*(int*)end = (int)_Newvec + (int)(_Newcapacity * 80);
	}

	internal unsafe static jpAAPCValue* sti(std.mx* allocator, uint _Count)
	{
		return (jpAAPCValue*)syr(syu(_Count));
	}

	internal unsafe static std.mx* rng(std.mx* allocator)
	{
		return allocator;
	}

	internal unsafe static jpLineSegment* stj(std.mz* allocator, uint _Count)
	{
		return (jpLineSegment*)syr(syv(_Count));
	}

	internal unsafe static jpEstValue* stk(std.nb* allocator, uint _Count)
	{
		return (jpEstValue*)syr(syw(_Count));
	}

	internal unsafe static jpBetaCoefficient* stl(std.nd* allocator, uint _Count)
	{
		return (jpBetaCoefficient*)syr(syx(_Count));
	}

	internal unsafe static short* stm(std.nf* allocator, uint _Count)
	{
		return (short*)syr(syy(_Count));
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
	/// This uses the same size helper as the jpEstValue allocator, which is consistent with the
	/// 48-byte size that spc and spi both pass when deleting.
	/// </summary>
	internal unsafe static jpClusterFormat* stq(std.nq* allocator, uint _Count)
	{
		return (jpClusterFormat*)syr(syw(_Count));
	}

	internal unsafe static ExcludedDataPointValue* str(std.ns* allocator, uint _Count)
	{
		return (ExcludedDataPointValue*)syr(sza(_Count));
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

	/// <summary>
	/// This destroy-range routine is left empty, so the double containers rely on the elements
	/// needing no teardown.
	/// </summary>
	internal unsafe static void stu(std.hy* self, double* first, double* last)
	{
	}

	/// <summary>
	/// This is the same buffer swap for double elements, which are 8 bytes each, hence the shifts
	/// by 3.
	/// </summary>
	internal unsafe static void stv(std.hy* self, double* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.nx* storage = (std.nx*)self;
		double** first = (double**)storage;
		double** last = (double**)((nint)storage + 4);
		double** end = (double**)((nint)storage + 8);
		qqv((std._Container_base0*)storage);
		if (*(int*)first != 0)
		{
			std.ny* allocator = xyi(self);
			rxc(*(int*)first, *(int*)last, allocator);
			rph(allocator, *(int*)first, (uint)(*(int*)end - *(int*)first) >> 3);
		}
		*(int*)first = (int)_Newvec;
		*(int*)last = (int)_Newvec + (int)(_Newsize << 3);
		*(int*)end = (int)_Newvec + (int)(_Newcapacity << 3);
	}

	internal unsafe static double* stw(std.ny* allocator, uint _Count)
	{
		return (double*)syr(szb(_Count));
	}

	internal unsafe static jpAdjustVarFormat* stx(std.oa* allocator, uint _Count)
	{
		return (jpAdjustVarFormat*)syr(szc(_Count));
	}

	internal unsafe static std.qh* sty(std.hx* self, std.qh* result, int* _Ptr)
	{
		scg(result, _Ptr, (std._Container_base0*)snz((std.oc*)self));
		return result;
	}

	/// <summary>
	/// This is the same buffer swap for int elements, which are 4 bytes each, hence the shifts by
	/// 2.
	/// </summary>
	internal unsafe static void stz(std.hx* self, int* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		std.oc* storage = (std.oc*)self;
		int** first = (int**)storage;
		int** last = (int**)((nint)storage + 4);
		int** end = (int**)((nint)storage + 8);
		qqv((std._Container_base0*)storage);
		if (*(int*)first != 0)
		{
			std.od* allocator = xyk(self);
			rvr(*(int*)first, *(int*)last, allocator);
			rpl(allocator, *(int*)first, (uint)(*(int*)end - *(int*)first) >> 2);
		}
		*(int*)first = (int)_Newvec;
		*(int*)last = (int)_Newvec + (int)(_Newsize << 2);
		*(int*)end = (int)_Newvec + (int)(_Newcapacity << 2);
	}

	internal unsafe static int* sua(std.od* allocator, uint _Count)
	{
		return (int*)syr(syq(_Count));
	}

	internal unsafe static JpFormatLine* sub(std.oh* allocator, uint _Count)
	{
		return (JpFormatLine*)syr(szd(_Count));
	}

	internal unsafe static std.qi* suc(std.lf* self, std.qi* result, JpString* _Ptr)
	{
		sch(result, _Ptr, (std._Container_base0*)sob((std.sv*)self));
		return result;
	}
}
