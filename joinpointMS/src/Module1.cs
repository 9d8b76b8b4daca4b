using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Placement form: no memory is allocated, and the given address is returned unchanged.
	/// </summary>
	internal unsafe static void* @new(uint __unnamed000, void* _Where, bx.__clr_placement_new_t __unnamed002)
	{
		void* ptr = _Where;
		return ptr;
	}

	internal unsafe static void delete(void* A_0, void* A_1, bx.__clr_placement_new_t A_2)
	{
	}

	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		void* ptr = _Where;
		return ptr;
	}

	internal unsafe static char* wmemcpy(char* _S1, char* _S2, uint _N)
	{
		// The count is in 2-byte characters, so it is doubled for memcpy. For example, 5
		// characters copy 10 bytes.
		char* ptr = (char*)memcpy(_S1, _S2, _N * 2);
		return ptr;
	}

	/// <summary>
	/// Ends an exception object. The message pointer after the header is released when the flag
	/// after it says the exception owns the text; both are then cleared.
	/// </summary>
	internal unsafe static void qqd(std.exception* a)
	{
		sbyte** what = (sbyte**)((byte*)a + sizeof(void*));
		if (*(byte*)(what + 1) != 0)
		{
			delete(*what, 0u);
		}
		*what = null;
		*(byte*)(what + 1) = 0;
	}

	internal unsafe static void qqi(std.bad_alloc* a)
	{
		qqd((std.exception*)a);
	}

	internal unsafe static void qql(std.bad_array_new_length* a)
	{
		qqi((std.bad_alloc*)a);
	}

	internal unsafe static void qqm(std.exception_ptr* a)
	{
		__ExceptionPtrDestroy(a);
	}

	[SpecialName]
	internal unsafe static std.exception_ptr* qqn(std.exception_ptr* a, std.exception_ptr* rhs)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		__ExceptionPtrCopy(a, rhs);
		return a;
	}

	internal unsafe static void qqp(std.bad_variant_access* a)
	{
		qqd((std.exception*)a);
	}

	internal unsafe static void* qqt(uint _Bytes)
	{
		void* ptr = @new(_Bytes);
		return ptr;
	}

	/// <summary>
	/// The byte count grows by 35 and the pointer is moved back to the address stored just before
	/// it. The caller must pass the same pointer and size it got from the matching allocation.
	/// </summary>
	internal unsafe static void qqu(void** _Ptr, uint* _Bytes)
	{
		*_Bytes += 35u;
		uint* ptr = *(uint**)_Ptr;
		// The word just before the user pointer holds the start of the raw block. This only holds
		// if the block was allocated with that header in front.
		uint num = *(ptr - 1);
		uint num3 = *(uint*)_Ptr - num;
		// The gap between the user pointer and the raw start must be 4 to 35 bytes, inside the 35
		// bytes added above. Any other gap means the header is corrupt or the pointer came from
		// elsewhere, so the process stops through the invalid-parameter handler instead of freeing
		// a wrong address.
		if (num3 < 4 || num3 > 35)
		{
			_invalid_parameter_noinfo_noreturn();
		}
		*(uint*)_Ptr = num;
	}

	internal unsafe static void qqv(std._Container_base0* a)
	{
	}

	internal unsafe static void qqw(std._Container_base0* a, std._Container_base0* rhs)
	{
	}

	internal unsafe static void qqx(std._Container_base0* a, std._Fake_allocator* A_0)
	{
	}

	internal unsafe static void qqy(std._Iterator_base0* a, void* A_0)
	{
	}

	[SpecialName]
	internal unsafe static std._Iterator_base12* qqz(std._Iterator_base12* a, std._Iterator_base12* _Right)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		qra(a, _Right);
		return a;
	}

	internal unsafe static std._Iterator_base12* qra(std._Iterator_base12* a, std._Iterator_base12* _Right)
	{
		*(int*)a = *(int*)_Right;
		std._Iterator_base12* result = a;
		return result;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* qrb(std._Fake_proxy_ptr_impl* __unnamed000, std._Fake_allocator* A_1, std._Container_base0* A_2)
	{
		std._Fake_proxy_ptr_impl* result = __unnamed000;
		return result;
	}

	internal unsafe static void qrc(std._Fake_proxy_ptr_impl* a)
	{
	}

	[SpecialName]
	internal unsafe static std.hc* qrd(std.hc* a, std.hc* A_1)
	{
		std.hc* result = a;
		return result;
	}

	internal unsafe static void qrf(std.bad_cast* a)
	{
		qqd((std.exception*)a);
	}

	internal unsafe static void qrj(std.runtime_error* a)
	{
		qqd((std.exception*)a);
	}

	internal unsafe static void qrl(std.range_error* a)
	{
		qrj((std.runtime_error*)a);
	}

	internal unsafe static void qrp(std._System_error* a)
	{
		qrj((std.runtime_error*)a);
	}

	internal unsafe static void qrr(std.system_error* a)
	{
		qrp((std._System_error*)a);
	}

	internal unsafe static void qrw(std.bad_weak_ptr* a)
	{
		qqd((std.exception*)a);
	}

	internal unsafe static void qsa(std.ios_base.failure* a)
	{
		qrr((std.system_error*)a);
	}

	internal unsafe static char* qsc(char* _Ptr)
	{
		// One is added for the terminator, so the copy stays null-terminated. An empty string
		// still allocates and copies one zeroed character.
		uint num = wcslen(_Ptr) + 1;
		char* value = (char*)calloc(num, 2u);
		// When calloc fails, xgj is called before any copy is made, so wmemcpy never gets a null
		// destination from this path.
		if (value == null)
		{
			xgj();
		}
		wmemcpy(value, _Ptr, num);
		char* result = value;
		return result;
	}

	/// <summary>
	/// Reports that memory ran out, as a failed allocation does.
	/// </summary>
	internal static void xgj()
	{
		throw new System.OutOfMemoryException("bad allocation");
	}

	[SpecialName]
	internal unsafe static JpMutex* qsd(JpMutex* a, JpMutex* rhs)
	{
		// The source lock is not copied. Every copy gets its own new critical section, because a
		// critical section cannot be shared by copying its bytes.
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)a);
		return a;
	}

	[SpecialName]
	internal unsafe static JpLock* qse(JpLock* a, JpLock* rhs)
	{
		*(int*)a = *(int*)rhs;
		return a;
	}

	internal unsafe static void qsk(Janitor* a)
	{
	}

	internal unsafe static void qsm(Janitor* a)
	{
		qsk(a);
	}

	[SpecialName]
	internal unsafe static MatrixType* qso(MatrixType* a, MatrixType* mt)
	{
		*(int*)a = *(int*)mt;
		*((byte*)a + 4) = *((byte*)mt + 4);
		return a;
	}

	internal unsafe static void qsp(BaseMatrix* a)
	{
	}

	internal unsafe static short qsq(GeneralMatrix* a, GeneralMatrix* gm)
	{
		return 0;
	}

	internal unsafe static int qsr(GeneralMatrix* a)
	{
		return *(int*)((byte*)a + 8);
	}

	/// <summary>
	/// Releases the element store and leaves an empty 0 x 0 matrix.
	/// </summary>
	internal unsafe static void xhm(GeneralMatrix* a)
	{
		if (a->Store != null)
		{
			delete(a->Store, (uint)(a->Storage * sizeof(double)));
		}
		a->Store = null;
		a->Storage = 0;
		a->NRows = 0;
		a->NCols = 0;
	}

	/// <summary>
	/// Gives the matrix m rows and n columns, with a new store of m * n elements, all zero.
	/// </summary>
	internal unsafe static void xep(Matrix* a, int m, int n)
	{
		GeneralMatrix* gm = (GeneralMatrix*)a;
		gm->NRows = m;
		gm->NCols = n;
		gm->Storage = m * n;
		gm->Store = (double*)calloc((uint)gm->Storage, (uint)sizeof(double));
	}

	/// <summary>
	/// Marks the matrix as holding valid data (bit 0 of the type tag).
	/// </summary>
	internal unsafe static void xhl(GeneralMatrix* a)
	{
		a->Tag |= 1;
	}

	/// <summary>
	/// Sets every stored element to f.
	/// </summary>
	internal unsafe static void xgu(GeneralMatrix* a, double f)
	{
		for (int i = 0; i < a->Storage; i++)
		{
			a->Store[i] = f;
		}
	}

	/// <summary>
	/// Largest absolute value of the stored elements (0 for an empty matrix).
	/// </summary>
	internal unsafe static double xgx(GeneralMatrix* a)
	{
		double result = 0.0;
		for (int i = 0; i < a->Storage; i++)
		{
			double value = System.Math.Abs(a->Store[i]);
			if (value > result)
			{
				result = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Smallest absolute value of the stored elements (0 for an empty matrix).
	/// </summary>
	internal unsafe static double xgy(GeneralMatrix* a)
	{
		double result = (a->Storage > 0) ? System.Math.Abs(a->Store[0]) : 0.0;
		for (int i = 1; i < a->Storage; i++)
		{
			double value = System.Math.Abs(a->Store[i]);
			if (value < result)
			{
				result = value;
			}
		}
		return result;
	}

	/// <summary>
	/// Largest stored element (0 for an empty matrix).
	/// </summary>
	internal unsafe static double xgz(GeneralMatrix* a)
	{
		double result = (a->Storage > 0) ? a->Store[0] : 0.0;
		for (int i = 1; i < a->Storage; i++)
		{
			if (a->Store[i] > result)
			{
				result = a->Store[i];
			}
		}
		return result;
	}

	/// <summary>
	/// Smallest stored element (0 for an empty matrix).
	/// </summary>
	internal unsafe static double xha(GeneralMatrix* a)
	{
		double result = (a->Storage > 0) ? a->Store[0] : 0.0;
		for (int i = 1; i < a->Storage; i++)
		{
			if (a->Store[i] < result)
			{
				result = a->Store[i];
			}
		}
		return result;
	}

	internal unsafe static void qss(GeneralMatrix* a, MatrixColX* A_1, MatrixColX* A_2)
	{
	}

	internal unsafe static void qst(GeneralMatrix* a, MatrixRowCol* A_1)
	{
	}

	internal unsafe static void qsu(GeneralMatrix* a, MatrixRowCol* A_1)
	{
	}

	internal unsafe static void qsu(GeneralMatrix* a, MatrixColX* A_1)
	{
	}

	internal unsafe static void qsv(GeneralMatrix* a, GeneralMatrix* A_1)
	{
	}

	internal unsafe static void qsy(Matrix* a, double f)
	{
		xgu((GeneralMatrix*)a, f);
	}

	/// <summary>
	/// Assignment from another matrix: same shape, a copy of its stored elements and its tag.
	/// Assigning a matrix to itself changes nothing.
	/// </summary>
	internal unsafe static void qsy(Matrix* a, BaseMatrix* m)
	{
		GeneralMatrix* gm = (GeneralMatrix*)a;
		GeneralMatrix* source = (GeneralMatrix*)m;
		if (gm == source)
		{
			return;
		}
		xhm(gm);
		xep(a, source->NRows, source->NCols);
		gm->Storage = source->Storage;
		for (int i = 0; i < source->Storage; i++)
		{
			gm->Store[i] = source->Store[i];
		}
		gm->Tag = source->Tag;
	}

	internal unsafe static void qsy(Matrix* a, Matrix* m)
	{
		qsy(a, (BaseMatrix*)m);
	}

	internal unsafe static void qtb(GeneralMatrix* a, int m, int n)
	{
		xhm(a);
		xep((Matrix*)a, m, n);
		xhl(a);
	}

	internal unsafe static void qtg(SymmetricMatrix* a, MatrixRowCol* A_1)
	{
	}

	internal unsafe static GeneralMatrix* qtk(UpperTriangularMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static GeneralMatrix* qtp(LowerTriangularMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static GeneralMatrix* qtu(DiagonalMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static void qty(RowVector* a, MatrixRowCol* A_1)
	{
	}

	internal unsafe static void quc(ColumnVector* a, double f)
	{
		xgu((GeneralMatrix*)a, f);
	}

	internal unsafe static void quc(ColumnVector* a, BaseMatrix* m)
	{
		qsy((Matrix*)a, m);
	}

	internal unsafe static void quc(ColumnVector* a, ColumnVector* m)
	{
		quc(a, (BaseMatrix*)m);
	}

	internal unsafe static double qug(BandMatrix* a)
	{
		xdr(a);
		return xgx((GeneralMatrix*)a);
	}

	internal unsafe static double quh(BandMatrix* a)
	{
		xdr(a);
		return xgy((GeneralMatrix*)a);
	}

	internal unsafe static double qui(BandMatrix* a)
	{
		xdr(a);
		return xgz((GeneralMatrix*)a);
	}

	internal unsafe static double quj(BandMatrix* a)
	{
		xdr(a);
		return xha((GeneralMatrix*)a);
	}

	/// <summary>
	/// Sets the unused corners of the band store to zero: each row keeps Lower + 1 + Upper slots,
	/// and the first Lower rows and the last Upper rows reach outside the matrix.
	/// </summary>
	internal unsafe static void xdr(BandMatrix* a)
	{
		int width = a->Lower + 1 + a->Upper;
		double* store = a->Base.Store;
		for (int i = 0; i < a->Lower; i++)
		{
			for (int j = 0; j < a->Lower - i; j++)
			{
				store[i * width + j] = 0.0;
			}
		}
		int rows = a->Base.NRows;
		for (int i = 0; i < a->Upper; i++)
		{
			for (int j = 0; j < a->Upper - i; j++)
			{
				store[(rows - 1 - i) * width + width - 1 - j] = 0.0;
			}
		}
	}

	/// <summary>
	/// Takes the band widths of the matrix the band matrix is made from.
	/// </summary>
	internal unsafe static void xds(BandMatrix* a, GeneralMatrix* A_1)
	{
		a->Lower = ((BandMatrix*)A_1)->Lower;
		a->Upper = ((BandMatrix*)A_1)->Upper;
	}

	internal unsafe static GeneralMatrix* qur(UpperBandMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static void qus(UpperBandMatrix* a, GeneralMatrix* A_1)
	{
		xds((BandMatrix*)a, A_1);
	}

	internal unsafe static GeneralMatrix* quw(LowerBandMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static void qux(LowerBandMatrix* a, GeneralMatrix* A_1)
	{
		xds((BandMatrix*)a, A_1);
	}

	internal unsafe static double qvb(SymmetricBandMatrix* a)
	{
		xga(a);
		return xha((GeneralMatrix*)a);
	}

	/// <summary>
	/// The symmetric band keeps only the lower band (Lower + 1 slots a row), so only its top
	/// corner reaches outside the matrix and is set to zero.
	/// </summary>
	internal unsafe static void xga(SymmetricBandMatrix* a)
	{
		int width = a->Base.Lower + 1;
		double* store = a->Base.Base.Store;
		for (int i = 0; i < a->Base.Lower; i++)
		{
			for (int j = 0; j < a->Base.Lower - i; j++)
			{
				store[i * width + j] = 0.0;
			}
		}
	}

	internal unsafe static void qvf(SymmetricBandMatrix* a, MatrixRowCol* A_1)
	{
	}

	internal unsafe static GeneralMatrix* qvk(IdentityMatrix* a)
	{
		GeneralMatrix* result = (GeneralMatrix*)a;
		return result;
	}

	internal unsafe static void qvr(BaseMatrix* a)
	{
		qsm((Janitor*)a);
	}

	internal unsafe static void qwh(GetSubMatrix* a, GetSubMatrix* m)
	{
		qwh(a, (BaseMatrix*)m);
	}

	/// <summary>
	/// Assignment through a sub-matrix view: the elements of m, row by row, go into the view's
	/// block of its parent matrix.
	/// </summary>
	internal unsafe static void qwh(GetSubMatrix* a, BaseMatrix* m)
	{
		GeneralMatrix* source = (GeneralMatrix*)m;
		GeneralMatrix* parent = a->Parent;
		for (int i = 0; i < a->RowNumber; i++)
		{
			for (int j = 0; j < a->ColNumber; j++)
			{
				parent->Store[(a->RowSkip + i) * parent->NCols + a->ColSkip + j] = source->Store[i * source->NCols + j];
			}
		}
	}

	[SpecialName]
	internal unsafe static MatrixInput* qwj(MatrixInput* a, MatrixInput* mi)
	{
		*(int*)a = *(int*)mi;
		*(int*)((byte*)a + 4) = *(int*)((byte*)mi + 4);
		return a;
	}

	internal unsafe static void qwk(OneDimensionSize* a)
	{
		*(int*)a = 0;
	}

	/// <summary>
	/// The size is zeroed and the same pointer is returned, so calls can be chained in
	/// constructors.
	/// </summary>
	internal unsafe static OneDimensionSize* qwl(OneDimensionSize* a)
	{
		qwk(a);
		return a;
	}

	internal unsafe static OneDimensionSize* qwm(OneDimensionSize* a, OneDimensionSize* rhs)
	{
		*(int*)a = *(int*)rhs;
		OneDimensionSize* result = a;
		return result;
	}

	internal unsafe static void qwn(TwoDimensionSize* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
	}

	internal unsafe static TwoDimensionSize* qwo(TwoDimensionSize* a)
	{
		qwn(a);
		return a;
	}

	internal unsafe static JpString* JpStringAssign(JpString* a, JpString* A_1)
	{
		StdStringAssign(&a->_Str, &A_1->_Str);
		JpString* result = a;
		return result;
	}

	/// <summary>
	/// Assignment from NUL-terminated text.
	/// </summary>
	internal unsafe static JpString* JpStringAssign(JpString* a, sbyte* A_1)
	{
		StdStringAssign(&a->_Str, A_1);
		JpString* result = a;
		return result;
	}

	/// <summary>
	/// The text of the string, NUL-terminated: the inline buffer or the heap block.
	/// </summary>
	internal unsafe static sbyte* JpStringData(JpString* a)
	{
		sbyte* result = StringData(&a->_Str);
		return result;
	}

	/// <summary>
	/// Destructor: frees the heap block of a long text and leaves the string empty.
	/// </summary>
	internal unsafe static void JpStringDestroy(JpString* a)
	{
		StringDestroy(&a->_Str);
	}

	/// <summary>
	/// Copy assignment of a std::string; assigning a string to itself changes nothing.
	/// </summary>
	internal unsafe static std.hd* StdStringAssign(std.hd* self, std.hd* _Right)
	{
		if (self != _Right)
		{
			StringAssign(self, StringData(_Right), (uint)_Right->_Mysize);
		}
		std.hd* result = self;
		return result;
	}

	/// <summary>
	/// Puts the display label of the value wValue (the value itself when it has no label) in sLabel
	/// and returns its text.
	/// </summary>
	internal unsafe static sbyte* qxu(jpVariable* a, int wValue, JpString* sLabel)
	{
		sbyte* chars = StringToChars(a->GetLabelOfValue(wValue.ToString()));
		JpStringAssign(sLabel, chars);
		Marshal.FreeHGlobal((System.IntPtr)chars);
		sbyte* result = JpStringData(sLabel);
		return result;
	}

	internal unsafe static sbyte* GetVariableName(jpVariable* a)
	{
		sbyte* result = a->GetName();
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VariableHasFormats(jpVariable* a)
	{
		int num;
		// True when the variable's format count is not zero. Any nonzero value counts, including
		// negative ones.
		if ((uint)a->iNumFormats > 0u)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetUseFullRange(jpAAPCRanges* a)
	{
		return (*(byte*)a != 0);
	}

	/// <summary>
	/// Number of ints in the vector: the span between first and last.
	/// </summary>
	/// <summary>
	/// Element _Pos of the doubles of an ii (its vector follows the pointer-size header); no
	/// bounds check.
	/// </summary>
	internal unsafe static double* DoubleVecAt(ii* a, uint _Pos)
	{
		return (double*)a->_Vec._Myfirst + _Pos;
	}

	/// <summary>
	/// The number of doubles in a vector of doubles.
	/// </summary>
	internal unsafe static uint DoubleVecCount(std.hy* a)
	{
		return (uint)((double*)a->_Mylast - (double*)a->_Myfirst);
	}

	internal unsafe static uint IntVecCount(std.hx* a)
	{
		int** first = (int**)a;
		return (uint)(*(first + 1) - *first);
	}

	/// <summary>
	/// The by-variables as the output's by-variable filter counts them: the analysis (jump/CR;
	/// delay-adjusted and not) counts as one more for those runs, which keep it as sub-cohorts.
	/// </summary>
	internal unsafe static int GetFilterByVarCount(jpSession* a)
	{
		int value = a->GetNumByVars() + (a->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0 ? 1 : 0)
			+ (a->getNumVar(jpSession.NumericVar.VAR_DELAY) == 1 && a->getNumVar(jpSession.NumericVar.VAR_DELAY_TYPE) == 2 ? 1 : 0);
		return value;
	}

	internal unsafe static void qyo(ClassesRandomFuns.RandomZeroToOne* a)
	{
		xcy(a);
	}

	internal unsafe static ClassesRandomFuns.RandomZeroToOne* qyp(ClassesRandomFuns.RandomZeroToOne* a)
	{
		xcx(a);
		return a;
	}

	internal unsafe static void qyq(ClassesRandomFuns.RandomZeroToOne* a)
	{
		qyo(a);
	}

	/// <summary>
	/// Constructor: the generator starts unseeded, with a zero state.
	/// </summary>
	internal unsafe static void xcx(ClassesRandomFuns.RandomZeroToOne* a)
	{
		a->State = 0;
	}

	/// <summary>
	/// Destructor: the generator owns no memory.
	/// </summary>
	internal unsafe static void xcy(ClassesRandomFuns.RandomZeroToOne* a)
	{
	}

	internal unsafe static void xcz(ClassesRandomFuns.RandomZeroToOne* a, ClassesRandomFuns.RandomZeroToOne* b)
	{
		a->State = b->State;
	}

	[SpecialName]
	internal unsafe static ClassesRandomFuns.RandomZeroToOne* qyp(ClassesRandomFuns.RandomZeroToOne* a, ClassesRandomFuns.RandomZeroToOne* b)
	{
		xcz(a, b);
		return a;
	}

	[SpecialName]
	internal unsafe static GeneralCombination* qyr(GeneralCombination* a, GeneralCombination* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static CommonMath* qys(CommonMath* a, CommonMath* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static MatrixOperation* qyt(MatrixOperation* a, MatrixOperation* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static RandomRelated* qyu(RandomRelated* a, RandomRelated* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static stringrelated* qyv(stringrelated* a, stringrelated* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static SortingFuns* qyw(SortingFuns* a, SortingFuns* b)
	{
		return a;
	}

	[SpecialName]
	internal unsafe static OutputOperation* qyx(OutputOperation* a, OutputOperation* b)
	{
		return a;
	}

	internal unsafe static void qyy(JoinPTActionData* a)
	{
		xcp(a);
	}

	/// <summary>
	/// Destructors of the engine result records below: the records hold only values so far, so
	/// there is nothing to release.
	/// </summary>
	internal unsafe static void xcp(JoinPTActionData* a)
	{
	}

	internal unsafe static void xgd(JoinPTActionOptions* a)
	{
	}

	internal unsafe static void xem(JPMParameterResults* a)
	{
	}

	internal unsafe static void xhp(PermutationResults* a)
	{
	}

	internal unsafe static void xgr(BaseJPRegModel_FittingData* a)
	{
	}

	internal unsafe static void xcj(BaseJPRegModel_ModelInfo* a)
	{
	}

	internal unsafe static void xdg(BaseJPRegModel_ModelOutput* a)
	{
	}

	internal unsafe static void xdj(BestJPRegModel_ModelInfo* a)
	{
	}

	internal unsafe static void xfc(BestJPRegModel_ModelOutput* a)
	{
	}

	internal unsafe static void xhr(ComparabilityTestResults* a)
	{
	}

	internal unsafe static void xgo(MultipleGroupJPResults* a)
	{
	}

	internal unsafe static void xhe(PartitionInfo* a)
	{
	}

	internal unsafe static void xfo(MDWDInfo* a)
	{
	}

	internal unsafe static void xhv(ComparisonAAPC* a)
	{
	}

	internal unsafe static void xes(BasicJoinPTResults* a)
	{
	}

	internal unsafe static void xdm(MultipleKJoinPTResults* a)
	{
	}

	/// <summary>
	/// Copy assignment of the regression model's values.
	/// </summary>
	internal unsafe static void xgg(BaseRegModel* a, BaseRegModel* rhs)
	{
		*a = *rhs;
	}

	internal unsafe static void qzb(JoinPTActionOptions* a)
	{
		xgd(a);
	}

	internal unsafe static void qze(JPMParameterResults* a)
	{
		xem(a);
	}

	internal unsafe static void qzh(PermutationResults* a)
	{
		xhp(a);
	}

	[SpecialName]
	internal unsafe static PermutationResults* qzi(PermutationResults* a, PermutationResults* b)
	{
		*a = *b;
		return a;
	}

	internal unsafe static void qzj(PermutationResults* a)
	{
		qzh(a);
	}

	[SpecialName]
	internal unsafe static BaseRegModel* qzo(BaseRegModel* a, BaseRegModel* rhs)
	{
		xgg(a, rhs);
		return a;
	}

	internal unsafe static void qzp(BaseJPRegModel_FittingData* a)
	{
		xgr(a);
	}

	internal unsafe static void qzs(BaseJPRegModel_ModelInfo* a)
	{
		xcj(a);
	}

	internal unsafe static void qzv(BaseJPRegModel_ModelOutput* a)
	{
		xdg(a);
	}

	[SpecialName]
	internal unsafe static JPRegModelPreparation* qzz(JPRegModelPreparation* a, JPRegModelPreparation* b)
	{
		return a;
	}

	internal unsafe static void raa(BestJPRegModel_ModelInfo* a)
	{
		xdj(a);
	}

	internal unsafe static void rad(BestJPRegModel_ModelOutput* a)
	{
		xfc(a);
	}

	internal unsafe static void rah(ComparabilityTestResults* a)
	{
		xhr(a);
	}

	internal unsafe static void rak(MultipleGroupJPResults* a)
	{
		xgo(a);
	}

	internal unsafe static void raq(PartitionInfo* a)
	{
		xhe(a);
	}

	internal unsafe static void rau(MDWDInfo* a)
	{
		xfo(a);
	}

	internal unsafe static void rba(ComparisonAAPC* a)
	{
		xhv(a);
	}

	internal unsafe static void rbd(BasicJoinPTResults* a)
	{
		xes(a);
	}

	internal unsafe static void rbg(MultipleKJoinPTResults* a)
	{
		xdm(a);
	}

	internal unsafe static jpEstValue* rbl(jpEstValue* a)
	{
		xib(a);
		return a;
	}

	internal unsafe static void rbm(jpEstValue* a)
	{
	}

	/// <summary>
	/// Constructor: every value and the flag start at zero.
	/// </summary>
	internal unsafe static void xib(jpEstValue* a)
	{
		*a = default(jpEstValue);
	}

	internal unsafe static double rbn(jpEstValue* a)
	{
		return *(double*)a;
	}

	internal unsafe static double rbo(jpEstValue* a)
	{
		return *(double*)((byte*)a + 8);
	}

	internal unsafe static double rbp(jpEstValue* a)
	{
		return *(double*)((byte*)a + 16);
	}

	internal unsafe static double rbq(jpEstValue* a)
	{
		return *(double*)((byte*)a + 32);
	}

	internal unsafe static double rbr(jpEstValue* a)
	{
		return *(double*)((byte*)a + 40);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rbs(jpEstValue* a)
	{
		return (*((byte*)a + 24) != 0);
	}

	/// <summary>
	/// The lower bound is stored at offset 0 and the upper bound at offset 8. rbn and rbo read the
	/// same slots back.
	/// </summary>
	internal unsafe static void rbt(jpEstValue* a, double dNewLower)
	{
		*(double*)a = dNewLower;
	}

	internal unsafe static void rbu(jpEstValue* a, double dNewUpper)
	{
		*(double*)((byte*)a + 8) = dNewUpper;
	}

	internal unsafe static jpBetaCoefficient* rbv(jpBetaCoefficient* a)
	{
		xfk(a);
		return a;
	}

	internal unsafe static void rbw(jpBetaCoefficient* a)
	{
	}

	internal unsafe static void xfk(jpBetaCoefficient* a)
	{
		*a = default(jpBetaCoefficient);
	}

	internal unsafe static double rbx(jpBetaCoefficient* a)
	{
		return *(double*)a;
	}

	internal unsafe static double rby(jpBetaCoefficient* a)
	{
		return *(double*)((byte*)a + 16);
	}

	internal unsafe static jpRange* rbz(jpRange* a)
	{
		xfh(a);
		return a;
	}

	internal unsafe static void rca(jpRange* a)
	{
	}

	internal unsafe static void xfh(jpRange* a)
	{
		*a = default(jpRange);
	}

	/// <summary>
	/// In this range the value at offset 8 is read here and the value at offset 0 by rcc. Swapping
	/// the offsets would reverse the two ends.
	/// </summary>
	internal unsafe static double rcb(jpRange* a)
	{
		return *(double*)((byte*)a + 8);
	}

	internal unsafe static double rcc(jpRange* a)
	{
		return *(double*)a;
	}

	/// <summary>
	/// The sub-objects sit at fixed offsets: the beta coefficient at 40, the estimate at 80 and the
	/// range at 128. The returned pointers live inside the segment and are valid only while it
	/// exists.
	/// </summary>
	internal unsafe static jpEstValue* rce(jpLineSegment* a)
	{
		jpEstValue* result = (jpEstValue*)((byte*)a + 80);
		return result;
	}

	internal unsafe static jpRange* rcf(jpLineSegment* a)
	{
		jpRange* result = (jpRange*)((byte*)a + 128);
		return result;
	}

	internal unsafe static jpBetaCoefficient* rcg(jpLineSegment* a)
	{
		jpBetaCoefficient* result = (jpBetaCoefficient*)((byte*)a + 40);
		return result;
	}

	/// <summary>
	/// Destructor: the beta coefficient, the estimate and the range inside the segment end in turn.
	/// </summary>
	internal unsafe static void rcd(jpLineSegment* a)
	{
		rca(rcf(a));
		rbm(rce(a));
		rbw(rcg(a));
	}

	/// <summary>
	/// The estimate sits at offset 0 of the AAPC value, so rci and rcj return the same address.
	/// </summary>
	internal unsafe static jpEstValue* rci(jpAAPCValue* a)
	{
		jpEstValue* result = (jpEstValue*)a;
		return result;
	}

	internal unsafe static jpEstValue* rcj(jpAAPCValue* a)
	{
		jpEstValue* result = (jpEstValue*)a;
		return result;
	}

	/// <summary>
	/// The range inside the AAPC value starts at offset 48. rck and rcl read its two ends through
	/// the range accessors.
	/// </summary>
	internal unsafe static double rck(jpAAPCValue* a)
	{
		return rcb((jpRange*)((byte*)a + 48));
	}

	internal unsafe static double rcl(jpAAPCValue* a)
	{
		return rcc((jpRange*)((byte*)a + 48));
	}

	/// <summary>
	/// Destructor: the range at offset 48 and the estimate at offset 0 end in turn.
	/// </summary>
	internal unsafe static void rch(jpAAPCValue* a)
	{
		rca((jpRange*)((byte*)a + 48));
		rbm(rci(a));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcm(jpAAPCValue* a)
	{
		return (*((byte*)a + 65) != 0);
	}

	internal unsafe static int rcp(jpTable* a)
	{
		return (int)rfp((std.jc*)((byte*)a + 100));
	}

	internal unsafe static int rcq(jpTable* a)
	{
		return (int)rfm((std.jb*)((byte*)a + 116));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcr(jpTable* a)
	{
		return (*((byte*)a + 257) != 0);
	}

	internal unsafe static short rcu(jpCalcData* a)
	{
		return *(short*)((byte*)a + 28);
	}

	internal unsafe static int rcv(jpCalcData* a)
	{
		return (int)rfg((std.iz*)((byte*)a + 36));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcw(jpCalcData* a)
	{
		return (*((byte*)a + 67) != 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcx(jpCalcData* a)
	{
		return (*((byte*)a + 241) != 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcy(jpCalcData* a)
	{
		return (*((byte*)a + 65) != 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rcz(jpCalcData* a)
	{
		return (*((byte*)a + 66) != 0);
	}

	internal unsafe static OutputDisplayOptions* GetOutputOptions(jpCalcHandler* a)
	{
		OutputDisplayOptions* result = &a->OutputOptions;
		return result;
	}

	/// <summary>
	/// The session pointer is a field of the handler (pSession), not embedded like the display
	/// options. The returned session is not owned by the caller. xxg reads the same field.
	/// </summary>
	internal unsafe static jpSession* GetSession(jpCalcHandler* a)
	{
		jpSession* result = a->pSession;
		return result;
	}

	internal unsafe static jpSession* xxg(jpCalcHandler* this0)
	{
		jpSession* ptr = this0->pSession;
		return ptr;
	}

	internal unsafe static DataExportOptions.ByVarFormat rdg(DataExportOptions* a)
	{
		return a->eByVarFormat;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rdh(DataExportOptions* a)
	{
		int num;
		// True only when the field at offset 36 is exactly 1. Any other value, such as 2, gives
		// false.
		if (a->eModels == DataExportOptions.Models.eAll)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rdi(Joinpoint_MS_ExcelFuncs.LT_AAPC* c, double a, double b)
	{
		return a < b;
	}

	/// <summary>
	/// The Excel writer and the flag are stored in module state before WriteAapc runs, because WriteAapc reads
	/// them there. They stay set after the call returns.
	/// </summary>
	internal unsafe static void ExportAapcToExcel(jpCalcHandler* pHandler, sbyte* sFileName, DataExportOptions* ExportOptions, jpWriteExcel* pWriteExcel)
	{
		gpAapcExcelWriter = pWriteExcel;
		gbAapcToExcel = true;
		WriteAapc(pHandler, sFileName, ExportOptions);
	}

	/// <summary>
	/// The flag is cleared so WriteAapc writes to a file and does not reuse a writer left by an earlier
	/// Excel export.
	/// </summary>
	internal unsafe static void ExportAapc(jpCalcHandler* pHandler, sbyte* sFileName, DataExportOptions* ExportOptions)
	{
		gbAapcToExcel = false;
		WriteAapc(pHandler, sFileName, ExportOptions);
	}

	/// <summary>
	/// The flag is cleared before WriteJumpModel for the same reason. A stale Excel writer must not be picked
	/// up.
	/// </summary>
	internal unsafe static void ExportJumpModel(jpCalcHandler* pHandler, sbyte* sFileName, DataExportOptions* ExportOptions)
	{
		gbAapcToExcel = false;
		WriteJumpModel(pHandler, sFileName, ExportOptions);
	}

	/// <summary>
	/// The AAPCs (*.Export.AAPC) behind ExportAapcToExcel and ExportAapc: each exported model's AAPC over each of the
	/// session's ranges (the AAC, average slope, for the linear model), with its confidence
	/// interval, test statistic and p-value. ExportAapcToExcel's Excel writer (gbAapcToExcel) needs Excel.
	/// </summary>
	internal unsafe static void WriteAapc(jpCalcHandler* pHandler, sbyte* sFileName, DataExportOptions* ExportOptions)
	{
		if (gbAapcToExcel)
		{
			ExportNotAvailable("to Excel");
		}
		string[] vsRanges = { "Full Range", "End Range 1", "End Range 2", "Custom Range" };
		using (TextExport w = new TextExport(sFileName, ExportOptions, GetSession(pHandler)))
		{
			bool bFlag = TextExport.BestModelFlags(ExportOptions);
			System.Collections.Generic.List<string> vsHeader = new System.Collections.Generic.List<string> { "Number of Joinpoints" };
			if (bFlag)
			{
				vsHeader.Add("Final Selected Model");
			}
			vsHeader.AddRange(new[] { "Range", "Start", "End", w.PCName() == "Slope" ? "AAC" : "A" + w.PCName(), "Lower CI", "Upper CI", "Test Statistic", "P-Value" });
			w.Table(true, vsHeader.ToArray());
			foreach (jpCalcData.Cohort c in TextExport.Cohorts(pHandler, false))
			{
				foreach (jpTable.Model m in TextExport.Models(c, ExportOptions))
				{
					foreach (jpAAPCValue a in m.AAPCs)
					{
						w.Row(c, TextExport.Flagged(new object[] { m.NumJoinpoints, vsRanges[(int)a.eRangeType], a.Range.Start, a.Range.End, a.AAPC.Estimate, a.AAPC.Lower, a.AAPC.Upper, a.TStatistic, a.AAPC.PValue }, bFlag, c, m));
					}
				}
			}
		}
	}

	/// <summary>
	/// The jump / comparability ratio model's results (*.Export.Jump.Model) behind ExportJumpModel, when the
	/// run has them (jpCalcHandler.Results.Tables).
	/// </summary>
	internal unsafe static void WriteJumpModel(jpCalcHandler* pHandler, sbyte* sFileName, DataExportOptions* ExportOptions)
	{
		TextExport.ResultTable(pHandler, "Jump.Model", sFileName, ExportOptions);
	}

	internal unsafe static ik* rdv(ik* a, ik* __that1)
	{
		rez((std.it*)((byte*)a + sizeof(void*)), (std.it*)((byte*)__that1 + sizeof(void*)));
		ik* result = a;
		return result;
	}

	internal unsafe static hv* rdw(hv* a, hv* __that1)
	{
		rij(&a->_Vec, &__that1->_Vec);
		hv* result = a;
		return result;
	}

	/// <summary>
	/// Copy assignment of a vector of ints; assigning a vector to itself changes nothing.
	/// </summary>
	internal unsafe static std.hx* rij(std.hx* a, std.hx* __that1)
	{
		if (a != __that1)
		{
			VecAssign(a, *(int**)__that1, IntVecCount(__that1), 4u, null, null);
		}
		std.hx* result = a;
		return result;
	}

	/// <summary>
	/// The object is always torn down by xcv. Its 648 bytes are freed only when bit 0 of the flag
	/// is set, so a caller that owns the storage can destroy it in place without a free.
	/// </summary>
	internal unsafe static void* rdx(jpCalcData* a, uint __that1)
	{
		xcv(a);
		if ((__that1 & 1) != 0)
		{
			delete(a, 648u);
		}
		void* ptr = (void*)a;
		return ptr;
	}

	/// <summary>
	/// Destructor of a jpCalcData: the members that tpl copies end in reverse order, each through
	/// its own destructor; plain values need nothing.
	/// </summary>
	internal unsafe static void xcv(jpCalcData* a)
	{
		byte* p = (byte*)a;
		rir((std.lf*)(p + 636));
		vkk((std.iu*)(p + 620));
		rji((std.iv*)(p + 600 + 4));
		rau((MDWDInfo*)(p + 472));
		qyy((JoinPTActionData*)(p + 424));
		rhb((jw*)(p + 416));
		rgm((jn*)(p + 408));
		JpStringDestroy((JpString*)(p + 360));
		rir((std.lf*)(p + 348));
		DoubleVecDestroy((std.hy*)(p + 336));
		VecTidy(p + 324, (uint)sizeof(std.ir), v => scp((std.ir*)v));
		VecTidy(p + 304, 160u, null);
		VecTidy(p + 292, 160u, null);
		VecTidy(p + 280, 160u, null);
		rgv((std.jt*)(p + 256));
		rfe((std.ix*)(p + 224 + 4));
		rir((std.lf*)(p + 156 + 4));
		JpStringDestroy((JpString*)(p + 128));
		JpStringDestroy((JpString*)(p + 100));
		JpStringDestroy((JpString*)(p + 72));
		VecTidy(p + 48 + 4, 88u, v => DestroyFTest((jpFTest*)v, 0u));
		VecTidy(p + 32 + 4, 536u, v => DestroyTable((jpTable*)v, 0u));
		xhm((GeneralMatrix*)a);
	}

	/// <summary>
	/// The joinpoint index is made relative by subtracting the session's numeric variable 3. A
	/// negative input index or a negative result is clamped to 0. For example, 5 - 2 = 3, but 1 - 2
	/// gives 0.
	/// </summary>
	internal unsafe static int rdy(int iJPIndex, jpCalcHandler* pHandler)
	{
		int num = iJPIndex - SessionGetNumVar(xxg(pHandler), (jpSession.NumericVar)3);
		if (iJPIndex < 0 || num < 0)
		{
			num = 0;
		}
		return num;
	}

	internal unsafe static ie* rec(ie* a, ie* __that1)
	{
		rfj((std.ja*)((byte*)a + sizeof(void*)), (std.ja*)((byte*)__that1 + sizeof(void*)));
		ie* result = a;
		return result;
	}

	/// <summary>
	/// True when the calculation data holds a model (a table) for the model index: 0 up to the
	/// number of tables.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ren(jpCalcHandler* pHandler, jpCalcData* pCalcData, int iModelIndex)
	{
		return iModelIndex >= 0 && iModelIndex < rcv(pCalcData);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool reo(jpCalcHandler* pHandler, jpCalcData* pCalcData, int iJoinpointIndex)
	{
		// Same offset as rdy, but only a negative difference is clamped. A negative
		// iJoinpointIndex whose difference is still negative also ends up at 0 before it reaches
		// ren.
		int num = iJoinpointIndex - SessionGetNumVar(GetSession(pHandler), (jpSession.NumericVar)3);
		if (num < 0)
		{
			num = 0;
		}
		return ren(pHandler, pCalcData, num);
	}

	/// <summary>
	/// The element count is the span between the first two pointers in 16-byte elements. For
	/// example, a 64-byte span gives 4.
	/// </summary>
	internal unsafe static uint rev(std.iq* a)
	{
		return (uint)(*((jpRange**)a + 1) - *(jpRange**)a);
	}

	internal unsafe static jpCalcData** rex(std.it* a, uint _Pos)
	{
		jpCalcData** result = *(jpCalcData***)a + _Pos;
		return result;
	}

	internal unsafe static jpCalcData** xxh(std.it* this0, uint _Pos)
	{
		jpCalcData** ptr = *(jpCalcData***)this0 + _Pos;
		return ptr;
	}

	/// <summary>
	/// This container holds pointers, so the count is the byte span over the pointer size. Three
	/// pointers give 3 entries.
	/// </summary>
	internal unsafe static uint rey(std.it* a)
	{
		return (uint)(*((jpCalcData***)a + 1) - *(jpCalcData***)a);
	}

	internal unsafe static std.it* rez(std.it* a, std.it* __that1)
	{
		// Assigning a container to itself returns at once. Without this check the copy would read
		// from storage that it has just replaced.
		if (a == rto(__that1))
		{
			return a;
		}
		rtp(xxs(a), rjd(__that1));
		std.vr* ptr = (std.vr*)__that1;
		rtq(a, *(jpCalcData***)ptr, (uint)(*((jpCalcData***)ptr + 1) - *(jpCalcData***)ptr));
		return a;
	}

	internal unsafe static std.mn* xxs(std.it* a)
	{
		std.mn* result = (std.mn*)a;
		return result;
	}

	internal unsafe static std.mn* rjd(std.it* a)
	{
		std.mn* result = (std.mn*)a;
		return result;
	}

	/// <summary>
	/// Replaces the contents with the _Count pointers from _First on.
	/// </summary>
	internal unsafe static void rtq(std.it* a, jpCalcData** _First, uint _Count)
	{
		VecAssign(a, _First, _Count, (uint)sizeof(void*), null, null);
	}

	/// <summary>
	/// Destructor of a vector of jpTable pointers: the tables are not owned, only the block is
	/// freed.
	/// </summary>
	internal unsafe static void rji(std.iv* a)
	{
		VecTidy(a, (uint)sizeof(void*), null);
	}

	/// <summary>
	/// Destructor of a vector of ii: each element's vector of doubles ends, then the block is
	/// freed.
	/// </summary>
	internal unsafe static void rjo(std.ix* a)
	{
		VecTidy(a, (uint)sizeof(ii), p => DoubleVecDestroy(&((ii*)p)->_Vec));
	}

	internal unsafe static void rfb(std.iv* a)
	{
		rji(a);
	}

	internal unsafe static void rfe(std.ix* a)
	{
		rjo(a);
	}

	/// <summary>
	/// Each element is 536 bytes. For example, a span of 1072 bytes gives 2. An empty container,
	/// where both words are equal, gives 0.
	/// </summary>
	internal unsafe static uint rfg(std.iz* a)
	{
		return (uint)((*((nuint*)a + 1) - *(nuint*)a) / 536);
	}

	/// <summary>
	/// Elements are 80 bytes each. This must match the divisor used in rfj below.
	/// </summary>
	internal unsafe static uint rfh(std.ja* a)
	{
		return (uint)(*((jpAAPCValue**)a + 1) - *(jpAAPCValue**)a);
	}

	internal unsafe static std.ja* rfj(std.ja* a, std.ja* __that1)
	{
		// Self-assignment returns early for the same reason as rez. The element count passed on
		// uses the 80-byte stride.
		if (a == rua(__that1))
		{
			return a;
		}
		rub(xxx(a), rjq(__that1));
		std.sh* ptr = (std.sh*)__that1;
		ruc(a, *(jpAAPCValue**)ptr, (uint)(*((jpAAPCValue**)ptr + 1) - *(jpAAPCValue**)ptr));
		return a;
	}

	internal unsafe static std.mx* rjq(std.ja* a)
	{
		std.mx* result = (std.mx*)a;
		return result;
	}

	/// <summary>
	/// Replaces the contents with copies of the _Count jpAAPCValue records from _First on.
	/// </summary>
	internal unsafe static void ruc(std.ja* a, jpAAPCValue* _First, uint _Count)
	{
		VecAssign(a, _First, _Count, (uint)sizeof(jpAAPCValue), (d, s) => ryi((jpAAPCValue*)d, (jpAAPCValue*)s), p => spg((jpAAPCValue*)p, 0u));
	}

	/// <summary>
	/// Vector destructors: every element ends, then the block is freed and the vector is empty.
	/// </summary>
	internal unsafe static void rjr(std.ja* a)
	{
		VecTidy(a, (uint)sizeof(jpAAPCValue), p => spg((jpAAPCValue*)p, 0u));
	}

	internal unsafe static void rju(std.jb* a)
	{
		VecTidy(a, (uint)sizeof(jpLineSegment), p => sph((jpLineSegment*)p, 0u));
	}

	internal unsafe static void rjx(std.jc* a)
	{
		VecTidy(a, (uint)sizeof(jpEstValue), p => spi((jpEstValue*)p, 0u));
	}

	internal unsafe static void rka(std.jd* a)
	{
		VecTidy(a, (uint)sizeof(jpBetaCoefficient), p => spj((jpBetaCoefficient*)p, 0u));
	}

	internal unsafe static void rkd(std.je* a)
	{
		VecTidy(a, 2u, null);
	}

	internal unsafe static void rkv(std.jt* a)
	{
		VecTidy(a, (uint)sizeof(std.hy), p => DoubleVecDestroy((std.hy*)p));
	}

	internal unsafe static void rlc(std.jz* a)
	{
		VecTidy(a, (uint)sizeof(std.hd), p => StringDestroy((std.hd*)p));
	}

	internal unsafe static void rfk(std.ja* a)
	{
		rjr(a);
	}

	/// <summary>
	/// Elements are 144 bytes each.
	/// </summary>
	internal unsafe static uint rfm(std.jb* a)
	{
		return (uint)(*((jpLineSegment**)a + 1) - *(jpLineSegment**)a);
	}

	internal unsafe static void rfn(std.jb* a)
	{
		rju(a);
	}

	/// <summary>
	/// Elements are 48 bytes each.
	/// </summary>
	internal unsafe static uint rfp(std.jc* a)
	{
		return (uint)(*((jpEstValue**)a + 1) - *(jpEstValue**)a);
	}

	internal unsafe static void rfq(std.jc* a)
	{
		rjx(a);
	}

	internal unsafe static void rfs(std.jd* a)
	{
		rka(a);
	}

	internal unsafe static void rfu(std.je* a)
	{
		rkd(a);
	}

	internal unsafe static void rfw(jf* a)
	{
		rkf(a);
	}

	/// <summary>
	/// The size field at offset 4 is reset to zero before rsr runs. The other constructors below do
	/// the same with a one-dimensional size.
	/// </summary>
	internal unsafe static jf* rfx(jf* a)
	{
		qwo((TwoDimensionSize*)((byte*)a + 4));
		rsr(a);
		return a;
	}

	internal unsafe static void rfy(jg* a)
	{
		rkg(a);
	}

	internal unsafe static jg* rfz(jg* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsp(a);
		return a;
	}

	internal unsafe static void rga(jh* a)
	{
		rkh(a);
	}

	internal unsafe static jh* rgb(jh* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrk(a);
		return a;
	}

	internal unsafe static void rgc(ji* a)
	{
		rki(a);
	}

	internal unsafe static ji* rgd(ji* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsn(a);
		return a;
	}

	internal unsafe static void rge(jj* a)
	{
		rkj(a);
	}

	internal unsafe static jj* rgf(jj* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrm(a);
		return a;
	}

	internal unsafe static void rgg(jk* a)
	{
		rkk(a);
	}

	internal unsafe static jk* rgh(jk* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsl(a);
		return a;
	}

	internal unsafe static void rgi(jl* a)
	{
		rkl(a);
	}

	internal unsafe static jl* rgj(jl* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsj(a);
		return a;
	}

	internal unsafe static void rgk(jm* a)
	{
		rkm(a);
	}

	internal unsafe static jm* rgl(jm* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrq(a);
		return a;
	}

	internal unsafe static void rgm(jn* a)
	{
		rkn(a);
	}

	internal unsafe static jn* rgn(jn* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsh(a);
		return a;
	}

	internal unsafe static void rgo(jo* a)
	{
		rko(a);
	}

	internal unsafe static jo* rgp(jo* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsf(a);
		return a;
	}

	internal unsafe static void rgq(jq* a)
	{
		rkp(a);
	}

	internal unsafe static jq* rgr(jq* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsd(a);
		return a;
	}

	internal unsafe static void rgs(jr* a)
	{
		rkq(a);
	}

	internal unsafe static jr* rgt(jr* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rro(a);
		return a;
	}

	internal unsafe static void rgv(std.jt* a)
	{
		rkv(a);
	}

	internal unsafe static void rgx(ju* a)
	{
		rkx(a);
	}

	internal unsafe static ju* rgy(ju* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rsb(a);
		return a;
	}

	internal unsafe static void rgz(jv* a)
	{
		rky(a);
	}

	internal unsafe static jv* rha(jv* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrz(a);
		return a;
	}

	internal unsafe static void rhb(jw* a)
	{
		rkz(a);
	}

	internal unsafe static jw* rhc(jw* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrx(a);
		return a;
	}

	internal unsafe static void rhd(jx* a)
	{
		rla(a);
	}

	internal unsafe static jx* rhe(jx* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rrv(a);
		return a;
	}

	internal unsafe static void rhf(jy* a)
	{
		rlb(a);
	}

	internal unsafe static jy* rhg(jy* a)
	{
		qwl((OneDimensionSize*)((byte*)a + 4));
		rqy(a);
		return a;
	}

	internal unsafe static void rhh(std.jz* a)
	{
		rlc(a);
	}

	internal unsafe static void rhk(ka* a)
	{
		rld(a);
	}

	/// <summary>
	/// Destructor bodies of the array holders: each releases its array through the release
	/// function of its type (rqz, rrl, ... in Module1.Deallocation.cs).
	/// </summary>
	internal unsafe static void rkf(jf* a)
	{
		// The two-dimensional holder keeps a plain block; an empty size means there is none.
		if (*(int*)((byte*)a + 4) != 0 && *(int*)((byte*)a + 8) != 0)
		{
			xhz(*(void**)a);
		}
		*(void**)a = null;
		qwn((TwoDimensionSize*)((byte*)a + 4));
	}

	internal unsafe static void rkg(jg* a)
	{
		rsq(a);
	}

	internal unsafe static void rkh(jh* a)
	{
		rrl(a);
	}

	internal unsafe static void rki(ji* a)
	{
		rso(a);
	}

	internal unsafe static void rkj(jj* a)
	{
		rrn(a);
	}

	internal unsafe static void rkk(jk* a)
	{
		rsm(a);
	}

	internal unsafe static void rkl(jl* a)
	{
		rsk(a);
	}

	internal unsafe static void rkm(jm* a)
	{
		rrr(a);
	}

	internal unsafe static void rkn(jn* a)
	{
		rsi(a);
	}

	internal unsafe static void rko(jo* a)
	{
		rsg(a);
	}

	internal unsafe static void rkp(jq* a)
	{
		rse(a);
	}

	internal unsafe static void rkq(jr* a)
	{
		rrp(a);
	}

	internal unsafe static void rkx(ju* a)
	{
		rsc(a);
	}

	internal unsafe static void rky(jv* a)
	{
		rsa(a);
	}

	internal unsafe static void rkz(jw* a)
	{
		rry(a);
	}

	internal unsafe static void rla(jx* a)
	{
		rrw(a);
	}

	internal unsafe static void rlb(jy* a)
	{
		rqz(a);
	}

	/// <summary>
	/// Releases the Matrix array: each matrix frees its store, then the block, with the element
	/// count cookie in front of it, is freed. An empty size only clears the pointer.
	/// </summary>
	internal unsafe static void rld(ka* a)
	{
		Matrix* ptr = *(Matrix**)a;
		if (!xho((OneDimensionSize*)((byte*)a + 4)) && ptr != null)
		{
			nuint* cookie = (nuint*)ptr - 1;
			for (nuint i = *cookie; i > 0; i--)
			{
				xhm((GeneralMatrix*)(ptr + (i - 1)));
			}
			delete(cookie, (uint)(*cookie * (nuint)sizeof(Matrix)) + (uint)sizeof(nuint));
		}
		*(void**)a = null;
		qwk((OneDimensionSize*)((byte*)a + 4));
	}
}
