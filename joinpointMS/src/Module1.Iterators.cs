internal unsafe partial class Module1
{
    /// <summary>
    /// Clears an int vector. qqv runs on the container base first, even when no buffer exists. Only
    /// when first is non-null does it run sof over the live range [first, last), free the whole
    /// capacity and null all three pointers, so a second call finds first null and does nothing.
    /// </summary>
    internal static void scp(std.ir* _Left)
    {
        // Releases the int buffer of a three-pointer container laid out as first, last and end,
        // one pointer size apart.
        std.ta* al = xzr(_Left);
        int** first = (int**)_Left;
        int** last = first + 1;
        int** end = first + 2;
        qqv((std._Container_base0*)_Left);
        // All three pointers are nulled together after the free, leaving the same empty state that
        // sbt produces, so later size and capacity reads give zero.
        if (*first != null)
        {
            sof(*first, *last, al);
            // The free count is the capacity, not the size: the number of ints between first and
            // end. Example: 40 bytes gives 10.
            sfu(al, *first, (uint)(*end - *first));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    /// <summary>
    /// The allocator lives at the vector's own address, so the allocator pointer is the vector
    /// pointer cast to another type; no memory is read.
    /// </summary>
    internal static std.ta* xzr(std.ir* _Left)
    {
        return (std.ta*)_Left;
    }

    /// <summary>
    /// Clears a vector of jpCalcData pointers in the same steps as scp. Here first, last and end
    /// are found at byte offsets 0, 4 and 8, four bytes apart.
    /// </summary>
    internal static void scr(std.it* _Left)
    {
        std.mn* al = xxs(_Left);
        jpCalcData*** first = (jpCalcData***)_Left;
        jpCalcData*** last = (jpCalcData***)((byte*)_Left + 4);
        jpCalcData*** end = (jpCalcData***)((byte*)_Left + 8);
        qqv((std._Container_base0*)_Left);
        if (*first != null)
        {
            shp(*first, *last, al);
            // The byte span from first to end, shifted right by 2, is the capacity counted in
            // four-byte pointer slots. Example: a 24-byte span gives 6, and scv then frees 6 * 4 =
            // 24 bytes.
            scv(al, *first, (uint)(((byte*)*end - (byte*)*first) >> 2));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    /// <summary>
    /// Picks the new capacity for growth. num is the current count from sfv, and num2 is the
    /// largest allowed count from scu. It grows by half again or to _Newsize, whichever is larger,
    /// and never goes past the maximum.
    /// </summary>
    internal static uint sct(std.it* _This, uint _Newsize)
    {
        uint num = sfv(_This);
        uint num2 = scu(_This);
        uint result;
        // Checking num > num2 - num / 2 instead of computing num + num / 2 > num2 means the sum is
        // only formed when it cannot exceed num2, so the uint addition never wraps. Example with
        // num2 = 1073741823 and num = 800000000: num / 2 = 400000000, and num2 - 400000000 =
        // 673741823, which num exceeds, so the result is num2.
        if (num > num2 - num / 2)
        {
            result = num2;
        }
        else
        {
            uint num3 = num + num / 2;
            // Example: num 10 gives num3 15. A _Newsize of 12 yields 15 and a _Newsize of 40
            // yields 40. With num 0, num3 is 0, so _Newsize wins.
            result = (num3 >= _Newsize) ? num3 : _Newsize;
        }
        return result;
    }

    internal static void scv(std.mn* _Al, jpCalcData** _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 4u);
    }

    /// <summary>
    /// Same growth rule as sct, for the std.ja vector. The current count comes from sgb, which uses
    /// 80-byte elements, and the maximum comes from sdl.
    /// </summary>
    internal static uint sdk(std.ja* _This, uint _Newsize)
    {
        uint num = sgb(_This);
        uint num2 = sdl(_This);
        uint result;
        if (num > num2 - num / 2)
        {
            result = num2;
        }
        else
        {
            uint num3 = num + num / 2;
            result = (num3 >= _Newsize) ? num3 : _Newsize;
        }
        return result;
    }

    /// <summary>
    /// The maximum goes through xxx to sgc, which ignores its argument and returns a fixed count.
    /// </summary>
    internal static uint sdl(std.ja* _This)
    {
        return sgc(xxx(_This));
    }

    /// <summary>
    /// Builds an iterator in place. The element pointer _Parg goes in the first field, and qqy then
    /// attaches the iterator to _Pvector. It returns _Newval so the call can sit inside an
    /// expression.
    /// </summary>
    internal static std.fy* seq(std.fy* _Newval, JpString* _Parg, std._Container_base0* _Pvector)
    {
        *(JpString**)_Newval = _Parg;
        qqy((std._Iterator_base0*)_Newval, (void*)_Pvector);
        return _Newval;
    }

    /// <summary>
    /// Only reinterprets the vector address as its allocator through sgn, as xzs does through xzu;
    /// no memory is read.
    /// </summary>
    internal static std.tb* ser(std.st* _This)
    {
        std.tb* tbVal = sgn((std.tl*)_This);
        return tbVal;
    }

    internal static std.tb* xzs(std.st* this_)
    {
        return xzu((std.tl*)this_);
    }

    /// <summary>
    /// Clears a vector of 140-byte jpCustomVarFormatLine elements. It follows the same order as
    /// scp: qqv first, then, only if a buffer exists, sow over the live range, the free, and
    /// nulling of first, last and end.
    /// </summary>
    internal static void ses(std.st* _Left)
    {
        std.tb* al = xzs(_Left);
        jpCustomVarFormatLine** first = (jpCustomVarFormatLine**)_Left;
        jpCustomVarFormatLine** last = (jpCustomVarFormatLine**)((byte*)_Left + 4);
        jpCustomVarFormatLine** end = (jpCustomVarFormatLine**)((byte*)_Left + 8);
        qqv((std._Container_base0*)_Left);
        if (*first != null)
        {
            sow(*first, *last, al);
            // The capacity in elements is the byte span from first to end divided by 140. Example:
            // 420 bytes gives 3, and sgo frees 3 * 140 = 420 bytes.
            sgo(al, *first, (uint)(((byte*)*end - (byte*)*first) / 140));
            *first = null;
            *last = null;
            *end = null;
        }
    }

    /// <summary>
    /// Same growth rule as sct, for the std.hy double vector. The count comes from sgp and the
    /// maximum from sex, which is reached via xyi and sgq.
    /// </summary>
    internal static uint sew(std.hy* _This, uint _Newsize)
    {
        uint num = sgp(_This);
        uint num2 = sex(_This);
        uint result;
        if (num > num2 - num / 2)
        {
            result = num2;
        }
        else
        {
            uint num3 = num + num / 2;
            result = (num3 >= _Newsize) ? num3 : _Newsize;
        }
        return result;
    }

    /// <summary>
    /// Largest element count: the allocator's limit. The siblings below do the same for the int and
    /// JpString vectors.
    /// </summary>
    internal static uint sex(std.hy* _This)
    {
        return sgq(xyi(_This));
    }

    /// <summary>
    /// Has no body, so slp's call with (last, last) has no effect.
    /// </summary>
    internal static void sfb(std.hx* _Left, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Same growth rule as sct, for the int vector. The count comes from sgs, and the maximum from
    /// sff through xyk and sgt.
    /// </summary>
    internal static uint sfe(std.hx* _This, uint _Newsize)
    {
        uint num = sgs(_This);
        uint num2 = sff(_This);
        uint result;
        if (num > num2 - num / 2)
        {
            result = num2;
        }
        else
        {
            uint num3 = num + num / 2;
            result = (num3 >= _Newsize) ? num3 : _Newsize;
        }
        return result;
    }

    internal static uint sff(std.hx* _This)
    {
        return sgt(xyk(_This));
    }

    /// <summary>
    /// Has no body, so sme's call with (last, last) has no effect.
    /// </summary>
    internal static void sfj(std.lf* _Left, JpString* _First, JpString* _Last)
    {
    }

    /// <summary>
    /// Same growth rule as sct, for the JpString vector. The count comes from sgv, and the maximum
    /// from sfn, which reaches sgw through xym.
    /// </summary>
    internal static uint sfm(std.lf* _This, uint _Newsize)
    {
        uint num = sgv(_This);
        uint num2 = sfn(_This);
        uint result;
        if (num > num2 - num / 2)
        {
            result = num2;
        }
        else
        {
            uint num3 = num + num / 2;
            result = (num3 >= _Newsize) ? num3 : _Newsize;
        }
        return result;
    }

    internal static uint sfn(std.lf* _This)
    {
        return sgw(xym(_This));
    }

    internal static std.oj* xym(std.lf* _This)
    {
        return (std.oj*)_This;
    }

    /// <summary>
    /// Ignores its argument and returns a fixed maximum count for the std.om allocator, the
    /// allocator type that smk and sxi take for character buffers.
    /// </summary>
    internal static uint sfp(std.om* _This)
    {
        return 2147483647u;
    }

    /// <summary>
    /// Ignores its argument and returns the largest uint for the std.oo allocator, the type that
    /// smn and sxk take for byte buffers.
    /// </summary>
    internal static uint sfr(std.oo* _This)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Frees storage for _Count jpRange records at 16 bytes each. Example: 5 records pass 80 bytes
    /// to rxm.
    /// </summary>
    internal static void sfs(std.sa* _Left, jpRange* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 16u);
    }

    /// <summary>
    /// sft and xzt are the same cast from std.tf to its allocator.
    /// </summary>
    internal static std.ta* sft(std.tf* _This)
    {
        std.ta* taVal = (std.ta*)_This;
        return taVal;
    }

    internal static std.ta* xzt(std.tf* this_)
    {
        return (std.ta*)this_;
    }

    /// <summary>
    /// Passes rxm the byte size of _Count ints. Example: 10 ints is 40 bytes.
    /// </summary>
    internal static void sfu(std.ta* _Al, int* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 4u);
    }

    /// <summary>
    /// Reads the ints at offsets 8 and 0, the end and first pointers taken as 32-bit values, and
    /// divides their uint difference by 4. Example: first 0x1000 and end 0x1010 differ by 16 bytes,
    /// giving 4. sct uses this as its current count.
    /// </summary>
    internal static uint sfv(std.it* _This)
    {
        std.vr* vrVal = (std.vr*)_This;
        return (uint)(*(int*)((byte*)vrVal + 8) - *(int*)vrVal) >> 2;
    }

    /// <summary>
    /// This function and the similar ones below ignore their argument and return a constant ceiling
    /// on element count for one allocator type. The growth functions reach some of them through
    /// scu, sdl, sex, sff and sfn.
    /// </summary>
    internal static uint sfw(std.mn* _This)
    {
        return 1073741823u;
    }

    internal static uint sfx(std.mo* _This)
    {
        return 357913941u;
    }

    internal static uint sfy(std.mq* _This)
    {
        return 1073741823u;
    }

    internal static uint sfz(std.ms* _This)
    {
        return 357913941u;
    }

    internal static uint sga(std.mv* _This)
    {
        return 268435455u;
    }

    /// <summary>
    /// The difference between the end and first fields is cast to uint and then divided by the
    /// 80-byte element size. Example: a 240-byte span gives 3.
    /// </summary>
    internal static uint sgb(std.ja* _This)
    {
        std.sh* shVal = (std.sh*)_This;
        return (uint)(*(int*)((byte*)shVal + 8) - *(int*)shVal) / 80u;
    }

    internal static uint sgc(std.mx* _This)
    {
        return 53687091u;
    }

    internal static uint sgd(std.mz* _This)
    {
        return 29826161u;
    }

    internal static uint sge(std.nb* _This)
    {
        return 89478485u;
    }

    internal static uint sgf(std.nd* _This)
    {
        return 107374182u;
    }

    internal static uint sgg(std.nf* _This)
    {
        return 2147483647u;
    }

    internal static uint sgh(std.nh* _This)
    {
        return 357913941u;
    }

    internal static uint sgi(std.nj* _This)
    {
        return 357913941u;
    }

    internal static uint sgj(std.no* _This)
    {
        return 153391689u;
    }

    internal static uint sgk(std.nq* _This)
    {
        return 89478485u;
    }

    internal static uint sgl(std.ns* _This)
    {
        return 51130563u;
    }

    internal static uint sgm(std.nu* _This)
    {
        return 268435455u;
    }

    /// <summary>
    /// sgn and xzu are the same pure cast from std.tl to its allocator.
    /// </summary>
    internal static std.tb* sgn(std.tl* _This)
    {
        std.tb* tbVal = (std.tb*)_This;
        return tbVal;
    }

    internal static std.tb* xzu(std.tl* this_)
    {
        return (std.tb*)this_;
    }

    /// <summary>
    /// Frees _Count jpCustomVarFormatLine records by passing _Count * 140 bytes to rxm.
    /// </summary>
    internal static void sgo(std.tb* _Al, jpCustomVarFormatLine* _Ptr, uint _Count)
    {
        rxm((void*)_Ptr, _Count * 140u);
    }

    /// <summary>
    /// Pointer subtraction on double* already divides the byte span by 8, so a 64-byte span gives
    /// 8.
    /// </summary>
    internal static uint sgp(std.hy* _This)
    {
        std.nx* nxVal = (std.nx*)_This;
        // Capacity in doubles: the span between first and end.
        return (uint)(*((double**)nxVal + 2) - *(double**)nxVal);
    }

    internal static uint sgq(std.ny* _This)
    {
        return 536870911u;
    }

    internal static uint sgr(std.oa* _This)
    {
        return 26843545u;
    }

    /// <summary>
    /// The int* subtraction of first from end (offsets 0 and 2 in pointer slots) divides the byte
    /// span by 4. Example: a 40-byte span gives 10.
    /// </summary>
    internal static uint sgs(std.hx* _This)
    {
        std.oc* ocVal = (std.oc*)_This;
        return (uint)(*((int**)ocVal + 2) - *(int**)ocVal);
    }

    internal static uint sgt(std.od* _This)
    {
        return 1073741823u;
    }

    internal static uint sgu(std.oh* _This)
    {
        return 46684427u;
    }

    internal static uint sgv(std.lf* _This)
    {
        std.sv* svVal = (std.sv*)_This;
        // Capacity in JpString elements, read as end minus first.
        return (uint)(*((JpString**)svVal + 2) - *(JpString**)svVal);
    }

    internal static uint sgw(std.oj* _This)
    {
        return 153391689u;
    }

    /// <summary>
    /// Loops over the count stored as an int at offset 4 of this_, with the element array pointer
    /// at offset 0, and calls quc on the i-th 24-byte ColumnVector of that array and the i-th
    /// 24-byte slot of Copy_Pointer. The count is re-read on every pass, and a count of zero or
    /// less does nothing.
    /// </summary>
    internal static void sgy(kb* this_, ColumnVector* Copy_Pointer)
    {
        for (int i = 0; i < *(int*)((byte*)this_ + 4); i++)
        {
            quc((ColumnVector*)(*(byte**)this_ + i * 24), (ColumnVector*)((byte*)Copy_Pointer + i * 24));
        }
    }

    /// <summary>
    /// Same loop as sgy, but it calls qsy on the i-th 24-byte Matrix of this_'s array and the i-th
    /// slot of Copy_Pointer.
    /// </summary>
    internal static void sha(ka* this_, Matrix* Copy_Pointer)
    {
        for (int i = 0; i < *(int*)((byte*)this_ + 4); i++)
        {
            qsy((Matrix*)(*(byte**)this_ + i * 24), (Matrix*)((byte*)Copy_Pointer + i * 24));
        }
    }

    internal static int* shb(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// shd and she both return ssr of the same iterator, so they give the same pointer.
    /// </summary>
    internal static double* shd(std.ge* _It)
    {
        return ssr(_It);
    }

    internal static double* she(std.ge* _It)
    {
        return ssr(_It);
    }

    /// <summary>
    /// Walks [_First, _Last) in 16-byte steps and hands each element to sux with the allocator. The
    /// loop stops only on exact address equality, so _Last must lie a whole number of records past
    /// _First.
    /// </summary>
    internal static void shg(jpRange* _First, jpRange* _Last, std.sa* _Al)
    {
        while ((nint)_First != (nint)_Last)
        {
            sux(_Al, suw(_First));
            _First = (jpRange*)((byte*)_First + 16);
        }
    }

    internal static jpRange* suw(jpRange* _Arg)
    {
        return _Arg;
    }

    internal static jpCalcData*** shj(jpCalcData*** _Arg)
    {
        return _Arg;
    }

    internal static jpCalcData** shl(jpCalcData*** _It)
    {
        return *_It;
    }

    internal static jpCalcData** shn(jpCalcData*** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Forwards unchanged to shm.
    /// </summary>
    internal static jpCalcData** sho(jpCalcData** _First, uint _Count, jpCalcData** _Dest)
    {
        return shm(_First, _Count, _Dest);
    }

    /// <summary>
    /// Copies _Count pointers from _First to _Dest and returns the end of the copy.
    /// </summary>
    internal static jpCalcData** shm(jpCalcData** _First, uint _Count, jpCalcData** _Dest)
    {
        // memmove allows the source and destination to overlap. The byte count is the pointer size
        // times _Count; with 4-byte pointers, 3 pointers are 12 bytes and the result is _Dest + 3.
        // A count of 0 copies nothing and returns _Dest.
        memmove(_Dest, _First, _Count * (uint)sizeof(jpCalcData*));
        return _Dest + _Count;
    }

    /// <summary>
    /// Has no body, so scr's pass over the live pointers before freeing does nothing.
    /// </summary>
    internal static void shp(jpCalcData** _First, jpCalcData** _Last, std.mn* _Al)
    {
    }

    /// <summary>
    /// Like the many one-line functions after it, this either returns its argument unchanged or
    /// returns the pointer stored at it. None of them checks for null.
    /// </summary>
    internal static std.lf** shq(std.lf** _Arg)
    {
        return _Arg;
    }

    internal static std.lf* shr(std.lf** _It)
    {
        return *_It;
    }

    internal static std.mo* shs(std.mo* _Arg)
    {
        return _Arg;
    }

    internal static std.lf** sht(std.lf** _Arg)
    {
        std.lf** result = _Arg;
        return result;
    }

    internal static jpTable*** shv(jpTable*** _Arg)
    {
        return _Arg;
    }

    internal static jpTable** shw(jpTable*** _It)
    {
        return *_It;
    }

    internal static jpTable** shx(jpTable*** _Val)
    {
        return *_Val;
    }

    internal static std.mq* shy(std.mq* _Arg)
    {
        return _Arg;
    }

    internal static jpTable*** shz(jpTable*** _Arg)
    {
        return _Arg;
    }

    internal static std.ir** sib(std.ir** _Arg)
    {
        return _Arg;
    }

    internal static std.ir* sic(std.ir** _It)
    {
        return *_It;
    }

    internal static std.ms* sid(std.ms* _Arg)
    {
        return _Arg;
    }

    internal static std.ir** sie(std.ir** _Arg)
    {
        return _Arg;
    }

    internal static std.mv* sig(std.mv* _Arg)
    {
        return _Arg;
    }

    internal static ii** sih(ii** _Arg)
    {
        return _Arg;
    }

    internal static ii* sij(ii** _It)
    {
        return *_It;
    }

    internal static jpAAPCValue** sim(jpAAPCValue** _Arg)
    {
        return _Arg;
    }

    internal static jpAAPCValue* sio(jpAAPCValue** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Copies _Count 80-byte jpAAPCValue records from front to back with ryi and returns the slot
    /// just past the last one written. Unlike shm's memmove, the forward order gives no overlap
    /// handling. A count of 0 returns _Dest untouched.
    /// </summary>
    internal static jpAAPCValue* sip(jpAAPCValue* _First, uint _Count, jpAAPCValue* _Dest)
    {
        while (_Count != 0)
        {
            ryi(_Dest, _First);
            _Dest = (jpAAPCValue*)((byte*)_Dest + 80);
            _First = (jpAAPCValue*)((byte*)_First + 80);
            _Count--;
        }
        return _Dest;
    }

    /// <summary>
    /// Copy constructor of a jpAAPCValue: the record holds only values, so its bytes are copied.
    /// </summary>
    internal static void ryi(jpAAPCValue* _Dest, jpAAPCValue* _Src)
    {
        *_Dest = *_Src;
    }

    internal static std.mx* siq(std.mx* _Arg)
    {
        return _Arg;
    }

    internal static jpAAPCValue** sir(jpAAPCValue** _Arg)
    {
        return _Arg;
    }

    internal static std.mz* sit(std.mz* _Arg)
    {
        return _Arg;
    }

    internal static jpLineSegment** siu(jpLineSegment** _Arg)
    {
        return _Arg;
    }

    internal static jpLineSegment* siw(jpLineSegment** _It)
    {
        return *_It;
    }

    internal static std.nb* six(std.nb* _Arg)
    {
        return _Arg;
    }

    internal static jpEstValue** siy(jpEstValue** _Arg)
    {
        return _Arg;
    }

    internal static jpEstValue* sja(jpEstValue** _It)
    {
        return *_It;
    }

    internal static std.nd* sjb(std.nd* _Arg)
    {
        return _Arg;
    }

    internal static jpBetaCoefficient** sjc(jpBetaCoefficient** _Arg)
    {
        return _Arg;
    }

    internal static jpBetaCoefficient* sje(jpBetaCoefficient** _It)
    {
        return *_It;
    }

    internal static std.nf* sjf(std.nf* _Arg)
    {
        return _Arg;
    }

    internal static short** sjg(short** _Arg)
    {
        return _Arg;
    }

    internal static short* sji(short** _It)
    {
        return *_It;
    }

    internal static short* sjj(short** _Val)
    {
        return *_Val;
    }

    internal static std.nh* sjk(std.nh* _Arg)
    {
        return _Arg;
    }

    internal static std.jt** sjl(std.jt** _Arg)
    {
        return _Arg;
    }

    internal static std.jt* sjn(std.jt** _It)
    {
        return *_It;
    }

    internal static std.hy** sjo(std.hy** _Arg)
    {
        return _Arg;
    }

    internal static std.hy* sjp(std.hy** _It)
    {
        return *_It;
    }

    internal static std.nj* sjq(std.nj* _Arg)
    {
        return _Arg;
    }

    internal static std.hy** sjr(std.hy** _Arg)
    {
        return _Arg;
    }

    internal static std.no* sjt(std.no* _Arg)
    {
        return _Arg;
    }

    internal static NumOfObs** sju(NumOfObs** _Arg)
    {
        return _Arg;
    }

    internal static NumOfObs* sjw(NumOfObs** _It)
    {
        return *_It;
    }

    internal static jpClusterFormat* sjx(jpClusterFormat* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Ignores the allocator argument and calls spc with the element pointer and 0. skf, smq, sms,
    /// smw, smy, sna, snc, sne, sng, sni and snk do the same, each with its own sp-function.
    /// </summary>
    internal static void sjy(std.nq* _Param_0, jpClusterFormat* _Ptr)
    {
        spc(_Ptr, 0u);
    }

    internal static jpClusterFormat** sjz(jpClusterFormat** _Arg)
    {
        return _Arg;
    }

    internal static jpClusterFormat* ska(jpClusterFormat** _It)
    {
        return *_It;
    }

    internal static std.nq* skb(std.nq* _Arg)
    {
        return _Arg;
    }

    internal static jpClusterFormat** skc(jpClusterFormat** _Arg)
    {
        return _Arg;
    }

    internal static ExcludedDataPointValue* ske(ExcludedDataPointValue* _Ptr)
    {
        return _Ptr;
    }

    internal static void skf(std.ns* _Param_0, ExcludedDataPointValue* _Ptr)
    {
        spd(_Ptr, 0u);
    }

    internal static std.ns* skg(std.ns* _Arg)
    {
        return _Arg;
    }

    internal static ExcludedDataPointValue** skh(ExcludedDataPointValue** _Arg)
    {
        return _Arg;
    }

    internal static ExcludedDataPointValue* skj(ExcludedDataPointValue** _It)
    {
        return *_It;
    }

    internal static ib* skk(ib* _Ptr)
    {
        return _Ptr;
    }

    internal static ib** skm(ib** _Arg)
    {
        return _Arg;
    }

    internal static ib* skn(ib** _It)
    {
        return *_It;
    }

    internal static std.nu* sko(std.nu* _Arg)
    {
        return _Arg;
    }

    internal static ib** skp(ib** _Arg)
    {
        ib** result = _Arg;
        return result;
    }

    internal static double** skr(double** _Arg)
    {
        return _Arg;
    }

    internal static double* sks(double** _It)
    {
        return *_It;
    }

    internal static double* skt(double** _Val)
    {
        return *_Val;
    }

    internal static double* sku(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Appends one double at last. swl writes *_Val into the slot, stu gets (last, last), and last
    /// then moves forward by one element. The written slot's address is returned. Nothing here
    /// compares last with end, so the caller must have made room first.
    /// </summary>
    internal static double* skv(std.hy* _Al, double* _Val)
    {
        std.nx* vector = (std.nx*)_Al;
        double** last = (double**)vector + 1;
        swl(*last, sku(_Val));
        stu(_Al, *last, *last);
        double* result = *last;
        *last = *last + 1;
        return result;
    }

    /// <summary>
    /// Constructs a double, an int or a pointer in place from *_Val.
    /// </summary>
    internal static void swl(double* _Dest, double* _Val)
    {
        *_Dest = *_Val;
    }

    internal static void swp(double* _Dest, double* _Val)
    {
        *_Dest = *_Val;
    }

    internal static double* skx(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same append as skv, but it writes the value with swp instead of swl.
    /// </summary>
    internal static double* sky(std.hy* _Al, double* _Val)
    {
        std.nx* vector = (std.nx*)_Al;
        double** last = (double**)vector + 1;
        swp(*last, skx(_Val));
        stu(_Al, *last, *last);
        double* result = *last;
        *last = *last + 1;
        return result;
    }

    internal static std.ny* sla(std.ny* _Arg)
    {
        return _Arg;
    }

    internal static std.ny* slb(std.ny* _Arg)
    {
        return _Arg;
    }

    internal static double** slc(double** _Arg)
    {
        return _Arg;
    }

    internal static std.oa* sle(std.oa* _Arg)
    {
        return _Arg;
    }

    internal static jpAdjustVarFormat** slf(jpAdjustVarFormat** _Arg)
    {
        return _Arg;
    }

    internal static jpAdjustVarFormat* slh(jpAdjustVarFormat** _It)
    {
        return *_It;
    }

    internal static int** sli(int** _Arg)
    {
        return _Arg;
    }

    internal static int* slk(int** _It)
    {
        return *_It;
    }

    internal static int* slm(int** _Val)
    {
        return *_Val;
    }

    internal static int* sln(int* _First, uint _Count, int* _Dest)
    {
        return sll(_First, _Count, _Dest);
    }

    /// <summary>
    /// Copies _Count ints with memmove, which tolerates overlap. Example: 5 ints is 20 bytes, and
    /// the result is _Dest + 5.
    /// </summary>
    internal static int* sll(int* _First, uint _Count, int* _Dest)
    {
        memmove(_Dest, _First, _Count * 4u);
        return _Dest + _Count;
    }

    internal static void swx(int* _Dest, int* _Val)
    {
        *_Dest = *_Val;
    }

    internal static int* slo(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Appends one int the same way skv appends a double: swx writes *_Val at last, sfb runs, last
    /// moves forward by one int, and the old last is returned. There is no capacity check, so room
    /// must already exist.
    /// </summary>
    internal static int* slp(std.hx* _Al, int* _Val)
    {
        std.oc* vector = (std.oc*)_Al;
        int** last = (int**)vector + 1;
        swx(*last, slo(_Val));
        sfb(_Al, *last, *last);
        int* result = *last;
        *last = *last + 1;
        return result;
    }

    internal static std.od* slr(std.od* _Arg)
    {
        return _Arg;
    }

    internal static std.od* sls(std.od* _Arg)
    {
        return _Arg;
    }

    internal static int** slt(int** _Arg)
    {
        return _Arg;
    }

    internal static std.oh* slv(std.oh* _Arg)
    {
        return _Arg;
    }

    internal static JpFormatLine** slw(JpFormatLine** _Arg)
    {
        return _Arg;
    }

    internal static JpFormatLine* sly(JpFormatLine** _It)
    {
        return *_It;
    }

    internal static JpString* slz(JpString* _Ptr)
    {
        return _Ptr;
    }

    internal static JpString** smb(JpString** _Arg)
    {
        return _Arg;
    }

    internal static JpString* smc(JpString** _It)
    {
        return *_It;
    }

    internal static JpString* smd(JpString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the address of the new JpString. As with skv, it does not check last against end, so
    /// the caller must ensure spare capacity.
    /// </summary>
    internal static JpString* sme(std.lf* _Al, JpString* _Val)
    {
        std.sv* ptr = (std.sv*)_Al;
        JpString** last = (JpString**)ptr + 1;
        // Builds a JpString in the slot at last, then moves last forward by one element.
        sxf(xym(_Al), slz(*last), smd(_Val));
        sfj(_Al, *last, *last);
        JpString* result = *last;
        *last = *last + 1;
        return result;
    }

    /// <summary>
    /// Constructs a copy of *_Val in the raw slot _Dest.
    /// </summary>
    internal static void sxf(std.oj* _Al, JpString* _Dest, JpString* _Val)
    {
        JpStringCopyConstruct(_Dest, _Val);
    }

    internal static std.oj* smg(std.oj* _Arg)
    {
        return _Arg;
    }

    internal static JpString** smh(JpString** _Arg)
    {
        return _Arg;
    }

    internal static std.om* smj(std.om* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Adds one to *_Capacity before sxi so the buffer gets room for one extra char, then subtracts
    /// it so the caller's value is unchanged. Example: 10 becomes 11, syr is asked for 22 bytes,
    /// and *_Capacity is back to 10 on return.
    /// </summary>
    internal static char* smk(std.om* _Al, uint* _Capacity)
    {
        *_Capacity = *_Capacity + 1u;
        char* result = null;
        result = sxi(_Al, _Capacity);
        *_Capacity = *_Capacity - 1u;
        return result;
    }

    /// <summary>
    /// A character buffer for *_Capacity characters (the callers count the terminator in).
    /// </summary>
    internal static char* sxi(std.om* _Al, uint* _Capacity)
    {
        // A C# char is two bytes, so the byte count is the char count times 2.
        return (char*)syr(*_Capacity * 2u);
    }

    internal static char** sxj(char** _Val)
    {
        return _Val;
    }

    internal static void sml(char** _Obj, char** _Val)
    {
        *(char**)@new((uint)sizeof(char*), (void*)snn(_Obj)) = *sxj(_Val);
    }

    internal static std.oo* smm(std.oo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same one-extra-slot step as smk, but for single bytes. Example: 10 asks syr for 11 bytes,
    /// and *_Capacity returns to 10.
    /// </summary>
    internal static sbyte* smn(std.oo* _Al, uint* _Capacity)
    {
        *_Capacity = *_Capacity + 1u;
        sbyte* result = null;
        result = sxk(_Al, _Capacity);
        *_Capacity = *_Capacity - 1u;
        return result;
    }

    internal static sbyte* sxk(std.oo* _Al, uint* _Capacity)
    {
        return (sbyte*)syr(*_Capacity);
    }

    internal static sbyte** sxl(sbyte** _Val)
    {
        return _Val;
    }

    internal static void smo(sbyte** _Obj, sbyte** _Val)
    {
        *(sbyte**)@new((uint)sizeof(sbyte*), (void*)snp(_Obj)) = *sxl(_Val);
    }

    internal static std.lf* smp(std.lf* _Ptr)
    {
        return _Ptr;
    }

    internal static void smq(std.mo* _Param_0, std.lf* _Ptr)
    {
        spe(_Ptr, 0u);
    }

    internal static std.ir* smr(std.ir* _Ptr)
    {
        return _Ptr;
    }

    internal static void sms(std.ms* _Param_0, std.ir* _Ptr)
    {
        spf(_Ptr, 0u);
    }

    internal static ii* smt(ii* _Ptr)
    {
        return _Ptr;
    }

    internal static jpAAPCValue* smv(jpAAPCValue* _Ptr)
    {
        return _Ptr;
    }

    internal static void smw(std.mx* _Param_0, jpAAPCValue* _Ptr)
    {
        spg(_Ptr, 0u);
    }

    internal static jpLineSegment* smx(jpLineSegment* _Ptr)
    {
        return _Ptr;
    }

    internal static void smy(std.mz* _Param_0, jpLineSegment* _Ptr)
    {
        sph(_Ptr, 0u);
    }

    internal static jpEstValue* smz(jpEstValue* _Ptr)
    {
        return _Ptr;
    }

    internal static void sna(std.nb* _Param_0, jpEstValue* _Ptr)
    {
        spi(_Ptr, 0u);
    }

    internal static jpBetaCoefficient* snb(jpBetaCoefficient* _Ptr)
    {
        return _Ptr;
    }

    internal static void snc(std.nd* _Param_0, jpBetaCoefficient* _Ptr)
    {
        spj(_Ptr, 0u);
    }

    internal static std.jt* snd(std.jt* _Ptr)
    {
        return _Ptr;
    }

    internal static void sne(std.nh* _Param_0, std.jt* _Ptr)
    {
        spk(_Ptr, 0u);
    }

    internal static std.hy* snf(std.hy* _Ptr)
    {
        return _Ptr;
    }

    internal static void sng(std.nj* _Param_0, std.hy* _Ptr)
    {
        spl(_Ptr, 0u);
    }

    internal static std.hd* snh(std.hd* _Ptr)
    {
        return _Ptr;
    }

    internal static void sni(std.pj* _Param_0, std.hd* _Ptr)
    {
        spm(_Ptr, 0u);
    }

    internal static NumOfObs* snj(NumOfObs* _Ptr)
    {
        return _Ptr;
    }

    internal static void snk(std.no* _Param_0, NumOfObs* _Ptr)
    {
        spn(_Ptr, 0u);
    }

    internal static JpFormatLine* snl(JpFormatLine* _Ptr)
    {
        return _Ptr;
    }

    internal static char** snn(char** _Val)
    {
        return _Val;
    }

    internal static char** sno(char** _Arg)
    {
        return _Arg;
    }

    internal static sbyte** snp(sbyte** _Val)
    {
        return _Val;
    }

    internal static sbyte** snq(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static std.ud* snr(std.ud* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies 16-byte jpRange records from [_First, _Last) front to back with xfi and returns the
    /// end of the destination run. An empty range returns _Dest.
    /// </summary>
    internal static jpRange* sns(jpRange* _First, jpRange* _Last, jpRange* _Dest)
    {
        while ((nint)_First != (nint)_Last)
        {
            xfi(_Dest, sxm(_First));
            _Dest = (jpRange*)((byte*)_Dest + 16);
            _First = (jpRange*)((byte*)_First + 16);
        }
        return _Dest;
    }

    internal static jpRange* sxm(jpRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy constructor of a jpRange: both ends are copied.
    /// </summary>
    internal static void xfi(jpRange* _Dest, jpRange* _Src)
    {
        *_Dest = *_Src;
    }

    /// <summary>
    /// Builds the allocator part with ssy, then the pointer fields with sss, both at _This's
    /// address. _Params_0 is not used in the body.
    /// </summary>
    internal static std.sz* snu(std.sz* _This, std._Zero_then_variadic_args_t _Params_0)
    {
        ssy((std.sa*)_This);
        sss((std.ud*)_This);
        return _This;
    }

    /// <summary>
    /// Same two steps as snu for std.ox: stb on the allocator part, then ssz on the pointer fields.
    /// </summary>
    internal static std.ox* snv(std.ox* _This, std._Zero_then_variadic_args_t _Params_0)
    {
        stb((std.mn*)_This);
        ssz((std.vr*)_This);
        return _This;
    }

    /// <summary>
    /// Same two steps for std.pc: rng on the allocator part, then sad on the pointer fields.
    /// </summary>
    internal static std.pc* snw(std.pc* _This, std._Zero_then_variadic_args_t _Params_0)
    {
        rng((std.mx*)_This);
        sad((std.sh*)_This);
        return _This;
    }

    internal static std.nx* snx(std.nx* _Val)
    {
        return _Val;
    }

    internal static std.oc* snz(std.oc* _Val)
    {
        return _Val;
    }

    internal static std.sv* sob(std.sv* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Assigns over existing destination JpStrings with JpStringAssign, unlike sxf, which
    /// constructs into raw slots. The destination must therefore already hold built objects. It
    /// returns the slot after the last one assigned.
    /// </summary>
    internal static JpString* soc(JpString* _First, JpString* _Last, JpString* _Dest)
    {
        while ((nint)_First != (nint)_Last)
        {
            JpStringAssign(_Dest, syg(_First));
            _Dest++;
            _First++;
        }
        return _Dest;
    }

    internal static JpString* syg(JpString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroing first, last and end gives an empty vector with no buffer. The clear functions test
    /// for exactly this state through first == null.
    /// </summary>
    internal static std.sv* sbt(std.sv* _Arg)
    {
        *(void**)_Arg = null;
        *((void**)_Arg + 1) = null;
        *((void**)_Arg + 2) = null;
        return _Arg;
    }

    /// <summary>
    /// The result of smg is discarded, since it only returns its argument. sbt then zeroes the
    /// three pointers.
    /// </summary>
    internal static std.pv* soe(std.pv* _This, std._Zero_then_variadic_args_t _Params_0)
    {
        smg((std.oj*)_This);
        sbt((std.sv*)_This);
        return _This;
    }

    /// <summary>
    /// Has no body, so scp's pass over [first, last) before freeing does nothing.
    /// </summary>
    internal static void sof(int* _First, int* _Last, std.ta* _Al)
    {
    }

    /// <summary>
    /// This function and the four after it read *_Count and pass it by value to the matching
    /// allocate function (sta, stc, ste, stf, stg). The count behind the pointer is never changed.
    /// </summary>
    internal static jpCalcData** sog(std.mn* _Al, uint* _Count)
    {
        return sta(_Al, *_Count);
    }

    internal static std.lf* soh(std.mo* _Al, uint* _Count)
    {
        return stc(_Al, *_Count);
    }

    internal static jpTable** soi(std.mq* _Al, uint* _Count)
    {
        return ste(_Al, *_Count);
    }

    internal static std.ir* soj(std.ms* _Al, uint* _Count)
    {
        return stf(_Al, *_Count);
    }

    internal static ii* sok(std.mv* _Al, uint* _Count)
    {
        return stg(_Al, *_Count);
    }
}
