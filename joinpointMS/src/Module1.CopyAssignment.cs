/*
 * Copy assignment and support routines for the native structures behind the joinpoint calculation
 * data, plus the text exporters of the permutation-test results. Aggregate assigners such as tpl,
 * trw and tsc walk the destination and source at the same byte offsets. They copy plain values
 * directly and send each member that holds pointers to the assigner for its type, so a layout
 * change needs these offsets changed in step. The vector assigners share one path: a
 * self-assignment check, a count taken from the source's first and last pointers, then VecAssign
 * with optional per-element copy and destroy callbacks. Smaller routines grow and rebuild a vector
 * of 16-byte hv records, guard a run of elements while it is built, splice list nodes and read
 * fields at fixed offsets. The exporters read the handler stored by InitTextPermTest and the
 * bExcel flag and writer that tpc to tpf set just before each call.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Has an empty body, so calling it changes no state whatever the vector and hv pointers
	/// passed.
	/// </summary>
	internal static unsafe void tlv(global::std.sg* a, global::hv* A_0, global::hv* A_1)
	{
	}
	/// <summary>
	/// Installs _Newvec as the vector's buffer. The hv pointers at offsets 0, 4 and 8 (first, last,
	/// end of storage) become _Newvec, _Newvec + _Newsize * 16 and _Newvec + _Newcapacity * 16,
	/// since each hv takes 16 bytes. Before that, any old buffer's range [first, last) goes to tlq
	/// with the allocator, and the old block goes to tkx with its slot count. Nothing here builds
	/// elements, so the caller must already have placed _Newsize elements in _Newvec. Example:
	/// _Newsize 3 and _Newcapacity 4 give last = _Newvec + 48 and end = _Newvec + 64.
	/// </summary>
	internal static unsafe void tlx(global::std.sg* a, global::hv* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		global::hv** b = default;
		global::std.yz* c;
		global::hv** e = default;
		global::hv** f = default;
		global::std.tj* g;
		// The same allocator g is handed to both tlq and tkx below.
		g = global::Module1.tkw(a);
		c = ((global::std.yz*)a);
		// b, f and e point at the first, last and end slots inside the vector, so the stores at
		// the end update it in place; offsets 4 and 8 assume 4-byte pointers.
		b = (((global::hv**)c));
		f = (global::hv**)(((global::System.IntPtr)c) + 4);
		e = (global::hv**)(((global::System.IntPtr)c) + 8);
		global::Module1.qqv(((global::std._Container_base0*)c));
		// A null first pointer means there is no old buffer, so there is nothing to hand to tlq or
		// tkx.
		if ((*b) != null)
		{
			global::Module1.tlq((*b), (*f), g);
			// tkx gets the capacity, not the size: (end - first) >> 4, so a 64-byte block counts
			// as 4 slots even if only 3 hold elements.
			global::Module1.tkx(g, (*b), ((uint)((((int)(*e)) - ((int)(*b))) >> (int)(4))));
		}
		*(global::hv**)(((global::System.IntPtr)b) + 0) = (_Newvec);
		*(global::hv**)(((global::System.IntPtr)f) + 0) = ((global::hv*)(((global::System.IntPtr)_Newvec) + (((int)(_Newsize)) * 16)));
		*(global::hv**)(((global::System.IntPtr)e) + 0) = ((global::hv*)(((global::System.IntPtr)_Newvec) + (((int)(_Newcapacity)) * 16)));
	}
	/// <summary>
	/// Picks the capacity for a vector that must hold _Newsize elements. It grows the current
	/// capacity c (from tmb) by half, never past the limit f from tlz and never below _Newsize.
	/// With a large f, c = 10 gives e = 15, so _Newsize 12 yields 15 and _Newsize 20 yields 20.
	/// When c + c / 2 would pass f, f itself is returned. Because c / 2 rounds down, c = 1 gives e
	/// = 1 and c = 0 gives e = 0, so in those cases _Newsize decides.
	/// </summary>
	internal static unsafe uint tly(global::std.sg* a, uint _Newsize)
	{
		uint b = default;
		uint c;
		uint e = default;
		uint f;
		c = global::Module1.tmb(a);
		// The test compares c with f - c / 2 rather than forming c + c / 2, so the growth is
		// checked against f before the sum is computed.
		if (c > (f = global::Module1.tlz(a)) - c / 2)
		{
			b =  f;
		}
		else if ((e = c + c / 2) < _Newsize)
		{
			b =  _Newsize;
		}
		else
		{
			b =  e;
		}
		return b;
	}
	internal static unsafe global::std.tj* tma(global::std.tj* a)
	{
		return a;
	}
	/// <summary>
	/// Returns the vector's own address, reinterpreted through yab as the allocator pointer; no
	/// separate allocator object is read.
	/// </summary>
	internal static unsafe global::std.tj* yaa(global::std.sg* a)
	{
		global::std.tj* _Ptr = global::Module1.yab(((global::std.tt*)a));
		return _Ptr;
	}
	/// <summary>
	/// Returns the capacity in hv slots, not the size. It reads the end-of-storage pointer at
	/// offset 8 and the first pointer at offset 0 (the slots tlx writes) and shifts the byte span
	/// right by 4. Example: a 96-byte span gives 6. A vector whose pointers are both null gives 0.
	/// </summary>
	internal static unsafe uint tmb(global::std.sg* a)
	{
		global::std.yz* b = ((global::std.yz*)a);
		return ((uint)((((int)(*(global::hv**)(((global::System.IntPtr)b) + 8))) - ((int)(*(global::hv**)(((global::System.IntPtr)b) + 0)))) >> (int)(4)));
	}
	/// <summary>
	/// Returns a fixed constant; the allocator argument is not read.
	/// </summary>
	internal static unsafe uint tmc(global::std.tj* A_0)
	{
		return 268435455u;
	}
	internal static unsafe global::std.tj* yab(global::std.tt* a)
	{
		global::std.tj* b = (((global::std.tj*)a));
		return b;
	}
	/// <summary>
	/// Constructs a double at _Ptr holding the value sku returns for a; the first argument is not
	/// read.
	/// </summary>
	internal static unsafe void tme(global::std.ade* __unnamed000, double* _Ptr, double* a)
	{
		*(double*)@new(8u, (void*)_Ptr) = (*global::Module1.sku(a));
		return;
	}
    internal static unsafe global::hv* tmf(global::hv* _Ptr)
    {
        global::hv* a = _Ptr;
        return a;
    }
    internal static unsafe void tmg(global::std.tj* __unnamed000, global::hv* _Ptr, global::hv* a)
    {
        global::Module1.qxn(((global::hv*)@new(16u, (void*)_Ptr)), global::Module1.tld(a));
        return;
    }

    /// <summary>
    /// Builds a copy of _Right in the uninitialised storage at a: the header, then the int list.
    /// </summary>
    internal static unsafe global::hv* qxn(global::hv* a, global::hv* _Right)
    {
        // The header is copied as a value. The int list is then zeroed so VecAssign starts from an
        // empty vector with no buffer, rather than from whatever bytes the storage held.
        a->_Header = _Right->_Header;
        a->_Vec = default(global::std.hx);
        // The count is the source's byte span from first to last divided by 4, so a 12-byte span
        // copies 3 ints. Ints need no per-element copy or destroy callback.
        global::Module1.VecAssign(&a->_Vec, _Right->_Vec._Myfirst, (uint)(((byte*)_Right->_Vec._Mylast - (byte*)_Right->_Vec._Myfirst) / 4), 4u, null, null);
        return a;
    }
    /// <summary>
    /// Reads the count through its pointer and forwards it to tmu.
    /// </summary>
    internal static unsafe global::hv* tmh(global::std.tj* _Al, uint* _Count)
    {
        global::hv* _Ptr = global::Module1.tmu(_Al, (uint)((*_Count)));
        return _Ptr;
    }
    internal static unsafe global::hv* tmj(global::hv** _It)
    {
        global::hv* a = ((*_It));
        return a;
    }
    internal static unsafe global::hv* tml(global::hv** _It)
    {
        global::hv* a = ((*_It));
        return a;
    }
    internal static unsafe global::std.adb** tmm(global::std.adb** _Arg)
    {
        global::std.adb** a = _Arg;
        return a;
    }
    internal static unsafe global::std.od* tmn(global::std.od* _Arg)
    {
        global::std.od* a = _Arg;
        return a;
    }
    /// <summary>
    /// Commits the elements built through this guard. Offsets 0, 4 and 8 hold the start, the
    /// current end and the allocator (see tms). Setting the start equal to the current end empties
    /// the range that tmr passes to tlq. Returns the current end, which is the slot after the last
    /// built element. Until this runs, tmr still hands every built element to tlq.
    /// </summary>
    internal static unsafe global::hv* tmq(global::std.adn* a)
    {
        (*(global::hv**)a) = ((*(global::hv**)(((global::System.IntPtr)a) + 4)));
        global::hv* b = (*(global::hv**)(((global::System.IntPtr)a) + 4));
        return b;
    }
    /// <summary>
    /// Passes the guard's range [start, current end) and its allocator to tlq. Once tmq has run,
    /// that range is empty; before it, the range covers each element built through tmx or tmz.
    /// </summary>
    internal static unsafe void tmr(global::std.adn* a)
    {
        global::Module1.tlq((*(global::hv**)a), (*(global::hv**)(((global::System.IntPtr)a) + 4)), (*(global::std.tj**)(((global::System.IntPtr)a) + 8)));
        return;
    }
    /// <summary>
    /// Starts a guard at _Dest with an empty range (start and current end both _Dest) and the
    /// allocator at offset 8. As in tlx, offsets 4 and 8 assume 4-byte pointers.
    /// </summary>
    internal static unsafe global::std.adn* tms(global::std.adn* a, global::hv* _Dest, global::std.tj* _Al_)
    {
        (*(global::hv**)a) = (_Dest);
        *(global::hv**)(((global::System.IntPtr)a) + 4) = (_Dest);
        *(global::std.tj**)(((global::System.IntPtr)a) + 8) = (_Al_);
        return a;
    }
    /// <summary>
    /// Moves the run of list nodes [_First, _Last) so that it sits just before _Before, and returns
    /// _Last. Each node keeps its next link at offset 0 and its previous link at offset 4. Example:
    /// in A B C D E, with _Before = B, _First = D and _Last = E, the order becomes A D B C E,
    /// because C now links to E, D to B and A to D. _Before must lie outside the run, and the run
    /// must hold at least one node.
    /// </summary>
    internal static unsafe global::std.adb* tmt(global::std.adb* _Before, global::std.adb* _First, global::std.adb* _Last)
    {
        global::std.adb* _Pnextfirst = default;
        global::std.adb* _Pnextlast = default;
        // _Ptr is the node before the run; pointing it at _Last closes the gap the run leaves.
        global::std.adb* _Ptr = (*(global::std.adb**)(((global::System.IntPtr)_First) + 4));
        (*(global::std.adb**)_Ptr) = (_Last);
        // _Pnextlast is the run's last node, which now leads on to _Before.
        _Pnextlast = (*(global::std.adb**)(((global::System.IntPtr)_Last) + 4));
        (*(global::std.adb**)_Pnextlast) = (_Before);
        // _Pnextfirst, the node that was before _Before, now leads into the run. All three
        // previous links are read before any of them is rewritten below, since each rewrite
        // overwrites a value that an earlier read needed.
        _Pnextfirst = (*(global::std.adb**)(((global::System.IntPtr)_Before) + 4));
        (*(global::std.adb**)_Pnextfirst) = (_First);
        *(global::std.adb**)(((global::System.IntPtr)_Before) + 4) = (_Pnextlast);
        *(global::std.adb**)(((global::System.IntPtr)_Last) + 4) = (_Ptr);
        *(global::std.adb**)(((global::System.IntPtr)_First) + 4) = (_Pnextfirst);
        global::std.adb* a = _Last;
        return a;
    }
    /// <summary>
    /// Returns a block for _Count hv records from syr, sized through syt. The allocator argument is
    /// not read, and no record is built in the block.
    /// </summary>
    internal static unsafe global::hv* tmu(global::std.tj* a, uint _Count)
    {
        global::hv* b = ((global::hv*)global::Module1.syr(global::Module1.syt(_Count)));
        return b;
    }
    /// <summary>
    /// Orders two doubles with &lt;. It is true only when *_Left is strictly smaller, so equal
    /// values and any NaN give false. The attribute marshals the result as one byte, and the first
    /// argument is not read.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool tmv(global::std.acr* a, double* _Left, double* _Right)
    {
        int c;
        if ((*_Left) < (*_Right))
        {
            c =  1;
        }
        else
        {
            c =  0;
        }
        return global::System.Convert.ToBoolean(c);
    }
    internal static unsafe global::hv** tmw(global::hv** _Arg)
    {
        global::hv** a = _Arg;
        return a;
    }
    /// <summary>
    /// Builds a copy of b in the guard's current slot through tne, then moves the current end on by
    /// 16 bytes, one hv. The end moves only after the copy is built, so the range that tmr hands to
    /// tlq covers completed elements only.
    /// </summary>
    internal static unsafe void tmx(global::std.adn* a, global::hv* b)
    {
        global::Module1.tne((*(global::std.tj**)(((global::System.IntPtr)a) + 8)), global::Module1.tmf((*(global::hv**)(((global::System.IntPtr)a) + 4))), global::Module1.tnd(b));
        *(global::hv**)(((global::System.IntPtr)a) + 4) = (global::hv*)(((global::System.IntPtr)(*(global::hv**)(((global::System.IntPtr)a) + 4))) + 16);
        return;
    }
    internal static unsafe global::hv* tmy(global::hv* _Arg)
    {
        global::hv* a = _Arg;
        return a;
    }
    /// <summary>
    /// Same steps as tmx, building the copy through tng; tne and tng both end in qxn.
    /// </summary>
    internal static unsafe void tmz(global::std.adn* a, global::hv* b)
    {
        global::Module1.tng((*(global::std.tj**)(((global::System.IntPtr)a) + 8)), global::Module1.tmf((*(global::hv**)(((global::System.IntPtr)a) + 4))), global::Module1.tnf(b));
        *(global::hv**)(((global::System.IntPtr)a) + 4) = (global::hv*)(((global::System.IntPtr)(*(global::hv**)(((global::System.IntPtr)a) + 4))) + 16);
        return;
    }
    /// <summary>
    /// Appends one int at the guard's current position. The int pointer at offset sizeof(void*) is
    /// the current slot and the allocator sits at 2 * sizeof(void*). swy stores *b there, then the
    /// pointer moves on by one int. Unlike tmx, these offsets follow the pointer size.
    /// </summary>
    internal static unsafe void tnc(global::std.uw* a, int* b)
    {
        global::Module1.swy((*(global::std.tj**)(((global::System.IntPtr)a) + 2 * sizeof(void*))), global::Module1.swu((*(int**)(((global::System.IntPtr)a) + sizeof(void*)))), global::Module1.slo(b));
        *(int**)(((global::System.IntPtr)a) + sizeof(void*)) = ((*(int**)(((global::System.IntPtr)a) + sizeof(void*)))) + 1;
        return;
    }

    /// <summary>
    /// Copies the int at a into _Ptr; the allocator argument is not read.
    /// </summary>
    internal static unsafe void swy(global::std.tj* __unnamed000, int* _Ptr, int* a)
    {
        *_Ptr = *a;
    }
    internal static unsafe global::hv* tnd(global::hv* _Arg)
    {
        global::hv* a = _Arg;
        return a;
    }
    /// <summary>
    /// Same as tmg: qxn builds the hv copy of a in the slot at _Ptr, and tnd only passes a through.
    /// </summary>
    internal static unsafe void tne(global::std.tj* __unnamed000, global::hv* _Ptr, global::hv* a)
    {
        global::Module1.qxn(((global::hv*)@new(16u, (void*)_Ptr)), global::Module1.tnd(a));
        return;
    }
    internal static unsafe global::hv* tnf(global::hv* _Arg)
    {
        global::hv* a = _Arg;
        return a;
    }
    /// <summary>
    /// Same as tne, with tnf passing a through.
    /// </summary>
    internal static unsafe void tng(global::std.tj* __unnamed000, global::hv* _Ptr, global::hv* a)
    {
        global::Module1.qxn(((global::hv*)@new(16u, (void*)_Ptr)), global::Module1.tnf(a));
        return;
    }
    /// <summary>
    /// Placement allocation: returns _Where unchanged and takes no memory, so the object built next
    /// lives in the caller's storage. The size argument is ignored.
    /// </summary>
    internal static unsafe void* @new(global::System.UInt32 __unnamed000, void* _Where, global::k.__clr_placement_new_t __unnamed002)
    {
        void* a = _Where;
        return a;
    }
    internal static unsafe void delete(void* A_0, void* A_1, global::k.__clr_placement_new_t A_2)
    {
    }
	/// <summary>
	/// Assigns an hw by copying only the string list at offset 4 through tqi; the first 4 bytes of
	/// a are not written. Returns a.
	/// </summary>
	internal static unsafe global::hw* tod(global::hw* a, global::hw* A_0)
	{
		global::Module1.tqi(((global::std.lf*)(((global::System.IntPtr)a) + 4)), ((global::std.lf*)(((global::System.IntPtr)A_0) + 4)));
		global::hw* b = a;
		return b;
	}
	/// <summary>
	/// Runs the PermutationResults destructor xjf on a and returns the same pointer.
	/// </summary>
	internal static unsafe global::PermutationResults* qzi(global::PermutationResults* a)
	{
		global::Module1.xjf(a);
		return a;
	}

	/// <summary>
	/// The PermutationResults destructor (the same as xhp).
	/// </summary>
	internal static unsafe void xjf(global::PermutationResults* a)
	{
	    global::Module1.xhp(a);
	}
	/// <summary>
	/// Runs qzh and then the destructor xjf on a, in that order. The int argument is not read.
	/// </summary>
	internal static unsafe global::PermutationResults* toe(global::PermutationResults* a, int i)
	{
		global::Module1.qzh(a);
		global::Module1.xjf(a);
		global::PermutationResults* b = a;
		return b;
	}
	/// <summary>
	/// raq runs on the PartitionInfo before its destructor xje.
	/// </summary>
	internal static unsafe void tof(global::PartitionInfo* a)
	{
		global::Module1.raq(a);
		global::Module1.xje(a);
		return;
	}

	/// <summary>
	/// The PartitionInfo destructor (the same as xhe).
	/// </summary>
	internal static unsafe void xje(global::PartitionInfo* a)
	{
	    global::Module1.xhe(a);
	}
	/// <summary>
	/// Forwards to tof and returns a; the int argument is not read.
	/// </summary>
	internal static unsafe global::PartitionInfo* tog(global::PartitionInfo* a, int i)
	{
		global::Module1.tof(a);
		global::PartitionInfo* b = a;
		return b;
	}
	/// <summary>
	/// Has an empty body, so the jpFTest is left as it is.
	/// </summary>
	internal static unsafe void toh(global::jpFTest* a)
	{
	}
	/// <summary>
	/// Fixed-offset getters on jpFTest; this one reads the short at offset 72. All of them rely on
	/// the jpFTest layout, so moving a field means changing each offset here.
	/// </summary>
	internal static unsafe global::System.Int16 toi(global::jpFTest* a)
	{
		return (*(short*)(((global::System.IntPtr)a) + 72));
	}
	internal static unsafe double toj(global::jpFTest* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 8));
	}
	internal static unsafe int tok(global::jpFTest* a)
	{
		return (*(int*)(((global::System.IntPtr)a) + 56));
	}
	internal static unsafe global::System.Int16 tol(global::jpFTest* a)
	{
		return (*(short*)(((global::System.IntPtr)a) + 74));
	}
	internal static unsafe int tom(global::jpFTest* a)
	{
		return (*(int*)(((global::System.IntPtr)a) + 68));
	}
	internal static unsafe double ton(global::jpFTest* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 48));
	}
	internal static unsafe int too(global::jpFTest* a)
	{
		return (*(int*)(((global::System.IntPtr)a) + 60));
	}
	/// <summary>
	/// Returns the number of F tests in the vector at offset 52 of jpCalcData (offset 48 plus 4,
	/// the vector that tpl assigns through tpn), as counted by tqb in 88-byte records.
	/// </summary>
	internal static unsafe int toq(global::jpCalcData* a)
	{
		return ((int)global::Module1.tqb(((global::std.iy*)(((global::System.IntPtr)a) + 48 + 4))));
	}
	/// <summary>
	/// The getters tor to tox read the fields at offsets 184 to 216, the same fields that tpl
	/// copies as plain values.
	/// </summary>
	internal static unsafe int tor(global::jpCalcData* a)
	{
		return (*(int*)(((global::System.IntPtr)a) + 184));
	}
	internal static unsafe global::System.Int16 tos(global::jpCalcData* a)
	{
		return (*(short*)(((global::System.IntPtr)a) + 188));
	}
	internal static unsafe global::System.Int16 tot(global::jpCalcData* a)
	{
		return (*(short*)(((global::System.IntPtr)a) + 190));
	}
	internal static unsafe double tou(global::jpCalcData* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 192));
	}
	internal static unsafe double tov(global::jpCalcData* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 200));
	}
	internal static unsafe double tow(global::jpCalcData* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 208));
	}
	internal static unsafe double tox(global::jpCalcData* a)
	{
		return (*(double*)(((global::System.IntPtr)a) + 216));
	}
	/// <summary>
	/// Assigns an ih by copying only its vector of table pointers at offset 4 through tpy.
	/// </summary>
	internal static unsafe global::ih* toy(global::ih* a, global::ih* A_0)
	{
		global::Module1.tpy(((global::std.iv*)(((global::System.IntPtr)a) + 4)), ((global::std.iv*)(((global::System.IntPtr)A_0) + 4)));
		global::ih* b = a;
		return b;
	}
	internal static unsafe int toz(global::jpCalcHandler* a)
	{
		return a->iNumLastByVarCategories;
	}
	/// <summary>
	/// Assigns an ii by copying only its list of doubles at offset 4 through xxl.
	/// </summary>
	internal static unsafe global::ii* tpa(global::ii* a, global::ii* A_0)
	{
		global::Module1.xxl(((global::std.hy*)(((global::System.IntPtr)a) + 4)), ((global::std.hy*)(((global::System.IntPtr)A_0) + 4)));
		global::ii* b = a;
		return b;
	}
	/// <summary>
	/// Sets up a permutation-test exporter that holds the calculation handler it was given.
	/// bAMayLevelZero becomes true exactly when the comparison against the AMay level setting
	/// returns 0. The writer pointer and bExcel start cleared, and the export methods below set
	/// them.
	/// </summary>
	internal static unsafe global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* InitTextPermTest(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, global::jpCalcHandler* Handler, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]bool bCompTest)
	{
		a->pHandler = Handler;
		int c_1;
		// pHandler must be stored before this line, because the session is looked up through it
		// here.
		if (global::Module1.SessionGetNumVar(global::Module1.GetSession(a->pHandler), global::jpSession.NumericVar.cl_AMay_level) == 0)
		{
			c_1 =  1;
		}
		else
		{
			c_1 =  0;
		}
		a->bAMayLevelZero = c_1 != 0;
		a->bCompTest = bCompTest;
		a->pWriteExcel = null;
		a->bExcel = false;
		return a;
	}
	/// <summary>
	/// The four export entry points differ only in which writer they call. Each stores the writer
	/// and sets bExcel before the write, so the write routine already sees both.
	/// </summary>
	internal static unsafe void tpc(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions, global::jpWriteExcel* pWriteExcel)
	{
		a->pWriteExcel = pWriteExcel;
		a->bExcel = true;
		global::Module1.ExportModelSelection(a, sFileName, ExportOptions);
		return;
	}
	internal static unsafe void tpd(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions, global::jpWriteExcel* pWriteExcel)
	{
		a->pWriteExcel = pWriteExcel;
		a->bExcel = true;
		global::Module1.ExportSelectionResults(a, sFileName, ExportOptions);
		return;
	}
	internal static unsafe void tpe(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions, global::jpWriteExcel* pWriteExcel)
	{
		a->pWriteExcel = pWriteExcel;
		a->bExcel = true;
		global::Module1.ExportMadwdResults(a, sFileName, ExportOptions);
		return;
	}
	internal static unsafe void tpf(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions, global::jpWriteExcel* pWriteExcel)
	{
		a->pWriteExcel = pWriteExcel;
		a->bExcel = true;
		global::Module1.ExportFinalSelectedModel(a, sFileName, ExportOptions);
		return;
	}

	/// <summary>
	/// The model selection exporter's writers (InitTextPermTest sets it up; tpc-tpf bind an Excel writer,
	/// which needs Excel). ExportModelSelection: the model selection (*.Export.Model.Selection): each cohort's
	/// permutation tests, or with the other methods the fit and BIC of every model; for a
	/// comparison exporter (bCompTest) the comparison tests (*.Export.Comparison). ExportSelectionResults: the
	/// selection results of the data-driven method (*.Export.Selection.Results), or the AAPC
	/// comparisons of a comparison exporter. ExportFinalSelectedModel: each cohort's final selected model
	/// (*.Export.Final.Selected.Model). ExportMadwdResults: the MADWD results (*.Export.MADWD.Results). The
	/// tables only some methods give are written when the run has them.
	/// </summary>
	internal static unsafe void ExportModelSelection(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions)
	{
		// Every exporter tests bExcel first. tpc to tpf always set it to true, so any call through
		// them reaches ExportNotAvailable first, while a direct call with bExcel false goes
		// straight to the text export.
		if (a->bExcel)
		{
			global::Module1.ExportNotAvailable("to Excel");
		}
		// A comparison exporter writes only the comparison result table and returns before the
		// session is read.
		if (a->bCompTest)
		{
			TextExport.ResultTable(a->pHandler, "Comparison", sFileName, ExportOptions);
			return;
		}
		global::jpSession* s = global::Module1.GetSession(a->pHandler);
		// The header below and TextExport.Flagged both take bFlag, so the Final Selected Model
		// column appears in both or in neither.
		bool bFlag = TextExport.BestModelFlags(ExportOptions);
		// The using block disposes of the writer on every way out, including the early return
		// after the permutation table.
		using (TextExport w = new TextExport(sFileName, ExportOptions, s))
		{
			// Under the permutation-test selection method, only the per-test table is written, and
			// the return skips the fit table.
			if (s->getNumVar(global::jpSession.NumericVar.nvModelSelection) == (int)global::jpSession.ModelSelection.PermutationTest)
			{
				w.Table(true, "Test", "Null Hypothesis (Joinpoints)", "Alternative Hypothesis (Joinpoints)", "Numerator DF", "Denominator DF", "Number of Permutations", "Test Statistic", "P-Value", "Significance Level", "Rejected");
				foreach (global::jpCalcData.Cohort c in TextExport.Cohorts(a->pHandler, false))
				{
					foreach (global::jpFTest t in c.PermutationTests)
					{
						// One row per F test of each cohort, with values in the header's column
						// order.
						w.Row(c, t.iTest, t.iNullJoinpoints, t.iAltJoinpoints, t.iNumeratorDF, t.iDenominatorDF, t.iNumPermutations, t.Statistic, t.PValue, t.Alpha, t.bRejected);
					}
				}
				return;
			}
			// Seven columns with the flag and six without. The value array on each row below
			// always holds the six non-flag values in this order.
			w.Table(true, bFlag ? new[] { "Number of Joinpoints", "Final Selected Model", "Observations", "Parameters", "Degrees of Freedom", "SSE", "BIC" } : new[] { "Number of Joinpoints", "Observations", "Parameters", "Degrees of Freedom", "SSE", "BIC" });
			foreach (global::jpCalcData.Cohort c in TextExport.Cohorts(a->pHandler, false))
			{
				foreach (global::jpTable.Model m in TextExport.Models(c, ExportOptions))
				{
					// c.X.Length fills the Observations column with the number of x values of the
					// cohort.
					w.Row(c, TextExport.Flagged(new object[] { m.NumJoinpoints, c.X.Length, m.NumParameters, m.DF, m.SSE, m.BIC }, bFlag, c, m));
				}
			}
		}
	}
	internal static unsafe void ExportSelectionResults(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions)
	{
		if (a->bExcel)
		{
			global::Module1.ExportNotAvailable("to Excel");
		}
		// A comparison exporter writes the AAPC comparison table here; otherwise the selection
		// results table is written.
		TextExport.ResultTable(a->pHandler, a->bCompTest ? "AAPC.Comparison" : "Selection.Results", sFileName, ExportOptions);
	}
	internal static unsafe void ExportFinalSelectedModel(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions)
	{
		if (a->bExcel)
		{
			global::Module1.ExportNotAvailable("to Excel");
		}
		using (TextExport w = new TextExport(sFileName, ExportOptions, global::Module1.GetSession(a->pHandler)))
		{
			// One row per cohort: the name of its selection method and the joinpoint count of its
			// final selected model.
			w.Table(true, "Model Selection Method", "Final Selected Model (Joinpoints)");
			foreach (global::jpCalcData.Cohort c in TextExport.Cohorts(a->pHandler, false))
			{
				w.Row(c, global::joinpoint_MS.jpOutputDisplayManager.GetModelSelectionName(c.SelectionMethod), c.BestFitJoinpoints);
			}
		}
	}
	internal static unsafe void ExportMadwdResults(global::Joinpoint_MS_ExcelFuncs.jpTextPermTest* a, sbyte* sFileName, global::DataExportOptions* ExportOptions)
	{
		if (a->bExcel)
		{
			global::Module1.ExportNotAvailable("to Excel");
		}
		// Writes the MADWD results table through the same ResultTable path as the selection
		// results.
		TextExport.ResultTable(a->pHandler, "MADWD.Results", sFileName, ExportOptions);
	}
	/// <summary>
	/// Assigns a jpCalcData member by member at matching byte offsets in a and A_0. Plain ints,
	/// shorts, bytes and doubles are copied directly. Each member that holds pointers (the matrix
	/// at 0, strings, vectors, result arrays, nested structs) goes through its own assigner. Byte
	/// ranges not listed, such as 69 to 71, are left as they were in a. The vector assigners return
	/// at once when source and destination match, so a == A_0 leaves those members unchanged.
	/// </summary>
	internal static unsafe global::jpCalcData* tpl(global::jpCalcData* a, global::jpCalcData* A_0)
	{
		global::Module1.qsy(((global::Matrix*)a), ((global::Matrix*)A_0));
		(*(int*)(((global::System.IntPtr)a) + 24)) = ((*(int*)(((global::System.IntPtr)A_0) + 24)));
		(*(short*)(((global::System.IntPtr)a) + 28)) = (((short)(*(short*)(((global::System.IntPtr)A_0) + 28))));
		// tpm and tpn assign only the vector 4 bytes into each wrapper, the tables at 32 and the F
		// tests at 48.
		global::Module1.tpm(((global::qt*)(((global::System.IntPtr)a) + 32)), ((global::qt*)(((global::System.IntPtr)A_0) + 32)));
		global::Module1.tpn(((global::qu*)(((global::System.IntPtr)a) + 48)), ((global::qu*)(((global::System.IntPtr)A_0) + 48)));
		(*(byte*)(((global::System.IntPtr)a) + 64)) = ((*(byte*)(((global::System.IntPtr)A_0) + 64)));
		(*(byte*)(((global::System.IntPtr)a) + 65)) = ((*(byte*)(((global::System.IntPtr)A_0) + 65)));
		(*(byte*)(((global::System.IntPtr)a) + 66)) = ((*(byte*)(((global::System.IntPtr)A_0) + 66)));
		(*(byte*)(((global::System.IntPtr)a) + 67)) = ((*(byte*)(((global::System.IntPtr)A_0) + 67)));
		(*(byte*)(((global::System.IntPtr)a) + 68)) = ((*(byte*)(((global::System.IntPtr)A_0) + 68)));
		// The three strings at 72, 100 and 128, 28 bytes apart, each go through JpStringAssign.
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 72)), ((global::JpString*)(((global::System.IntPtr)A_0) + 72)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 100)), ((global::JpString*)(((global::System.IntPtr)A_0) + 100)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 128)), ((global::JpString*)(((global::System.IntPtr)A_0) + 128)));
		global::Module1.tod(((global::hw*)(((global::System.IntPtr)a) + 156)), ((global::hw*)(((global::System.IntPtr)A_0) + 156)));
		(*(double*)(((global::System.IntPtr)a) + 176)) = ((*(double*)(((global::System.IntPtr)A_0) + 176)));
		(*(int*)(((global::System.IntPtr)a) + 184)) = ((*(int*)(((global::System.IntPtr)A_0) + 184)));
		(*(short*)(((global::System.IntPtr)a) + 188)) = (((short)(*(short*)(((global::System.IntPtr)A_0) + 188))));
		(*(short*)(((global::System.IntPtr)a) + 190)) = (((short)(*(short*)(((global::System.IntPtr)A_0) + 190))));
		(*(double*)(((global::System.IntPtr)a) + 192)) = ((*(double*)(((global::System.IntPtr)A_0) + 192)));
		(*(double*)(((global::System.IntPtr)a) + 200)) = ((*(double*)(((global::System.IntPtr)A_0) + 200)));
		(*(double*)(((global::System.IntPtr)a) + 208)) = ((*(double*)(((global::System.IntPtr)A_0) + 208)));
		(*(double*)(((global::System.IntPtr)a) + 216)) = ((*(double*)(((global::System.IntPtr)A_0) + 216)));
		global::Module1.tpo(((global::ig*)(((global::System.IntPtr)a) + 224)), ((global::ig*)(((global::System.IntPtr)A_0) + 224)));
		(*(byte*)(((global::System.IntPtr)a) + 240)) = ((*(byte*)(((global::System.IntPtr)A_0) + 240)));
		(*(byte*)(((global::System.IntPtr)a) + 241)) = ((*(byte*)(((global::System.IntPtr)A_0) + 241)));
		(*(double*)(((global::System.IntPtr)a) + 248)) = ((*(double*)(((global::System.IntPtr)A_0) + 248)));
		// The vector of double lists at 256 goes through tqg, so each inner list is assigned as
		// well.
		global::Module1.tqg(((global::std.jt*)(((global::System.IntPtr)a) + 256)), ((global::std.jt*)(((global::System.IntPtr)A_0) + 256)));
		(*(double*)(((global::System.IntPtr)a) + 272)) = ((*(double*)(((global::System.IntPtr)A_0) + 272)));
		// Three vectors of jpAdjustVarFormat records at 280, 292 and 304, 12 bytes apart, share
		// tqh.
		global::Module1.tqh(((global::std.ko*)(((global::System.IntPtr)a) + 280)), ((global::std.ko*)(((global::System.IntPtr)A_0) + 280)));
		global::Module1.tqh(((global::std.ko*)(((global::System.IntPtr)a) + 292)), ((global::std.ko*)(((global::System.IntPtr)A_0) + 292)));
		global::Module1.tqh(((global::std.ko*)(((global::System.IntPtr)a) + 304)), ((global::std.ko*)(((global::System.IntPtr)A_0) + 304)));
		(*(byte*)(((global::System.IntPtr)a) + 316)) = ((*(byte*)(((global::System.IntPtr)A_0) + 316)));
		(*(int*)(((global::System.IntPtr)a) + 320)) = ((*(int*)(((global::System.IntPtr)A_0) + 320)));
		global::Module1.tpz(((global::std.iw*)(((global::System.IntPtr)a) + 324)), ((global::std.iw*)(((global::System.IntPtr)A_0) + 324)));
		global::Module1.xxl(((global::std.hy*)(((global::System.IntPtr)a) + 336)), ((global::std.hy*)(((global::System.IntPtr)A_0) + 336)));
		global::Module1.tqi(((global::std.lf*)(((global::System.IntPtr)a) + 348)), ((global::std.lf*)(((global::System.IntPtr)A_0) + 348)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 360)), ((global::JpString*)(((global::System.IntPtr)A_0) + 360)));
		(*(int*)(((global::System.IntPtr)a) + 388)) = ((*(int*)(((global::System.IntPtr)A_0) + 388)));
		(*(int*)(((global::System.IntPtr)a) + 392)) = ((*(int*)(((global::System.IntPtr)A_0) + 392)));
		(*(double*)(((global::System.IntPtr)a) + 400)) = ((*(double*)(((global::System.IntPtr)A_0) + 400)));
		// tqo and tqn give a's partition and permutation-result arrays fresh blocks sized from A_0
		// and copy the elements in, rather than pointing a at A_0's blocks.
		global::Module1.tqo(((global::jn*)(((global::System.IntPtr)a) + 408)), ((global::jn*)(((global::System.IntPtr)A_0) + 408)));
		global::Module1.tqn(((global::jw*)(((global::System.IntPtr)a) + 416)), ((global::jw*)(((global::System.IntPtr)A_0) + 416)));
		// The action data and the MDWD info are whole-struct copies; see xcq and xfp.
		global::Module1.xcq(((global::JoinPTActionData*)(((global::System.IntPtr)a) + 424)), ((global::JoinPTActionData*)(((global::System.IntPtr)A_0) + 424)));
		global::Module1.xfp(((global::MDWDInfo*)(((global::System.IntPtr)a) + 472)), ((global::MDWDInfo*)(((global::System.IntPtr)A_0) + 472)));
		global::Module1.toy(((global::ih*)(((global::System.IntPtr)a) + 600)), ((global::ih*)(((global::System.IntPtr)A_0) + 600)));
		(*(int*)(((global::System.IntPtr)a) + 616)) = ((*(int*)(((global::System.IntPtr)A_0) + 616)));
		global::Module1.tpx(((global::std.iu*)(((global::System.IntPtr)a) + 620)), ((global::std.iu*)(((global::System.IntPtr)A_0) + 620)));
		(*(int*)(((global::System.IntPtr)a) + 632)) = ((*(int*)(((global::System.IntPtr)A_0) + 632)));
		global::Module1.tqi(((global::std.lf*)(((global::System.IntPtr)a) + 636)), ((global::std.lf*)(((global::System.IntPtr)A_0) + 636)));
		global::jpCalcData* b = a;
		return b;
	}

	/// <summary>
	/// Assignment of the action data, a record of values.
	/// </summary>
	internal static unsafe global::JoinPTActionData* xcq(global::JoinPTActionData* a, global::JoinPTActionData* A_0)
	{
	    *a = *A_0;
	    return a;
	}

	/// <summary>
	/// Assigns MDWDInfo by copying the whole struct at once, as xcq does for the action data.
	/// </summary>
	internal static unsafe global::MDWDInfo* xfp(global::MDWDInfo* a, global::MDWDInfo* A_0)
	{
	    *a = *A_0;
	    return a;
	}
	/// <summary>
	/// Assigns a qt by copying only its table vector at offset 4 through tqd.
	/// </summary>
	internal static unsafe global::qt* tpm(global::qt* a, global::qt* A_0)
	{
		global::Module1.tqd(((global::std.iz*)(((global::System.IntPtr)a) + 4)), ((global::std.iz*)(((global::System.IntPtr)A_0) + 4)));
		global::qt* b = a;
		return b;
	}
	/// <summary>
	/// Assigns a qu by copying only its F-test vector at offset 4 through tqc.
	/// </summary>
	internal static unsafe global::qu* tpn(global::qu* a, global::qu* A_0)
	{
		global::Module1.tqc(((global::std.iy*)(((global::System.IntPtr)a) + 4)), ((global::std.iy*)(((global::System.IntPtr)A_0) + 4)));
		global::qu* b = a;
		return b;
	}
	/// <summary>
	/// Assigns an ig by copying only its wrapper vector at offset 4 through tqa.
	/// </summary>
	internal static unsafe global::ig* tpo(global::ig* a, global::ig* A_0)
	{
		global::Module1.tqa(((global::std.ix*)(((global::System.IntPtr)a) + 4)), ((global::std.ix*)(((global::System.IntPtr)A_0) + 4)));
		global::ig* b = a;
		return b;
	}
	/// <summary>
	/// Copy assignment of a vector of string lists, in the pattern that the vector assigners below
	/// share. It returns a at once when a and _Right are the same object (tqr only passes _Right
	/// through), so self-assignment copies nothing. It then calls the allocator step tqs, whose
	/// body is empty, and hands _Right's first pointer and element count to tqt.
	/// </summary>
	internal static unsafe global::std.iu* tpx(global::std.iu* a, global::std.iu* _Right)
	{
		global::std.sc* _Right_cast = default;
		global::std.iu* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.tqr(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.mo* _Other = default;
			global::std.mo* _Alproxy = global::Module1.xxt(a);
			_Other = global::Module1.rje(_Right);
			global::Module1.tqs(_Alproxy, _Other);
			_Right_cast = (((global::std.sc*)((global::System.IntPtr)_Right)));
			// The first pointer sits at offset 0 and last one nuint in. Their byte difference over
			// the element size is the count, so a 36-byte span of 12-byte elements would give 3.
			global::Module1.tqt(a, *(global::std.lf**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)sizeof(global::std.lf)));
			c =  a;
		}
		return c;
	}

	/// <summary>
	/// Treats the vector's own address as its allocator proxy; no separate allocator object is
	/// read.
	/// </summary>
	internal static unsafe global::std.mo* xxt(global::std.iu* a)
	{
	    return (global::std.mo*)a;
	}
	internal static unsafe global::std.mo* rje(global::std.iu* a)
	{
	    return global::Module1.xxt(a);
	}
	/// <summary>
	/// Replaces the lists of strings with copies of the _Count lists at _First.
	/// </summary>
	internal static unsafe void tqt(global::std.iu* a, global::std.lf* _First, uint _Count)
	{
	    // Unlike the plain-record vectors, this one passes the per-element callbacks LfCopy and
	    // LfDestroy to VecAssign.
	    global::Module1.VecAssign(a, _First, _Count, (uint)sizeof(global::std.lf), (d, s) => global::Module1.LfCopy(d, s), p => global::Module1.LfDestroy(p));
	}
	/// <summary>
	/// Same pattern as tpx for a vector of jpTable pointers. The count divides the byte span by the
	/// pointer size, so with 4-byte pointers a 20-byte span is 5 pointers.
	/// </summary>
	internal static unsafe global::std.iv* tpy(global::std.iv* a, global::std.iv* _Right)
	{
		global::std.sd* _Right_cast = default;
		global::std.iv* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.tqu(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.mq* _Other = default;
			global::std.mq* _Alproxy = global::Module1.xxu(a);
			_Other = global::Module1.rjh(_Right);
			global::Module1.tqv(_Alproxy, _Other);
			_Right_cast = (((global::std.sd*)((global::System.IntPtr)_Right)));
			global::Module1.tqw(a, *(global::jpTable***)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)sizeof(void*)));
			c =  a;
		}
		return c;
	}

	/// <summary>
	/// Reinterprets the vector as its allocator proxy, as xxt does.
	/// </summary>
	internal static unsafe global::std.mq* xxu(global::std.iv* a)
	{
	    return (global::std.mq*)a;
	}
	internal static unsafe global::std.mq* rjh(global::std.iv* a)
	{
	    return global::Module1.xxu(a);
	}
	/// <summary>
	/// Replaces the table pointers with the _Count pointers at _First (the tables are shared).
	/// </summary>
	internal static unsafe void tqw(global::std.iv* a, global::jpTable** _First, uint _Count)
	{
	    global::Module1.VecAssign(a, _First, _Count, (uint)sizeof(void*), null, null);
	}
	/// <summary>
	/// Same pattern as tpx for a vector of int lists, counting in units of sizeof(std.ir).
	/// </summary>
	internal static unsafe global::std.iw* tpz(global::std.iw* a, global::std.iw* _Right)
	{
		global::std.se* _Right_cast = default;
		global::std.iw* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.tqx(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.ms* _Other = default;
			global::std.ms* _Alproxy = global::Module1.xxv(a);
			_Other = global::Module1.rjk(_Right);
			global::Module1.tqy(_Alproxy, _Other);
			_Right_cast = (((global::std.se*)((global::System.IntPtr)_Right)));
			global::Module1.tqz(a, *(global::std.ir**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)sizeof(global::std.ir)));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.ms* xxv(global::std.iw* a)
	{
	    return (global::std.ms*)a;
	}
	internal static unsafe global::std.ms* rjk(global::std.iw* a)
	{
	    return global::Module1.xxv(a);
	}
	/// <summary>
	/// Replaces the int lists with copies of the _Count lists at _First.
	/// </summary>
	internal static unsafe void tqz(global::std.iw* a, global::std.ir* _First, uint _Count)
	{
	    // Each inner list is built with VecCopyConstruct and disposed of with VecTidy, both at 4
	    // bytes per int.
	    global::Module1.VecAssign(a, _First, _Count, (uint)sizeof(global::std.ir), (d, s) => global::Module1.VecCopyConstruct(d, s, 4u, null), p => global::Module1.VecTidy(p, 4u, null));
	}
	/// <summary>
	/// Same pattern as tpx for a vector of ii wrappers, counting in units of WrapperSize.
	/// </summary>
	internal static unsafe global::std.ix* tqa(global::std.ix* a, global::std.ix* _Right)
	{
		global::std.sf* _Right_cast = default;
		global::std.ix* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.tra(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.mv* _Other = default;
			global::std.mv* _Alproxy = global::Module1.xxw(a);
			_Other = global::Module1.rjn(_Right);
			global::Module1.trb(_Alproxy, _Other);
			_Right_cast = (((global::std.sf*)((global::System.IntPtr)_Right)));
			global::Module1.trc(a, *(global::ii**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)global::Module1.WrapperSize));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.mv* rjn(global::std.ix* a)
	{
	    return global::Module1.xxw(a);
	}
	/// <summary>
	/// Replaces the wrappers with copies of the _Count wrappers at _First (header and value list).
	/// </summary>
	internal static unsafe void trc(global::std.ix* a, global::ii* _First, uint _Count)
	{
	    // The copy callback assigns the header and then the inner double list through rid. The
	    // destroy callback tidies only the inner list, at 8 bytes per element.
	    global::Module1.VecAssign(a, _First, _Count, global::Module1.WrapperSize, (d, s) => { ((global::ii*)d)->_Header = ((global::ii*)s)->_Header; global::Module1.rid(&((global::ii*)d)->_Vec, &((global::ii*)s)->_Vec); }, p => global::Module1.VecTidy(&((global::ii*)p)->_Vec, 8u, null));
	}
	/// <summary>
	/// Counts F tests as (last - first) / 88, reading last at offset 4 and first at offset 0 as
	/// ints. This is the size, not the capacity: a 264-byte span is 3 tests.
	/// </summary>
	internal static unsafe uint tqb(global::std.iy* a)
	{
		global::std.aaa* b = ((global::std.aaa*)(((global::System.IntPtr)a) + 0));
		return ((uint)(((*(int*)(((global::System.IntPtr)b) + 4)) - (*(int*)(((global::System.IntPtr)b) + 0))) / 88));
	}
	/// <summary>
	/// Same pattern as tpx for the vector of 88-byte jpFTest records. yac and tqj only cast the
	/// vector to its allocator proxy, and tre has an empty body.
	/// </summary>
	internal static unsafe global::std.iy* tqc(global::std.iy* a, global::std.iy* _Right)
	{
		global::std.aaa* _Right_cast = default;
		global::std.iy* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trd(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.th* _Other = default;
			global::std.th* _Alproxy = global::Module1.yac(a);
			_Other = global::Module1.tqj(_Right);
			global::Module1.tre(_Alproxy, _Other);
			_Right_cast = (((global::std.aaa*)((global::System.IntPtr)_Right)));
			// The divisor 88 matches the record size that trf passes to VecAssign, so a 176-byte
			// span copies 2 tests.
			global::Module1.trf(a, *(global::jpFTest**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / 88));
			c =  a;
		}
		return c;
	}

	/// <summary>
	/// Replaces the F tests (records of values) with copies of the _Count tests at _First.
	/// </summary>
	internal static unsafe void trf(global::std.iy* a, global::jpFTest* _First, uint _Count)
	{
	    global::Module1.VecAssign(a, _First, _Count, 88u, null, null);
	}
	/// <summary>
	/// Same pattern for the vector of 536-byte jpTable records; a 1072-byte span is 2 tables.
	/// </summary>
	internal static unsafe global::std.iz* tqd(global::std.iz* a, global::std.iz* _Right)
	{
		global::std.aao* _Right_cast = default;
		global::std.iz* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trg(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.ti* _Other = default;
			global::std.ti* _Alproxy = global::Module1.yad(a);
			_Other = global::Module1.tqk(_Right);
			global::Module1.trh(_Alproxy, _Other);
			_Right_cast = (((global::std.aao*)((global::System.IntPtr)_Right)));
			global::Module1.tri(a, *(global::jpTable**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / 536));
			c =  a;
		}
		return c;
	}

	/// <summary>
	/// Replaces the tables with copies of the _Count tables at _First.
	/// </summary>
	internal static unsafe void tri(global::std.iz* a, global::jpTable* _First, uint _Count)
	{
	    // red builds each table copy and rcn disposes of one, each given the address of a 536-byte
	    // element.
	    global::Module1.VecAssign(a, _First, _Count, 536u, (d, s) => global::Module1.red((global::jpTable*)d, (global::jpTable*)s), p => global::Module1.rcn((global::jpTable*)p));
	}
	/// <summary>
	/// Returns the address of element _Pos in a vector of double lists, 12 bytes each: first + _Pos
	/// * 12, so _Pos 2 gives first + 24. _Pos is not checked against tqf, so callers must keep it
	/// below that size.
	/// </summary>
	internal static unsafe global::std.hy* tqe(global::std.jt* a, uint _Pos)
	{
		global::std.hy* b = default;
		global::std.sn* _Mylast_ptr = ((global::std.sn*)(((global::System.IntPtr)a) + 0));
		b =  (global::std.hy*)(((global::System.IntPtr)(*(global::std.hy**)(((global::System.IntPtr)_Mylast_ptr) + 0))) + (int)(_Pos * 12u));
		return b;
	}
	/// <summary>
	/// Number of double lists: the byte span from first (offset 0) to last (offset 4) divided by
	/// 12.
	/// </summary>
	internal static unsafe uint tqf(global::std.jt* a)
	{
		global::std.sn* b = ((global::std.sn*)(((global::System.IntPtr)a) + 0));
		return ((uint)(((*(int*)(((global::System.IntPtr)b) + 4)) - (*(int*)(((global::System.IntPtr)b) + 0))) / 12));
	}
	/// <summary>
	/// Same pattern as tpx for the vector of double lists at offset 256 of jpCalcData; trk has an
	/// empty body.
	/// </summary>
	internal static unsafe global::std.jt* tqg(global::std.jt* a, global::std.jt* _Right)
	{
		global::std.sn* _Right_cast = default;
		global::std.jt* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trj(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.nj* _Other = default;
			global::std.nj* _Alproxy = global::Module1.xyd(a);
			_Other = global::Module1.rku(_Right);
			global::Module1.trk(_Alproxy, _Other);
			_Right_cast = (((global::std.sn*)((global::System.IntPtr)_Right)));
			global::Module1.trl(a, *(global::std.hy**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)sizeof(global::std.hy)));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.nj* rku(global::std.jt* a)
	{
	    return global::Module1.xyd(a);
	}
	/// <summary>
	/// Replaces the lists of doubles with copies of the _Count lists at _First.
	/// </summary>
	internal static unsafe void trl(global::std.jt* a, global::std.hy* _First, uint _Count)
	{
	    // rid assigns each inner list, and VecTidy disposes of one at 8 bytes per double.
	    global::Module1.VecAssign(a, _First, _Count, (uint)sizeof(global::std.hy), (d, s) => global::Module1.rid((global::std.hy*)d, (global::std.hy*)s), p => global::Module1.VecTidy(p, 8u, null));
	}
	/// <summary>
	/// Same pattern for a plain list of doubles. The byte span over 8 is the count, so 40 bytes
	/// give 5, and trp copies them with no callbacks.
	/// </summary>
	internal static unsafe global::std.hy* xxl(global::std.hy* a, global::std.hy* _Right)
	{
		global::std.nx* _Right_cast = default;
		global::std.hy* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trn(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.ny* _Other = default;
			global::std.ny* _Alproxy = global::Module1.xyi(a);
			_Other = global::Module1.rlt(_Right);
			global::Module1.tro(_Alproxy, _Other);
			_Right_cast = (((global::std.nx*)((global::System.IntPtr)_Right)));
			global::Module1.trp(a, *(double**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / 8));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.ny* rlt(global::std.hy* a)
	{
	    return global::Module1.xyi(a);
	}
	internal static unsafe void trp(global::std.hy* a, double* _First, uint _Count)
	{
	    global::Module1.VecAssign(a, _First, _Count, 8u, null, null);
	}
	/// <summary>
	/// Same pattern for the vector of 160-byte jpAdjustVarFormat records.
	/// </summary>
	internal static unsafe global::std.ko* tqh(global::std.ko* a, global::std.ko* _Right)
	{
		global::std.rb* _Right_cast = default;
		global::std.ko* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trq(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.oa* _Other = default;
			global::std.oa* _Alproxy = global::Module1.xyj(a);
			_Other = global::Module1.rlw(_Right);
			global::Module1.trr(_Alproxy, _Other);
			_Right_cast = (((global::std.rb*)((global::System.IntPtr)_Right)));
			global::Module1.trs(a, *(global::jpAdjustVarFormat**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / 160));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.oa* rlw(global::std.ko* a)
	{
	    return global::Module1.xyj(a);
	}
	/// <summary>
	/// Replaces the adjustment formats with copies of the _Count formats at _First.
	/// </summary>
	internal static unsafe void trs(global::std.ko* a, global::jpAdjustVarFormat* _First, uint _Count)
	{
	    // unm builds each copy, and the destroy callback passes rvm the one-element range from p
	    // to p + 160.
	    global::Module1.VecAssign(a, _First, _Count, 160u, (d, s) => global::Module1.unm(null, (global::jpAdjustVarFormat*)d, (global::jpAdjustVarFormat*)s), p => global::Module1.rvm((global::jpAdjustVarFormat*)p, (global::jpAdjustVarFormat*)((byte*)p + 160), null));
	}
	/// <summary>
	/// Same pattern for a vector of JpString, counting in units of sizeof(JpString).
	/// </summary>
	internal static unsafe global::std.lf* tqi(global::std.lf* a, global::std.lf* _Right)
	{
		global::std.sv* _Right_cast = default;
		global::std.lf* c;
		if (((global::System.IntPtr)a) == ((global::System.IntPtr)global::Module1.trt(_Right)))
		{
			c =  a;
		}
		else
		{
			global::std.oj* _Other = default;
			global::std.oj* _Alproxy = global::Module1.xym(a);
			_Other = global::Module1.rmg(_Right);
			global::Module1.tru(_Alproxy, _Other);
			_Right_cast = (((global::std.sv*)((global::System.IntPtr)_Right)));
			global::Module1.trv(a, *(global::JpString**)_Right_cast, (uint)((*((nuint*)_Right_cast + 1) - *(nuint*)_Right_cast) / (nuint)sizeof(global::JpString)));
			c =  a;
		}
		return c;
	}

	internal static unsafe global::std.oj* rmg(global::std.lf* a)
	{
	    return global::Module1.xym(a);
	}
	/// <summary>
	/// Replaces the strings with copies of the _Count strings at _First.
	/// </summary>
	internal static unsafe void trv(global::std.lf* a, global::JpString* _First, uint _Count)
	{
	    // JpStringCopy is passed directly as the copy callback, and JpStringDestroy disposes of
	    // each element.
	    global::Module1.VecAssign(a, _First, _Count, (uint)sizeof(global::JpString), global::Module1.JpStringCopy, p => global::Module1.JpStringDestroy((global::JpString*)p));
	}
	/// <summary>
	/// tqj, yac, tqk and yad reach tql, yae, tqm and yaf, which only reinterpret the vector's
	/// address as its allocator pointer.
	/// </summary>
	internal static unsafe global::std.th* tqj(global::std.iy* a)
	{
		global::std.th* _Ptr = global::Module1.tql(((global::std.tr*)a));
		return _Ptr;
	}
	internal static unsafe global::std.th* yac(global::std.iy* a)
	{
		global::std.th* _Ptr = global::Module1.yae(((global::std.tr*)a));
		return _Ptr;
	}
	internal static unsafe global::std.ti* tqk(global::std.iz* a)
	{
		global::std.ti* _Ptr = global::Module1.tqm(((global::std.ts*)a));
		return _Ptr;
	}
	internal static unsafe global::std.ti* yad(global::std.iz* a)
	{
		global::std.ti* _Ptr = global::Module1.yaf(((global::std.ts*)a));
		return _Ptr;
	}
	internal static unsafe global::std.th* tql(global::std.tr* a)
	{
		global::std.th* b = (((global::std.th*)a));
		return b;
	}
	internal static unsafe global::std.th* yae(global::std.tr* a)
	{
		global::std.th* b = (((global::std.th*)a));
		return b;
	}
	internal static unsafe global::std.ti* tqm(global::std.ts* a)
	{
		global::std.ti* b = (((global::std.ti*)a));
		return b;
	}
	internal static unsafe global::std.ti* yaf(global::std.ts* a)
	{
		global::std.ti* b = (((global::std.ti*)a));
		return b;
	}
	/// <summary>
	/// Assigns a jw result array in three steps. rkz runs on the destination first. tts then gives
	/// a a new block with the size read at offset 4 of b. Finally ttt copies b's results through
	/// b's data pointer at offset 0. ttt loops over the count that tts stored, so tts must run
	/// before it.
	/// </summary>
	internal static unsafe global::jw* tqn(global::jw* a, global::jw* b)
	{
		global::Module1.rkz(a);
		global::Module1.tts(a, (*(global::OneDimensionSize*)(((global::System.IntPtr)b) + 4)));
		global::Module1.ttt(a, (*(global::PermutationResults**)b));
		global::jw* c = a;
		return c;
	}

	/// <summary>
	/// Gives the array a new block of size results, each starting empty (count cookie in front, as
	/// rry expects).
	/// </summary>
	internal static unsafe void tts(global::jw* a, global::OneDimensionSize size)
	{
	    // The first 4 bytes of the size are read as the element count.
	    int count = *(int*)&size;
	    // One nuint in front holds the count and the records follow, so a count of 3 takes
	    // sizeof(nuint) plus three records. A count of 0 gives a block that holds only the count.
	    nuint* cookie = (nuint*)@new((uint)(sizeof(nuint) + count * sizeof(global::PermutationResults)));
	    *cookie = (nuint)count;
	    // The pointer kept in a is the address just after the count, not the start of the block.
	    global::PermutationResults* ptr = (global::PermutationResults*)(cookie + 1);
	    for (int i = 0; i < count; i++)
	    {
	        ptr[i] = default(global::PermutationResults);
	    }
	    *(global::PermutationResults**)a = ptr;
	    // qwm records the size at offset 4, where ttt reads its loop count.
	    global::Module1.qwm((global::OneDimensionSize*)((byte*)a + 4), &size);
	}
	/// <summary>
	/// Copies the results (records of values) from the array at _Source, as many as a holds.
	/// </summary>
	internal static unsafe void ttt(global::jw* a, global::PermutationResults* _Source)
	{
	    // The count comes from offset 4 of a, as set by tts, so _Source must hold at least that
	    // many results.
	    for (int i = 0; i < *(int*)((byte*)a + 4); i++)
	    {
	        (*(global::PermutationResults**)a)[i] = _Source[i];
	    }
	}
	/// <summary>
	/// Same steps as tqn for the PartitionInfo array: rkn on a, then ttu for a fresh block sized
	/// from b, then ttv to copy the partitions.
	/// </summary>
	internal static unsafe global::jn* tqo(global::jn* a, global::jn* b)
	{
		global::Module1.rkn(a);
		global::Module1.ttu(a, (*(global::OneDimensionSize*)(((global::System.IntPtr)b) + 4)));
		global::Module1.ttv(a, (*(global::PartitionInfo**)b));
		global::jn* c = a;
		return c;
	}

	/// <summary>
	/// Same as tts, for an array of partitions (rsi frees it).
	/// </summary>
	internal static unsafe void ttu(global::jn* a, global::OneDimensionSize size)
	{
	    // As in tts, the count is read from the size's first 4 bytes and stored in one nuint ahead
	    // of the records.
	    int count = *(int*)&size;
	    nuint* cookie = (nuint*)@new((uint)(sizeof(nuint) + count * sizeof(global::PartitionInfo)));
	    *cookie = (nuint)count;
	    global::PartitionInfo* ptr = (global::PartitionInfo*)(cookie + 1);
	    for (int i = 0; i < count; i++)
	    {
	        ptr[i] = default(global::PartitionInfo);
	    }
	    *(global::PartitionInfo**)a = ptr;
	    global::Module1.qwm((global::OneDimensionSize*)((byte*)a + 4), &size);
	}
	/// <summary>
	/// Copies as many partitions as a's count at offset 4, each as a whole struct, so _Source must
	/// hold at least that many.
	/// </summary>
	internal static unsafe void ttv(global::jn* a, global::PartitionInfo* _Source)
	{
	    for (int i = 0; i < *(int*)((byte*)a + 4); i++)
	    {
	        (*(global::PartitionInfo**)a)[i] = _Source[i];
	    }
	}
	/// <summary>
	/// Returns the pointer to the larger of two doubles, or _Left on a tie. Because the test is
	/// *_Left &lt; *_Right, a NaN on either side also gives _Left. Example: 2.0 and 5.0 return
	/// _Right.
	/// </summary>
	internal static unsafe double* tqp(double* _Left, double* _Right)
	{
		double* b = default;
		if (((*(global::System.Double*)_Left) < (*(global::System.Double*)_Right)))
		{
			b =  _Right;
		}
		else
		{
			b =  _Left;
		}
		double* a = b;
		return a;
	}
	/// <summary>
	/// Returns the pointer to the smaller of two doubles, or _Left on a tie or with a NaN. Example:
	/// 2.0 and 5.0 return _Left.
	/// </summary>
	internal static unsafe double* tqq(double* _Left, double* _Right)
	{
		double* b = default;
		if (((*(global::System.Double*)_Right) < (*(global::System.Double*)_Left)))
		{
			b =  _Right;
		}
		else
		{
			b =  _Left;
		}
		double* a = b;
		return a;
	}
	internal static unsafe global::std.iu* tqr(global::std.iu* _Val)
	{
		global::std.iu* a = _Val;
		return a;
	}
	/// <summary>
	/// Has an empty body. This allocator step and the empty ones like it below (tqv, tqy, trb, tre,
	/// trh, trk, tro, trr and tru) copy nothing between allocator proxies, so each assigner leaves
	/// a's allocator as it was.
	/// </summary>
	internal static unsafe void tqs(global::std.mo* _Left, global::std.mo* _Right)
	{
	}
	internal static unsafe global::std.iv* tqu(global::std.iv* _Val)
	{
		global::std.iv* a = _Val;
		return a;
	}
	internal static unsafe void tqv(global::std.mq* _Left, global::std.mq* _Right)
	{
	}
	internal static unsafe global::std.iw* tqx(global::std.iw* _Val)
	{
		global::std.iw* a = _Val;
		return a;
	}
	internal static unsafe void tqy(global::std.ms* _Left, global::std.ms* _Right)
	{
	}
	internal static unsafe global::std.ix* tra(global::std.ix* _Val)
	{
		global::std.ix* a = _Val;
		return a;
	}
	internal static unsafe void trb(global::std.mv* _Left, global::std.mv* _Right)
	{
	}
	internal static unsafe global::std.iy* trd(global::std.iy* _Val)
	{
		global::std.iy* a = _Val;
		return a;
	}
	internal static unsafe void tre(global::std.th* _Left, global::std.th* _Right)
	{
	}
	internal static unsafe global::std.iz* trg(global::std.iz* _Val)
	{
		global::std.iz* a = _Val;
		return a;
	}
	internal static unsafe void trh(global::std.ti* _Left, global::std.ti* _Right)
	{
	}
	internal static unsafe global::std.jt* trj(global::std.jt* _Val)
	{
		global::std.jt* a = _Val;
		return a;
	}
	internal static unsafe void trk(global::std.nj* _Left, global::std.nj* _Right)
	{
	}
	/// <summary>
	/// Prepares the std.pi at a: rnm returns its argument unchanged, then sas runs on the same
	/// address. The tag argument is not read.
	/// </summary>
	internal static unsafe global::std.pi* trm(global::std.pi* a, global::std._Zero_then_variadic_args_t A_0)
	{
		global::Module1.rnm(((global::std.nj*)(((global::System.IntPtr)a) + 0)));
		global::Module1.sas(((global::std.sn*)a));
		return a;
	}

	internal static unsafe global::std.nj* rnm(global::std.nj* a)
	{
	    return a;
	}
	internal static unsafe global::std.hy* trn(global::std.hy* _Val)
	{
		global::std.hy* a = _Val;
		return a;
	}
	internal static unsafe void tro(global::std.ny* _Left, global::std.ny* _Right)
	{
	}
	internal static unsafe global::std.ko* trq(global::std.ko* _Val)
	{
		global::std.ko* a = _Val;
		return a;
	}
	internal static unsafe void trr(global::std.oa* _Left, global::std.oa* _Right)
	{
	}
	internal static unsafe global::std.lf* trt(global::std.lf* _Val)
	{
		global::std.lf* a = _Val;
		return a;
	}
	internal static unsafe void tru(global::std.oj* _Left, global::std.oj* _Right)
	{
	}
	/// <summary>
	/// Assigns a jpTable member by member at matching offsets, as tpl does for jpCalcData. The
	/// matrices at 0, 24, 160, 184, 208, 232 and 316 go through qsy. The wrapped vectors go through
	/// tpa, trx, trz, tsa and tsb. Two JpStrings, four std strings, the action data as a
	/// whole-struct copy, two kb members through rrc, and plain ints, doubles and bytes complete
	/// the list.
	/// </summary>
	internal static unsafe global::jpTable* trw(global::jpTable* a, global::jpTable* A_0)
	{
		global::Module1.qsy(((global::Matrix*)a), ((global::Matrix*)A_0));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 24)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 24)));
		global::Module1.tpa(((global::ii*)(((global::System.IntPtr)a) + 48)), ((global::ii*)(((global::System.IntPtr)A_0) + 48)));
		global::Module1.trx(((global::il*)(((global::System.IntPtr)a) + 64)), ((global::il*)(((global::System.IntPtr)A_0) + 64)));
		global::Module1.trz(((global::im*)(((global::System.IntPtr)a) + 80)), ((global::im*)(((global::System.IntPtr)A_0) + 80)));
		global::Module1.tsa(((global::io*)(((global::System.IntPtr)a) + 96)), ((global::io*)(((global::System.IntPtr)A_0) + 96)));
		// The two line-segment wrappers at 112 and 128 both go through tsb.
		global::Module1.tsb(((global::ip*)(((global::System.IntPtr)a) + 112)), ((global::ip*)(((global::System.IntPtr)A_0) + 112)));
		global::Module1.tsb(((global::ip*)(((global::System.IntPtr)a) + 128)), ((global::ip*)(((global::System.IntPtr)A_0) + 128)));
		global::Module1.rec(((global::ie*)(((global::System.IntPtr)a) + 144)), ((global::ie*)(((global::System.IntPtr)A_0) + 144)));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 160)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 160)));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 184)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 184)));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 208)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 208)));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 232)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 232)));
		(*(byte*)(((global::System.IntPtr)a) + 256)) = ((*(byte*)(((global::System.IntPtr)A_0) + 256)));
		(*(byte*)(((global::System.IntPtr)a) + 257)) = ((*(byte*)(((global::System.IntPtr)A_0) + 257)));
		(*(byte*)(((global::System.IntPtr)a) + 258)) = ((*(byte*)(((global::System.IntPtr)A_0) + 258)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 260)), ((global::JpString*)(((global::System.IntPtr)A_0) + 260)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 288)), ((global::JpString*)(((global::System.IntPtr)A_0) + 288)));
		global::Module1.qsy(((global::Matrix*)(((global::System.IntPtr)a) + 316)), ((global::Matrix*)(((global::System.IntPtr)A_0) + 316)));
		(*(double*)(((global::System.IntPtr)a) + 344)) = ((*(double*)(((global::System.IntPtr)A_0) + 344)));
		(*(int*)(((global::System.IntPtr)a) + 352)) = ((*(int*)(((global::System.IntPtr)A_0) + 352)));
		// The std strings at 356, 428, 452 and 476 go through StdStringAssign, with the action
		// data between the first two.
		global::Module1.StdStringAssign(((global::std.hd*)(((global::System.IntPtr)a) + 356)), ((global::std.hd*)(((global::System.IntPtr)A_0) + 356)));
		global::Module1.xcq(((global::JoinPTActionData*)(((global::System.IntPtr)a) + 380)), ((global::JoinPTActionData*)(((global::System.IntPtr)A_0) + 380)));
		global::Module1.StdStringAssign(((global::std.hd*)(((global::System.IntPtr)a) + 428)), ((global::std.hd*)(((global::System.IntPtr)A_0) + 428)));
		global::Module1.StdStringAssign(((global::std.hd*)(((global::System.IntPtr)a) + 452)), ((global::std.hd*)(((global::System.IntPtr)A_0) + 452)));
		global::Module1.StdStringAssign(((global::std.hd*)(((global::System.IntPtr)a) + 476)), ((global::std.hd*)(((global::System.IntPtr)A_0) + 476)));
		(*(int*)(((global::System.IntPtr)a) + 500)) = ((*(int*)(((global::System.IntPtr)A_0) + 500)));
		(*(int*)(((global::System.IntPtr)a) + 504)) = ((*(int*)(((global::System.IntPtr)A_0) + 504)));
		(*(int*)(((global::System.IntPtr)a) + 508)) = ((*(int*)(((global::System.IntPtr)A_0) + 508)));
		// The two kb members at 512 and 520, 8 bytes apart, both go through rrc.
		global::Module1.rrc(((global::kb*)(((global::System.IntPtr)a) + 512)), ((global::kb*)(((global::System.IntPtr)A_0) + 512)));
		global::Module1.rrc(((global::kb*)(((global::System.IntPtr)a) + 520)), ((global::kb*)(((global::System.IntPtr)A_0) + 520)));
		(*(int*)(((global::System.IntPtr)a) + 528)) = ((*(int*)(((global::System.IntPtr)A_0) + 528)));
		global::jpTable* b = a;
		return b;
	}
	/// <summary>
	/// Assigns an il by copying only its short vector at offset 4 through tsn.
	/// </summary>
	internal static unsafe global::il* trx(global::il* a, global::il* A_0)
	{
		global::Module1.tsn(((global::std.je*)(((global::System.IntPtr)a) + 4)), ((global::std.je*)(((global::System.IntPtr)A_0) + 4)));
		global::il* b = a;
		return b;
	}

	/// <summary>
	/// Copy assignment of a vector of shorts; assigning a vector to itself changes nothing.
	/// </summary>
	internal static unsafe global::std.je* tsn(global::std.je* a, global::std.je* _Right)
	{
	    if (a != _Right)
	    {
	        // The count is the byte span over 2, so 10 bytes give 5 shorts. No callbacks are
	        // passed because shorts need none.
	        global::Module1.VecAssign(a, *(void**)_Right, (uint)((*((nuint*)_Right + 1) - *(nuint*)_Right) / 2), 2u, null, null);
	    }
	    return a;
	}
	/// <summary>
	/// Assigns an im by copying only its beta-coefficient vector at offset 4 through tsm.
	/// </summary>
	internal static unsafe global::im* trz(global::im* a, global::im* A_0)
	{
		global::Module1.tsm(((global::std.jd*)(((global::System.IntPtr)a) + 4)), ((global::std.jd*)(((global::System.IntPtr)A_0) + 4)));
		global::im* b = a;
		return b;
	}

	/// <summary>
	/// Copy assignment of a vector of beta coefficients (records of values).
	/// </summary>
	internal static unsafe global::std.jd* tsm(global::std.jd* a, global::std.jd* _Right)
	{
	    if (a != _Right)
	    {
	        global::Module1.VecAssign(a, *(void**)_Right, (uint)((*((nuint*)_Right + 1) - *(nuint*)_Right) / (nuint)sizeof(global::jpBetaCoefficient)), (uint)sizeof(global::jpBetaCoefficient), null, null);
	    }
	    return a;
	}
	/// <summary>
	/// Assigns an io by copying only its estimate vector at offset 4 through tsl.
	/// </summary>
	internal static unsafe global::io* tsa(global::io* a, global::io* A_0)
	{
		global::Module1.tsl(((global::std.jc*)(((global::System.IntPtr)a) + 4)), ((global::std.jc*)(((global::System.IntPtr)A_0) + 4)));
		global::io* b = a;
		return b;
	}

	/// <summary>
	/// Copy assignment of a vector of estimates (records of values).
	/// </summary>
	internal static unsafe global::std.jc* tsl(global::std.jc* a, global::std.jc* _Right)
	{
	    if (a != _Right)
	    {
	        global::Module1.VecAssign(a, *(void**)_Right, (uint)((*((nuint*)_Right + 1) - *(nuint*)_Right) / (nuint)sizeof(global::jpEstValue)), (uint)sizeof(global::jpEstValue), null, null);
	    }
	    return a;
	}
	/// <summary>
	/// Assigns an ip by copying only its line-segment vector at offset 4 through tsk.
	/// </summary>
	internal static unsafe global::ip* tsb(global::ip* a, global::ip* A_0)
	{
		global::Module1.tsk(((global::std.jb*)(((global::System.IntPtr)a) + 4)), ((global::std.jb*)(((global::System.IntPtr)A_0) + 4)));
		global::ip* b = a;
		return b;
	}

	/// <summary>
	/// Copy assignment of a vector of line segments (records of values).
	/// </summary>
	internal static unsafe global::std.jb* tsk(global::std.jb* a, global::std.jb* _Right)
	{
	    if (a != _Right)
	    {
	        global::Module1.VecAssign(a, *(void**)_Right, (uint)((*((nuint*)_Right + 1) - *(nuint*)_Right) / (nuint)sizeof(global::jpLineSegment)), (uint)sizeof(global::jpLineSegment), null, null);
	    }
	    return a;
	}
	/// <summary>
	/// Assigns a jpAdjustVarFormat member by member: the JpStrings at 0, 28 and 56 and the ints at
	/// 84 and 88, then the hv at 92 through rdw and the hw at 108 through tod. Doubles at 128, 136
	/// and 144 and bytes at 152 and 153 follow. Returns a.
	/// </summary>
	internal static unsafe global::jpAdjustVarFormat* tsc(global::jpAdjustVarFormat* a, global::jpAdjustVarFormat* A_0)
	{
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 0)), ((global::JpString*)(((global::System.IntPtr)A_0) + 0)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 28)), ((global::JpString*)(((global::System.IntPtr)A_0) + 28)));
		global::Module1.JpStringAssign(((global::JpString*)(((global::System.IntPtr)a) + 56)), ((global::JpString*)(((global::System.IntPtr)A_0) + 56)));
		(*(int*)(((global::System.IntPtr)a) + 84)) = ((*(int*)(((global::System.IntPtr)A_0) + 84)));
		(*(int*)(((global::System.IntPtr)a) + 88)) = ((*(int*)(((global::System.IntPtr)A_0) + 88)));
		global::Module1.rdw(((global::hv*)(((global::System.IntPtr)a) + 92)), ((global::hv*)(((global::System.IntPtr)A_0) + 92)));
		global::Module1.tod(((global::hw*)(((global::System.IntPtr)a) + 108)), ((global::hw*)(((global::System.IntPtr)A_0) + 108)));
		(*(double*)(((global::System.IntPtr)a) + 128)) = ((*(double*)(((global::System.IntPtr)A_0) + 128)));
		(*(double*)(((global::System.IntPtr)a) + 136)) = ((*(double*)(((global::System.IntPtr)A_0) + 136)));
		(*(double*)(((global::System.IntPtr)a) + 144)) = ((*(double*)(((global::System.IntPtr)A_0) + 144)));
		(*(byte*)(((global::System.IntPtr)a) + 152)) = ((*(byte*)(((global::System.IntPtr)A_0) + 152)));
		(*(byte*)(((global::System.IntPtr)a) + 153)) = ((*(byte*)(((global::System.IntPtr)A_0) + 153)));
		global::jpAdjustVarFormat* b = a;
		return b;
	}
}
