/*
 * Raw-memory helpers for containers stored as pointer words: vectors of cohorts, cluster formats,
 * adjust-variable formats, uint, doubles, string lists and bool bits, plus a tree of strings and
 * its nodes. Elements are added through cursor records whose second word is the next free slot and
 * whose third word is handed to the construct call. Each helper builds a copy at the slot and only
 * then moves the cursor by the element size (48, 160, 4 or 136 bytes). Teardown keeps a fixed
 * order: destroy the constructed elements, release the whole capacity, then zero the pointers so
 * the container reads empty. Tree strings are ordered by utn, a byte-wise three-way compare, and
 * the placement overloads that take a tag argument just return or ignore the address they are
 * given.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// The vector argument a is not read; the result comes only from syr(syq(_Count)) and is
    /// reinterpreted as uint storage.
    /// </summary>
    internal static unsafe uint* unp(std.pl* a, uint _Count)
    {
        uint* result = (uint*) syr(syq(_Count));
        return result;
    }

    internal static unsafe std.hd* unq(std.hd* _Arg)
    {
        std.hd* arg = _Arg;
        return arg;
    }

    internal static unsafe void unr(std.pj* __unnamed000, std.hd* _Ptr, std.hd* a)
    {
        rix((std.hd*) @new(24u, (void*) _Ptr), unq(a));
    }

    internal static unsafe jpClusterFormat* uns(jpClusterFormat* _Arg)
    {
        jpClusterFormat* arg = _Arg;
        return arg;
    }

    /// <summary>
    /// a is a cursor record. The word at sizeof(void*) is the next free cluster-format slot and the
    /// word at 2 * sizeof(void*) is passed to uoc. The copy of b is built at the slot first, and
    /// the cursor then moves by 48 bytes, the size szh zeroes. If uoc throws, the cursor has not
    /// moved.
    /// </summary>
    internal static unsafe void unt(std.vb* a, jpClusterFormat* b)
    {
        uoc(*(std.nq**)((nint)a + 2 * sizeof(void*)), sjx(*(jpClusterFormat**)((nint)a + sizeof(void*))), uob(b));
        *(nint*)((nint)a + sizeof(void*)) += 48;
    }

    /// <summary>
    /// Same cursor pattern as unt for adjust-variable formats: the copy goes through unm into the
    /// 160-byte slot, and the cursor then moves by 160.
    /// </summary>
    internal static unsafe void unu(std.ux* a, jpAdjustVarFormat* b)
    {
        unm(*(std.oa**)((nint)a + 2 * sizeof(void*)), rvn(*(jpAdjustVarFormat**)((nint)a + sizeof(void*))), uoa(b));
        *(nint*)((nint)a + sizeof(void*)) += 160;
    }

    internal static unsafe jpAdjustVarFormat* rvn(jpAdjustVarFormat* _Ptr)
    {
        jpAdjustVarFormat* arg = _Ptr;
        return arg;
    }

    /// <summary>
    /// Builds a copy of a in the uninitialised 160 bytes at _Ptr: zeroed, then assigned by tsc.
    /// </summary>
    internal static unsafe void unm(std.oa* __unnamed000, jpAdjustVarFormat* _Ptr, jpAdjustVarFormat* a)
    {
        // memset returns its destination, so tsc assigns into the freshly zeroed 160 bytes rather
        // than into leftover memory.
        tsc((jpAdjustVarFormat*) memset(_Ptr, 0, 160u), a);
    }

    internal static unsafe uint* unv(uint* _Arg)
    {
        uint* arg = _Arg;
        return arg;
    }

    /// <summary>
    /// Same cursor pattern for plain uint values: the destination slot is passed through ung, the
    /// value is written by uog, and the cursor moves by 4 bytes.
    /// </summary>
    internal static unsafe void unx(std.ut* a, uint* b)
    {
        uog(*(std.pl**)((nint)a + 2 * sizeof(void*)), ung(*(uint**)((nint)a + sizeof(void*))), uof(b));
        *(nint*)((nint)a + sizeof(void*)) += 4;
    }

    internal static unsafe uint* uny(uint* _Arg)
    {
        uint* arg = _Arg;
        return arg;
    }

    internal static unsafe void unz(std.pl* __unnamed000, uint* _Ptr, uint* a)
    {
        *(int*)@new(4u, (void*) _Ptr) = *(int*)uny(a);
    }

    internal static unsafe jpAdjustVarFormat* uoa(jpAdjustVarFormat* _Arg)
    {
        jpAdjustVarFormat* arg = _Arg;
        return arg;
    }

    internal static unsafe jpClusterFormat* uob(jpClusterFormat* _Arg)
    {
        jpClusterFormat* arg = _Arg;
        return arg;
    }

    internal static unsafe void uoc(std.nq* __unnamed000, jpClusterFormat* _Ptr, jpClusterFormat* a)
    {
        szh((jpClusterFormat*) @new(48u, (void*) _Ptr), uob(a));
    }

    /// <summary>
    /// Copy-constructs a cluster format on raw storage: zeroed, then assigned field by field.
    /// </summary>
    internal static unsafe jpClusterFormat* szh(jpClusterFormat* a, jpClusterFormat* b)
    {
        // AssignClusterFormat receives storage whose 48 bytes are all zero, so no leftover bytes
        // from earlier use of the memory reach it.
        jpClusterFormat* result = AssignClusterFormat((jpClusterFormat*) memset(a, 0, 48u), b);
        return result;
    }

    internal static unsafe uint** uod(uint** _Arg)
    {
        uint** arg = _Arg;
        return arg;
    }

    internal static unsafe uint* uof(uint* _Arg)
    {
        uint* arg = _Arg;
        return arg;
    }

    internal static unsafe void uog(std.pl* __unnamed000, uint* _Ptr, uint* a)
    {
        *(int*)@new(4u, (void*) _Ptr) = *(int*)uof(a);
    }

    /// <summary>
    /// Placement form: returns _Where unchanged. The size and the tag are ignored, so nothing is
    /// allocated here. The overloads below for other tag types behave the same.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, j.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    /// <summary>
    /// Matching placement delete: it does nothing, because the storage was never allocated by the
    /// placement call.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, j.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Counts the cohort's name list at byte 124 (120 + 4). This is the same list that xln releases
    /// and uqu copies.
    /// </summary>
    internal static unsafe int upe(jpCohort* a)
    {
        return (int)rip((std.lf*)((nint)a + 120 + 4));
    }

    /// <summary>
    /// Element _Pos is the first pointer, read as a 32-bit int at offset 0, plus _Pos * 136 bytes.
    /// For example, _Pos 2 gives first + 272. There is no bounds check.
    /// </summary>
    internal static unsafe jpCohort* uph(aky* a, uint _Pos)
    {
        jpCohort* result;
        ald* data = (ald*) a;
        result = (jpCohort*)(*(int*)data + (int)(_Pos * 136u));
        return result;
    }

    /// <summary>
    /// Size is (used end − first) / 136, with the used end read at offset 4. For example, first
    /// 0x1000 and end 0x1110 differ by 272 bytes, which gives 2 cohorts.
    /// </summary>
    internal static unsafe uint upi(aky* a)
    {
        ald* data = (ald*) a;
        return (uint)((*(int*)((nint)data + 4) - *(int*)data) / 136);
    }

    internal static unsafe void upj(aky* a)
    {
        upm(a);
    }

    /// <summary>
    /// The allocator view is the same address reinterpreted through upp; no separate object exists.
    /// </summary>
    internal static unsafe akz* upl(aky* a)
    {
        akz* result = upp((alb*) a);
        return result;
    }

    /// <summary>
    /// Empties the cohort vector and releases its buffer. A vector whose first word is 0 is left as
    /// it is, so a second call does nothing.
    /// </summary>
    internal static unsafe void upm(aky* a)
    {
        jpCohort** _First;
        ald* data;
        jpCohort** _Last;
        jpCohort** asFirst;
        akz* _Al = yam(a);
        data = (ald*) a;
        _First = (jpCohort**) data;
        asFirst = (jpCohort**)((nint)data + 4);
        _Last = (jpCohort**)((nint)data + 8);
        qqv((_Container_base0*) data);
        if (*(int*)_First != 0)
        {
            // Only the constructed range, from the first word to the used end at offset 4, is
            // destroyed. The release that follows covers the full capacity, measured up to the
            // word at offset 8.
            upv((jpCohort*) *(int*)_First, (jpCohort*) *(int*)asFirst, _Al);
            upq(_Al, (jpCohort*) *(int*)_First, (uint)((*(int*)_Last - *(int*)_First) / 136));
            *(int*)_First = 0;
            *(int*)asFirst = 0;
            *(int*)_Last = 0;
        }
    }

    /// <summary>
    /// Returns a unchanged; the second argument is ignored. upo below does the same.
    /// </summary>
    internal static unsafe akz* upn(akz* a, akz* _Al)
    {
        akz* result = a;
        return result;
    }

    [SpecialName]
    internal static unsafe akz* upo(akz* a, akz* A_0)
    {
        return a;
    }

    internal static unsafe akz* upp(alb* a)
    {
        akz* result = (akz*) a;
        return result;
    }

    internal static unsafe akz* yam(aky* a)
    {
        akz* result = yan((alb*) a);
        return result;
    }

    /// <summary>
    /// Releases _Count cohorts as _Count * 136 bytes through rxm. For example, a capacity of 3
    /// releases 408 bytes.
    /// </summary>
    internal static unsafe void upq(akz* a, jpCohort* _Ptr, uint _Count)
    {
        rxm((void*) _Ptr, _Count * 136u);
    }

    internal static unsafe akz* yan(alb* a)
    {
        akz* result = (akz*) a;
        return result;
    }

    /// <summary>
    /// The allocator argument only passes through uqd and is dropped. upx then zeroes the three
    /// words, so the vector starts empty with no buffer.
    /// </summary>
    internal static unsafe alb* upt(alb* a, _One_then_variadic_args_t __unnamed000, akz* _Val1)
    {
        uqd(_Val1);
        upx((ald*) a);
        return a;
    }

    /// <summary>
    /// Destroys each cohort in [_First, _Last) in 136-byte steps without releasing memory. Equal
    /// pointers do nothing, and the loop ends only when it lands exactly on _Last, so both pointers
    /// must lie on the same 136-byte grid.
    /// </summary>
    internal static unsafe void upv(jpCohort* _First, jpCohort* _Last, akz* _Al)
    {
        while ((nint)_First != (nint)_Last)
        {
            uqi(_Al, uqh(_First));
            _First = (jpCohort*)((nint)_First + 136);
        }
    }

    /// <summary>
    /// a holds a pointer to a vector. When that pointer is non-zero, the vector's contents are torn
    /// down by upm, but the vector record itself is not released here.
    /// </summary>
    internal static unsafe void upw(alc* a)
    {
        if (*(int*)a != 0)
        {
            upm((aky*) *(int*)a);
        }
    }

    /// <summary>
    /// The first, used-end and capacity-end words all become 0, which is the empty state upm and
    /// upi expect.
    /// </summary>
    internal static unsafe ald* upx(ald* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Requests above uqb's limit of 31580641 go to upz, which throws "vector too long". Other
    /// requests reach uqa.
    /// </summary>
    internal static unsafe void upy(aky* a, uint _Newcapacity)
    {
        if (_Newcapacity > uqb(a))
        {
            upz();
        }

        uqa(a, _Newcapacity);
    }

    /// <summary>
    /// The limit comes from uqc alone and does not depend on the vector's contents.
    /// </summary>
    internal static unsafe uint uqb(aky* a)
    {
        return uqc(yam(a));
    }

    internal static void upz()
    {
        throw new System.InvalidOperationException("vector too long");
    }

    /// <summary>
    /// Moves the cohorts into a buffer of exactly _Newcapacity elements when that is more than now.
    /// </summary>
    internal static unsafe void uqa(aky* a, uint _Newcapacity)
    {
        // Capacity here is (capacity end − first) / 136, read as pointer-size words 0 and 2. For
        // example, with capacity 4, a request for 4 does nothing, while a request for 5
        // reallocates.
        if (_Newcapacity > (uint)((*((nuint*)a + 2) - *(nuint*)a) / 136))
        {
            VecReallocate(a, _Newcapacity, 136u);
        }
    }

    internal static unsafe uint uqc(akz* _Arg0)
    {
        // 31580641 * 136 = 4,294,967,176 still fits in 32 bits, while 31580642 * 136 =
        // 4,294,967,312 does not. This is the same bound uqr checks.
        return 31580641u;
    }

    internal static unsafe akz* uqd(akz* _Arg)
    {
        akz* arg = _Arg;
        return arg;
    }

    internal static unsafe jpCohort** uqe(jpCohort** _Arg)
    {
        jpCohort** arg = _Arg;
        return arg;
    }

    /// <summary>
    /// Reads the iterator's 32-bit word as the cohort address.
    /// </summary>
    internal static unsafe jpCohort* uqg(jpCohort** _It)
    {
        jpCohort* result = (jpCohort*) *(int*)_It;
        return result;
    }

    internal static unsafe jpCohort* uqh(jpCohort* _Ptr)
    {
        jpCohort* arg = _Ptr;
        return arg;
    }

    /// <summary>
    /// Destroys the cohort in place with flags 0, so its memory is not released. Callers release
    /// the whole buffer separately.
    /// </summary>
    internal static unsafe void uqi(akz* _Arg0, jpCohort* _Ptr)
    {
        uqk(_Ptr, 0u);
    }

    /// <summary>
    /// The allocator is only passed through; *_Count is read as an int and sized by uqo.
    /// </summary>
    internal static unsafe jpCohort* uqj(akz* _Al, uint* _Count)
    {
        jpCohort* result = uqo(_Al, (uint)(*(int*)_Count));
        return result;
    }

    /// <summary>
    /// Runs the cohort's cleanup first. When bit 0 of _Flags is set, it then passes the 136-byte
    /// object to delete. The address is returned either way.
    /// </summary>
    internal static unsafe void* uqk(jpCohort* a, uint _Flags)
    {
        xln(a);
        if ((_Flags & 1u) != 0u)
        {
            delete((void*) a, 136u);
        }

        void* result = (void*) a;
        return result;
    }

    /// <summary>
    /// jpCohort destructor: releases the list of names that upe counts.
    /// </summary>
    internal static unsafe void xln(jpCohort* a)
    {
        // The list address, the JpString stride and a per-element JpStringDestroy callback are
        // handed to VecTidy, so every name is destroyed before the list storage goes.
        VecTidy((std.lf*)((nint)a + 120 + 4), (uint)sizeof(JpString), p => JpStringDestroy((JpString*) p));
    }

    /// <summary>
    /// a records a partly built range: first at 0, current at 4 and allocator at 8. Setting first
    /// to current empties the recorded range, so a later uqm destroys nothing. For example, after
    /// three cohorts built from 0x2000, both become 0x2198.
    /// </summary>
    internal static unsafe jpCohort* uql(ali* a)
    {
        *(int*)a = *(int*)((nint)a + 4);
        jpCohort* result = (jpCohort*) *(int*)((nint)a + 4);
        return result;
    }

    /// <summary>
    /// Destroys every cohort from the first word up to the current word. After uql these words are
    /// equal, and nothing is destroyed.
    /// </summary>
    internal static unsafe void uqm(ali* a)
    {
        upv((jpCohort*) *(int*)a, (jpCohort*) *(int*)((nint)a + 4), (akz*) *(int*)((nint)a + 8));
    }

    /// <summary>
    /// Starts with first and current both at _Dest, an empty range, and keeps the allocator for uqq
    /// and uqm.
    /// </summary>
    internal static unsafe ali* uqn(ali* a, jpCohort* _Dest, akz* _Al_)
    {
        *(int*)a = (int)_Dest;
        *(int*)((nint)a + 4) = (int)_Dest;
        *(int*)((nint)a + 8) = (int)_Al_;
        return a;
    }

    internal static unsafe jpCohort* uqo(akz* a, uint _Count)
    {
        // The allocator a is unused. uqr converts the count to bytes and rejects counts that would
        // overflow before syr sees them.
        jpCohort* result = (jpCohort*) syr(uqr(_Count));
        return result;
    }

    internal static unsafe jpCohort** uqp(jpCohort** _Arg)
    {
        jpCohort** arg = _Arg;
        return arg;
    }

    /// <summary>
    /// The copy of b is built at the current slot first, and current then moves by 136 bytes. If
    /// uqu throws, current still marks only the completed cohorts, which is the range uqm destroys.
    /// </summary>
    internal static unsafe void uqq(ali* a, jpCohort* b)
    {
        uqt((akz*) *(int*)((nint)a + 8), uqh((jpCohort*) *(int*)((nint)a + 4)), uqs(b));
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 136;
    }

    internal static uint uqr(uint _Count)
    {
        // The count is checked before multiplying. Counts above 31580641 go to qqs, since 31580642
        // * 136 would pass 32 bits. For example, a count of 3 returns 408.
        if (_Count > 31580641u)
        {
            qqs();
        }

        return _Count * 136u;
    }

    internal static unsafe jpCohort* uqs(jpCohort* _Arg)
    {
        jpCohort* arg = _Arg;
        return arg;
    }

    internal static unsafe void uqt(akz* __unnamed000, jpCohort* _Ptr, jpCohort* a)
    {
        uqu((jpCohort*) @new(136u, (void*) _Ptr), uqs(a));
    }

    /// <summary>
    /// Builds a copy of the cohort b at a: its 136 bytes, then its own copy of the name list.
    /// </summary>
    internal static unsafe jpCohort* uqu(jpCohort* a, jpCohort* b)
    {
        // The raw copy also copies b's three name-list pointers, so both cohorts would share one
        // buffer until the next line clears them.
        memcpy(a, b, 136u);
        nuint* list = (nuint*)((nint)a + 120 + 4);
        nuint* source = (nuint*)((nint)b + 120 + 4);
        // The three list words must be zero before VecAssign, so the new cohort starts from an
        // empty list of its own instead of b's buffer.
        list[0] = list[1] = list[2] = 0;
        // The name count is (last − first) / sizeof(JpString), and each name is duplicated with
        // JpStringCopy.
        VecAssign(list, (void*) source[0], (uint)((source[1] - source[0]) / (nuint)sizeof(JpString)), (uint)sizeof(JpString), JpStringCopy, null);
        return a;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, at.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, at.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void uqw(alv* a)
    {
        uqz((alw*) a);
    }

    /// <summary>
    /// Hands the tree's head record and its allocator view, both casts of a, to urj for teardown.
    /// </summary>
    internal static unsafe void uqz(alw* a)
    {
        alx* list = ura(a);
        urj(list, urb(a));
    }

    /// <summary>
    /// Frees every node of the tree, then its head node, and leaves the tree without a head. The
    /// nodes link left, parent and right at 0, sizeof(void*) and 2 * sizeof(void*); their isnil flag
    /// follows the color byte, and the string value starts at 4 * sizeof(void*).
    /// </summary>
    internal static unsafe void urj(alx* a, aly* _Al)
    {
        // With no head node only the reset below runs, so an already-empty tree can be passed
        // again.
        byte* head = *(byte**)a;
        if (head != null)
        {
            // The root is the head's parent link at sizeof(void*). The head itself marks the end
            // of every branch.
            TreeEraseNodes(*(byte**)(head + sizeof(void*)));
            delete(head, (uint)(4 * sizeof(void*)) + (uint)sizeof(std.hd));
        }
        *(byte**)a = null;
        *(nuint*)((nint)a + sizeof(void*)) = 0;
    }

    /// <summary>
    /// Erases a subtree in order: right subtree by recursion, then the node, then the left child by
    /// looping. Recursion depth therefore follows right links only. It stops at null or at a node
    /// whose isnil byte, at 3 * sizeof(void*) + 1, is non-zero.
    /// </summary>
    private static unsafe void TreeEraseNodes(byte* node)
    {
        while (node != null && *(node + 3 * sizeof(void*) + 1) == 0)
        {
            TreeEraseNodes(*(byte**)(node + 2 * sizeof(void*)));
            // The left link is read before the node's memory is released, because the node cannot
            // be read afterwards.
            byte* left = *(byte**)node;
            StringDestroy((std.hd*)(node + 4 * sizeof(void*)));
            delete(node, (uint)(4 * sizeof(void*)) + (uint)sizeof(std.hd));
            node = left;
        }
    }

    internal static unsafe alx* ura(alw* a)
    {
        alx* result = urn((alx*) a);
        return result;
    }

    internal static unsafe aly* urb(alw* a)
    {
        aly* result = urd((ama*) a);
        return result;
    }

    internal static unsafe aly* urd(ama* a)
    {
        aly* result = (aly*) a;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool uri(alw* a, amd* _Bound, std.hd* _Keyval)
    {
        return *(sbyte*)((nint)_Bound + 13) == 0 && !urt(uru(a), _Keyval, urw((std.hd*)((nint)_Bound + 16)));
    }

    internal static unsafe std.hd* urk(std.hd* _Arg)
    {
        std.hd* arg = _Arg;
        return arg;
    }

    internal static uint url(uint _Len)
    {
        return _Len;
    }

    internal static unsafe alx* urn(alx* _Val)
    {
        alx* arg = _Val;
        return arg;
    }

    /// <summary>
    /// _Val1 only passes through usg and is dropped. The head and count are then zeroed by usa.
    /// </summary>
    internal static unsafe ame* uro(ame* a, _One_then_variadic_args_t __unnamed000, alz* _Val1, _Zero_then_variadic_args_t* b)
    {
        usg(_Val1);
        usa((ama*) a, *ush(b));
        return a;
    }

    internal static unsafe std.hd* urq(std.hd* _Val)
    {
        std.hd* arg = _Val;
        return arg;
    }

    internal static unsafe amf* urr(amf* a, amd* __unnamed000, alx* _Plist)
    {
        urs((amg*) a, __unnamed000, _Plist);
        return a;
    }

    /// <summary>
    /// Stores the node as a 32-bit word and links the iterator to _Plist through qqy.
    /// </summary>
    internal static unsafe amg* urs(amg* a, amd* _Pnode, alx* _Plist)
    {
        *(int*)a = (int)_Pnode;
        qqy((_Iterator_base0*) a, (void*) _Plist);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool urt(alz* a, std.hd* _Left, std.hd* _Right)
    {
        return usd(_Left, _Right);
    }

    internal static unsafe alx* yao(alw* a)
    {
        alx* result = usj((alx*) a);
        return result;
    }

    internal static unsafe alz* uru(alw* a)
    {
        alz* result = urz((ame*) a);
        return result;
    }

    /// <summary>
    /// The allocator is unused; the size for _Count nodes comes from syx and the storage from syr.
    /// </summary>
    internal static unsafe amd* urv(aly* a, uint _Count)
    {
        amd* result = (amd*) syr(syx(_Count));
        return result;
    }

    internal static unsafe std.hd* urw(std.hd* _Val)
    {
        std.hd* arg = _Val;
        return arg;
    }

    /// <summary>
    /// Elements are 16 bytes: _Pos 3 gives first + 48. There is no bounds check.
    /// </summary>
    internal static unsafe hw* urx(std.ke* a, uint _Pos)
    {
        hw* result;
        std.ue* data = (std.ue*) a;
        result = (hw*)(*(int*)data + (int)(_Pos * 16u));
        return result;
    }

    internal static unsafe uint ury(std.ke* a)
    {
        std.ue* data = (std.ue*) a;
        // The byte span shifted right by 4 equals division by 16. For example, 48 bytes gives 3
        // elements.
        return (uint)(*(int*)((nint)data + 4) - *(int*)data >> 4);
    }

    internal static unsafe alz* urz(ame* a)
    {
        alz* result = (alz*) a;
        return result;
    }

    /// <summary>
    /// usr changes nothing, and uso zeroes the head and count, leaving a tree with no head node.
    /// </summary>
    internal static unsafe ama* usa(ama* a, _Zero_then_variadic_args_t __unnamed000)
    {
        usr((aly*) a);
        uso((alx*) a);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool usd(std.hd* _Left, std.hd* _Right)
    {
        return uss(_Left, _Right) < 0;
    }

    /// <summary>
    /// The three link words at 0, 4 and 8 go through uti, which does nothing. The node is then
    /// released as 40 bytes. The node value must already be destroyed, as uth does first.
    /// </summary>
    internal static unsafe void usf(aly* _Al, amd* _Ptr)
    {
        uti((amd**) _Ptr);
        uti((amd**)((nint)_Ptr + 4));
        uti((amd**)((nint)_Ptr + 8));
        usq(_Al, _Ptr, 1u);
    }

    internal static unsafe alz* usg(alz* _Arg)
    {
        alz* arg = _Arg;
        return arg;
    }

    internal static unsafe _Zero_then_variadic_args_t* ush(_Zero_then_variadic_args_t* _Arg)
    {
        _Zero_then_variadic_args_t* arg = _Arg;
        return arg;
    }

    /// <summary>
    /// Writes the node address held in *_Val into *_Obj as a 32-bit word.
    /// </summary>
    internal static unsafe void usi(amd** _Obj, amd** _Val)
    {
        *(int*)@new(4u, (void*) utj(_Obj)) = *(int*)utk(_Val);
    }

    internal static unsafe alx* usj(alx* _Val)
    {
        alx* arg = _Val;
        return arg;
    }

    internal static unsafe std.hd* usm(std.hd* _Val)
    {
        std.hd* arg = _Val;
        return arg;
    }

    internal static unsafe alx* uso(alx* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Called before an insert: the insert is refused with "map/set too long" once the count at
    /// offset 4 of the head record equals usx's maximum.
    /// </summary>
    internal static unsafe void usp(alw* a)
    {
        if ((int)usx(a) == *(int*)((nint)ura(a) + 4))
        {
            uqv();
        }
    }

    /// <summary>
    /// The most elements the tree may hold.
    /// </summary>
    internal static unsafe uint usx(alw* a)
    {
        // With 4-byte pointers and a 24-byte string, a node is 16 + 24 = 40 bytes, and 4294967295
        // / 40 = 107374182, the same value usy returns.
        return uint.MaxValue / ((uint)(4 * sizeof(void*)) + (uint)sizeof(std.hd));
    }

    internal static void uqv()
    {
        throw new System.InvalidOperationException("map/set too long");
    }

    internal static unsafe void usq(aly* _Al, amd* _Ptr, uint _Count)
    {
        // Nodes are released at 40 bytes each, the node size with 4-byte pointers.
        rxm((void*) _Ptr, _Count * 40u);
    }

    internal static unsafe aly* usr(aly* a)
    {
        return a;
    }

    internal static unsafe int uss(std.hd* a, std.hd* _Right)
    {
        // Compares the character data from rmv together with each string's _Mysize, so embedded
        // zero bytes count as text.
        return utn(rmv((mm*) a), (uint)a->_Mysize, rmv((mm*) _Right), (uint)_Right->_Mysize);
    }

    /// <summary>
    /// Three-way comparison of two texts: the common prefix by bytes, then the shorter one first.
    /// </summary>
    internal static unsafe int utn(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size)
    {
        // Only the common prefix is compared first. For example, "abc" against "abd" is negative
        // at the third byte. "ab" against "abc" compares 2 equal bytes and then returns -1 because
        // the left string is shorter. An empty string compares 0 bytes, so the lengths alone
        // decide.
        int result = memcmp(_Left, _Right, _Left_size < _Right_size ? _Left_size : _Right_size);
        if (result == 0)
        {
            result = _Left_size < _Right_size ? -1 : (_Left_size > _Right_size ? 1 : 0);
        }
        return result;
    }

    internal static unsafe void ust(amn* a)
    {
        usu((amk*) a);
    }

    /// <summary>
    /// a holds an allocator at 0 and a node at 4. A non-zero node is released as one 40-byte node,
    /// but its string value is not destroyed here.
    /// </summary>
    internal static unsafe void usu(amk* a)
    {
        if (*(int*)((nint)a + 4) != 0)
        {
            usz((aly*) *(int*)a, (amd*) *(int*)((nint)a + 4), 1u);
        }
    }

    internal static unsafe aly* yap(alw* a)
    {
        aly* result = yaq((ama*) a);
        return result;
    }

    internal static unsafe uint usy(aly* _Arg0)
    {
        // 107374182 * 40 = 4,294,967,280 still fits in 32 bits, matching usz's 40-byte nodes.
        return 107374182u;
    }

    internal static unsafe void usz(aly* a, amd* _Ptr, uint _Count)
    {
        rxm((void*) _Ptr, _Count * 40u);
    }

    internal static unsafe aly* yaq(ama* a)
    {
        aly* result = (aly*) a;
        return result;
    }

    /// <summary>
    /// Builds a pair of a 32-bit node address at 0 and a flag byte at 4. utd below fills the same
    /// layout.
    /// </summary>
    internal static unsafe ami* uta(ami* a, amd** _Val1, bool* _Val2)
    {
        *(int*)a = *(int*)uts(_Val1);
        *(byte*)((nint)a + 4) = *(byte*)utt(_Val2);
        return a;
    }

    internal static unsafe std.hd* utb(std.hd* _Arg)
    {
        std.hd* arg = _Arg;
        return arg;
    }

    internal static unsafe ami* utd(ami* a, amd** _Val1, bool* _Val2)
    {
        *(int*)a = *(int*)utw(_Val1);
        *(byte*)((nint)a + 4) = *(byte*)utt(_Val2);
        return a;
    }

    internal static unsafe amf* ute(amf* _Arg)
    {
        amf* arg = _Arg;
        return arg;
    }

    internal static unsafe bool* utf(bool* _Arg)
    {
        bool* arg = _Arg;
        return arg;
    }

    /// <summary>
    /// Exchange: stores *_New_val into *_Val and returns the old word. utm and uux below follow the
    /// same steps.
    /// </summary>
    internal static unsafe amd* utg(amd** _Val, amd** _New_val)
    {
        amd* result;
        amd* asFirst = (amd*) *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        result = asFirst;
        return result;
    }

    /// <summary>
    /// The string value at offset 16 is destroyed through utl before usf releases the node, because
    /// the value lives inside the node's memory.
    /// </summary>
    internal static unsafe void uth(aly* _Al, amd* _Ptr)
    {
        utl(_Al, urq((std.hd*)((nint)_Ptr + 16)));
        usf(_Al, _Ptr);
    }

    internal static unsafe void uti(amd** _Obj)
    {
    }

    internal static unsafe amd** utj(amd** _Val)
    {
        amd** arg = _Val;
        return arg;
    }

    internal static unsafe amd** utk(amd** _Arg)
    {
        amd** arg = _Arg;
        return arg;
    }

    internal static unsafe void utl(aly* _Arg0, std.hd* _Ptr)
    {
        spm(_Ptr, 0u);
    }

    internal static unsafe amd* utm(amd** _Val, void** _New_val)
    {
        amd* result;
        amd* asFirst = (amd*) *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        result = asFirst;
        return result;
    }

    internal static unsafe int utp(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return memcmp((void*) _First1, (void*) _First2, _Count);
    }

    /// <summary>
    /// The node word is cleared before urv runs. If the allocation throws, the holder then reads 0
    /// and usu releases nothing.
    /// </summary>
    internal static unsafe void utq(amk* a)
    {
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 4) = (int)urv((aly*) *(int*)a, 1u);
    }

    /// <summary>
    /// Binds the allocator and starts with no node, which usu treats as nothing to release.
    /// </summary>
    internal static unsafe amk* utr(amk* a, aly* _Al_)
    {
        *(int*)a = (int)_Al_;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    internal static unsafe amd** uts(amd** _Arg)
    {
        amd** arg = _Arg;
        return arg;
    }

    internal static unsafe bool* utt(bool* _Arg)
    {
        bool* arg = _Arg;
        return arg;
    }

    internal static unsafe void utu(aly* __unnamed000, std.hd* _Ptr, std.hd* a)
    {
        xxr((std.hd*) @new(24u, (void*) _Ptr), utb(a));
    }

    internal static unsafe void utv(amd** _Obj, amd** a)
    {
        *(int*)@new(4u, (void*) utj(_Obj)) = *(int*)uts(a);
    }

    internal static unsafe amd** utw(amd** _Arg)
    {
        amd** arg = _Arg;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bg.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, bg.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// The flag is stored as the first byte of the ranges record.
    /// </summary>
    internal static unsafe void SetUseFullRange(jpAAPCRanges* a, [MarshalAs(UnmanagedType.U1)] bool bUseFullRange)
    {
        *(bool*)a = bUseFullRange;
    }

    internal static unsafe double* uux(double** _Val, void** _New_val)
    {
        double* result;
        double* asFirst = (double*) *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        result = asFirst;
        return result;
    }

    /// <summary>
    /// _Val1 only passes through slb. The first, last and end double pointers are read from the
    /// three addresses and stored by sbf.
    /// </summary>
    internal static unsafe std.pr* uuy(std.pr* a, _One_then_variadic_args_t __unnamed000, std.ny* _Val1, double** _Val2, double** _Val3, double** _Val4)
    {
        slb(_Val1);
        sbf((std.nx*) a, (double*) *(int*)uuz(_Val2), (double*) *(int*)uuz(_Val3), (double*) *(int*)uuz(_Val4));
        return a;
    }

    internal static unsafe std.nx* sbf(std.nx* a, double* _First, double* _Last, double* _End)
    {
        *(int*)a = (int)_First;
        *(int*)((nint)a + 4) = (int)_Last;
        *(int*)((nint)a + 8) = (int)_End;
        return a;
    }

    internal static unsafe double** uuz(double** _Arg)
    {
        double** arg = _Arg;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, aq.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, aq.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// The word at 0 is read as _Last and the word at 4 as _First, as named. When the two differ,
    /// the elements between them go to rxc and the word at 4 is set equal to the word at 0. This
    /// leaves no used elements but keeps the buffer.
    /// </summary>
    internal static unsafe void uvw(std.hy* a)
    {
        std.nx* data = (std.nx*) a;
        double** _Last = (double**) data;
        double** _First = (double**)((nint)data + 4);
        if (*(int*)_Last != *(int*)_First)
        {
            qqv((_Container_base0*) data);
            rxc((double*) *(int*)_Last, (double*) *(int*)_First, xyi(a));
            *(int*)_First = *(int*)_Last;
        }
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bd.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bw.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, bw.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cs.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cs.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, ck.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cg.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cg.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cq.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cq.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe std.pk* uyn(std.pk* a, _Zero_then_variadic_args_t __unnamed000)
    {
        uyp((std.nm*) a);
        uyo((std.ue*) a);
        return a;
    }

    internal static unsafe std.ue* uyo(std.ue* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal static unsafe std.nm* uyp(std.nm* a)
    {
        return a;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, ah.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cd.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, az.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, be.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, be.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cn.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cn.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bv.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, bv.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe double vcb(jpCalcHandler* a, jpCalcHandler.NumericData eIndex)
    {
        // Reads element eIndex of vNumericData with no bounds check, so an index past the vector's
        // size reads beyond it.
        return *xxj(&a->vNumericData._Vec, (uint)(int)eIndex);
    }

    internal static unsafe jpCalcHandler.State vcc(jpCalcHandler* a)
    {
        return a->eState;
    }

    internal static unsafe double* xxj(std.hy* a, uint _Pos)
    {
        double* result;
        std.nx* data = (std.nx*) a;
        // Offsets are scaled by 8-byte doubles: _Pos 3 gives first + 24 bytes.
        result = (double*)*(nuint*)data + _Pos;
        return result;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bj.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, bj.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cj.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cj.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cf.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cf.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe sbyte* ves(jpSession* a, int i)
    {
        // Reads string i of the list at byte 476 (472 + 4) of the session without a bounds check.
        // A negative i becomes a large unsigned index.
        sbyte* result = JpStringGetChars(rio((std.lf*)((nint)a + 472 + 4), (uint)i));
        return result;
    }

    /// <summary>
    /// Element _Pos of a vector of JpString, with no bounds check.
    /// </summary>
    internal static unsafe JpString* rio(std.lf* a, uint _Pos)
    {
        // Pointer arithmetic scales _Pos by sizeof(JpString).
        JpString* result = (JpString*)*(nuint*)a + _Pos;
        return result;
    }

    internal static unsafe int vet(jpSession* a)
    {
        // The bool vector starts at byte 252 (248 + 4); the count comes from ugf.
        return (int)ugf((kf*)((nint)a + 248 + 4));
    }

    /// <summary>
    /// Number of bits of a vector of bool, kept after its three pointers.
    /// </summary>
    internal static unsafe uint ugf(kf* a)
    {
        // The bit count is the fourth pointer-size word, after first, last and end.
        return (uint)*((nuint*)a + 3);
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, ai.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, ai.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, v.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, v.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, ax.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, ax.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe short GetVariableIndex(jpVariable* a)
    {
        return a->iIndex;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cr.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cr.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, ch.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, cm.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    internal static unsafe void delete(void* A_0, void* A_1, cm.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe int vje(jpCalcData* a)
    {
        // Returns the 32-bit value at byte 616 of the calc data.
        return *(int*)((nint)a + 616);
    }

    internal static unsafe uint vjf(std.iv* a)
    {
        sd* data = (sd*) a;
        // Shifting the byte span right by 2 counts 4-byte elements. For example, 12 bytes gives 3.
        return (uint)(*(int*)((nint)data + 4) - *(int*)data >> 2);
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, bn.__clr_placement_new_t __unnamed002)
    {
        void* arg = _Where;
        return arg;
    }

    /// <summary>
    /// Sets the iterator's pointer word to 0, so it refers to no list.
    /// </summary>
    internal static unsafe ays* vkc(ays* a)
    {
        vkg((ayt*) a);
        return a;
    }

    /// <summary>
    /// Advances to the next list, 12 bytes on, which is the element size vkh divides by.
    /// </summary>
    internal static unsafe ays* vkd(ays* a)
    {
        vkm((ayt*) a);
        ays* result = a;
        return result;
    }

    internal static unsafe std.lf* vke(ays* a)
    {
        std.lf* result = vkn((ayt*) a);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vkf(ayt* a, ayt* _Right)
    {
        // True when the two iterators hold different pointers. Together with vkj as begin, vki as
        // end, vke to read and vkd to advance, this walks the vector of lists.
        return !vkl(a, _Right);
    }

    internal static unsafe ayt* vkg(ayt* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe uint vkh(std.iu* a)
    {
        sc* data = (sc*) a;
        // Each element is a 12-byte list of strings, so a span of 36 bytes holds 3 lists.
        return (uint)((*(int*)((nint)data + 4) - *(int*)data) / 12);
    }

    /// <summary>
    /// End iterator: it points at the used end (offset 4) and is linked to the vector through vkp.
    /// </summary>
    internal static unsafe ays* vki(std.iu* a, ays* _Ans)
    {
        sc* data = (sc*) a;
        vkc(_Ans, (std.lf*) *(int*)((nint)data + 4), (_Container_base0*) vkp(data));
        ays* result = _Ans;
        return result;
    }

    /// <summary>
    /// Begin iterator: it points at the first element (offset 0) and is linked the same way.
    /// </summary>
    internal static unsafe ays* vkj(std.iu* a, ays* _Ans)
    {
        sc* data = (sc*) a;
        vkc(_Ans, (std.lf*) *(int*)data, (_Container_base0*) vkp(data));
        ays* result = _Ans;
        return result;
    }

    internal static unsafe void vkk(std.iu* a)
    {
        rjf(a);
    }

    /// <summary>
    /// Destroys every list of strings and releases the storage.
    /// </summary>
    internal static unsafe void rjf(std.iu* a)
    {
        // The outer pass steps over each list with stride sizeof(std.lf), and each list in turn
        // destroys its JpString elements before its own storage is released.
        VecTidy(a, (uint)sizeof(std.lf), p => VecTidy(p, (uint)sizeof(JpString), q => JpStringDestroy((JpString*) q)));
    }

    internal static unsafe ays* vkc(ays* a, std.lf* _Parg, _Container_base0* _Pvector)
    {
        vkg((ayt*) a, _Parg, _Pvector);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool vkl(ayt* a, ayt* _Right)
    {
        // vko does nothing, so the result depends only on whether the two stored pointers are
        // equal.
        vko(a, _Right);
        int result;
        if (*(int*)a == *(int*)_Right)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    internal static unsafe ayt* vkm(ayt* a)
    {
        *(int*)a = *(int*)a + 12;
        ayt* result = a;
        return result;
    }

    internal static unsafe std.lf* vkn(ayt* a)
    {
        std.lf* result = (std.lf*) *(int*)a;
        return result;
    }

    /// <summary>
    /// Stores the element address and links the iterator to _Pvector through qqy.
    /// </summary>
    internal static unsafe ayt* vkg(ayt* a, std.lf* _Parg, _Container_base0* _Pvector)
    {
        *(int*)a = (int)_Parg;
        qqy((_Iterator_base0*) a, (void*) _Pvector);
        return a;
    }

    internal static unsafe void vko(ayt* a, ayt* _Right)
    {
    }
}
