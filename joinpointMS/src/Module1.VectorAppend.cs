/*
 * Implements growable native-style arrays and strings in raw memory, along with helpers for the
 * Excel reader and writer, GCHandle slots for Excel interop objects, Excel availability probing,
 * the program entry point and numeric registry reads. Each array is three pointer-sized words: the
 * first element, the end of the used elements and the end of the capacity. The push-back helpers
 * wpe and wwg compare the used end with the capacity end. When there is room, wpy or wwj
 * constructs the element in place; otherwise VecEmplaceReallocate builds a larger buffer. New
 * capacity grows by half the old capacity and is clamped to a per-type maximum (wrt, wwo). Each
 * interop wrapper keeps a GCHandle in its first word, which is allocated with a null target,
 * retargeted, read, and finally freed and zeroed.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Passes the field at byte offset 636 of the record, viewed as an std.lf, to rip and narrows
    /// the result to int.
    /// </summary>
    internal static unsafe int woe(jpCalcData* self)
    {
        return (int)rip((std.lf*)((byte*)self + 636));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wog(joinpoint_MS.LT* comparer, double left, double right)
    {
        return left < right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool woh(joinpoint_MS.EQ* comparer, double left, double right)
    {
        return left == right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool woi(std.gf* self, std.gf* _Right)
    {
        wou(self, _Right);
        return *(nuint*)self == *(nuint*)_Right;
    }

    /// <summary>
    /// The element address is the base pointer in the vector's first word plus _Pos times
    /// sizeof(std.lf). _Pos must be below the element count because it is not checked here.
    /// </summary>
    internal static unsafe std.lf* woj(std.iu* self, uint _Pos)
    {
        std.sc* vector;
        std.lf* returnValue;
        
        vector = (std.sc*)self;
        returnValue = (std.lf*)(*((nuint*)vector) + _Pos * (uint)sizeof(std.lf));
        return returnValue;
    }

    /// <summary>
    /// Same indexing over pointer-sized slots: on a 64-bit process _Pos 3 gives the base plus 24
    /// bytes.
    /// </summary>
    internal static unsafe jpTable** wok(std.iv* self, uint _Pos)
    {
        std.sd* vector;
        jpTable** returnValue;
        
        vector = (std.sd*)self;
        returnValue = (jpTable**)(*((nuint*)vector) + _Pos * (uint)sizeof(void*));
        return returnValue;
    }

    /// <summary>
    /// Each element spans four pointer words, so on a 64-bit process _Pos 2 lands 64 bytes past the
    /// base.
    /// </summary>
    internal static unsafe ii* wol(std.ix* self, uint _Pos)
    {
        std.sf* vector;
        ii* returnValue;
        
        vector = (std.sf*)self;
        returnValue = (ii*)(*((nuint*)vector) + _Pos * 4U * (uint)sizeof(void*));
        return returnValue;
    }

    /// <summary>
    /// The count is the used byte span divided by four pointer sizes. On 64-bit, 96 used bytes
    /// gives 96 / 32 = 3 elements.
    /// </summary>
    internal static unsafe uint wom(std.ix* self)
    {
        std.sf* vector;
        uint returnValue;
        
        vector = (std.sf*)self;
        returnValue = (uint)((((*((nuint*)vector+1U))-*((nuint*)vector))/(nuint)(4 * sizeof(void*))));
        return returnValue;
    }

    /// <summary>
    /// Elements here are 40 bytes each, so a used span of 200 bytes gives 5.
    /// </summary>
    internal static unsafe uint won(std.jd* self)
    {
        std.sk* vector;
        uint returnValue;
        
        vector = (std.sk*)self;
        returnValue = (uint)(((*((nuint*)vector+1U))-*((nuint*)vector))/40);
        return returnValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool woo(std.jt* self)
    {
        std.sn* data;
        bool returnValue;
        
        data = (std.sn*)self;
        returnValue = *((nuint*)data) == *((nuint*)data+1U);
        return returnValue;
    }

    /// <summary>
    /// Clears a vector of vectors: each inner vector's storage is destroyed, and the used end is
    /// set back to the first element. The buffer and its capacity are kept, so later push-backs
    /// reuse it.
    /// </summary>
    internal static unsafe void wop(std.jt* self)
    {
        std.hy** last;
        std.hy** first;
        std.sn* data;
        
        data = (std.sn*)self;
        first = (std.hy**)data;
        last = (std.hy**)data+1U;
        // An already-empty vector is left untouched.
        if ((*((nuint*)first) != *((nuint*)last)))
        {
            qqv((std._Container_base0*)data);
            rwz(*first, *last, xyd(self));
            *last = *first;
        }
    }

    /// <summary>
    /// The allocator view is the vector's own address, because the allocator carries no state of
    /// its own.
    /// </summary>
    internal static unsafe std.nj* xyd(std.jt* self)
    {
        std.nj* returnValue = (std.nj*)self;
        return returnValue;
    }

    /// <summary>
    /// Destroys the vectors in [first, last): the storage of each one is released.
    /// </summary>
    internal static unsafe void rwz(std.hy* first, std.hy* last, std.nj* allocator)
    {
        // Each inner element is a vector of 8-byte items. VecTidy gets that element size and no
        // per-element callback.
        VecDestroyRange(first, last, (uint)sizeof(std.hy), p => VecTidy(p, 8U, null));
    }

    /// <summary>
    /// Appends a copy of _Val through wpe.
    /// </summary>
    internal static unsafe void woq(std.jt* self, std.hy* _Val)
    {
        wpe(self, _Val);
    }

    /// <summary>
    /// Appends the double at _Val through wpf.
    /// </summary>
    internal static unsafe void DoubleVecPushBack(std.hy* self, double* _Val)
    {
        wpf(self, _Val);
    }

    /// <summary>
    /// Address of the character _Off places into the text. _Off must stay within the allocated text
    /// because it is not checked here.
    /// </summary>
    internal static unsafe sbyte* wor(std.hd* self, uint _Off)
    {
        sbyte* returnValue = xyp((std.mm*)self)+_Off;
        return returnValue;
    }

    internal static unsafe sbyte* xyp(std.mm* self)
    {
        sbyte* returnValue = rmv(self);
        return returnValue;
    }

    /// <summary>
    /// Assigns a zero-terminated string: strlen measures the length up to the first zero byte, and
    /// url takes that length before the counted overload runs.
    /// </summary>
    internal static unsafe std.hd* wos(std.hd* self, sbyte* _Ptr)
    {
        std.hd* returnValue = wos(self, _Ptr, url(rmz(_Ptr)));
        return returnValue;
    }

    /// <summary>
    /// _Ptr must be zero-terminated, or strlen reads past the text.
    /// </summary>
    internal static unsafe uint rmz(sbyte* _Ptr)
    {
        return strlen(_Ptr);
    }

    /// <summary>
    /// Replaces the text with the _Count characters at _Ptr.
    /// </summary>
    internal static unsafe std.hd* wos(std.hd* self, sbyte* _Ptr, uint _Count)
    {
        std.hd* returnValue = StringAssign(self, _Ptr, _Count);
        return returnValue;
    }

    /// <summary>
    /// Assigns from another string using its data pointer and _Mysize rather than strlen, so
    /// embedded zero bytes are copied too.
    /// </summary>
    internal static unsafe std.hd* wos(std.hd* self, std.hd* _Right)
    {
        std.hd* returnValue = wos(self, rmv((std.mm*)_Right), (uint)_Right->_Mysize);
        return returnValue;
    }

    /// <summary>
    /// The text: the inline buffer while the capacity is below 16, otherwise the heap block.
    /// </summary>
    internal static unsafe sbyte* rmv(std.mm* self)
    {
        sbyte* returnValue = StringData((std.hd*)self);
        return returnValue;
    }

    /// <summary>
    /// Assignment operator for a C string, forwarding to wos.
    /// </summary>
    internal static unsafe std.hd* wot(std.hd* self, sbyte* _Ptr)
    {
        std.hd* returnValue = wos(self, _Ptr);
        return returnValue;
    }

    /// <summary>
    /// Assignment operator for another string, forwarding to wos.
    /// </summary>
    internal static unsafe std.hd* wot(std.hd* self, std.hd* _Right)
    {
        std.hd* returnValue = wos(self, _Right);
        return returnValue;
    }

    /// <summary>
    /// Goes through rmq, which measures the zero-terminated text and then runs the counted assign.
    /// </summary>
    internal static unsafe std.hd* StdStringAssign(std.hd* self, sbyte* _Ptr)
    {
        std.hd* returnValue = rmq(self, _Ptr);
        return returnValue;
    }

    /// <summary>
    /// Empty compatibility hook, so iterator comparisons perform no container check.
    /// </summary>
    internal static unsafe void wou(std.gf* self, std.gf* _Right)
    {
    }

    /// <summary>
    /// Returns self and copies nothing, because the allocator has no data.
    /// </summary>
    internal static unsafe std.mn* wov(std.mn* self, std.mn* _Al)
    {
        std.mn* returnValue;
        
        returnValue=self;
        return returnValue;
    }

    internal static unsafe std.hd* rmq(std.hd* self, sbyte* _Ptr)
    {
        std.hd* returnValue = rmq(self, _Ptr, url(rmz(_Ptr)));
        return returnValue;
    }

    internal static unsafe std.hd* rmq(std.hd* self, sbyte* _Ptr, uint _Count)
    {
        std.hd* returnValue = wos(self, _Ptr, _Count);
        return returnValue;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.mn* stb(std.mn* self, std.mn* source)
    {
        return self;
    }

    /// <summary>
    /// Fills _Count bytes with _Ch through memset and returns _First. For example, _Count 4 and _Ch
    /// set to a space writes four spaces.
    /// </summary>
    internal static unsafe sbyte* rqd(sbyte* _First, uint _Count, sbyte _Ch)
    {
        sbyte* returnValue = (sbyte*)memset(_First, _Ch, _Count);
        return returnValue;
    }

    /// <summary>
    /// Returns the pointer to the larger value. On a tie _Left is returned, so 5 and 5 yields
    /// _Left.
    /// </summary>
    internal static unsafe int* wpb(int* _Left, int* _Right)
    {
        int* larger;

        larger = (int*)((*_Left<*_Right)? _Right:_Left);
        int* returnValue = larger;
        return returnValue;
    }

    /// <summary>
    /// The allocator argument passes through wpu unchanged, and ssz then initialises the vector
    /// part stored at self.
    /// </summary>
    internal static unsafe std.ox* wpc(std.ox* self, std._One_then_variadic_args_t unnamed, std.mn* _Val1)
    {
        wpu(_Val1);
        ssz((std.vr*)self);
        return self;
    }

    /// <summary>
    /// Appends a copy of a vector to a vector of vectors.
    /// </summary>
    internal static unsafe std.hy* wpe(std.jt* self, std.hy* value)
    {
        std.hy** last;
        std.sn* data;
        std.hy* returnValue;
        
        data = (std.sn*)self;
        last = (std.hy**)data+1U;
        // There is room when the used end (second word) differs from the capacity end (third
        // word). A never-allocated vector has both null, so it takes the reallocating path with
        // _Where equal to the used end.
        if ((*((nuint*)last) != *((nuint*)data+2U)))
        {
            returnValue = wpy(self, wpx(value));
        }
        else
        {
            returnValue = wpz(self, *last, wpx(value));
        }

        return returnValue;
    }

    /// <summary>
    /// Same reallocating insert as skz, for elements that are vectors themselves.
    /// </summary>
    internal static unsafe std.hy* wpz(std.jt* self, std.hy* _Where, std.hy* value)
    {
        // Copies of the inner vectors are made with rid, which duplicates each inner buffer.
        std.hy* returnValue = (std.hy*)VecEmplaceReallocate(self, _Where, value, (uint)sizeof(std.hy), (d, s) => rid((std.hy*)d, (std.hy*)s));
        return returnValue;
    }

    /// <summary>
    /// Appends a double using the same room test as wpe, with sky handling the in-place case.
    /// </summary>
    internal static unsafe double* wpf(std.hy* self, double* value)
    {
        double** last;
        std.nx* data;
        double* returnValue;
        
        data = (std.nx*)self;
        last = (double**)data+1U;
        if ((*((nuint*)last) != *((nuint*)data+2U)))
        {
            returnValue = sky(self, skx(value));
        }
        else
        {
            returnValue = skz(self, *last, skx(value));
        }

        return returnValue;
    }

    /// <summary>
    /// Inserts a copy of *value before _Where in a new, larger buffer and returns the new element.
    /// </summary>
    internal static unsafe double* skz(std.hy* self, double* _Where, double* value)
    {
        double* returnValue = (double*)VecEmplaceReallocate(self, _Where, value, 8U, null);
        return returnValue;
    }

    /// <summary>
    /// Acts only when the first word holds a non-null pointer; that pointer is then handed to scr
    /// as an std.it.
    /// </summary>
    internal static unsafe void wpj(std.bmu* self)
    {
        if ((*((nuint*)self) != 0U))
        {
            scr((std.it*)*((nuint*)self));
        }
    }

    /// <summary>
    /// Dereferences the iterator, giving the address of the double it points at.
    /// </summary>
    internal static unsafe double* wpl(std.ge* self)
    {
        double* returnValue = wpr((std.gf*)self);
        return returnValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wpm(std.gf* self, std.gf* _Right)
    {
        return wpp(_Right, self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wpn(std.gf* self, std.gf* _Right)
    {
        return !woi(self, _Right);
    }

    /// <summary>
    /// Reserve: a request above scu's maximum throws "vector too long" through scq. Otherwise scs
    /// grows the buffer only when the request exceeds the current capacity.
    /// </summary>
    internal static unsafe void wpo(std.it* self, uint _Newcapacity)
    {
        if (_Newcapacity>scu(self))
        {
            scq();
        }

        scs(self, _Newcapacity);
    }

    /// <summary>
    /// The largest element count whose byte size fits in 32 bits.
    /// </summary>
    internal static unsafe uint scu(std.it* self)
    {
        // With 8-byte pointers this is 4294967295 / 8 = 536870911 elements, and with 4-byte
        // pointers it is 1073741823.
        return uint.MaxValue / (uint)sizeof(void*);
    }

    internal static void scq()
    {
        throw new InvalidOperationException("vector too long");
    }

    /// <summary>
    /// Moves the elements into a buffer of exactly _Newcapacity pointers when that is more than the
    /// current capacity.
    /// </summary>
    internal static unsafe void scs(std.it* self, uint _Newcapacity)
    {
        // The current capacity is the capacity-end word minus the first word, divided by the
        // pointer size. Requests at or below it change nothing, so the buffer never shrinks here.
        if ((_Newcapacity>(uint)((*((nuint*)self+2U)-*((nuint*)self))/(nuint)sizeof(void*))))
        {
            VecReallocate(self, _Newcapacity, (uint)sizeof(void*));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wpp(std.gf* self, std.gf* _Right)
    {
        wou(self, _Right);
        return *(nuint*)self < *(nuint*)_Right;
    }

    /// <summary>
    /// Pre-decrement: steps the position back by one 8-byte double and returns the same iterator.
    /// </summary>
    internal static unsafe std.gf* wpq(std.gf* self)
    {
        *((nuint*)self) = *((nuint*)self)-8;
        std.gf* returnValue;
        
        returnValue=self;
        return returnValue;
    }

    /// <summary>
    /// The stored position reinterpreted as the double it addresses.
    /// </summary>
    internal static unsafe double* wpr(std.gf* self)
    {
        double* returnValue;
        
        returnValue=(double*)*((nuint*)self);
        return returnValue;
    }

    /// <summary>
    /// Identity forwarder that returns its argument unchanged.
    /// </summary>
    internal static unsafe std.mn* wpu(std.mn* _Arg)
    {
        std.mn* returnValue;
        
        returnValue=_Arg;
        return returnValue;
    }

    internal static unsafe jpCalcData*** wpv(jpCalcData*** _Arg)
    {
        jpCalcData*** returnValue;
        returnValue=_Arg;
        return returnValue;
    }

    /// <summary>
    /// Identity forwarder used when passing the source vector to the construction helpers.
    /// </summary>
    internal static unsafe std.hy* wpx(std.hy* _Arg)
    {
        std.hy* returnValue;
        
        returnValue=_Arg;
        return returnValue;
    }

    /// <summary>
    /// Builds a copy at the used end through wqe and rid, then moves the used end forward by one
    /// element. The caller must already have checked that there is capacity. Because the end is
    /// advanced only after the copy completes, a throwing copy leaves the count unchanged.
    /// </summary>
    internal static unsafe std.hy* wpy(std.jt* self, std.hy* value)
    {
        std.hy** last;
        std.hy* inserted;
        std.sn* data;
        std.hy* returnValue;
        
        data = (std.sn*)self;
        last = (std.hy**)data+1U;
        wqe(xyd(self), snf(*last), wpx(value));
        wqb(self, *last, *last);
        inserted = *last;
        *last = (std.hy*)((byte*)*last+sizeof(std.hy));
        returnValue=inserted;
        return returnValue;
    }

    /// <summary>
    /// When the guard's second word holds a buffer, the elements between its fourth and fifth words
    /// are destroyed. The buffer, whose capacity is in the third word, is then released through rou
    /// using the allocator in the first word.
    /// </summary>
    internal static unsafe void wqa(std.jt._Reallocation_guard* guard)
    {
        if ((*((nuint*)guard+1U) != 0U))
        {
            rwz((std.hy*)*((nuint*)guard+3U), (std.hy*)*((nuint*)guard+4U), (std.nj*)*((nuint*)guard));
            rou((std.nj*)*((nuint*)guard), (std.hy*)*((nuint*)guard+1U), (uint)*((nuint*)guard+2U));
        }
    }

    /// <summary>
    /// Empty hook, so nothing happens between constructing and committing an element.
    /// </summary>
    internal static unsafe void wqb(std.jt* self, std.hy* first, std.hy* last)
    {
    }

    /// <summary>
    /// Installs a new buffer that the caller has already filled. Any old elements are destroyed and
    /// the old block is released with its capacity before the three words are rewritten. For
    /// example, _Newsize 3 and _Newcapacity 6 set the used end 3 elements and the capacity end 6
    /// elements past _Newvec.
    /// </summary>
    internal static unsafe void wqc(std.jt* self, std.hy* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        std.hy** first;
        std.hy** last;
        std.hy** end;
        std.nj* allocator;
        std.sn* data;
        
        allocator = xyd(self);
        data = (std.sn*)self;
        first = (std.hy**)data;
        last = (std.hy**)data+1U;
        end = (std.hy**)data+2U;
        qqv((std._Container_base0*)data);
        if ((*((nuint*)first) != 0U))
        {
            rwz(*first, *last, allocator);
            rou(allocator, *first, (uint)((*((nuint*)end)-*((nuint*)first))/(nuint)sizeof(std.hy)));
        }

        *first = _Newvec;
        *last = (std.hy*)((byte*)_Newvec+_Newsize*(uint)sizeof(std.hy));
        *end = (std.hy*)((byte*)_Newvec+_Newcapacity*(uint)sizeof(std.hy));
    }

    /// <summary>
    /// Copy-constructs the vector value into the slot _Ptr through rid, and the allocator argument
    /// is not used.
    /// </summary>
    internal static unsafe void wqe(std.nj* unnamed, std.hy* _Ptr, std.hy* value)
    {
        rid((std.hy*)@new((uint)sizeof(std.hy), _Ptr), wpx(value));
    }

    /// <summary>
    /// Builds a copy of the vector _Right in the uninitialised storage at self.
    /// </summary>
    internal static unsafe std.hy* rid(std.hy* self, std.hy* _Right)
    {
        *((nuint*)self) = *((nuint*)self+1U) = *((nuint*)self+2U) = 0U;
        // The three words are zeroed first so VecAssign starts from an empty vector. The element
        // count is the source's used bytes divided by 8, so 40 bytes copies 5 doubles.
        VecAssign(self, *(void**)_Right, (uint)((*((nuint*)_Right+1U)-*((nuint*)_Right))/8U), 8U, null, null);
        return self;
    }

    /// <summary>
    /// Unwraps an iterator to the raw element pointer stored in its first word.
    /// </summary>
    internal static unsafe std.hy* wqg(std.hy** _It)
    {
        std.hy* returnValue;
        
        returnValue=(std.hy*)*((nuint*)_It);
        return returnValue;
    }

    internal static unsafe std.hy* wqh(std.hy* _Arg)
    {
        std.hy* returnValue;
        
        returnValue=_Arg;
        return returnValue;
    }

    /// <summary>
    /// Move-constructs value into the slot held in self's second word, using the allocator in its
    /// third word. The slot then advances by one element, but only after construction completes.
    /// </summary>
    internal static unsafe void wqi(std.ve* self, std.hy* value)
    {
        wqk((std.nj*)*((nuint*)self+2U), snf((std.hy*)*((nuint*)self+1U)), wqj(value));
        *((nuint*)self+1U) = *((nuint*)self+1U)+(nuint)sizeof(std.hy);
    }

    internal static unsafe std.hy* wqj(std.hy* _Arg)
    {
        std.hy* returnValue;
        
        returnValue=_Arg;
        return returnValue;
    }

    /// <summary>
    /// Move-constructs a vector into _Ptr through xxm, which leaves the source empty.
    /// </summary>
    internal static unsafe void wqk(std.nj* unnamed, std.hy* _Ptr, std.hy* value)
    {
        xxm((std.hy*)@new((uint)sizeof(std.hy), _Ptr), wqj(value));
    }

    /// <summary>
    /// Takes over the storage of _Right, which is left empty.
    /// </summary>
    internal static unsafe std.hy* xxm(std.hy* self, std.hy* _Right)
    {
        // The three words are copied bit for bit and the source's words are then zeroed, so only
        // one vector owns the buffer afterwards.
        memcpy(self, _Right, (uint)sizeof(std.hy));
        *((nuint*)_Right) = *((nuint*)_Right+1U) = *((nuint*)_Right+2U) = 0U;
        return self;
    }

    /// <summary>
    /// Placement form that returns _Where unchanged, ignoring size and allocating nothing; the
    /// matching delete does nothing.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, p.__clr_placement_new_t tag)
    {
        void* returnValue;
        
        returnValue=_Where;
        return returnValue;
    }

    internal static unsafe void @delete(void* A_0, void* A_1, p.__clr_placement_new_t A_2)
    {
    }


    /// <summary>
    /// Only the vector member at byte offset 4 is assigned; the first 4 bytes of the record are
    /// left as they are.
    /// </summary>
    internal static unsafe ib* wri(ib* self, ib* source)
    {
        wrj((std.ki*)((byte*)self+4U), (std.ki*)((byte*)source+4U));
        ib* returnValue;
        returnValue=self;
        return returnValue;
    }

    internal static unsafe std.ki* wrj(std.ki* self, std.ki* _Right)
    {
        std.sr* source;
        std.ki* returnValue;
        
        // Assigning an object to itself returns at once, without rebuilding its contents.
        if ((self == wro(_Right)))
        {
            returnValue=self;
        }
        else
        {
            std.ns* rightAllocator;
            std.ns* leftAllocator;
            
            leftAllocator = xyg(self);
            rightAllocator = rlm(_Right);
            wrp(leftAllocator, rightAllocator);
            source = (std.sr*)_Right;
            // The source count is its used bytes divided by the 84-byte element size, so 168 bytes
            // copies 2 points.
            wrq(self, *(ExcludedDataPointValue**)source, (uint)((*((nuint*)source+1U)-*((nuint*)source))/84));
            returnValue = self;
        }

        return returnValue;
    }

    /// <summary>
    /// The allocator view is the container's own address, as with xyd.
    /// </summary>
    internal static unsafe std.ns* xyg(std.ki* self)
    {
        std.ns* returnValue = (std.ns*)self;
        return returnValue;
    }

    internal static unsafe std.ns* rlm(std.ki* self)
    {
        std.ns* returnValue = xyg(self);
        return returnValue;
    }

    /// <summary>
    /// Replaces the contents with copies of the _Count points at _First; each copy is built on
    /// zeroed storage by the element assignment wrr.
    /// </summary>
    internal static unsafe void wrq(std.ki* self, ExcludedDataPointValue* _First, uint _Count)
    {
        VecAssign(self, _First, _Count, 84U, (d, s) => wrr((ExcludedDataPointValue*)memset(d, 0, 84U), (ExcludedDataPointValue*)s), p => qyd((ExcludedDataPointValue*)p));
    }

    /// <summary>
    /// The count is the used span divided by four pointer sizes, which is 32 bytes per element on
    /// 64-bit.
    /// </summary>
    internal static unsafe uint wrk(std.kj* self)
    {
        std.ss* vector;
        uint returnValue;
        
        vector = (std.ss*)self;
        returnValue = (uint)((((*((nuint*)vector+1U))-*((nuint*)vector))/(nuint)(4 * sizeof(void*))));
        return returnValue;
    }

    /// <summary>
    /// Raises _Left to the integer power _Right, with the exponent converted to double.
    /// </summary>
    internal static double wrm(double _Left, int _Right)
    {
        return pow(_Left, _Right);
    }


    /// <summary>
    /// Both ints are widened to double, so wrn(2, -1) gives 0.5 rather than an integer.
    /// </summary>
    internal static double wrn(int _Left, int _Right)
    {
        return pow(_Left, _Right);
    }

    internal static unsafe std.ki* wro(std.ki* _Val)
    {
        std.ki* returnValue;
        
        returnValue=_Val;
        return returnValue;
    }

    /// <summary>
    /// Empty allocator propagation, because the allocators carry no state.
    /// </summary>
    internal static unsafe void wrp(std.ns* _Left, std.ns* _Right)
    {
    }

    /// <summary>
    /// Assigns the three string fields at byte offsets 0, 28 and 56 in turn, then returns self so
    /// calls can be chained.
    /// </summary>
    internal static unsafe ExcludedDataPointValue* wrr(ExcludedDataPointValue* self, ExcludedDataPointValue* source)
    {
        JpStringAssign((JpString*)self, (JpString*)source);
        JpStringAssign((JpString*)((byte*)self+28U), (JpString*)((byte*)source+28U));
        JpStringAssign((JpString*)((byte*)self+56U), (JpString*)((byte*)source+56U));
        ExcludedDataPointValue* returnValue;
        returnValue=self;
        return returnValue;
    }

    /// <summary>
    /// Empties the container and gives it a fresh buffer large enough for _Newsize, throwing
    /// "vector too long" when _Newsize exceeds the maximum.
    /// </summary>
    internal static unsafe void wrs(std.ki* self, uint _Newsize)
    {
        ExcludedDataPointValue** first;
        ExcludedDataPointValue** last;
        ExcludedDataPointValue** end;
        std.ns* allocator;
        std.sr* data;
        
        allocator = xyg(self);
        data = (std.sr*)self;
        first = (ExcludedDataPointValue**)data;
        last = (ExcludedDataPointValue**)data+1U;
        end = (ExcludedDataPointValue**)data+2U;
        if ((_Newsize>sem(self)))
        {
            sek();
        }

        // The new capacity is computed before the old block is released, because wrt reads the
        // current capacity from the three words.
        uint newCapacity = wrt(self, _Newsize);
        if ((*((nuint*)first) != 0U))
        {
            ruz(*first, *last, allocator);
            rpd(allocator, *first, (uint)((*((nuint*)end)-*((nuint*)first))/84));
            *first = null;
            *last = null;
            *end = null;
        }

        // sel leaves the used end at the start of the buffer, so the container holds no elements
        // afterwards.
        sel(self, newCapacity);
    }

    internal static unsafe uint sem(std.ki* self)
    {
        // 4294967295 / 84 = 51130563 elements, the most whose byte size fits in 32 bits.
        return uint.MaxValue/84U;
    }

    internal static void sek()
    {
        throw new InvalidOperationException("vector too long");
    }

    /// <summary>
    /// Gives the empty container a new buffer for _Newcapacity elements.
    /// </summary>
    internal static unsafe void sel(std.ki* self, uint _Newcapacity)
    {
        // For example, _Newcapacity 10 allocates 840 bytes; the first and used-end words both
        // point at the block, and the capacity end points 840 bytes past it.
        byte* block = (byte*)@new(_Newcapacity*84U);
        *((nuint*)self) = *((nuint*)self+1U) = (nuint)block;
        *((nuint*)self+2U) = (nuint)(block+_Newcapacity*84U);
    }

    internal static unsafe void ruz(ExcludedDataPointValue* first, ExcludedDataPointValue* last, std.ns* allocator)
    {
        // Runs qyd on every 84-byte element between first and last.
        VecDestroyRange(first, last, 84U, p => qyd((ExcludedDataPointValue*)p));
    }

    /// <summary>
    /// Growth is normally one and a half times the old capacity, or _Newsize when that is larger.
    /// For example, old 10 and _Newsize 12 gives 15, while old 10 and _Newsize 40 gives 40, and an
    /// empty container gets exactly _Newsize.
    /// </summary>
    internal static unsafe uint wrt(std.ki* self, uint _Newsize)
    {
        uint returnValue;
        
        uint oldCapacity = wru(self);
        uint geometric;

        uint maxSize = sem(self);
        // When adding half of the old capacity would pass maxSize, the result is clamped to
        // maxSize, which avoids 32-bit overflow.
        if ((oldCapacity>maxSize-oldCapacity/2U))
        {
            returnValue = maxSize;
        }
        else
        {
            geometric = (oldCapacity+oldCapacity/2U);
            returnValue = ((geometric<_Newsize) ? _Newsize : geometric);
        }

        return returnValue;
    }

    /// <summary>
    /// The capacity is the capacity-end word minus the first word, divided by 84.
    /// </summary>
    internal static unsafe uint wru(std.ki* self)
    {
        std.sr* vector;
        uint returnValue;
        
        vector = (std.sr*)self;
        returnValue = (uint)(((*((nuint*)vector+2U)-*((nuint*)vector))/84));
        return returnValue;
    }

    /// <summary>
    /// Copy-assigns _Count elements forward with wrr, so the destinations must already be
    /// constructed. The return is one past the last destination written, and _Count 0 returns _Dest
    /// unchanged.
    /// </summary>
    internal static unsafe ExcludedDataPointValue* wrw(ExcludedDataPointValue* _First, uint _Count, ExcludedDataPointValue* _Dest)
    {
        while ((_Count!=0U))
        {
            wrr(_Dest, _First);
            _Dest = (ExcludedDataPointValue*)((byte*)_Dest+84);
            _First = (ExcludedDataPointValue*)((byte*)_First+84);
            _Count = _Count-1U;
        }

        ExcludedDataPointValue* returnValue;
        returnValue=_Dest;
        return returnValue;
    }

    /// <summary>
    /// rnp returns the allocator unchanged and sba nulls the three words, giving an empty container
    /// with no buffer.
    /// </summary>
    internal static unsafe std.po* wrx(std.po* self, std._Zero_then_variadic_args_t unnamed)
    {
        rnp((std.ns*)self);
        sba((std.sr*)self);
        return self;
    }

    internal static unsafe void sba(std.sr* self)
    {
        *((nuint*)self) = *((nuint*)self+1U) = *((nuint*)self+2U) = 0U;
    }

    internal static unsafe std.ns* rnp(std.ns* self)
    {
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, bq.__clr_placement_new_t tag)
    {
        void* returnValue;
        
        returnValue=_Where;
        return returnValue;
    }

    internal static unsafe void @delete(void* A_0, void* A_1, bq.__clr_placement_new_t A_2)
    {
    }


    /// <summary>
    /// Stores the file name in the string at byte offset 28 of the reader.
    /// </summary>
    internal static unsafe void wtc(joinpoint_MS.jpReadExcel* self, sbyte* sFileName)
    {
        JpStringAssign((JpString*)((byte*)self+28U), sFileName);
    }

    /// <summary>
    /// Builds a cell reference from a zero-based column and a row. Columns 0 to 25 use one
    /// character from sLetters.
    /// </summary>
    internal static unsafe void wtj(joinpoint_MS.jpReadExcel* self, int iColIndex, int iRowIndex, string sLetters, ref string sColLabel)
    {
        sColLabel = "";
        if ((iColIndex<26))
        {
            sColLabel += sLetters[iColIndex];
        }
        else
        {
            // A larger index uses two characters. For example, index 27 with row 5 gives prefix 1
            // and suffix 1, so the label is sLetters[0], then sLetters[1], then "5".
            int prefixIndex = (iColIndex/26);
            int suffixIndex = (iColIndex-(prefixIndex*26));
            sColLabel += sLetters[prefixIndex-1];
            sColLabel += sLetters[suffixIndex];
        }

        // The row is appended as decimal digits.
        sColLabel += iRowIndex;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.Worksheet wtk(bog* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.Worksheet)gchandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.Worksheet wtl(bog* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.Worksheet)gchandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bog* wtm(bog* self, Microsoft.Office.Interop.Excel.Worksheet t)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Target = t;
        bog* returnValue;
        returnValue=self;
        return returnValue;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void wtn(bog* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Free();
        *(System.IntPtr*)self = System.IntPtr.Zero;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe bog* wto(bog* self)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(System.IntPtr*)self = value;
        bog* returnValue;
        returnValue=self;
        return returnValue;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.Workbook wtp(boh* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.Workbook)gchandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.Workbook wtq(boh* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.Workbook)gchandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe boh* wtr(boh* self, Microsoft.Office.Interop.Excel.Workbook t)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Target = t;
        boh* returnValue;
        returnValue=self;
        return returnValue;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void wts(boh* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Free();
        *(System.IntPtr*)self = System.IntPtr.Zero;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe boh* wtt(boh* self)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(System.IntPtr*)self = value;
        boh* returnValue;
        returnValue=self;
        return returnValue;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.ApplicationClass wtu(boi* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.ApplicationClass)gchandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.Office.Interop.Excel.ApplicationClass wtv(boi* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        return (Microsoft.Office.Interop.Excel.ApplicationClass)gchandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe boi* wtw(boi* self, Microsoft.Office.Interop.Excel.ApplicationClass t)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Target = t;
        boi* returnValue;
        returnValue=self;
        return returnValue;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void wtx(boi* self)
    {
        System.IntPtr value = *(System.IntPtr*)self;
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)value;
        gchandle.Free();
        *(System.IntPtr*)self = System.IntPtr.Zero;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe boi* wty(boi* self)
    {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(System.IntPtr*)self = value;
        boi* returnValue;
        returnValue=self;
        return returnValue;
    }

    /// <summary>
    /// Placement form that returns _Where unchanged, allocating nothing.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, ca.__clr_placement_new_t tag)
    {
        void* returnValue;
        
        returnValue=_Where;
        return returnValue;
    }

    internal static unsafe void @delete(void* A_0, void* A_1, ca.__clr_placement_new_t A_2)
    {
    }


    /// <summary>
    /// Returns false when no COM class is registered under "Excel.Application", or when probing
    /// throws a COM or file-not-found error, or the runtime has no COM (Mono's NotImplementedException).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsExcelInstalled()
    {
        bool returnValue;
        System.Type type;
        try
        {
            // GetTypeFromProgID returns null when no class is registered under that ProgID.
            if (((type = System.Type.GetTypeFromProgID("Excel.Application")) == null))
            {
                returnValue = false;
            }
            else
            {
                // A registered class still has to pass the version check, which starts an Excel
                // instance.
                returnValue = IsCorrectExcelInstalled();
            }
        }
        catch (System.Runtime.InteropServices.COMException)
        {
            returnValue = false;
        }
        catch (System.IO.FileNotFoundException)
        {
            returnValue = false;
        }
        catch (System.NotImplementedException)
        {
            returnValue = false;
        }

        return returnValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCorrectExcelInstalled()
    {
        bool returnValue;
        Microsoft.Office.Interop.Excel.ApplicationClass exlApp = null;
        try
        {
            exlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            string version = exlApp.Version.ToString();
            double num = System.Convert.ToDouble(version, System.Globalization.CultureInfo.InvariantCulture);
            // Dispose is called only when the interop object implements IDisposable; the instance
            // is quit and released after the check.
            System.IDisposable disposable = exlApp as System.IDisposable;
            if ((disposable != null))
            {
                disposable.Dispose();
            }

            // Versions below 14.0 are rejected, so "12.0" returns false and "14.0" returns true.
            if (num<14.0)
            {
                returnValue = false;
            }
            else
            {
                returnValue = true;
            }
        }
        catch (System.Runtime.InteropServices.COMException)
        {
            returnValue = false;
        }
        catch (System.IO.FileNotFoundException)
        {
            returnValue = false;
        }
        finally
        {
            // Quit failures that raise COMException are ignored, so ReleaseComObject still runs
            // for every instance that was created.
            if (exlApp != null)
            {
                try
                {
                    exlApp.Quit();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                Marshal.ReleaseComObject(exlApp);
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Stores the output file name in the writer's sFileName string.
    /// </summary>
    internal static unsafe void wuz(jpWriteExcel* self, sbyte* sFileName)
    {
        JpStringAssign(&self->sFileName, sFileName);
    }

    /// <summary>
    /// Increments the row counter and resets the column counter to zero.
    /// </summary>
    internal static unsafe void wve(jpWriteExcel* self)
    {
        self->iRow = self->iRow+1;
        self->iColumn = 0;
    }

    /// <summary>
    /// Same labeling as wtj. For example, index 52 gives prefix 2 and suffix 0, so the label is
    /// sLetters[1], then sLetters[0], then the row.
    /// </summary>
    internal static unsafe void wvf(jpWriteExcel* self, int iColIndex, int iRowIndex, string sLetters, ref string sColLabel)
    {
        sColLabel = "";
        if ((iColIndex<26))
        {
            sColLabel += sLetters[iColIndex];
        }
        else
        {
            int prefixIndex = (iColIndex/26);
            int suffixIndex = (iColIndex-(prefixIndex*26));
            sColLabel += sLetters[prefixIndex-1];
            sColLabel += sLetters[suffixIndex];
        }

        sColLabel += iRowIndex;
    }


    internal static unsafe void* @new(uint size, void* _Where, bl.__clr_placement_new_t tag)
    {
        void* returnValue;
        
        returnValue=_Where;
        return returnValue;
    }

    internal static unsafe void @delete(void* A_0, void* A_1, bl.__clr_placement_new_t A_2)
    {
    }


    /// <summary>
    /// STAThread puts the main thread in a single-threaded apartment, as Windows Forms and the
    /// Excel COM objects require.
    /// </summary>
    [STAThread]
    internal static int Main(string[] args)
    {
        return main(args);
    }

    internal static int main(string[] args)
    {
        int returnValue = 0;
        // Both settings must be made before any window is created, and
        // SetCompatibleTextRenderingDefault throws once a window exists.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // The main form runs only when CheckOneInstance returns true; either way the exit code is
        // 0.
        if (CheckOneInstance(args))
        {
            System.Windows.Forms.Application.Run(new joinpoint_MS.frmMain(args));
        }

        returnValue = 0;
        return returnValue;
    }

    /// <summary>
    /// Appends a copy of a string through wwg.
    /// </summary>
    internal static unsafe void wwc(std.jz* self, std.hd* _Val)
    {
        wwg(self, _Val);
    }

    /// <summary>
    /// Resize: a smaller or equal size cuts the text, and a larger one appends fill characters. For
    /// example, going from size 3 to 5 appends two copies of _Ch.
    /// </summary>
    internal static unsafe void wwd(std.hd* self, uint _New_size, sbyte _Ch)
    {
        uint currentSize = ugx(self);
        if ((_New_size<=currentSize))
        {
            wwe(self, _New_size);
        }
        else
        {
            StringAppend(self, _New_size-currentSize, _Ch);
        }
    }

    /// <summary>
    /// The current length, read from _Mysize.
    /// </summary>
    internal static unsafe uint ugx(std.hd* self)
    {
        return (uint)self->_Mysize;
    }

    /// <summary>
    /// Cuts the text to _New_size characters.
    /// </summary>
    internal static unsafe void wwe(std.hd* self, uint _New_size)
    {
        StringSetSize(self, _New_size);
    }

    /// <summary>
    /// Appends a copy of a string with the same room test as wpe. wwj handles the in-place case,
    /// and wwk reallocates when full.
    /// </summary>
    internal static unsafe std.hd* wwg(std.jz* self, std.hd* value)
    {
        std.hd** last;
        std.so* data;
        std.hd* returnValue;
        
        data = (std.so*)self;
        last = (std.hd**)data+1U;
        if ((*((nuint*)last) != *((nuint*)data+2U)))
        {
            returnValue = wwj(self, wwi(value));
        }
        else
        {
            returnValue = wwk(self, *last, wwi(value));
        }

        return returnValue;
    }

    internal static unsafe std.hd* wwk(std.jz* self, std.hd* _Where, std.hd* value)
    {
        // Copies of the strings are made with rix.
        std.hd* returnValue = (std.hd*)VecEmplaceReallocate(self, _Where, value, (uint)sizeof(std.hd), (d, s) => rix((std.hd*)d, (std.hd*)s));
        return returnValue;
    }

    internal static unsafe std.hd* wwi(std.hd* _Arg)
    {
        std.hd* returnValue;
        
        returnValue=_Arg;
        return returnValue;
    }

    /// <summary>
    /// Copies the string into the slot at the used end, then advances the end by one string, but
    /// only after the copy completes.
    /// </summary>
    internal static unsafe std.hd* wwj(std.jz* self, std.hd* value)
    {
        std.hd** last;
        std.hd* inserted;
        std.so* data;
        std.hd* returnValue;
        
        data = (std.so*)self;
        last = (std.hd**)data+1U;
        wwq(rov(self), snh(*last), wwi(value));
        wwm(self, *last, *last);
        inserted = *last;
        *last = (std.hd*)((byte*)*last+sizeof(std.hd));
        returnValue=inserted;
        return returnValue;
    }

    /// <summary>
    /// Same cleanup as wqa for strings: destroys the constructed range recorded in the fourth and
    /// fifth words, then releases the buffer through rox.
    /// </summary>
    internal static unsafe void wwl(std.jz._Reallocation_guard* guard)
    {
        if ((*((nuint*)guard+1U) != 0U))
        {
            rxa((std.hd*)*((nuint*)guard+3U), (std.hd*)*((nuint*)guard+4U), (std.pj*)*((nuint*)guard));
            rox((std.pj*)*((nuint*)guard), (std.hd*)*((nuint*)guard+1U), (uint)*((nuint*)guard+2U));
        }
    }

    /// <summary>
    /// Runs StringDestroy on every string between first and last.
    /// </summary>
    internal static unsafe void rxa(std.hd* first, std.hd* last, std.pj* allocator)
    {
        VecDestroyRange(first, last, (uint)sizeof(std.hd), p => StringDestroy((std.hd*)p));
    }

    internal static unsafe void wwm(std.jz* self, std.hd* first, std.hd* last)
    {
    }

    /// <summary>
    /// Installs a new buffer of strings after destroying the old strings and releasing the old
    /// block. The used and capacity ends are _Newsize and _Newcapacity strings past _Newvec.
    /// </summary>
    internal static unsafe void wwn(std.jz* self, std.hd* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        std.hd** first;
        std.hd** last;
        std.hd** end;
        std.pj* allocator;
        std.so* data;
        
        allocator = rov(self);
        data = (std.so*)self;
        first = (std.hd**)data;
        last = (std.hd**)data+1U;
        end = (std.hd**)data+2U;
        qqv((std._Container_base0*)data);
        if ((*((nuint*)first) != 0U))
        {
            rxa(*first, *last, allocator);
            rox(allocator, *first, (uint)((*((nuint*)end)-*((nuint*)first))/(nuint)sizeof(std.hd)));
        }

        *first = _Newvec;
        *last = (std.hd*)((byte*)_Newvec+_Newsize*(uint)sizeof(std.hd));
        *end = (std.hd*)((byte*)_Newvec+_Newcapacity*(uint)sizeof(std.hd));
    }

    /// <summary>
    /// The same 1.5x growth rule as wrt: old 4 gives 6, but with _Newsize 7 the result is 7.
    /// </summary>
    internal static unsafe uint wwo(std.jz* self, uint _Newsize)
    {
        uint returnValue;
        
        uint oldCapacity = wwp(self);
        uint geometric;

        uint maxSize = ukl(self);
        if ((oldCapacity>maxSize-oldCapacity/2U))
        {
            returnValue = maxSize;
        }
        else
        {
            geometric = (oldCapacity+oldCapacity/2U);
            returnValue = ((geometric<_Newsize) ? _Newsize : geometric);
        }

        return returnValue;
    }

    /// <summary>
    /// The maximum string count whose total byte size fits in 32 bits.
    /// </summary>
    internal static unsafe uint ukl(std.jz* self)
    {
        return uint.MaxValue/(uint)sizeof(std.hd);
    }

    /// <summary>
    /// The capacity in strings, measured from the first word to the capacity-end word.
    /// </summary>
    internal static unsafe uint wwp(std.jz* self)
    {
        std.so* vector;
        uint returnValue;
        
        vector = (std.so*)self;
        returnValue = (uint)(((*((nuint*)vector+2U)-*((nuint*)vector))/(nuint)sizeof(std.hd)));
        return returnValue;
    }

    /// <summary>
    /// Copy-constructs a string into the slot _Ptr through rix.
    /// </summary>
    internal static unsafe void wwq(std.pj* unnamed, std.hd* _Ptr, std.hd* value)
    {
        rix((std.hd*)@new((uint)sizeof(std.hd), _Ptr), wwi(value));
    }

    /// <summary>
    /// Builds a copy of the string _Right in the uninitialised storage at self.
    /// </summary>
    internal static unsafe std.hd* rix(std.hd* self, std.hd* _Right)
    {
        // StringInit first gives the raw storage a valid empty state, so StringAssign has
        // something to overwrite. The length comes from _Mysize, so embedded zero bytes are
        // copied.
        StringInit(self);
        StringAssign(self, StringData(_Right), (uint)_Right->_Mysize);
        return self;
    }

    internal static unsafe std.hd* wws(std.hd** _It)
    {
        std.hd* returnValue;
        
        returnValue=(std.hd*)*((nuint*)_It);
        return returnValue;
    }

    /// <summary>
    /// Moves value into the slot held in self's second word, then advances that slot by one string.
    /// </summary>
    internal static unsafe void wwt(std.akc* self, std.hd* value)
    {
        wwu((std.pj*)*((nuint*)self+2U), snh((std.hd*)*((nuint*)self+1U)), utb(value));
        *((nuint*)self+1U) = *((nuint*)self+1U)+(nuint)sizeof(std.hd);
    }

    /// <summary>
    /// Move-constructs a string into _Ptr through xxr.
    /// </summary>
    internal static unsafe void wwu(std.pj* unnamed, std.hd* _Ptr, std.hd* value)
    {
        xxr((std.hd*)@new((uint)sizeof(std.hd), _Ptr), utb(value));
    }

    /// <summary>
    /// Takes over the text of _Right, which is left empty.
    /// </summary>
    internal static unsafe std.hd* xxr(std.hd* self, std.hd* _Right)
    {
        // The string is copied bit for bit, and the source is then reinitialised as empty so the
        // two do not share text.
        memcpy(self, _Right, (uint)sizeof(std.hd));
        StringInit(_Right);
        return self;
    }

    internal static unsafe void* @new(uint size, void* _Where, bb.__clr_placement_new_t tag)
    {
        void* returnValue;
        
        returnValue=_Where;
        return returnValue;
    }

    internal static unsafe void @delete(void* A_0, void* A_1, bb.__clr_placement_new_t A_2)
    {
    }


    /// <summary>
    /// Destroys the string stored at the start of the registry object.
    /// </summary>
    internal static unsafe void JpRegistryDestroy(jpRegistry* self)
    {
        JpStringDestroy((JpString*)self);
    }

    /// <summary>
    /// The unsigned value is narrowed to int, so a stored 4294967295 becomes -1.
    /// </summary>
    internal static unsafe int wyg(jpRegistry* self, int iLocation)
    {
        return (int)wyf(self, iLocation);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool wyh(jpRegistry* self, int iLocation)
    {
        return wyf(self, iLocation) != 0;
    }


    /// <summary>
    /// Signed read through wyi, where "-5" gives -5.
    /// </summary>
    internal static unsafe int wyj(jpRegistry* self, int iLocation)
    {
        return (int)wyi(self, iLocation);
    }

    /// <summary>
    /// The setting as an unsigned number; 0 when it is not set or not a number.
    /// </summary>
    internal static unsafe uint wyf(jpRegistry* self, int iLocation)
    {
        uint returnValue;
        // Negative text such as "-1" does not parse as uint, so the result is 0.
        uint.TryParse(jpRegistry.ReadValue(self, iLocation), out returnValue);
        return returnValue;
    }

    /// <summary>
    /// The setting as a signed number; 0 when it is not set or not a number.
    /// </summary>
    internal static unsafe int wyi(jpRegistry* self, int iLocation)
    {
        int returnValue;
        // Text with a fraction, such as "3.5", does not parse as an integer and gives 0.
        int.TryParse(jpRegistry.ReadValue(self, iLocation), out returnValue);
        return returnValue;
    }

}
