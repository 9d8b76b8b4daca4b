/*
 * Provides fixed-offset field readers and writers for the session, handler, print, export and
 * reader types, deleting-destructor helpers, and vector helpers that grow, copy, clear and destroy
 * buffers kept as first/last/end pointer triples. Each deleting helper runs its destructor and
 * frees a fixed byte count only when bit 0 of its flag is set. Appending to a vector of hw goes
 * through vrs, which uses vst when there is spare capacity and vsu otherwise; the JpString path
 * uses vrv, vsz and vta in the same way. Ownership runs from a unique_ptr to its
 * jpCalculationHandler, whose destructor deletes the jpReadData but not the session. Many offsets
 * and the 32-bit pointer writes assume 4-byte pointers.
 */
using System;

internal unsafe partial class Module1 {
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static std.sc* vkp(std.sc* _Val) {
		return _Val;
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, af.__clr_placement_new_t __unnamed002) {
		// Allocates nothing: the size and the tag are ignored and _Where is returned, so the
		// caller constructs the object in storage it already owns; the matching delete overloads
		// do nothing for the same reason.
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, af.__clr_placement_new_t A_2) {
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, z.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, ag.__clr_placement_new_t A_2) {
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, bs.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, bs.__clr_placement_new_t A_2) {
	}

	/// <summary>@brief Forwarder for Win32 SendMessageW.</summary>
	internal static int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) {
		// Passes all four arguments unchanged and returns SendMessageW's result; wParam and lParam
		// are 32-bit here.
		return SendMessageW(hWnd, Msg, wParam, lParam);
	}

	/// <summary>@brief Reads 1-byte mixed-mode boolean from jpCohortManager+0.</summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool HasCohorts(jpCohortManager* a) {
		// Only the first byte of the manager is read, and any non-zero value counts as true.
		return *(byte*)a != 0;
	}

	/// <summary>@brief jpCohortManager deleting destructor thunk (frees 120 bytes when requested).</summary>
	internal static void* DeleteCohortManager(jpCohortManager* a, uint A_0) {
		// The destructor always runs first; the 120 bytes are freed only when bit 0 of A_0 is set,
		// so with A_0 = 0 the object is destroyed in place and the storage stays with the caller.
		// The pointer is returned even after a free and must not be dereferenced then.
		CohortManagerDestroy(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 120u);
		}
		return (void*)a;
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, ba.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, ba.__clr_placement_new_t A_2) {
	}

	/// <summary>@brief Reads 1-byte bExceptionThrown at jpMultiProgressTracker+61.</summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vod(jpMultiProgressTracker* a) {
		// Any non-zero byte at +61 reads as true; SetMultiTrackerExceptionThrown writes the same
		// byte.
		return *(byte*)((nint)a + 61) != 0;
	}

	/// <summary>@brief Writes 1-byte bExceptionThrown at jpMultiProgressTracker+61.</summary>
	internal static void SetMultiTrackerExceptionThrown(jpMultiProgressTracker* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bExceptionThrown) {
		*(bool*)((nint)a + 61) = bExceptionThrown;
	}

	/// <summary>@brief Reads 1-byte bShowSubProgress at jpMultiProgressTracker+62.</summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetShowSubProgress(jpMultiProgressTracker* a) {
		// vvy writes this byte.
		return *(byte*)((nint)a + 62) != 0;
	}

	/// <summary>@brief Reads 32-bit field at jpCalculationHandler+64.</summary>
	internal static uint voi(jpCalculationHandler* a) {
		// The signed 32-bit value is reinterpreted, not range-checked: a stored -1 comes back as
		// 4294967295.
		return (uint)(*(int*)((nint)a + 64));
	}

	/// <summary>@brief Returns the pointer held by a std::unique_ptr<jpCalculationHandler>.</summary>
	internal static jpCalculationHandler* CalculationHandlerPtrGet(std.bbd* a) {
		// The first pointer-sized word of the unique_ptr is read through vok; ownership stays with
		// the unique_ptr, which CalculationHandlerPtrDestroy releases.
		return vok(a);
	}

	/// <summary>@brief std::unique_ptr<...>::get.</summary>
	internal static jpCalculationHandler* vok(std.bbd* a) {
		return *(jpCalculationHandler**)a;
	}

	/// <summary>@brief Identity thunk.</summary>
	internal static std.mo* vol(std.mo* _Arg) {
		return _Arg;
	}

	/// <summary>@brief Stores *_New_val into *_Val and returns the previous value.</summary>
	internal static std.lf* vom(std.lf** _Val, void** _New_val) {
		std.lf* z;
		// The old pointer is read before the write so it can be returned; only the low 32 bits of
		// *_New_val are copied, which is the whole pointer when pointers are 4 bytes, and
		// *_New_val is left as it was.
		std.lf* u = *_Val;
		*(int*)_Val = *(int*)_New_val;
		z = u;
		return z;
	}

	/// <summary>@brief Compressed-pair constructor that stores the first, last and end pointers.</summary>
	internal static std.oy* von(std.oy* _This, std._One_then_variadic_args_t __unnamed000, std.mo* _Val1, std.lf** _First, std.lf** _Last, std.lf** _End) {
		// shs is called on the allocator argument and its result is not used; the three pointers
		// are then read through the voo identity helper and stored by rzv.
		shs(_Val1);
		rzv((std.sc*)_This, *voo(_First), *voo(_Last), *voo(_End));
		return _This;
	}

	/// <summary>@brief Initializes a first/last/end pointer triple.</summary>
	internal static std.sc* rzv(std.sc* _This, std.lf* _First, std.lf* _Last, std.lf* _End) {
		*(std.lf**)_This = _First;
		*(std.lf**)((nint)_This + 4) = _Last;
		*(std.lf**)((nint)_This + 8) = _End;
		// The element count is then (last - first) / element size and the capacity (end - first) /
		// element size, as vtp and vsi compute them.
		return _This;
	}

	/// <summary>@brief Identity thunk.</summary>
	internal static std.lf** voo(std.lf** _Arg) {
		return _Arg;
	}

	internal static void* @new(uint __unnamed000, void* _Where, bt.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	internal static void delete(void* A_0, void* A_1, bt.__clr_placement_new_t A_2) {
	}

	/// <summary>
	/// Wraps the C runtime _localtime64_s, which fills *_Tm with the local time for *_Time and
	/// returns 0 on success or an error code; vxj and vzf do the same.
	/// </summary>
	internal static int vop(tm* _Tm, long* _Time) {
		return _localtime64_s(_Tm, _Time);
	}

	internal static int vpq(jpSession* a) {
		// The int vector starts 4 bytes into the hv at offset 204 of the session, past its header;
		// wam empties that same hv through uiu, after which this count is 0.
		return (int)IntVecCount((std.hx*)((nint)(jpSession*)a + 204 + 4));
	}

	internal static int vps(jpCalcHandler* a) {
		// Returns the value last stored by vpz.
		return a->iOffset;
	}

	internal static jpCombos* vpt(jpCalcHandler* a) {
		// Returns a pointer into the handler, not a copy; it is valid only while the handler
		// lives.
		return &a->Combos;
	}

	internal static GraphDisplayOptions* GetGraphOptions(jpCalcHandler* a) {
		return &a->GraphOptions;
	}

	internal static int vpv(jpCalcHandler* a) {
		// Forwards to vpw, which counts the elements of vIntsA with tiz and narrows the count to
		// int.
		return vpw(a);
	}

	internal static int vpw(jpCalcHandler* a) {
		return (int)tiz((std.ir*)&a->vIntsA._Vec);
	}

	internal static JpIO_File* vpx(jpCalcHandler* a) {
		return a->pIOFile;
	}

	internal static void vpz(jpCalcHandler* a, int iOffset) {
		a->iOffset = iOffset;
	}

	internal static void vqb(jpCalcHandler* a, int iNumLastByVarCategories) {
		a->iNumLastByVarCategories = iNumLastByVarCategories;
	}

	/// <summary>
	/// The enum is converted to int and then uint, so a negative index wraps to a huge one;
	/// DoubleVecItem does not check bounds, so eIndex must be below the size of vNumericData.
	/// </summary>
	internal static void vqc(jpCalcHandler* a, jpCalcHandler.NumericData eIndex, double dVal) {
		*DoubleVecItem(&a->vNumericData._Vec, (uint)(int)eIndex) = dVal;
	}

	/// <summary>
	/// Address of element _Pos; there is no bounds check (same as xxj).
	/// </summary>
	internal static double* DoubleVecItem(std.hy* _This, uint _Pos) {
		return xxj(_This, _Pos);
	}

	internal static GraphDisplayOptions* vqf(GraphDisplayOptions* a, GraphDisplayOptions* A_0) {
		// Assigns in three parts: the blocks at +0 and +16 with tpa, then the part at +32 with
		// tod; a is returned so assignments can be chained.
		tpa((ii*)a, (ii*)(GraphDisplayOptions*)A_0);
		tpa((ii*)((nint)a + 16), (ii*)((nint)A_0 + 16));
		tod((hw*)((nint)a + 32), (hw*)((nint)(GraphDisplayOptions*)A_0 + 32));
		GraphDisplayOptions* z;
		z = a;
		return z;
	}

	internal static OutputDisplayOptions* vqg(OutputDisplayOptions* a, OutputDisplayOptions* A_0) {
		// The same pattern as vqf with two parts: tpa at +0 and tod at +16.
		tpa((ii*)a, (ii*)(OutputDisplayOptions*)A_0);
		tod((hw*)((nint)a + 16), (hw*)((nint)A_0 + 16));
		OutputDisplayOptions* z;
		z = a;
		return z;
	}

	/// <summary>
	/// This getter and the ones after it return the field exactly as stored; the U1 attribute makes
	/// a managed caller receive a one-byte bool.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetCancelPrinting(jpPrintOptions* a) {
		return a->bCancelPrinting;
	}

	internal static jpPrintOptions.CohortSelection GetPrintCohortSelection(jpPrintOptions* a) {
		return a->eCohortSelection;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vqj(jpPrintOptions* a) {
		return a->bIsSEPresent;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintGraph(jpPrintOptions* a) {
		return a->bGraph;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintData(jpPrintOptions* a) {
		return a->bData;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintModelEstimates(jpPrintOptions* a) {
		return a->bModelEstimates;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintJumpModel(jpPrintOptions* a) {
		return a->bJumpModel;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintSessionInfo(jpPrintOptions* a) {
		return a->bPrintSessionInfo;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintTrends(jpPrintOptions* a) {
		return a->bTrends;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintPermutationTests(jpPrintOptions* a) {
		return a->bPermutationTests;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vqr(jpPrintOptions* a) {
		return a->bComparisons;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetPrintGraphSizeSet(jpPrintOptions* a) {
		return a->bGraphSizeSet;
	}

	/// <summary>
	/// Width and height are returned as stored, with no check against GetPrintGraphSizeSet.
	/// </summary>
	internal static int GetPrintGraphWidth(jpPrintOptions* a) {
		return a->iGraphWidth;
	}

	internal static int GetPrintGraphHeight(jpPrintOptions* a) {
		return a->iGraphHeight;
	}

	internal static DataExportOptions.GraphExportOptions vqv(DataExportOptions* a) {
		return a->eGraphExportOptions;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vqw(DataExportOptions* a) {
		return a->bUseHighResGraph;
	}

	internal static int vqx(DataExportOptions* a) {
		return a->iResWidth;
	}

	internal static int vqy(DataExportOptions* a) {
		return a->iResHeight;
	}

	/// <summary>
	/// Runs xot and then frees 1104 bytes only when bit 0 of A_0 is set.
	/// </summary>
	internal static void* DeleteCalcHandler(jpCalcHandler* a, uint A_0) {
		xot(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 1104u);
		}
		return (void*)a;
	}

	/// <summary>
	/// jpCalcHandler destructor: releases the results with the session copy they were read with,
	/// the value list, the graph and table options and the two int lists. The file and the
	/// combinations are not owned here.
	/// </summary>
	internal static void xot(jpCalcHandler* a) {
		// Results are released before any vector is freed. Element sizes are 8 for the double
		// lists and 4 for the int lists, and no element destroyer is passed because those elements
		// need none.
		a->ReleaseResults();
		VecTidy(&a->vNumericData._Vec, 8u, null);
		VecTidy(&a->GraphOptions.vRegistryOptions._Vec, 8u, null);
		VecTidy(&a->GraphOptions.vOptions._Vec, 8u, null);
		// The string lists go through HwDestroy so that each string is released and not only the
		// buffer.
		HwDestroy(&a->GraphOptions.vStrings);
		VecTidy(&a->OutputOptions.vOptions._Vec, 8u, null);
		HwDestroy(&a->OutputOptions.vStrings);
		VecTidy(&a->vIntsA._Vec, 4u, null);
		VecTidy(&a->vIntsB._Vec, 4u, null);
	}

	/// <summary>
	/// Bit 0 set frees the options after the destructor runs.
	/// </summary>
	internal static void* DeletePrintOptions(jpPrintOptions* a, uint A_0) {
		// tgi runs first; the free uses sizeof(jpPrintOptions), so this size follows the struct
		// layout rather than a literal.
		tgi(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, (uint)sizeof(jpPrintOptions));
		}
		return (void*)a;
	}

	/// <summary>
	/// Runs wuw and then frees 84 bytes only when bit 0 of A_0 is set.
	/// </summary>
	internal static void* vre(jpWriteExcel* a, uint A_0) {
		wuw(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 84u);
		}
		return (void*)a;
	}

	/// <summary>
	/// jpWriteExcel destructor: frees the Excel handles that are set and the file name.
	/// </summary>
	internal static void wuw(jpWriteExcel* a) {
		// A zero handle was never set and is skipped. The worksheet is released first, then the
		// workbook, then the application.
		if (a->hWorksheet != System.IntPtr.Zero) {
			wtn((bog*)&a->hWorksheet);
		}
		if (a->hWorkbook != System.IntPtr.Zero) {
			wts((boh*)&a->hWorkbook);
		}
		if (a->hApplication != System.IntPtr.Zero) {
			wtx((boi*)&a->hApplication);
		}
		JpStringDestroy(&a->sFileName);
	}

	/// <summary>
	/// Copies the five strings (28-byte spacing from +4 with 4-byte pointers; the fields here).
	/// </summary>
	internal static JpFileName* vrh(JpFileName* a, JpFileName* A_0) {
		// Each of the five strings is assigned on its own; a is returned for chaining.
		JpStringAssign(&a->sFullName, &A_0->sFullName);
		JpStringAssign(&a->sDrive, &A_0->sDrive);
		JpStringAssign(&a->sDirectory, &A_0->sDirectory);
		JpStringAssign(&a->sName, &A_0->sName);
		JpStringAssign(&a->sExtension, &A_0->sExtension);
		JpFileName* z;
		z = a;
		return z;
	}

	internal static void vrj(std.ke* a, hw* _Val) {
		// Appends a copy of *_Val through vrs.
		vrs(a, _Val);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static std.kf* ugh(std.kf* _This, std.kf* _Right) {
		// The assignment operator delegates to uhm and returns _This.
		uhm((std.qd*)_This, (std.qd*)_Right);
		return _This;
	}

	/// <summary>
	/// Copies the words and the bit count, which follows the three pointers.
	/// </summary>
	internal static void uhm(std.qd* _This, std.qd* _Right) {
		// Assigning a vector to itself copies nothing. The word count is the byte span / 4, so a
		// span of 12 bytes copies 3 words. The bit count in the fourth slot is copied separately
		// because it can be smaller than 32 times the word count.
		if (_This != _Right) {
			VecAssign(_This, *(void**)_Right, (uint)((*((nuint*)_Right + 1) - *(nuint*)_Right) / 4), 4u, null, null);
			*((nuint*)_This + 3) = *((nuint*)_Right + 3);
		}
	}

	internal static void vrk(std.lf* a, JpString* _Val) {
		// Appends a copy of the JpString, passing _Val through syg to vrv.
		vrv(a, syg(_Val));
	}

	internal static std.tj* vrl(std.tj* _This, std.tj* _Al) {
		// Returns _This without reading _Al; vrn and vrm follow the same pattern.
		return _This;
	}

	internal static std.nm* yai(std.ke* _This) {
		// yaj returns the same address under another type.
		return yaj((std.pk*)_This);
	}

	internal static std.nm* vrm(std.nm* _This, std.nm* _Al) {
		return _This;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static std.tj* tma(std.tj* _This, std.tj* A_0) {
		return _This;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static std.nm* uyp(std.nm* _This, std.nm* A_0) {
		return _This;
	}

	internal static std.nm* yaj(std.pk* _This) {
		return (std.nm*)_This;
	}

	internal static std.pl* vrn(std.pl* _This, std.pl* _Al) {
		return _This;
	}

	internal static std.tt* vrq(std.tt* _This, std._One_then_variadic_args_t __unnamed000, std.tj* _Val1) {
		// vsq returns its argument, and tlu then initialises the storage at _This.
		vsq(_Val1);
		tlu((std.yz*)_This);
		return _This;
	}

	internal static hw* vrs(std.ke* _This, hw* _Val) {
		hw* z;
		hw** y;
		std.ue* v = (std.ue*)(std.ke*)_This;
		y = (hw**)((nint)v + 4);
		// last (+4) and end (+8) are compared as 32-bit values. When they differ there is room, so
		// vst constructs the copy at last. When they are equal the buffer is full, so vsu
		// reallocates and inserts at last; for example size 3 with capacity 3 takes the vsu path.
		if (*(int*)y != *(int*)((nint)v + 8)) {
			z = vst(_This, vss(_Val));
		} else {
			z = vsu(_This, *y, vss(_Val));
		}
		return z;
	}

	/// <summary>
	/// Inserts a copy of *_Val before _Where in a new, larger buffer and returns the new element.
	/// </summary>
	internal static hw* vsu(std.ke* _This, hw* _Where, hw* _Val) {
		// In the new buffer qxr serves as the copy-constructor for each hw.
		return (hw*)VecEmplaceReallocate(_This, _Where, _Val, WrapperSize, (d, s) => qxr((hw*)d, (hw*)s));
	}

	internal static std.pk* vrt(std.pk* _This, std._One_then_variadic_args_t __unnamed000, std.nm* _Val1) {
		// vsv returns its argument unchanged; uyo then works on the storage at _This.
		vsv(_Val1);
		uyo((std.ue*)_This);
		return _This;
	}

	internal static JpString* vrv(std.lf* _This, JpString* _Val) {
		JpString* z;
		JpString** y;
		std.sv* v = (std.sv*)(std.lf*)_This;
		y = (JpString**)((nint)v + 4);
		// The same test as vrs with JpString elements: spare room goes to vsz, a full buffer goes
		// to vta.
		if (*(int*)y != *(int*)((nint)v + 8)) {
			z = vsz(_This, tcm(_Val));
		} else {
			z = vta(_This, *y, tcm(_Val));
		}
		return z;
	}

	internal static JpString* vta(std.lf* _This, JpString* _Where, JpString* _Val) {
		// Elements are copied with JpStringCopy at sizeof(JpString) spacing.
		return (JpString*)VecEmplaceReallocate(_This, _Where, _Val, (uint)sizeof(JpString), JpStringCopy);
	}

	internal static std.qc* vrw(std.qc* _This, std._One_then_variadic_args_t __unnamed000, std.pl* _Val1) {
		// vtb returns its argument; uke then clears the three pointers, so the vector starts
		// empty.
		vtb(_Val1);
		uke((std.xz*)_This);
		return _This;
	}

	/// <summary>
	/// An empty vector: the three pointers are cleared.
	/// </summary>
	internal static void uke(std.xz* _This) {
		*(nuint*)_This = *((nuint*)_This + 1) = *((nuint*)_This + 2) = 0;
	}

	internal static void vry(std.bcl* _This) {
		// Releases the pointee only when the stored pointer is non-null; the pointer itself is
		// neither freed nor cleared. vrz and vsa follow the same rule for their types.
		if (*(nint*)_This != 0) {
			uig(*(std.ke**)_This);
		}
	}

	internal static void vrz(std.bcm* _This) {
		if (*(nint*)_This != 0) {
			ukm(*(std.nn**)_This);
		}
	}

	internal static void vsa(std.bcn* _This) {
		if (*(nint*)_This != 0) {
			tkv(*(std.sg**)_This);
		}
	}

	/// <summary>
	/// Destroys the elements and releases the storage of a vector of hw.
	/// </summary>
	internal static void uig(std.ke* _Target) {
		VecTidy(_Target, WrapperSize, HwDestroy);
	}

	/// <summary>
	/// Releases the storage of a vector of 32-bit words.
	/// </summary>
	internal static void ukm(std.nn* _Target) {
		VecTidy(_Target, 4u, null);
	}

	internal static void vsb(std.sg* _This, uint _Newcapacity) {
		// A request larger than tlz (uint.MaxValue / WrapperSize) throws
		// InvalidOperationException("vector too long") before any reallocation.
		if (_Newcapacity > tlz(_This)) {
			tlw();
		}
		vsi(_This, _Newcapacity);
	}

	internal static uint tlz(std.sg* _This) {
		// The limit depends only on the element size; _This is not read.
		return uint.MaxValue / WrapperSize;
	}

	internal static void tlw() {
		throw new System.InvalidOperationException("vector too long");
	}

	/// <summary>
	/// Moves the elements into a buffer of exactly _Newcapacity when that is more than now.
	/// </summary>
	internal static void vsi(std.sg* _This, uint _Newcapacity) {
		// Capacity is (end - first) / WrapperSize. The buffer grows only when the request exceeds
		// it; a smaller request does nothing, so this never shrinks.
		if (_Newcapacity > (uint)((*((nuint*)_This + 2) - *(nuint*)_This) / WrapperSize)) {
			VecReallocate(_This, _Newcapacity, WrapperSize);
		}
	}

	internal static void vsc(std.ke* _This, uint _Newcapacity) {
		// The same reserve logic as vsb for std.ke, using vsn, vsl and vsm.
		if (_Newcapacity > vsn(_This)) {
			vsl();
		}
		vsm(_This, _Newcapacity);
	}

	internal static uint vsn(std.ke* _This) {
		return uint.MaxValue / WrapperSize;
	}

	internal static void vsl() {
		throw new System.InvalidOperationException("vector too long");
	}

	internal static void vsm(std.ke* _This, uint _Newcapacity) {
		if (_Newcapacity > (uint)((*((nuint*)_This + 2) - *(nuint*)_This) / WrapperSize)) {
			VecReallocate(_This, _Newcapacity, WrapperSize);
		}
	}

	internal static std.qk* vsd(std.ke* _This, std.qk* _Result_iterator) {
		std.ue* _Mypair = (std.ue*)_This;
		// Builds an iterator at last (+4), the end position; vse builds one at first (+0). Both
		// bind the iterator to the container through vsh.
		vsh(_Result_iterator, *(hw**)((nint)_Mypair + 4), (std._Container_base0*)vtf(_Mypair));
		std.qk* z;
		z = _Result_iterator;
		return z;
	}

	internal static std.qk* vse(std.ke* _This, std.qk* _Result_iterator) {
		std.ue* _Mypair = (std.ue*)_This;
		vsh(_Result_iterator, *(hw**)_Mypair, (std._Container_base0*)vtf(_Mypair));
		std.qk* z;
		z = _Result_iterator;
		return z;
	}

	internal static void vsg(std.nn* _This, uint _Newcapacity) {
		// The reserve for 4-byte elements: the limit uir is uint.MaxValue / 4 = 1073741823
		// elements.
		if (_Newcapacity > uir(_This)) {
			umi();
		}
		vso(_This, _Newcapacity);
	}

	internal static uint uir(std.nn* _This) {
		return uint.MaxValue / 4u;
	}

	internal static void umi() {
		throw new System.InvalidOperationException("vector too long");
	}

	internal static void vso(std.nn* _This, uint _Newcapacity) {
		if (_Newcapacity > (uint)((*((nuint*)_This + 2) - *(nuint*)_This) / 4)) {
			VecReallocate(_This, _Newcapacity, 4u);
		}
	}

	internal static std.qk* vsh(std.qk* _This, hw* A_0, std._Container_base0* A_1) {
		vsj((std.ga*)_This, A_0, A_1);
		return _This;
	}

	internal static std.ga* vsj(std.ga* _This, hw* _Parg, std._Container_base0* _Pvector) {
		*(hw**)_This = _Parg;
		qqy((std._Iterator_base0*)_This, (void*)_Pvector);
		return _This;
	}

	/// <summary>
	/// Does nothing with its arguments; vst calls it after constructing an element.
	/// </summary>
	internal static void vsk(std.ke* _This, hw* A_0, hw* A_1) {
	}

	/// <summary>
	/// Returns the same constant whatever the argument.
	/// </summary>
	internal static uint vsp(std.nm* A_0) {
		return 268435455u;
	}

	internal static std.tj* vsq(std.tj* _Arg) {
		return _Arg;
	}

	internal static hv** vsr(hv** _Arg) {
		return _Arg;
	}

	internal static hw* vss(hw* _Arg) {
		return _Arg;
	}

	internal static hw* vst(std.ke* _This, hw* _Val) {
		hw* v;
		hw** y;
		hw* u, z;
		std.ue* x = (std.ue*)(std.ke*)_This;
		y = (hw**)((nint)x + 4);
		// Requires last != end, which vrs checks. The copy is built at last through vtq (placement
		// new, then qxr), and last then moves 16 bytes. For example, with last at 0x100 the new
		// element is at 0x100 and last becomes 0x110; the element's address is returned.
		vtq(uhg(_This), ukv(*y), vss(_Val));
		vsk(_This, *y, *y);
		z = *y;
		*(int*)y = *(int*)y + 16;
		u = z;
		v = u;
		return v;
	}

	internal static std.nm* uhg(std.ke* _This) {
		return (std.nm*)_This;
	}

	internal static hw* ukv(hw* _Ptr) {
		return _Ptr;
	}

	internal static std.nm* vsv(std.nm* _Arg) {
		return _Arg;
	}

	internal static hw** vsw(hw** _Arg) {
		return _Arg;
	}

	internal static hw* vsy(hw** _It) {
		return *_It;
	}

	internal static JpString* vsz(std.lf* _This, JpString* _Val) {
		JpString* v;
		JpString** y;
		JpString* u, z;
		std.sv* x = (std.sv*)(std.lf*)_This;
		y = (JpString**)((nint)x + 4);
		// The same as vst with 28-byte JpString elements: syj constructs the copy at last, sfj is
		// called, and last moves 28 bytes.
		syj(xym(_This), slz(*y), tcm(_Val));
		sfj(_This, *y, *y);
		z = *y;
		*(int*)y = *(int*)y + 28;
		u = z;
		v = u;
		return v;
	}

	internal static std.pl* vtb(std.pl* _Arg) {
		return _Arg;
	}

	internal static uint** vtc(uint** _Arg) {
		return _Arg;
	}

	internal static uint* vte(uint** _It) {
		return *_It;
	}

	internal static std.ue* vtf(std.ue* _Val) {
		return _Val;
	}

	internal static hw* vtg(hw* _First, hw* _Last, hw* _Dest) {
		// Assigns into destinations that already exist, one tod call per 16-byte element over
		// [_First, _Last), and returns one past the last written. An empty range returns _Dest
		// unchanged.
		while (_First != _Last) {
			tod(_Dest, vtw(_First));
			_Dest = (hw*)((nint)(hw*)_Dest + 16);
			_First = (hw*)((nint)(hw*)_First + 16);
		}
		hw* z;
		z = _Dest;
		return z;
	}

	internal static hw* vth(std.nm* _Al, uint* _Count) {
		// The count is read as int and reinterpreted as uint before vto allocates.
		hw* z = vto(_Al, (uint)(*(int*)_Count));
		return z;
	}

	/// <summary>
	/// Sets first equal to last, so a later vtj destroys nothing, and returns that end position.
	/// This commits the elements built so far.
	/// </summary>
	internal static hw* vti(std.wf* _This) {
		*(int*)_This = *(int*)((nint)(std.wf*)_This + 4);
		hw* z = *(hw**)((nint)(std.wf*)_This + 4);
		return z;
	}

	internal static void vtj(std.wf* _This) {
		// Destroys [first, last) with the allocator stored at +8, undoing elements already
		// constructed.
		uje(*(hw**)_This, *(hw**)((nint)(std.wf*)_This + 4), *(std.nm**)((nint)(std.wf*)_This + 8));
	}

	internal static void uje(hw* _First, hw* _Last, std.nm* _Al) {
		VecDestroyRange(_First, _Last, WrapperSize, HwDestroy);
	}

	/// <summary>
	/// Both range pointers start at _Dest, an empty range; vtu and vty then build elements and move
	/// last by 16 bytes each time.
	/// </summary>
	internal static std.wf* vtk(std.wf* _This, hw* _Dest, std.nm* _Al_) {
		*(hw**)_This = _Dest;
		*(hw**)((nint)(std.wf*)_This + 4) = _Dest;
		*(std.nm**)((nint)(std.wf*)_This + 8) = _Al_;
		return _This;
	}

	internal static void vtl(std.ke._Reallocation_guard* _This) {
		// A non-null buffer at +4 means a reallocation did not complete. Its constructed elements
		// [+12, +16) are destroyed and the buffer, whose capacity is at +8, is freed so it does
		// not leak.
		if (*(int*)((nint)(std.ke._Reallocation_guard*)_This + 4) != 0) {
			uje(*(hw**)((nint)(std.ke._Reallocation_guard*)_This + 12), *(hw**)((nint)(std.ke._Reallocation_guard*)_This + 16), *(std.nm**)_This);
			ukp(*(std.nm**)_This, *(hw**)((nint)(std.ke._Reallocation_guard*)_This + 4), (uint)(*(int*)((nint)(std.ke._Reallocation_guard*)_This + 8)));
		}
	}

	internal static void ukp(std.nm* _Al, hw* _Ptr, uint _Count) {
		// Frees _Count * WrapperSize bytes; the allocator argument is not used.
		delete(_Ptr, _Count * WrapperSize);
	}

	internal static void vtm(std.ke* _This, hw* _Newvec, uint _Newsize, uint _Newcapacity) {
		hw** y;
		std.ue* v;
		hw** u, z;
		// Replaces the buffer. After qqv on the container, the old elements are destroyed and the
		// old storage freed with capacity (end - first) >> 4, but only if first is non-null. The
		// new pointers are then set: with _Newsize 3 and _Newcapacity 4, last = _Newvec + 48 and
		// end = _Newvec + 64.
		std.nm* x = uhg(_This);
		v = (std.ue*)_This;
		y = (hw**)v;
		z = (hw**)((nint)v + 4);
		u = (hw**)((nint)v + 8);
		qqv((std._Container_base0*)v);
		if (*(int*)y != 0) {
			uje(*y, *z, x);
			ukp(x, *y, (uint)(*(int*)u - *(int*)y >> 4));
		}
		*y = _Newvec;
		*(int*)z = (int)((nint)_Newvec + (int)_Newsize * 16);
		*(int*)u = (int)((nint)_Newvec + (int)_Newcapacity * 16);
	}

	internal static uint vtn(std.ke* _This, uint _Newsize) {
		uint z;
		// Growth rule: if capacity y plus half of it would exceed the maximum u, u is used.
		// Otherwise 1.5 × y is used, raised to _Newsize if that is smaller. For example y = 4
		// gives 6, but 7 when _Newsize is 7; y = 0 gives _Newsize.
		uint y = vtp(_This);
		uint v;
		uint u = vsn(_This);
		if (y > u - y / 2u) {
			z = u;
		} else {
			v = y + y / 2u;
			if (v < _Newsize) {
				z = _Newsize;
			} else {
				z = v;
			}
		}
		return z;
	}

	internal static hw* vto(std.nm* _This, uint _Count) {
		// Allocates storage for _Count elements through syt and syr.
		hw* z = (hw*)syr(syt(_Count));
		return z;
	}

	internal static uint vtp(std.ke* _This) {
		std.ue* _Mypair = (std.ue*)_This;
		// Capacity in 16-byte elements: a 64-byte span gives 4.
		return (uint)(*(int*)((nint)_Mypair + 8) - *(int*)_Mypair >> 4);
	}

	internal static void vtq(std.nm* A_0, hw* _Ptr, hw* A_2) {
		// Placement new at _Ptr, then qxr copy-constructs *A_2 there; vtx and vua do the same.
		qxr((hw*)@new(16u, (void*)_Ptr), vss(A_2));
	}

	/// <summary>
	/// Builds a copy of _Right in the uninitialised storage at _This: the header, then a copy of
	/// each string of the list.
	/// </summary>
	internal static hw* qxr(hw* _This, hw* _Right) {
		*(void**)_This = *(void**)_Right;
		// The header pointer is copied as a raw value. The vector slots are zeroed before
		// VecAssign so that it starts from an empty vector, not uninitialised memory. The count is
		// the byte span / sizeof(JpString), so 84 bytes of 28-byte strings gives 3.
		nuint* v = (nuint*)((byte*)_This + sizeof(void*));
		nuint* r = (nuint*)((byte*)_Right + sizeof(void*));
		v[0] = v[1] = v[2] = 0;
		VecAssign(v, (void*)r[0], (uint)((r[1] - r[0]) / (nuint)sizeof(JpString)), (uint)sizeof(JpString), JpStringCopy, null);
		return _This;
	}

	internal static hw* vts(hw** _It) {
		return *_It;
	}

	internal static hw** vtt(hw** _Arg) {
		return _Arg;
	}

	internal static void vtu(std.wf* _Dest_range, hw* A_1) {
		// Copy-constructs *A_1 at the range's last and moves last 16 bytes, so vtj can undo it if
		// a later step fails; vty does the same through vtx.
		vua(*(std.nm**)((nint)(std.wf*)_Dest_range + 8), ukv(*(hw**)((nint)(std.wf*)_Dest_range + 4)), vtz(A_1));
		*(int*)((nint)(std.wf*)_Dest_range + 4) = *(int*)((nint)(std.wf*)_Dest_range + 4) + 16;
	}

	internal static void vtv(std.ut* A_0, uint* A_1) {
		// The 4-byte version: copies one uint at last and moves last 4 bytes.
		vuc(*(std.pl**)((nint)(std.ut*)A_0 + 8), ung(*(uint**)((nint)(std.ut*)A_0 + 4)), vub(A_1));
		*(int*)((nint)(std.ut*)A_0 + 4) = *(int*)((nint)(std.ut*)A_0 + 4) + 4;
	}

	internal static uint* ung(uint* _Ptr) {
		return _Ptr;
	}

	internal static hw* vtw(hw* _Arg) {
		return _Arg;
	}

	internal static void vtx(std.nm* A_0, hw* _Ptr, hw* A_2) {
		qxr((hw*)@new(16u, (void*)_Ptr), vud(A_2));
	}

	internal static void vty(std.wf* _Dest_range, hw* A_1) {
		vtx(*(std.nm**)((nint)(std.wf*)_Dest_range + 8), ukv(*(hw**)((nint)(std.wf*)_Dest_range + 4)), vud(A_1));
		*(int*)((nint)(std.wf*)_Dest_range + 4) = *(int*)((nint)(std.wf*)_Dest_range + 4) + 16;
	}

	internal static hw* vtz(hw* _Arg) {
		return _Arg;
	}

	internal static void vua(std.nm* A_0, hw* _Ptr, hw* A_2) {
		qxr((hw*)@new(16u, (void*)_Ptr), vtz(A_2));
	}

	internal static uint* vub(uint* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Writes the 32-bit value into the placement storage at _Ptr.
	/// </summary>
	internal static void vuc(std.pl* A_0, uint* _Ptr, uint* A_2) {
		*(int*)@new(4u, (void*)_Ptr) = *(int*)vub(A_2);
	}

	internal static hw* vud(hw* _Arg) {
		return _Arg;
	}

	internal static void* @new(uint __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	internal static void delete(void* A_0, void* A_1, bf.__clr_placement_new_t A_2) {
	}

	internal static void* @new(uint __unnamed000, void* _Where, ct.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	internal static void delete(void* A_0, void* A_1, ct.__clr_placement_new_t A_2) {
	}

	internal static sbyte* SessionGetTempFileName(jpSession* a) {
		// Returns the session's pointer as is; vvx replaces it.
		return a->GetTempFileName();
	}

	/// <summary>
	/// The text of a JpString (the same as JpStringData).
	/// </summary>
	internal static sbyte* JpStringGetChars(JpString* a) {
		return JpStringData(a);
	}

	internal static void vvx(jpSession* a, sbyte* sTempFileName) {
		a->SetTempFileName(sTempFileName);
	}

	/// <summary>
	/// Writes the byte at +62 that GetShowSubProgress reads.
	/// </summary>
	internal static void vvy(jpMultiProgressTracker* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bShowSubProgress) {
		*(bool*)((nint)(jpMultiProgressTracker*)a + 62) = bShowSubProgress;
	}

	internal static sbyte* vvz(jpReadData* a) {
		// The string at +172 of the reader; vwb reads the one at +144, and xqq releases both.
		return JpStringGetChars((JpString*)((nint)(jpReadData*)a + 172));
	}

	internal static int vwa(jpReadData* a) {
		// A 32-bit value read directly at +200.
		return *(int*)((nint)(jpReadData*)a + 200);
	}

	internal static sbyte* vwb(jpReadData* a) {
		return JpStringGetChars((JpString*)((nint)(jpReadData*)a + 144));
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vwc(jpCalculationHandler* a) {
		// Any non-zero byte at +92 reads as true.
		return *(byte*)((nint)a + 92) != 0;
	}

	internal static sbyte* vwd(jpCalculationHandler* a) {
		// Follows the handler's jpReadData pointer, which must be non-null for this and the next
		// two readers.
		return vwb(a->pReadData);
	}

	internal static sbyte* vwe(jpCalculationHandler* a) {
		return vvz(a->pReadData);
	}

	internal static int vwf(jpCalculationHandler* a) {
		return vwa(a->pReadData);
	}

	internal static jpSession* vwg(jpCalculationHandler* a) {
		// Returns the handler's session pointer without taking ownership.
		return a->pSession;
	}

	/// <summary>@brief jpReadExcel deleting destructor thunk (frees 64 bytes when requested).</summary>
	internal static void* vwh(joinpoint_MS.jpReadExcel* a, uint A_0) {
		// Runs wsv and frees 64 bytes only when bit 0 of A_0 is set.
		wsv(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 64u);
		}
		return (void*)a;
	}

	/// <summary>
	/// jpReadExcel destructor: releases the file name at +28.
	/// </summary>
	internal static void wsv(joinpoint_MS.jpReadExcel* a) {
		JpStringDestroy((JpString*)((nint)a + 28));
	}

	/// <summary>@brief unique_ptr<jpCalculationHandler> destructor helper - frees the unique_ptr's pointee via virtual dtor.</summary>
	internal static void CalculationHandlerPtrDestroy(std.bbd* _This) {
		jpCalculationHandler* _Ptr = *(jpCalculationHandler**)_This;
		// An empty unique_ptr frees nothing. Passing 1 makes vwk both destroy the handler and free
		// its 244 bytes; the stored pointer is not cleared afterwards.
		if (_Ptr != null) {
			vwk(_Ptr, 1u);
		}
	}

	/// <summary>@brief unique_ptr<jpCalculationHandler> member unique_ptr(_Ptr) constructor - sets the stored pointer.</summary>
	internal static std.bbd* CalculationHandlerPtrInit(std.bbd* _This, jpCalculationHandler* _Ptr) {
		*(jpCalculationHandler**)_This = _Ptr;
		// Overwrites the stored pointer without releasing a previous one, so use it only on a
		// unique_ptr that holds nothing yet.
		return _This;
	}

	/// <summary>@brief jpCalculationHandler deleting destructor thunk - runs the destructor and, when requested, frees 244 bytes.</summary>
	internal static void* vwk(jpCalculationHandler* a, uint A_0) {
		// Runs xqg and then frees 244 bytes only when bit 0 of A_0 is set.
		xqg(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 244u);
		}
		return (void*)a;
	}

	/// <summary>
	/// jpCalculationHandler destructor: the data reader belongs to the handler and is deleted with
	/// it; the session is not.
	/// </summary>
	internal static void xqg(jpCalculationHandler* a) {
		jpReadData* reader = a->pReadData;
		// Passing 1 to vxi destroys the reader and frees its 324 bytes.
		if (reader != null) {
			vxi(reader, 1u);
		}
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, bi.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, bi.__clr_placement_new_t A_2) {
	}

	/// <summary>@brief Reads 1-byte boolean at +49 of jpClusterCompression.</summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool vxh(jpClusterCompression* a) {
		// Any non-zero byte at +49 reads as true.
		return *(byte*)((nint)a + 49) != 0;
	}

	/// <summary>@brief jpReadData deleting destructor thunk (frees 324 bytes when requested).</summary>
	internal static void* vxi(jpReadData* a, uint A_0) {
		xqq(a);
		if ((A_0 & 1u) != 0u) {
			delete((void*)a, 324u);
		}
		return (void*)a;
	}

	/// <summary>
	/// jpReadData destructor: releases its two strings (+144 and +172).
	/// </summary>
	internal static void xqq(jpReadData* a) {
		JpStringDestroy((JpString*)((nint)a + 144));
		JpStringDestroy((JpString*)((nint)a + 172));
	}

	/// <summary>@brief Placement new overload.</summary>
	internal static void* @new(uint __unnamed000, void* _Where, ar.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	/// <summary>@brief Placement delete.</summary>
	internal static void delete(void* A_0, void* A_1, ar.__clr_placement_new_t A_2) {
	}

	internal static int vxj(tm* _Tm, long* _Time) {
		return _localtime64_s(_Tm, _Time);
	}

	internal static int vyg(jpSession* a) {
		// The JpString vector starts 4 bytes into the hw at offset 324 of the session, past its
		// header; wan empties that same hw through rqt.
		return (int)rip((std.lf*)((nint)(jpSession*)a + 324 + 4));
	}

	internal static jpPrintOptions.Models GetPrintModels(jpPrintOptions* a) {
		return a->eModels;
	}

	internal static sbyte* vyi(jpCalcData* a) {
		// The text of the string at +100 of jpCalcData.
		return JpStringGetChars((JpString*)((nint)a + 100));
	}

	internal static void* @new(uint __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	internal static void delete(void* A_0, void* A_1, ab.__clr_placement_new_t A_2) {
	}

	internal static void* @new(uint __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002) {
		return _Where;
	}

	internal static void delete(void* A_0, void* A_1, ak.__clr_placement_new_t A_2) {
	}

	internal static int vzf(tm* _Tm, long* _Time) {
		return _localtime64_s(_Tm, _Time);
	}

	internal static sbyte* wac(SSVariable* a) {
		// Casts the variable directly to JpString, so this reads the string stored at offset 0.
		return JpStringData((JpString*)a);
	}

	internal static sbyte* wad(SSExportDict* a) {
		// The JpFileName at +188; xpr returns its full name.
		return xpr((JpFileName*)((nint)(SSExportDict*)a + 188));
	}

	/// <summary>
	/// The text of the first of the five names of a JpFileName (+4 with 4-byte pointers), the full name.
	/// </summary>
	internal static sbyte* xpr(JpFileName* a) {
		return JpStringGetChars(&a->sFullName);
	}

	internal static sbyte wae(SSExportDict* a) {
		// The signed byte at +6 is returned unchanged.
		return *(sbyte*)((nint)(SSExportDict*)a + 6);
	}

	internal static sbyte* waf(SSExportDict* a) {
		// The text of the string at +8.
		return JpStringData((JpString*)((nint)(SSExportDict*)a + 8));
	}

	internal static int wag(SSExportDict* a) {
		// Counts the variables of the wrapper at +556 through wdd and narrows the count to int.
		return (int)wdd((ql*)((nint)a + 556));
	}

	/// <summary>
	/// Number of variables in the wrapper's list (header, then a vector of SSVariable).
	/// </summary>
	internal static uint wdd(ql* a) {
		nuint* v = (nuint*)((byte*)a + sizeof(void*));
		// The byte span divided by sizeof(SSVariable); an empty list gives 0.
		return (uint)((v[1] - v[0]) / (nuint)sizeof(SSVariable));
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool wai(SSExportDict* a) {
		// Any non-zero byte at +5 reads as true.
		return *(byte*)((nint)(SSExportDict*)a + 5) != 0;
	}

	internal static void wak(jpVariable* a) {
		// Forwards to xrn, which runs Destroy; the variable's own storage is not freed.
		xrn(a);
	}

	/// <summary>
	/// jpVariable destructor: frees what the variable owns.
	/// </summary>
	internal static void xrn(jpVariable* a) {
		a->Destroy();
	}

	internal static void wam(jpSession* a) {
		// Empties the hv at +204, whose count vpq reports.
		uiu((hv*)((nint)(jpSession*)a + 204));
	}

	internal static void wan(jpSession* a) {
		// Empties the hw at +324, whose count vyg reports.
		rqt((hw*)((nint)(jpSession*)a + 324));
	}

	internal static void wao(jpSession* a) {
		// Empties the bool vector 4 bytes into the member at +248; wap does the same at +288 + 4.
		wce((std.kf*)((nint)(jpSession*)a + 248 + 4));
	}

	internal static void wap(jpSession* a) {
		wce((std.kf*)((nint)(jpSession*)a + 288 + 4));
	}

	internal static void waq(jpSession* a) {
		// Empties the vector 4 bytes into the member at +124 through wci.
		wci((std.kj*)((nint)(jpSession*)a + 124 + 4));
	}


	/// <summary>
	/// Empties the int list of an hv (header, then the vector); the storage is kept.
	/// </summary>
	internal static void uiu(hv* a) {
		nuint* v = (nuint*)((byte*)a + sizeof(void*));
		// Only last is moved back to first; the buffer and capacity are kept, and the ints need no
		// destruction.
		v[1] = v[0];
	}

	/// <summary>
	/// Empties the string list of an hw; the strings are destroyed, the storage is kept.
	/// </summary>
	internal static void rqt(hw* a) {
		nuint* v = (nuint*)((byte*)a + sizeof(void*));
		// Each string is destroyed before last is reset, so none is left unreleased; the buffer is
		// kept.
		VecDestroyRange((void*)v[0], (void*)v[1], (uint)sizeof(JpString), p => JpStringDestroy((JpString*)p));
		v[1] = v[0];
	}

	/// <summary>
	/// Empties a vector of bool: no words and a bit count of 0.
	/// </summary>
	internal static void wce(std.kf* a) {
		*((nuint*)a + 1) = *(nuint*)a;
		*((nuint*)a + 3) = 0;
	}

	/// <summary>
	/// Empties a vector of ib (excluded-point lists), destroying each one.
	/// </summary>
	internal static void wci(std.kj* a) {
		// For each WrapperSize element, the vector after its header is tidied with 84-byte
		// entries, each passed to qyd. Then last is reset to first, keeping the outer buffer.
		VecDestroyRange((void*)*(nuint*)a, (void*)*((nuint*)a + 1), WrapperSize, p => VecTidy((byte*)p + sizeof(void*), 84u, q => qyd((ExcludedDataPointValue*)q)));
		*((nuint*)a + 1) = *(nuint*)a;
	}
}
