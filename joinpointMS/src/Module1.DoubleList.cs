/*
 * Builds, copies, grows and frees the raw storage behind several vectors of fixed-size records
 * (4-byte ints and 16, 84, 92, 96 and 140-byte records) and a ring-shaped doubly linked list of
 * doubles, by reading and writing their words directly. A vector is three words (first, last, end)
 * and a list is a head-node pointer followed by an element count. Growth first checks a count cap
 * that keeps each byte count within 32 bits, and only then reallocates. Backout and guard records
 * track a partly built run so it can be destroyed and freed on the way out. The same class also
 * holds setters for print options and ExportData, which writes observations and modelled values as
 * a table.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CleanupGuard = std.we;
using CustomVarLineAllocator = std.tb;
using CustomVarLineBackout = std.wb;
using CustomVarLinePair = std.tl;
using CustomVarLineVectorVal = std.wg;
using DoubleComparer = std.acs;
using DoubleList = std.acz;
using DoubleListConstIterator = std.acx;
using DoubleListIterator = std.ada;
using DoubleListIteratorBase = std.acy;
using DoubleListNode = std.adb;
using DoubleListNodeAllocator = std.ade;
using DoubleListNodeHolder = std.adi;
using DoubleListNodeRemover = std.acz._List_node_remove_op;
using DoubleListPair = std.adf;
using DoubleListVal = std.adc;
using EntryAllocator = std.tj;
using EntryPair = std.tt;
using EntryReallocationGuard = std.sg._Reallocation_guard;
using EntryRecord = hv;
using EntryVector = std.sg;
using EntryVectorVal = std.yz;
using ExcludedPointVector = std.ki;
using ExcludedPointVectorVal = std.sr;
using FormatLineAllocator = std.oh;
using FormatRangeAllocator = std.wi;
using FormatRangeBackout = std.wp;
using FormatRangePair = std.wk;
using FormatRangeTidyGuard = std.wl;
using FormatRangeVector = std.wh;
using FormatRangeVectorVal = std.wo;
using IntAllocator = std.ta;
using IntBackout = std.wc;
using IntVector = std.ir;
using IntVectorB = std.hx;
using IntVectorBAllocator = std.od;
using IntVectorBConstIterator = std.fx;
using IntVectorBIterator = std.qh;
using IntVectorBPair = std.pt;
using IntVectorBVal = std.oc;
using IntVectorPair = std.tf;
using IntVectorVal = std.wn;
using JpRangeAllocator = std.sa;
using JpRangeBackout = std.vq;
using JpStringAllocator = std.oj;
using JpStringBackout = std.uu;
using OtherIntBackout = std.uw;
using PlacementNewTagA = bz.__clr_placement_new_t;
using PlacementNewTagB = ao.__clr_placement_new_t;
using PlacementNewTagC = au.__clr_placement_new_t;
using ReleaseGuard = std.wm;
using ReservableVector = std.st;
using ScoreRecord = ib;
using ScoreVector = std.kj;
using ScoreVectorVal = std.ss;

internal partial class Module1
{
    /// <summary>
    /// Appends one int through a backout record: word [1] is the next unbuilt slot and word [2] the
    /// allocator. The value is copied into that slot and only then does word [1] move one int on,
    /// so every slot before it always holds a built element.
    /// </summary>
    internal static unsafe void tbw(OtherIntBackout* backout, int* value)
    {
        sye(((IntVectorBAllocator**)backout)[2], swu(((int**)backout)[1]), tck(value));
        ((int**)backout)[1]++;
    }

    /// <summary>
    /// Constructs an int in place from *_Val.
    /// </summary>
    internal static unsafe void sye(IntVectorBAllocator* allocator, int* _Ptr, int* _Val)
    {
        *_Ptr = *_Val;
    }

    internal static unsafe int* swu(int* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe JpFormatLine* tbx(JpFormatLine* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tby(FormatLineAllocator* allocator, JpFormatLine* _Ptr, JpFormatLine* value)
    {
        tcx((JpFormatLine*)@new(92u, (void*)_Ptr), tbx(value));
    }

    /// <summary>
    /// Copy constructor of a format line: its 92 bytes are copied (its fields belong to the
    /// session's types and own no block in this layout).
    /// </summary>
    internal static unsafe void tcx(JpFormatLine* _Dest, JpFormatLine* _Src)
    {
        memcpy(_Dest, _Src, 92u);
    }

    internal static unsafe JpString* tbz(JpString* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tca(JpStringAllocator* allocator, JpString* _Ptr, JpString* value)
    {
        JpStringCopyConstruct((JpString*)@new(28u, (void*)_Ptr), tbz(value));
    }

    /// <summary>
    /// Copy constructor of a JpString: the header is copied and the text is copied into a new
    /// string (inline when it fits in 15 characters, else a heap block of its own).
    /// </summary>
    internal static unsafe void JpStringCopyConstruct(JpString* _Dest, JpString* _Src)
    {
        _Dest->_Header = _Src->_Header;
        // _Dest is raw memory here, so its string part is initialised before anything is assigned
        // into it.
        StringInit(&_Dest->_Str);
        // The length comes from the source's _Mysize, not from a search for a terminator.
        StringAssign(&_Dest->_Str, StringData(&_Src->_Str), (uint)_Src->_Str._Mysize);
    }

    /// <summary>
    /// Constructs a copy of *value in the raw slot _Ptr.
    /// </summary>
    internal static unsafe void syj(JpStringAllocator* allocator, JpString* _Ptr, JpString* value)
    {
        JpStringCopyConstruct(_Ptr, value);
    }

    /// <summary>
    /// Same backout step as tbw, but for JpString: the slot gets a full string copy and word [1]
    /// then moves on by one JpString.
    /// </summary>
    internal static unsafe void tcb(JpStringBackout* backout, JpString* value)
    {
        syj(((JpStringAllocator**)backout)[2], slz(((JpString**)backout)[1]), tcm(value));
        ((JpString**)backout)[1]++;
    }

    internal static unsafe jpRange* tcc(jpRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the jpRange that the iterator word points at.
    /// </summary>
    internal static unsafe jpRange* tce(jpRange** _It)
    {
        return *_It;
    }

    internal static unsafe int* tcf(int* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Int backout step through tdr: copy into slot [1], then move [1] on by one int.
    /// </summary>
    internal static unsafe void tcg(IntBackout* backout, int* value)
    {
        tdr(((IntAllocator**)backout)[2], tcf(((int**)backout)[1]), tdq(value));
        ((int**)backout)[1]++;
    }

    /// <summary>
    /// Backout step for 140-byte custom variable lines. The next-slot word is moved on as a byte
    /// pointer, by the element size of 140.
    /// </summary>
    internal static unsafe void tci(CustomVarLineBackout* backout, jpCustomVarFormatLine* value)
    {
        tdt(((CustomVarLineAllocator**)backout)[2], syl(((jpCustomVarFormatLine**)backout)[1]), tds(value));
        ((byte**)backout)[1] += 140;
    }

    internal static unsafe int* tck(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe JpString* tcm(JpString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates _Bytes aligned to 32 bytes. It asks qqt for extra room, rounds the raw address up
    /// past two pointers to a 32-byte boundary, and keeps the raw address in the word just below
    /// the result so it can be found again from the aligned one.
    /// </summary>
    internal static unsafe void* tcn(uint _Bytes)
    {
        // 35 extra bytes with 4-byte pointers, 47 with 8-byte ones, so the raw address always fits
        // below the aligned result.
        var value = _Bytes + (uint)(2 * sizeof(void*) + 31);
        // Unsigned wrap test: with 8-byte pointers, _Bytes 0xFFFFFFE0 plus 47 wraps to 15, which
        // is not above _Bytes, so qqs throws before any allocation.
        if (value <= _Bytes)
        {
            qqs();
        }

        // A zero return from qqt is passed to _invalid_parameter_noinfo_noreturn and never used as
        // a block.
        var value2 = (nuint)qqt(value);
        if (value2 != 0u)
        {
        }
        else
        {
            _invalid_parameter_noinfo_noreturn();
        }

        // With 8-byte pointers, raw 0x1008 plus 47 is 0x1037 and masking the low five bits gives
        // 0x1020; 0x1008 is stored at 0x1018. Rounding down loses at most 31 bytes, so the result
        // lies at least two pointers past the raw start, and result plus _Bytes stays inside the
        // block.
        var result = (void*)(value2 + (nuint)(2 * sizeof(void*) + 31) & ~(nuint)31);
        *(nuint*)((nint)result - sizeof(void*)) = value2;
        return result;
    }

    /// <summary>
    /// Reports an array size whose byte count does not fit, as a failed array allocation does.
    /// </summary>
    internal static void qqs()
    {
        throw new System.OutOfMemoryException("bad array new length");
    }

    internal static unsafe double* tco(double* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Builds the allocator-and-vector pair for custom variable lines. The allocator passes
    /// through, and tdb zeroes the three vector words so the vector starts empty with no block.
    /// </summary>
    internal static unsafe CustomVarLinePair* tcp(CustomVarLinePair* pair, std._One_then_variadic_args_t tag, CustomVarLineAllocator* _Val1)
    {
        tdu(_Val1);
        tdb((CustomVarLineVectorVal*)pair);
        return pair;
    }

    /// <summary>
    /// Byte count for _Count 140-byte lines. 30678337 is the largest count whose product fits 32
    /// bits: 30678337 × 140 = 4294967180, and one more would give 4294967320, past 4294967295.
    /// </summary>
    internal static uint tcr(uint _Count)
    {
        if (_Count > 30678337u)
        {
            qqs();
        }

        return (uint)((ulong)_Count * 140uL);
    }

    internal static uint tcs(uint _Count)
    {
        return _Count;
    }

    /// <summary>
    /// If the guard still holds a vector pointer, ses runs on that vector. A guard whose pointer
    /// has been cleared does nothing.
    /// </summary>
    internal static unsafe void tcz(CleanupGuard* guard)
    {
        if (*(ReservableVector**)guard != null)
        {
            ses(*(ReservableVector**)guard);
        }
    }

    /// <summary>
    /// Empty state: first, last and end are all zero, so size and capacity both read as zero and no
    /// block is owned.
    /// </summary>
    internal static unsafe CustomVarLineVectorVal* tdb(CustomVarLineVectorVal* _Arg)
    {
        *(int*)_Arg = 0;
        *(int*)((nint)_Arg + 4) = 0;
        *(int*)((nint)_Arg + 8) = 0;
        return _Arg;
    }

    /// <summary>
    /// Reserve for custom variable lines. A request above sum's cap reports "vector too long"
    /// through suk before the block is touched; otherwise sul moves the elements into a block of
    /// exactly _Newcapacity.
    /// </summary>
    internal static unsafe void tdc(ReservableVector* vector, uint _Newcapacity)
    {
        if (_Newcapacity > sum(vector))
        {
            suk();
        }

        sul(vector, _Newcapacity);
    }

    /// <summary>
    /// Reports a vector grown past its largest size. suh and tej report the same for their
    /// vectors.
    /// </summary>
    internal static void suk()
    {
        throw new System.InvalidOperationException("vector too long");
    }

    internal static void suh()
    {
        suk();
    }

    internal static void tej()
    {
        suk();
    }

    /// <summary>
    /// Largest count of 140-byte custom variable lines; it equals the cap in tcr.
    /// </summary>
    internal static unsafe uint sum(ReservableVector* vector)
    {
        return 30678337u;
    }

    /// <summary>
    /// Moves the elements into a block of exactly _Newcapacity elements. The siblings sui and tek
    /// do the same for the int and format range vectors.
    /// </summary>
    internal static unsafe void sul(ReservableVector* vector, uint _Newcapacity)
    {
        VecReallocate(vector, _Newcapacity, 140u);
    }

    internal static unsafe void sui(IntVector* vector, uint _Newcapacity)
    {
        VecReallocate(vector, _Newcapacity, 4u);
    }

    internal static unsafe void tek(FormatRangeVector* vector, uint _Newcapacity)
    {
        VecReallocate(vector, _Newcapacity, 96u);
    }

    /// <summary>
    /// Largest int count: 1073741823 × 4 = 4294967292 bytes, the most that fits 32 bits.
    /// </summary>
    internal static unsafe uint suj(IntVector* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// The largest format range count comes from the allocator through tem, so tei compares
    /// requests with 44739242.
    /// </summary>
    internal static unsafe uint tel(FormatRangeVector* vector)
    {
        return tem(tdg(vector));
    }

    /// <summary>
    /// Destroys a format range vector by releasing all its storage through tdh.
    /// </summary>
    internal static unsafe void tdd(FormatRangeVector* vector)
    {
        tdh(vector);
    }

    internal static unsafe IntAllocator* tdf(IntAllocator* allocator, IntAllocator* _Al)
    {
        return allocator;
    }

    internal static unsafe FormatRangeAllocator* tdg(FormatRangeVector* vector)
    {
        return tdl((FormatRangePair*)vector);
    }

    /// <summary>
    /// Releases a format range vector: each 96-byte range from first to last is destroyed, the
    /// whole block is freed, and the three words are zeroed. A second call sees first at zero and
    /// does nothing.
    /// </summary>
    internal static unsafe void tdh(FormatRangeVector* vector)
    {
        var allocator = xzw(vector);
        var val = (FormatRangeVectorVal*)vector;
        var first = (JpFormatRange**)val;
        var last = (JpFormatRange**)((nint)val + 4);
        var end = (JpFormatRange**)((nint)val + 8);
        qqv((std._Container_base0*)val);
        if (*(int*)first != 0)
        {
            teb((JpFormatRange*)(*(int*)first), (JpFormatRange*)(*(int*)last), allocator);
            // Capacity in elements is (end - first) / 96. For example, a 960-byte block gives 10,
            // and tdm frees 10 × 96 bytes.
            tdm(allocator, (JpFormatRange*)(*(int*)first), (uint)((*(int*)end - *(int*)first) / 96));
            *(int*)first = 0;
            *(int*)last = 0;
            *(int*)end = 0;
        }
    }

    internal static unsafe FormatRangeAllocator* tdi(FormatRangeAllocator* allocator, FormatRangeAllocator* _Al)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe IntAllocator* tdj(IntAllocator* allocator, IntAllocator* other)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe FormatRangeAllocator* tdk(FormatRangeAllocator* allocator, FormatRangeAllocator* other)
    {
        return allocator;
    }

    internal static unsafe FormatRangeAllocator* tdl(FormatRangePair* pair)
    {
        return (FormatRangeAllocator*)pair;
    }

    internal static unsafe FormatRangeAllocator* xzw(FormatRangeVector* vector)
    {
        return xzx((FormatRangePair*)vector);
    }

    /// <summary>
    /// Frees _Count × 96 bytes at _Ptr through rxm.
    /// </summary>
    internal static unsafe void tdm(FormatRangeAllocator* allocator, JpFormatRange* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 96u);
    }

    internal static unsafe FormatRangeAllocator* xzx(FormatRangePair* pair)
    {
        return (FormatRangeAllocator*)pair;
    }

    internal static unsafe jpRange* tdn(jpRange* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tdo(JpRangeAllocator* allocator, jpRange* _Ptr, jpRange* value)
    {
        xfi((jpRange*)@new(16u, (void*)_Ptr), tdn(value));
    }

    /// <summary>
    /// jpRange backout step: copy into slot [1] through sxr, then move [1] on by one range.
    /// </summary>
    internal static unsafe void tdp(JpRangeBackout* backout, jpRange* value)
    {
        sxr(((JpRangeAllocator**)backout)[2], suw(((jpRange**)backout)[1]), tcc(value));
        ((jpRange**)backout)[1]++;
    }

    /// <summary>
    /// Constructs a copy of *value in the raw slot _Ptr.
    /// </summary>
    internal static unsafe void sxr(JpRangeAllocator* allocator, jpRange* _Ptr, jpRange* value)
    {
        xfi(_Ptr, value);
    }

    internal static unsafe int* tdq(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tdr(IntAllocator* allocator, int* _Ptr, int* value)
    {
        *(int*)@new(4u, (void*)_Ptr) = *tdq(value);
    }

    internal static unsafe jpCustomVarFormatLine* tds(jpCustomVarFormatLine* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tdt(CustomVarLineAllocator* allocator, jpCustomVarFormatLine* _Ptr, jpCustomVarFormatLine* value)
    {
        tec((jpCustomVarFormatLine*)@new(140u, (void*)_Ptr), tds(value));
    }

    /// <summary>
    /// Copy constructor of a custom variable format line: its 140 bytes are copied (its fields
    /// belong to the session's types and own no block in this layout).
    /// </summary>
    internal static unsafe void tec(jpCustomVarFormatLine* _Dest, jpCustomVarFormatLine* _Src)
    {
        memcpy(_Dest, _Src, 140u);
    }

    internal static unsafe CustomVarLineAllocator* tdu(CustomVarLineAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe jpCustomVarFormatLine** tdv(jpCustomVarFormatLine** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds the allocator-and-vector pair for ints; tef zeroes the three words so the vector
    /// starts empty.
    /// </summary>
    internal static unsafe IntVectorPair* tdx(IntVectorPair* pair, std._One_then_variadic_args_t tag, IntAllocator* _Val1)
    {
        ten(_Val1);
        tef((IntVectorVal*)pair);
        return pair;
    }

    /// <summary>
    /// Builds the allocator-and-vector pair for format ranges; teh zeroes the three words.
    /// </summary>
    internal static unsafe FormatRangePair* tdz(FormatRangePair* pair, std._One_then_variadic_args_t tag, FormatRangeAllocator* _Val1)
    {
        teq(_Val1);
        teh((FormatRangeVectorVal*)pair);
        return pair;
    }

    /// <summary>
    /// Destroys each range in [_First, _Last), stepping 96 bytes at a time. The loop only ends on
    /// equality, so _Last must lie a whole number of 96-byte steps past _First.
    /// </summary>
    internal static unsafe void teb(JpFormatRange* _First, JpFormatRange* _Last, FormatRangeAllocator* _Al)
    {
        while (_First != _Last)
        {
            tev(_Al, teu(_First));
            _First = (JpFormatRange*)((nint)_First + 96);
        }
    }

    /// <summary>
    /// Allocator destroy of a format range; its fields belong to the session's types and own no
    /// block in this layout.
    /// </summary>
    internal static unsafe void tev(FormatRangeAllocator* _Al, JpFormatRange* _Ptr)
    {
    }

    /// <summary>
    /// Tidy guard: a nonzero vector pointer makes tdh release all of that vector's storage. Zero
    /// means the guard no longer owns anything.
    /// </summary>
    internal static unsafe void ted(FormatRangeTidyGuard* guard)
    {
        if (*(int*)guard != 0)
        {
            tdh((FormatRangeVector*)(*(int*)guard));
        }
    }

    /// <summary>
    /// Release guard for an int vector: scp runs on the vector only while the pointer is set.
    /// </summary>
    internal static unsafe void tee(ReleaseGuard* guard)
    {
        if (*(IntVector**)guard != null)
        {
            scp(*(IntVector**)guard);
        }
    }

    /// <summary>
    /// Empty int vector: first, last and end are all zero.
    /// </summary>
    internal static unsafe IntVectorVal* tef(IntVectorVal* _Arg)
    {
        *(int*)_Arg = 0;
        *(int*)((nint)_Arg + 4) = 0;
        *(int*)((nint)_Arg + 8) = 0;
        return _Arg;
    }

    /// <summary>
    /// Reserve for ints: over 1073741823 reports "vector too long" through suh; otherwise sui
    /// reallocates to exactly _Newcapacity.
    /// </summary>
    internal static unsafe void teg(IntVector* vector, uint _Newcapacity)
    {
        if (_Newcapacity > suj(vector))
        {
            suh();
        }

        sui(vector, _Newcapacity);
    }

    /// <summary>
    /// Empty format range vector: first, last and end are all zero.
    /// </summary>
    internal static unsafe FormatRangeVectorVal* teh(FormatRangeVectorVal* _Arg)
    {
        *(int*)_Arg = 0;
        *(int*)((nint)_Arg + 4) = 0;
        *(int*)((nint)_Arg + 8) = 0;
        return _Arg;
    }

    /// <summary>
    /// Reserve for format ranges: over tel's cap reports through tej; otherwise tek moves the
    /// elements into a 96-byte-per-element block.
    /// </summary>
    internal static unsafe void tei(FormatRangeVector* vector, uint _Newcapacity)
    {
        if (_Newcapacity > tel(vector))
        {
            tej();
        }

        tek(vector, _Newcapacity);
    }

    /// <summary>
    /// 44739242 × 96 = 4294967232, while 44739243 would give 4294967328, past 32 bits.
    /// </summary>
    internal static unsafe uint tem(FormatRangeAllocator* other)
    {
        return 44739242u;
    }

    internal static unsafe IntAllocator* ten(IntAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int** teo(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe FormatRangeAllocator* teq(FormatRangeAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe JpFormatRange** ter(JpFormatRange** _Arg)
    {
        return _Arg;
    }

    internal static unsafe JpFormatRange* tet(JpFormatRange** _It)
    {
        return *_It;
    }

    internal static unsafe JpFormatRange* teu(JpFormatRange* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reads the count word as int, reinterprets it as uint, and allocates that many ranges through
    /// tfa.
    /// </summary>
    internal static unsafe JpFormatRange* tew(FormatRangeAllocator* _Al, uint* _Count)
    {
        return tfa(_Al, (uint)(*(int*)_Count));
    }

    /// <summary>
    /// Backout release: first is set equal to last, so the run counts as handed over and tey would
    /// destroy nothing. The end of the built run is returned; after three copies from D that is D +
    /// 288.
    /// </summary>
    internal static unsafe JpFormatRange* tex(FormatRangeBackout* backout)
    {
        *(int*)backout = *(int*)((nint)backout + 4);
        return (JpFormatRange*)(*(int*)((nint)backout + 4));
    }

    /// <summary>
    /// Backout unwind: destroys the ranges built so far, [first, last), with the allocator kept in
    /// word +8.
    /// </summary>
    internal static unsafe void tey(FormatRangeBackout* backout)
    {
        teb((JpFormatRange*)(*(int*)backout), (JpFormatRange*)(*(int*)((nint)backout + 4)), (FormatRangeAllocator*)(*(int*)((nint)backout + 8)));
    }

    /// <summary>
    /// Starts a backout at _Dest with first = last = _Dest, meaning nothing has been built yet.
    /// </summary>
    internal static unsafe FormatRangeBackout* tez(FormatRangeBackout* backout, JpFormatRange* _Dest, FormatRangeAllocator* _Al_)
    {
        *(int*)backout = (int)_Dest;
        *(int*)((nint)backout + 4) = (int)_Dest;
        *(int*)((nint)backout + 8) = (int)_Al_;
        return backout;
    }

    /// <summary>
    /// Allocates room for _Count ranges; tfe checks the count and computes the bytes before syr is
    /// called.
    /// </summary>
    internal static unsafe JpFormatRange* tfa(FormatRangeAllocator* allocator, uint _Count)
    {
        return (JpFormatRange*)syr(tfe(_Count));
    }

    internal static unsafe JpFormatRange** tfc(JpFormatRange** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds a copy of _Val at last and only then moves last on by 96. Starting at D, after two
    /// calls last is D + 192 and tey would destroy both.
    /// </summary>
    internal static unsafe void tfd(FormatRangeBackout* backout, JpFormatRange* _Val)
    {
        tfg((FormatRangeAllocator*)(*(int*)((nint)backout + 8)), teu((JpFormatRange*)(*(int*)((nint)backout + 4))), tff(_Val));
        *(int*)((nint)backout + 4) = *(int*)((nint)backout + 4) + 96;
    }

    /// <summary>
    /// Same cap as tcr, but for 96-byte ranges: _Count over 44739242 throws through qqs before the
    /// multiply.
    /// </summary>
    internal static uint tfe(uint _Count)
    {
        if (_Count > 44739242u)
        {
            qqs();
        }

        return (uint)((ulong)_Count * 96uL);
    }

    internal static unsafe JpFormatRange* tff(JpFormatRange* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tfg(FormatRangeAllocator* allocator, JpFormatRange* _Ptr, JpFormatRange* value)
    {
        xgf((JpFormatRange*)@new(96u, (void*)_Ptr), tff(value));
    }

    /// <summary>
    /// Copy constructor of a format range: its 96 bytes are copied.
    /// </summary>
    internal static unsafe void xgf(JpFormatRange* _Dest, JpFormatRange* _Src)
    {
        memcpy(_Dest, _Src, 96u);
    }

    /// <summary>
    /// Placement form: returns _Where unchanged, and the matching delete does nothing, since the
    /// memory belongs to the caller.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, PlacementNewTagA tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* block, void* _Where, PlacementNewTagA tag)
    {
    }

    /// <summary>
    /// Placement form for the second tag; it works the same way as the first.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, PlacementNewTagB tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* block, void* _Where, PlacementNewTagB tag)
    {
    }

    /// <summary>
    /// Destroys only the file name string. The other fields are plain values that need no
    /// cleanup.
    /// </summary>
    internal static unsafe void tgi(jpPrintOptions* options)
    {
        JpStringDestroy(&options->sFileName);
    }

    /// <summary>
    /// The cancel flag is the first field of the options.
    /// </summary>
    internal static unsafe void SetCancelPrinting(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bCancelPrinting)
    {
        options->bCancelPrinting = bCancelPrinting;
    }

    internal static unsafe void SetPrintCohortSelection(jpPrintOptions* options, jpPrintOptions.CohortSelection eCohortSelection)
    {
        options->eCohortSelection = eCohortSelection;
    }

    /// <summary>
    /// Whether standard errors are present is kept next to the cancel flag.
    /// </summary>
    internal static unsafe void tgm(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bIsSEPresent)
    {
        options->bIsSEPresent = bIsSEPresent;
    }

    internal static unsafe void SetPrintModels(jpPrintOptions* options, jpPrintOptions.Models eModelSelection)
    {
        options->eModels = eModelSelection;
    }

    /// <summary>
    /// The file name is copied into the string member. tgi later destroys that member.
    /// </summary>
    internal static unsafe void tgo(jpPrintOptions* options, sbyte* sFileName)
    {
        JpStringAssign(&options->sFileName, sFileName);
    }

    /// <summary>
    /// The print content flags are single bools, one for each of graph, data,
    /// estimates, jump model, trends, permutation tests and comparisons.
    /// </summary>
    internal static unsafe void SetPrintGraph(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bGraph)
    {
        options->bGraph = bGraph;
    }

    internal static unsafe void SetPrintData(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bData)
    {
        options->bData = bData;
    }

    internal static unsafe void SetPrintModelEstimates(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bModelEstimates)
    {
        options->bModelEstimates = bModelEstimates;
    }

    internal static unsafe void SetPrintJumpModel(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bJumpModel)
    {
        options->bJumpModel = bJumpModel;
    }

    internal static unsafe void SetPrintSessionInfo(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bPrintSessionInfo)
    {
        options->bPrintSessionInfo = bPrintSessionInfo;
    }

    internal static unsafe void SetPrintTrends(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool bTrends)
    {
        options->bTrends = bTrends;
    }

    internal static unsafe void SetPrintPermutationTests(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool gbPermutationTests)
    {
        options->bPermutationTests = gbPermutationTests;
    }

    internal static unsafe void SetPrintComparisons(jpPrintOptions* options, [MarshalAs(UnmanagedType.U1)] bool gbComparisons)
    {
        options->bComparisons = gbComparisons;
    }

    /// <summary>
    /// Stores where the printout goes; no other field changes.
    /// </summary>
    internal static unsafe void tgx(jpPrintOptions* options, jpPrintOptions.Location gePrintLocation)
    {
        options->eLocation = gePrintLocation;
    }

    /// <summary>
    /// Setting a size also sets bGraphSizeSet, which marks the width and height as
    /// given. Without it the sizes are not marked as set.
    /// </summary>
    internal static unsafe void SetPrintGraphSize(jpPrintOptions* options, int iGraphWidth, int iGraphHeight)
    {
        options->bGraphSizeSet = true;
        options->iGraphWidth = iGraphWidth;
        options->iGraphHeight = iGraphHeight;
    }

    /// <summary>
    /// Placement form for the third tag; it returns _Where unchanged.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, PlacementNewTagC tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* block, void* _Where, PlacementNewTagC tag)
    {
    }

    /// <summary>
    /// Reads the int stored 12 bytes into the matrix.
    /// </summary>
    internal static unsafe int tgz(GeneralMatrix* matrix)
    {
        return *(int*)((nint)matrix + 12);
    }

    /// <summary>
    /// True when the byte 64 bytes into the calc data is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool thx(jpCalcData* calcData)
    {
        return *(byte*)((nint)calcData + 64) != 0;
    }

    /// <summary>
    /// Adds the element counts of the two int vectors that start at handler + 792 and handler +
    /// 808; for example, 3 and 5 give 8.
    /// </summary>
    internal static unsafe int thy(jpCalcHandler* handler)
    {
        return (int)(tiz((IntVector*)((nint)handler + 788 + 4)) + tiz((IntVector*)((nint)handler + 804 + 4)));
    }

    /// <summary>
    /// ExportData writes joinpoint flag columns only when this returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool thz(DataExportOptions* options)
    {
        return options->bRemoveJoinpointFlags;
    }

    /// <summary>
    /// The writer is stored at +8 and the flag at +12 is set before ExportData runs, so ExportData sees Excel
    /// output as selected.
    /// </summary>
    internal static unsafe void tie(Joinpoint_MS_ExcelFuncs.jpTextData* textData, sbyte* sFileName, DataExportOptions* ExportOptions, jpWriteExcel* pWriteExcel)
    {
        textData->pWriteExcel = pWriteExcel;
        textData->bExcel = true;
        ExportData(textData, sFileName, ExportOptions);
    }

    /// <summary>
    /// The data (*.Export.Data): each observation with its standard error and the modelled value
    /// of the exported models: one model per row (all models in the same column) or one column
    /// per number of joinpoints; flags mark the observations at a joinpoint and the final
    /// selected model unless the options remove them.
    /// </summary>
    internal static unsafe void ExportData(Joinpoint_MS_ExcelFuncs.jpTextData* textData, sbyte* sFileName, DataExportOptions* ExportOptions)
    {
        // When bExcel is set, as tie sets it, ExportNotAvailable is called with "to Excel" before
        // the session is read.
        if (textData->bExcel)
        {
            ExportNotAvailable("to Excel");
        }
        jpSession* s = GetSession(textData->pHandler);
        // The same-column layout is used whenever rdh returns false for the options, whatever
        // bOutputAllModelsInSameColumn holds; otherwise that field decides.
        bool bSameColumn = !rdh(ExportOptions) || ExportOptions->bOutputAllModelsInSameColumn;
        bool bJoinpointFlags = !thz(ExportOptions);
        bool bBestFlags = TextExport.BestModelFlags(ExportOptions);
        System.Collections.Generic.List<jpCalcData.Cohort> vCohorts = TextExport.Cohorts(textData->pHandler, false);
        using (TextExport w = new TextExport(sFileName, ExportOptions, s))
        {
            string sY = joinpoint_MS.jpInterface.GetDependentName(s);
            System.Collections.Generic.List<string> vsHeader = new System.Collections.Generic.List<string> { TextExport.VarName(s, jpSession.jpVars.IndepIndex), sY, "Standard Error" };
            // Joinpoint counts across all cohorts. With cohort A at MinJoinpoints 0 and 3 models
            // (0 to 2) and cohort B at 1 and 4 models (1 to 4), iMin is 0 and iMax is 4.
            int iMin = int.MaxValue, iMax = -1;
            foreach (jpCalcData.Cohort c in vCohorts)
            {
                iMin = global::System.Math.Min(iMin, c.MinJoinpoints);
                iMax = global::System.Math.Max(iMax, c.MinJoinpoints + c.Models.Count - 1);
            }
            if (bSameColumn)
            {
                vsHeader.AddRange(new[] { "Number of Joinpoints", "Modeled " + sY });
                if (bJoinpointFlags)
                {
                    vsHeader.Add("Joinpoint");
                }
            }
            // Column layout adds one modelled column, plus an optional flag column, for each k
            // from iMin to iMax. With no cohorts, iMin stays int.MaxValue and iMax stays -1, so no
            // columns are added.
            for (int k = iMin; !bSameColumn && k <= iMax; k++)
            {
                vsHeader.Add("Modeled " + sY + " (" + k + " Joinpoints)");
                if (bJoinpointFlags)
                {
                    vsHeader.Add("Joinpoint (" + k + " Joinpoints)");
                }
            }
            if (bBestFlags)
            {
                vsHeader.Add("Final Selected Model");
            }
            // The header row is written once, before any cohort rows.
            w.Table(true, vsHeader.ToArray());
            foreach (jpCalcData.Cohort c in vCohorts)
            {
                // The models to export come per cohort from TextExport.Models, filtered by the
                // options.
                System.Collections.Generic.List<jpTable.Model> vModels = TextExport.Models(c, ExportOptions);
                // Same-column layout makes one pass per exported model, so each observation
                // repeats once per model, and a cohort with no exported models writes no rows.
                // Column layout makes a single pass.
                for (int iModel = 0; iModel < (bSameColumn ? vModels.Count : 1); iModel++)
                {
                    for (int i = 0; i < c.X.Length; i++)
                    {
                        // When the cohort has no SE array, each row gets NaN for the standard
                        // error.
                        System.Collections.Generic.List<object> vCells = new System.Collections.Generic.List<object> { c.X[i], c.Y[i], c.SE == null ? double.NaN : c.SE[i] };
                        // In same-column layout this loop runs once, with k as the model's
                        // joinpoint count. In column layout it covers iMin to iMax for every
                        // cohort, so a k that the cohort lacks gets NaN and an empty flag.
                        for (int k = bSameColumn ? vModels[iModel].NumJoinpoints : iMin; k <= (bSameColumn ? vModels[iModel].NumJoinpoints : iMax); k++)
                        {
                            // The model is found by joinpoint count, not taken from vModels, and
                            // is null when the cohort has no model with k joinpoints.
                            jpTable.Model m = c.GetModelWithJoinpoints(k);
                            if (bSameColumn)
                            {
                                vCells.Add(k);
                            }
                            vCells.Add(m == null ? double.NaN : m.Fitted[i]);
                            if (bJoinpointFlags)
                            {
                                // The flag is true when any joinpoint estimate lies within 1e-9 ×
                                // max(1, |x|) of x. For x = 2000 the tolerance is 2e-6; for x =
                                // 0.5 it is 1e-9.
                                vCells.Add(m == null ? null : (object)global::System.Array.Exists(m.Joinpoints, j => global::System.Math.Abs(j.Estimate - c.X[i]) <= 1e-9 * global::System.Math.Max(1.0, global::System.Math.Abs(c.X[i]))));
                            }
                        }
                        if (bBestFlags)
                        {
                            // Same-column layout writes whether this row's model is the best fit.
                            // Column layout writes the best fit's joinpoint count itself.
                            vCells.Add(bSameColumn ? (object)(vModels[iModel].NumJoinpoints == c.BestFitJoinpoints) : c.BestFitJoinpoints);
                        }
                        w.Row(c, vCells.ToArray());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Makes an iterator that points at no node: tip zeroes its node word.
    /// </summary>
    internal static unsafe DoubleListConstIterator* tii(DoubleListConstIterator* iterator)
    {
        tip((DoubleListIteratorBase*)iterator);
        return iterator;
    }

    /// <summary>
    /// Dereferences the vector iterator to the address of its int.
    /// </summary>
    internal static unsafe int* tik(IntVectorBIterator* iterator)
    {
        return tjj((IntVectorBConstIterator*)iterator);
    }

    /// <summary>
    /// Not-equal for vector iterators: the negation of tjh's position comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool til(IntVectorBConstIterator* iterator, IntVectorBConstIterator* _Right)
    {
        return !tjh(iterator, _Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tim(DoubleListConstIterator* iterator, DoubleListConstIterator* _Right)
    {
        return !tjk(iterator, _Right);
    }

    /// <summary>
    /// A node's value lies 8 bytes past its start, after the next and prev words (4 bytes each in
    /// this layout).
    /// </summary>
    internal static unsafe double* tio(DoubleListConstIterator* iterator)
    {
        return (double*)(*(int*)iterator + 8);
    }

    internal static unsafe DoubleListIteratorBase* tip(DoubleListIteratorBase* _Arg)
    {
        *(int*)_Arg = 0;
        return _Arg;
    }

    /// <summary>
    /// The list's element count is the word at +4.
    /// </summary>
    internal static unsafe uint tit(DoubleList* list)
    {
        return (uint)(*(int*)((nint)list + 4));
    }

    /// <summary>
    /// Returns an iterator on the node held in the list's first word, which is the head node
    /// itself.
    /// </summary>
    internal static unsafe DoubleListIterator* tiu(DoubleList* list, DoubleListIterator* iterator)
    {
        tjg(iterator, (DoubleListNode*)(*(int*)list), tjz((DoubleListVal*)list));
        return iterator;
    }

    /// <summary>
    /// Destroys the list through tjo: value nodes first, then the head.
    /// </summary>
    internal static unsafe void tiw(DoubleList* list)
    {
        tjo(list);
    }

    /// <summary>
    /// Inserts before the head. Because the ring closes at the head, the value lands after every
    /// existing node: pushing 1.0 then 2.0 gives head, 1.0, 2.0, head.
    /// </summary>
    internal static unsafe void tix(DoubleList* list, double* _Val)
    {
        tka(list, *(DoubleListNode**)list, rvf(_Val));
    }

    internal static unsafe double* rvf(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Inserts a node holding *_Val before _Where and counts it. A node is the next and previous
    /// links, one pointer size each, then the value.
    /// </summary>
    internal static unsafe void tka(DoubleList* list, DoubleListNode* _Where, double* _Val)
    {
        var node = tjr(tjm(list), 1u);
        *(double*)((DoubleListNode**)node + 2) = *_Val;
        // prev is read before any link changes. The new node is wired first, then prev's next and
        // _Where's prev are pointed at it. With only head H present, afterwards H.next = H.prev =
        // node and node.next = node.prev = H.
        var prev = ((DoubleListNode**)_Where)[1];
        ((DoubleListNode**)node)[0] = _Where;
        ((DoubleListNode**)node)[1] = prev;
        ((DoubleListNode**)prev)[0] = node;
        ((DoubleListNode**)_Where)[1] = node;
        ((nuint*)list)[1]++;
    }

    /// <summary>
    /// Builds an empty list: tkb zeroes the head pointer and count, then tjn allocates the head;
    /// the count stays 0.
    /// </summary>
    internal static unsafe DoubleList* tiy(DoubleList* list)
    {
        std._Zero_then_variadic_args_t tag = default;
        tkb((DoubleListPair*)list, tag);
        tjn(list);
        return list;
    }

    /// <summary>
    /// Gives the list its head node, linked to itself, so the empty list is a ring of one.
    /// </summary>
    internal static unsafe void tjn(DoubleList* list)
    {
        // Only the head's two link words are written; its value slot is left unset.
        var head = tjr(tjm(list), 1u);
        ((DoubleListNode**)head)[0] = head;
        ((DoubleListNode**)head)[1] = head;
        *(DoubleListNode**)list = head;
    }

    /// <summary>
    /// Size of an int vector as the difference between the int pointers last and first; first 0x100
    /// and last 0x10C give 3.
    /// </summary>
    internal static unsafe uint tiz(IntVector* vector)
    {
        var val = (IntVectorVal*)vector;
        return (uint)(*((int**)val + 1) - *(int**)val);
    }

    /// <summary>
    /// Address of record _Pos at first + 16 × _Pos. Nothing here reads the size, so _Pos must
    /// already be in range.
    /// </summary>
    internal static unsafe EntryRecord* tja(EntryVector* vector, uint _Pos)
    {
        var val = (EntryVectorVal*)vector;
        return (EntryRecord*)(*(int*)val + (int)(_Pos * 16u));
    }

    /// <summary>
    /// Appends a copy of *_Val through tkc.
    /// </summary>
    internal static unsafe void tjb(EntryVector* vector, EntryRecord* _Val)
    {
        tkc(vector, _Val);
    }

    /// <summary>
    /// Address of element _Pos in a vector of 84-byte excluded points; as in tja, no size is read.
    /// </summary>
    internal static unsafe ExcludedDataPointValue* tjc(ExcludedPointVector* vector, uint _Pos)
    {
        var val = (ExcludedPointVectorVal*)vector;
        return (ExcludedDataPointValue*)(*(int*)val + (int)(_Pos * 84u));
    }

    /// <summary>
    /// Count of 84-byte excluded points: the byte gap from first to last divided by 84; 252 bytes
    /// give 3.
    /// </summary>
    internal static unsafe uint tjd(ExcludedPointVector* vector)
    {
        var val = (ExcludedPointVectorVal*)vector;
        return (uint)((*(int*)((nint)val + 4) - *(int*)val) / 84);
    }

    /// <summary>
    /// Address of 16-byte score record _Pos; no size is read.
    /// </summary>
    internal static unsafe ScoreRecord* tje(ScoreVector* vector, uint _Pos)
    {
        var val = (ScoreVectorVal*)vector;
        return (ScoreRecord*)(*(int*)val + (int)(_Pos * 16u));
    }

    /// <summary>
    /// Pointer arithmetic on int* steps 4 bytes for each position, so _Pos 3 lies 12 bytes past
    /// first; no size is read.
    /// </summary>
    internal static unsafe int* IntVectorBAt(IntVectorB* vector, uint _Pos)
    {
        var val = (IntVectorBVal*)vector;
        return *(int**)val + _Pos;
    }

    /// <summary>
    /// Begin iterator: it points at first and records the container base from snz.
    /// </summary>
    internal static unsafe IntVectorBIterator* tjf(IntVectorB* vector, IntVectorBIterator* iterator)
    {
        var val = (IntVectorBVal*)vector;
        scg(iterator, *(int**)val, (std._Container_base0*)snz(val));
        return iterator;
    }

    /// <summary>
    /// Builds a list iterator from a node and its owning list value.
    /// </summary>
    internal static unsafe DoubleListIterator* tjg(DoubleListIterator* iterator, DoubleListNode* node, DoubleListVal* listVal)
    {
        tii((DoubleListConstIterator*)iterator, node, listVal);
        return iterator;
    }

    /// <summary>
    /// Forwards node and list to the base initialiser.
    /// </summary>
    internal static unsafe DoubleListConstIterator* tii(DoubleListConstIterator* iterator, DoubleListNode* node, DoubleListVal* listVal)
    {
        tip((DoubleListIteratorBase*)iterator, node, listVal);
        return iterator;
    }

    /// <summary>
    /// Equality by position word. tjp, which runs first, does nothing here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tjh(IntVectorBConstIterator* iterator, IntVectorBConstIterator* _Right)
    {
        tjp(iterator, _Right);
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// Moves the iterator one int (4 bytes) forward.
    /// </summary>
    internal static unsafe IntVectorBConstIterator* tji(IntVectorBConstIterator* iterator)
    {
        *(int*)iterator = *(int*)iterator + 4;
        return iterator;
    }

    internal static unsafe int* tjj(IntVectorBConstIterator* iterator)
    {
        return (int*)(*(int*)iterator);
    }

    /// <summary>
    /// List iterators are equal when they hold the same node.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tjk(DoubleListConstIterator* iterator, DoubleListConstIterator* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    /// <summary>
    /// Stores the node, then qqy records the owning list in the iterator base.
    /// </summary>
    internal static unsafe DoubleListIteratorBase* tip(DoubleListIteratorBase* iterator, DoubleListNode* _Pnode, DoubleListVal* _Plist)
    {
        *(int*)iterator = (int)_Pnode;
        qqy((std._Iterator_base0*)iterator, (void*)_Plist);
        return iterator;
    }

    internal static unsafe void tjl(DoubleListVal* listVal)
    {
    }

    /// <summary>
    /// The list's allocator is the list address itself, read through the pair.
    /// </summary>
    internal static unsafe DoubleListNodeAllocator* tjm(DoubleList* list)
    {
        return tjq((DoubleListPair*)list);
    }

    /// <summary>
    /// tjy frees the value nodes first and needs the head to end its walk, so tke frees the head
    /// only afterwards.
    /// </summary>
    internal static unsafe void tjo(DoubleList* list)
    {
        var allocator = tjm(list);
        var val = (DoubleListVal*)list;
        qqv((std._Container_base0*)val);
        tjy(allocator, *(DoubleListNode**)val);
        tke(allocator, (DoubleListNode*)(*(int*)val));
    }

    /// <summary>
    /// Frees every node after the head and links the head to itself again.
    /// </summary>
    internal static unsafe void tjy(DoubleListNodeAllocator* allocator, DoubleListNode* head)
    {
        // The first node is read before the head is relinked to itself. The walk then ends when it
        // comes back round to the head.
        var node = ((DoubleListNode**)head)[0];
        ((DoubleListNode**)head)[0] = head;
        ((DoubleListNode**)head)[1] = head;
        while (node != head)
        {
            // The next link is saved before tlb frees the node it is stored in.
            var next = ((DoubleListNode**)node)[0];
            tlb(allocator, node);
            node = next;
        }
    }

    internal static unsafe void tjp(IntVectorBConstIterator* iterator, IntVectorBConstIterator* _Right)
    {
    }

    internal static unsafe DoubleListNodeAllocator* tjq(DoubleListPair* pair)
    {
        return (DoubleListNodeAllocator*)pair;
    }

    /// <summary>
    /// Allocates room for _Count nodes: syt sizes the request and syr provides the block.
    /// </summary>
    internal static unsafe DoubleListNode* tjr(DoubleListNodeAllocator* allocator, uint _Count)
    {
        return (DoubleListNode*)syr(syt(_Count));
    }

    internal static unsafe DoubleListVal* tjz(DoubleListVal* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Builds the list pair: the allocator passes through and tkl zeroes the head pointer and
    /// count.
    /// </summary>
    internal static unsafe DoubleListPair* tkb(DoubleListPair* pair, std._Zero_then_variadic_args_t tag)
    {
        tko((DoubleListNodeAllocator*)pair);
        tkl((DoubleListVal*)pair);
        return pair;
    }

    /// <summary>
    /// With spare capacity (last differs from end), tle builds the copy in place. When full, tlf
    /// grows the block first.
    /// </summary>
    internal static unsafe EntryRecord* tkc(EntryVector* vector, EntryRecord* value)
    {
        var val = (EntryVectorVal*)vector;
        var last = (EntryRecord**)val + 1;
        if (*last != *((EntryRecord**)val + 2))
        {
            return tle(vector, tld(value));
        }

        return tlf(vector, *last, tld(value));
    }

    /// <summary>
    /// Appends a copy of *value when the storage is full: a grown block takes the copy and the old
    /// records.
    /// </summary>
    internal static unsafe EntryRecord* tlf(EntryVector* vector, EntryRecord* _Where, EntryRecord* value)
    {
        return (EntryRecord*)VecEmplaceReallocate(vector, _Where, value, (uint)sizeof(EntryRecord), (d, s) => qxn((EntryRecord*)d, (EntryRecord*)s));
    }

    /// <summary>
    /// Copies one 4-byte link word from source into _Obj.
    /// </summary>
    internal static unsafe void tkd(DoubleListNode** _Obj, DoubleListNode** source)
    {
        *(int*)@new(4u, (void*)tlg(_Obj)) = *(int*)tlh(source);
    }

    /// <summary>
    /// Frees one node: the two link destroys do nothing, and tkn releases 16 bytes.
    /// </summary>
    internal static unsafe void tke(DoubleListNodeAllocator* _Al, DoubleListNode* _Ptr)
    {
        tli((DoubleListNode**)_Ptr);
        tli((DoubleListNode**)((nint)_Ptr + 4));
        tkn(_Al, _Ptr, 1u);
    }

    /// <summary>
    /// Walks a chain through each node's first word, starting from the word at +4, until it reaches
    /// null. Each node is freed after its next link is read; the list's head is not relinked here.
    /// </summary>
    internal static unsafe void tki(DoubleListNodeRemover* remover)
    {
        var allocator = tjm((DoubleList*)(*(int*)remover));
        var node = (DoubleListNode*)(*(int*)((nint)remover + 4));
        while (node != null)
        {
            var next = (DoubleListNode*)(*(int*)node);
            tks((DoubleListVal*)(*(int*)remover), node);
            tll(allocator, tlg((DoubleListNode**)node));
            tll(allocator, tlg((DoubleListNode**)((nint)node + 4)));
            tlk(allocator, sya((double*)((nint)node + 8)));
            tku(allocator, node, 1u);
            node = next;
        }
    }

    /// <summary>
    /// Starts a remover with an empty chain; word +8 holds the address of word +4, where the first
    /// node to remove is linked.
    /// </summary>
    internal static unsafe DoubleListNodeRemover* tkk(DoubleListNodeRemover* remover, DoubleList* _List_)
    {
        *(int*)remover = (int)_List_;
        *(int*)((nint)remover + 4) = 0;
        *(int*)((nint)remover + 8) = (int)tlg((DoubleListNode**)((nint)remover + 4));
        return remover;
    }

    /// <summary>
    /// Empty list words: head pointer zero and count zero.
    /// </summary>
    internal static unsafe DoubleListVal* tkl(DoubleListVal* _Arg)
    {
        *(int*)_Arg = 0;
        *(int*)((nint)_Arg + 4) = 0;
        return _Arg;
    }

    /// <summary>
    /// Frees 16 bytes per node through rxm.
    /// </summary>
    internal static unsafe void tkn(DoubleListNodeAllocator* _Al, DoubleListNode* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 16u);
    }

    internal static unsafe DoubleListNodeAllocator* tko(DoubleListNodeAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Destroys a record vector through tkv.
    /// </summary>
    internal static unsafe void tkp(EntryVector* vector)
    {
        tkv(vector);
    }

    /// <summary>
    /// Builds an int vector holding _Count copies of *_Val: tlo sets it empty, then tlp fills it.
    /// </summary>
    internal static unsafe IntVectorB* ril(IntVectorB* vector, uint _Count, int* _Val, IntVectorBAllocator* _Al)
    {
        std._One_then_variadic_args_t tag = default;
        tlo((IntVectorBPair*)vector, tag, _Al);
        tlp(vector, _Count, _Val);
        return vector;
    }

    /// <summary>
    /// Fills the empty vector with _Count copies of *_Val.
    /// </summary>
    internal static unsafe void tlp(IntVectorB* vector, uint _Count, int* _Val)
    {
        // A zero count leaves the three words null and allocates no block.
        if (_Count != 0)
        {
            VecReallocate(vector, _Count, 4u);
            var first = *(int**)vector;
            for (uint i = 0; i < _Count; i++)
            {
                // Every slot up to _Count gets *_Val, and last is then set one past the final
                // slot, so size equals _Count.
                first[i] = *_Val;
            }
            *((int**)vector + 1) = first + _Count;
        }
    }

    /// <summary>
    /// Holder cleanup: a nonzero node word at +4 is freed as a 16-byte node; zero means nothing is
    /// held.
    /// </summary>
    internal static unsafe void tkr(DoubleListNodeHolder* holder)
    {
        if (*(int*)((nint)holder + 4) != 0)
        {
            tku((DoubleListNodeAllocator*)(*(int*)holder), (DoubleListNode*)(*(int*)((nint)holder + 4)), 1u);
        }
    }

    internal static unsafe void tks(DoubleListVal* listVal, DoubleListNode* _Ptr)
    {
    }

    internal static unsafe DoubleListNodeAllocator* xzy(DoubleList* list)
    {
        return xzz((DoubleListPair*)list);
    }

    /// <summary>
    /// Node cap: 268435455 × 16 = 4294967280 bytes, within 32 bits.
    /// </summary>
    internal static unsafe uint tkt(DoubleListNodeAllocator* other)
    {
        return 268435455u;
    }

    /// <summary>
    /// Frees 16 bytes per node through rxm.
    /// </summary>
    internal static unsafe void tku(DoubleListNodeAllocator* _Al, DoubleListNode* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 16u);
    }

    /// <summary>
    /// Same release as tdh, for 16-byte records. Capacity is (end - first) &gt;&gt; 4, so a 64-byte
    /// block frees 4 records.
    /// </summary>
    internal static unsafe void tkv(EntryVector* vector)
    {
        var allocator = tkw(vector);
        var val = (EntryVectorVal*)vector;
        var first = (EntryRecord**)val;
        var last = (EntryRecord**)((nint)val + 4);
        var end = (EntryRecord**)((nint)val + 8);
        qqv((std._Container_base0*)val);
        if (*(int*)first != 0)
        {
            // Each record is ended through tmp before the block is freed, so the records' own int
            // vectors go first.
            tlq((EntryRecord*)(*(int*)first), (EntryRecord*)(*(int*)last), allocator);
            tkx(allocator, (EntryRecord*)(*(int*)first), (uint)(*(int*)end - *(int*)first >> 4));
            *(int*)first = 0;
            *(int*)last = 0;
            *(int*)end = 0;
        }
    }

    internal static unsafe DoubleListNodeAllocator* xzz(DoubleListPair* pair)
    {
        return (DoubleListNodeAllocator*)pair;
    }

    internal static unsafe EntryAllocator* tkw(EntryVector* vector)
    {
        return tky((EntryPair*)vector);
    }

    internal static unsafe void tkx(EntryAllocator* allocator, EntryRecord* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 16u);
    }

    internal static unsafe EntryAllocator* tky(EntryPair* pair)
    {
        return (EntryAllocator*)pair;
    }

    /// <summary>
    /// Exact equality: NaN never matches, even itself, and 0.0 matches -0.0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool tla(DoubleComparer* comparer, double* _Left, double* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Destroys the node's value (nothing to do for a double), then frees the node.
    /// </summary>
    internal static unsafe void tlb(DoubleListNodeAllocator* _Al, DoubleListNode* _Ptr)
    {
        tlk(_Al, sya((double*)((nint)_Ptr + 8)));
        tke(_Al, _Ptr);
    }

    internal static unsafe EntryRecord* tld(EntryRecord* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds the copy at last, passes last as both ends to tlv, then returns the new element's
    /// address and moves last on by one record.
    /// </summary>
    internal static unsafe EntryRecord* tle(EntryVector* vector, EntryRecord* value)
    {
        var val = (EntryVectorVal*)vector;
        var last = (EntryRecord**)val + 1;
        tmg(tkw(vector), tmf(*last), tld(value));
        tlv(vector, *last, *last);
        var result = *last;
        *last = *last + 1;
        return result;
    }

    internal static unsafe DoubleListNode** tlg(DoubleListNode** _Val)
    {
        return _Val;
    }

    internal static unsafe DoubleListNode** tlh(DoubleListNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void tli(DoubleListNode** _Obj)
    {
    }

    internal static unsafe void tlj(DoubleListNode** _Obj, DoubleListNode** source)
    {
        *(int*)@new(4u, (void*)tlg(_Obj)) = *(int*)tmm(source);
    }

    internal static unsafe void tlk(DoubleListNodeAllocator* allocator, double* _Ptr)
    {
    }

    internal static unsafe void tll(DoubleListNodeAllocator* allocator, DoubleListNode** _Ptr)
    {
    }

    /// <summary>
    /// Exchange: stores the new node word and returns the old one.
    /// </summary>
    internal static unsafe DoubleListNode* tlm(DoubleListNode** _Val, void** _New_val)
    {
        var result = (DoubleListNode*)(*(int*)_Val);
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    /// <summary>
    /// Builds a record vector pair: the allocator passes through and tlu zeroes the words.
    /// </summary>
    internal static unsafe EntryPair* tln(EntryPair* pair, std._Zero_then_variadic_args_t tag)
    {
        tma((EntryAllocator*)pair);
        tlu((EntryVectorVal*)pair);
        return pair;
    }

    /// <summary>
    /// Builds an int vector pair: the allocator passes through and sbm nulls the words.
    /// </summary>
    internal static unsafe IntVectorBPair* tlo(IntVectorBPair* pair, std._One_then_variadic_args_t tag, IntVectorBAllocator* _Val1)
    {
        tmn(_Val1);
        sbm((IntVectorBVal*)pair);
        return pair;
    }

    /// <summary>
    /// The three words are cleared as pointer-sized nulls.
    /// </summary>
    internal static unsafe IntVectorBVal* sbm(IntVectorBVal* _Arg)
    {
        *(void**)_Arg = null;
        *((void**)_Arg + 1) = null;
        *((void**)_Arg + 2) = null;
        return _Arg;
    }

    /// <summary>
    /// Ends each 16-byte record in [_First, _Last) through tmp.
    /// </summary>
    internal static unsafe void tlq(EntryRecord* _First, EntryRecord* _Last, EntryAllocator* _Al)
    {
        while (_First != _Last)
        {
            tmp(_Al, tmf(_First));
            _First = (EntryRecord*)((nint)_First + 16);
        }
    }

    /// <summary>
    /// Allocator destroy of one record: its vector of ints ends.
    /// </summary>
    internal static unsafe void tmp(EntryAllocator* _Al, EntryRecord* _Ptr)
    {
        rqo(_Ptr);
    }

    /// <summary>
    /// Words: +0 allocator, +4 new block, +8 its capacity, +12 and +16 the range built so far. A
    /// nonzero block means the move was not finished, so that range is ended and the block freed.
    /// </summary>
    internal static unsafe void tlr(EntryReallocationGuard* guard)
    {
        if (*(int*)((nint)guard + 4) != 0)
        {
            tlq((EntryRecord*)(*(int*)((nint)guard + 12)), (EntryRecord*)(*(int*)((nint)guard + 16)), (EntryAllocator*)(*(int*)guard));
            tkx((EntryAllocator*)(*(int*)guard), (EntryRecord*)(*(int*)((nint)guard + 4)), (uint)(*(int*)((nint)guard + 8)));
        }
    }

    /// <summary>
    /// The node word is cleared first, so it holds zero until tjr returns a node.
    /// </summary>
    internal static unsafe void tls(DoubleListNodeHolder* holder)
    {
        *(int*)((nint)holder + 4) = 0;
        *(int*)((nint)holder + 4) = (int)tjr((DoubleListNodeAllocator*)(*(int*)holder), 1u);
    }

    /// <summary>
    /// Starts a holder with its allocator and no node.
    /// </summary>
    internal static unsafe DoubleListNodeHolder* tlt(DoubleListNodeHolder* holder, DoubleListNodeAllocator* _Al_)
    {
        *(int*)holder = (int)_Al_;
        *(int*)((nint)holder + 4) = 0;
        return holder;
    }

    /// <summary>
    /// Empty record vector: first, last and end are all zero.
    /// </summary>
    internal static unsafe EntryVectorVal* tlu(EntryVectorVal* _Arg)
    {
        *(int*)_Arg = 0;
        *(int*)((nint)_Arg + 4) = 0;
        *(int*)((nint)_Arg + 8) = 0;
        return _Arg;
    }
}
