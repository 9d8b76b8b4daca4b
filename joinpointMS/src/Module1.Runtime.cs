using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The C runtime and Win32 functions that the decompiled layer calls, written on the managed
/// runtime, and the Module1 members that the forms use.
/// </summary>
internal unsafe partial class Module1
{
    // ---- C runtime -------------------------------------------------------------------------

    /// <summary>operator new: an uninitialised block from the process heap (never null; a
    /// request of 0 bytes still gets a distinct block).</summary>
    internal static void* @new(uint _Size)
    {
        return Marshal.AllocHGlobal((IntPtr)Math.Max(_Size, 1u)).ToPointer();
    }

    /// <summary>Sized operator delete: frees a block from @new or calloc; the size is not needed.</summary>
    internal static void delete(void* _Block, uint _Size)
    {
        if (_Block != null)
        {
            Marshal.FreeHGlobal((IntPtr)_Block);
        }
    }

    /// <summary>A zeroed block of _Count elements of _Size bytes, freed with delete.</summary>
    internal static void* calloc(uint _Count, uint _Size)
    {
        uint bytes = _Count * _Size;
        void* block = @new(bytes);
        memset(block, 0, bytes);
        return block;
    }

    internal static void* memcpy(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    /// <summary>Like memcpy; the ranges may overlap (Buffer.MemoryCopy handles overlap).</summary>
    internal static void* memmove(void* _Dst, void* _Src, uint _Size)
    {
        Buffer.MemoryCopy(_Src, _Dst, _Size, _Size);
        return _Dst;
    }

    internal static void* memset(void* _Dst, int _Val, uint _Size)
    {
        byte* p = (byte*)_Dst;
        for (uint i = 0; i < _Size; i++)
        {
            p[i] = (byte)_Val;
        }
        return _Dst;
    }

    /// <summary>Compares bytes as unsigned values: negative, zero or positive.</summary>
    internal static int memcmp(void* _Buf1, void* _Buf2, uint _Size)
    {
        byte* a = (byte*)_Buf1;
        byte* b = (byte*)_Buf2;
        for (uint i = 0; i < _Size; i++)
        {
            if (a[i] != b[i])
            {
                return a[i] - b[i];
            }
        }
        return 0;
    }

    /// <summary>Number of 2-byte characters before the terminator.</summary>
    internal static uint wcslen(char* _Str)
    {
        uint n = 0;
        while (_Str[n] != '\0')
        {
            n++;
        }
        return n;
    }

    internal static double pow(double _X, double _Y)
    {
        return Math.Pow(_X, _Y);
    }

    /// <summary>The C runtime's classes: FP_ZERO 0, FP_INFINITE 1, FP_NAN 2, FP_NORMAL -1,
    /// FP_SUBNORMAL -2.</summary>
    internal static int fpclassify(double _X)
    {
        if (double.IsNaN(_X)) return 2;
        if (double.IsInfinity(_X)) return 1;
        if (_X == 0.0) return 0;
        return Math.Abs(_X) < 2.2250738585072014E-308 ? -2 : -1;
    }

    /// <summary>
    /// Fills the C struct tm (nine ints: sec, min, hour, mday, mon 0-11, year since 1900,
    /// wday 0 = Sunday, yday 0-365, isdst) with the local time of _Time (seconds since 1970 UTC).
    /// Returns 0.
    /// </summary>
    internal static int _localtime64_s(tm* _Tm, long* _Time)
    {
        DateTime t = DateTimeOffset.FromUnixTimeSeconds(*_Time).LocalDateTime;
        int* f = (int*)_Tm;
        f[0] = t.Second;
        f[1] = t.Minute;
        f[2] = t.Hour;
        f[3] = t.Day;
        f[4] = t.Month - 1;
        f[5] = t.Year - 1900;
        f[6] = (int)t.DayOfWeek;
        f[7] = t.DayOfYear - 1;
        f[8] = TimeZoneInfo.Local.IsDaylightSavingTime(t) ? 1 : 0;
        return 0;
    }

    /// <summary>The runtime's handler for a corrupt argument: it does not return.</summary>
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new InvalidOperationException("Invalid parameter passed to a runtime function.");
    }

    /// <summary>An exception_ptr is a pair of pointers; with no reference count here, a copy
    /// takes both.</summary>
    internal static void __ExceptionPtrCopy(std.exception_ptr* _Dest, std.exception_ptr* _Src)
    {
        ((void**)_Dest)[0] = ((void**)_Src)[0];
        ((void**)_Dest)[1] = ((void**)_Src)[1];
    }

    internal static void __ExceptionPtrDestroy(std.exception_ptr* _Ptr)
    {
        ((void**)_Ptr)[0] = null;
        ((void**)_Ptr)[1] = null;
    }

    /// <summary>A critical section is a managed monitor object, held by a GCHandle stored in
    /// the section's first pointer-size field.</summary>
    internal static void InitializeCriticalSection(_RTL_CRITICAL_SECTION* _CriticalSection)
    {
        *(IntPtr*)_CriticalSection = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
    }

    internal static int atoi(sbyte* _String)
    {
        return (int)ParseLeadingNumber(_String, false);
    }

    internal static double atof(sbyte* _String)
    {
        return ParseLeadingNumber(_String, true);
    }

    /// <summary>
    /// Like the C functions: leading white space is skipped, then the longest prefix that forms
    /// a number is read; no number gives 0. atoi stops at the first non-digit.
    /// </summary>
    private static double ParseLeadingNumber(sbyte* _String, bool bFloat)
    {
        string s = new string(_String).TrimStart();
        int end = 0;
        if (end < s.Length && (s[end] == '+' || s[end] == '-')) end++;
        while (end < s.Length && char.IsDigit(s[end])) end++;
        if (bFloat)
        {
            if (end < s.Length && s[end] == '.')
            {
                end++;
                while (end < s.Length && char.IsDigit(s[end])) end++;
            }
            int mantissa = end;
            if (end < s.Length && (s[end] == 'e' || s[end] == 'E'))
            {
                end++;
                if (end < s.Length && (s[end] == '+' || s[end] == '-')) end++;
                int digits = end;
                while (end < s.Length && char.IsDigit(s[end])) end++;
                if (end == digits) end = mantissa;
            }
        }
        double value;
        if (!double.TryParse(s.Substring(0, end), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
        {
            return 0.0;
        }
        return bFloat ? value : Math.Max(int.MinValue, Math.Min(int.MaxValue, value));
    }

    private static Random gRandom = new Random(1);

    /// <summary>A pseudo-random number from 0 to 32767 (RAND_MAX).</summary>
    internal static int rand()
    {
        return gRandom.Next(32768);
    }

    // ---- std::vector and std::string on the 64-bit layout (see the team conventions) ------------
    // A vector is three pointers first/last/end at 0, sizeof(void*), 2*sizeof(void*). A string is
    // a 16-byte buffer (or the heap pointer when capacity >= 16), size at +16, capacity after it.

    internal delegate void VecElementCopy(void* _Dest, void* _Src);
    internal delegate void VecElementDestroy(void* _Ptr);

    internal static void VecDestroyRange(void* _First, void* _Last, uint _Size, VecElementDestroy destroy)
    {
        for (byte* p = (byte*)_First; destroy != null && p < (byte*)_Last; p += _Size)
        {
            destroy(p);
        }
    }

    /// <summary>Copy-constructs _Count elements from _Src into raw storage at _Dest (bytes when
    /// copy is null).</summary>
    internal static void VecCopyRange(void* _Src, uint _Count, void* _Dest, uint _Size, VecElementCopy copy)
    {
        if (copy == null)
        {
            memmove(_Dest, _Src, _Count * _Size);
            return;
        }
        for (uint i = 0; i < _Count; i++)
        {
            copy((byte*)_Dest + i * _Size, (byte*)_Src + i * _Size);
        }
    }

    /// <summary>Destroys the elements and frees the storage; the vector is left empty.</summary>
    internal static void VecTidy(void* _Vec, uint _Size, VecElementDestroy destroy)
    {
        byte** v = (byte**)_Vec;
        if (v[0] != null)
        {
            VecDestroyRange(v[0], v[1], _Size, destroy);
            delete(v[0], (uint)(v[2] - v[0]));
        }
        v[0] = v[1] = v[2] = null;
    }

    /// <summary>Replaces the contents with copies of _Count elements at _Src, which must not lie
    /// inside this vector.</summary>
    internal static void VecAssign(void* _Vec, void* _Src, uint _Count, uint _Size, VecElementCopy copy, VecElementDestroy destroy)
    {
        byte** v = (byte**)_Vec;
        VecDestroyRange(v[0], v[1], _Size, destroy);
        v[1] = v[0];
        if ((ulong)(v[2] - v[0]) < (ulong)_Count * _Size)
        {
            VecTidy(_Vec, _Size, null);
            v[0] = v[1] = (byte*)@new(_Count * _Size);
            v[2] = v[0] + _Count * _Size;
        }
        VecCopyRange(_Src, _Count, v[0], _Size, copy);
        v[1] = v[0] + _Count * _Size;
    }

    /// <summary>The new capacity for _Newsize elements: 1.5 times the old one, at least
    /// _Newsize.</summary>
    internal static uint VecGrowTo(void* _Vec, uint _Newsize, uint _Size)
    {
        byte** v = (byte**)_Vec;
        uint capacity = (uint)((v[2] - v[0]) / _Size);
        uint geometric = capacity + capacity / 2;
        return geometric < _Newsize ? _Newsize : geometric;
    }

    /// <summary>Moves the elements (bitwise) into a block of _Newcapacity elements.</summary>
    internal static void VecReallocate(void* _Vec, uint _Newcapacity, uint _Size)
    {
        byte** v = (byte**)_Vec;
        uint count = (uint)((v[1] - v[0]) / _Size);
        byte* block = (byte*)@new(_Newcapacity * _Size);
        memcpy(block, v[0], count * _Size);
        if (v[0] != null)
        {
            delete(v[0], (uint)(v[2] - v[0]));
        }
        v[0] = block;
        v[1] = block + count * _Size;
        v[2] = block + _Newcapacity * _Size;
    }

    /// <summary>Inserts a copy of *_Val before _Where when the storage is full: the copy is built
    /// in a new block first (so _Val may point into this vector), then the old elements move
    /// around it. Returns the new element.</summary>
    internal static void* VecEmplaceReallocate(void* _Vec, void* _Where, void* _Val, uint _Size, VecElementCopy copy)
    {
        byte** v = (byte**)_Vec;
        uint count = (uint)((v[1] - v[0]) / _Size);
        uint before = (uint)(((byte*)_Where - v[0]) / _Size);
        uint capacity = VecGrowTo(_Vec, count + 1, _Size);
        byte* block = (byte*)@new(capacity * _Size);
        VecCopyRange(_Val, 1, block + before * _Size, _Size, copy);
        memcpy(block, v[0], before * _Size);
        memcpy(block + (before + 1) * _Size, v[0] + before * _Size, (count - before) * _Size);
        if (v[0] != null)
        {
            delete(v[0], (uint)(v[2] - v[0]));
        }
        v[0] = block;
        v[1] = block + (count + 1) * _Size;
        v[2] = block + capacity * _Size;
        return block + before * _Size;
    }

    /// <summary>Appends a copy of *_Val (reallocating when full); returns the new element.</summary>
    internal static void* VecPushBack(void* _Vec, void* _Val, uint _Size, VecElementCopy copy)
    {
        byte** v = (byte**)_Vec;
        if (v[1] == v[2])
        {
            return VecEmplaceReallocate(_Vec, v[1], _Val, _Size, copy);
        }
        byte* slot = v[1];
        VecCopyRange(_Val, 1, slot, _Size, copy);
        v[1] = slot + _Size;
        return slot;
    }

    /// <summary>Builds a copy of the vector _Src in the uninitialised storage at _Dest.</summary>
    internal static void VecCopyConstruct(void* _Dest, void* _Src, uint _Size, VecElementCopy copy)
    {
        byte** s = (byte**)_Src;
        ((byte**)_Dest)[0] = ((byte**)_Dest)[1] = ((byte**)_Dest)[2] = null;
        VecAssign(_Dest, s[0], (uint)((s[1] - s[0]) / _Size), _Size, copy, null);
    }

    /// <summary>Copy-constructs a vector of JpString (std.lf).</summary>
    internal static void LfCopy(void* _Dest, void* _Src)
    {
        VecCopyConstruct(_Dest, _Src, (uint)sizeof(JpString), JpStringCopy);
    }

    /// <summary>Destroys a vector of JpString (std.lf).</summary>
    internal static void LfDestroy(void* _Ptr)
    {
        VecTidy(_Ptr, (uint)sizeof(JpString), p => JpStringDestroy((JpString*)p));
    }

    /// <summary>Bytes of a two-letter wrapper (hv, hw, ii, ib, ...): a pointer-size header and a
    /// vector.</summary>
    internal static uint WrapperSize
    {
        get { return (uint)(4 * sizeof(void*)); }
    }

    /// <summary>Copy-constructs a JpString on raw storage: zeroed, then assigned by JpStringAssign.</summary>
    internal static void JpStringCopy(void* _Dest, void* _Src)
    {
        JpStringAssign((JpString*)memset(_Dest, 0, (uint)sizeof(JpString)), (JpString*)_Src);
    }

    /// <summary>Destroys an hw (header and vector of JpStrings).</summary>
    internal static void HwDestroy(void* _Ptr)
    {
        VecTidy((byte*)_Ptr + sizeof(void*), (uint)sizeof(JpString), p => JpStringDestroy((JpString*)p));
    }

    internal static sbyte* StringData(std.hd* _Str)
    {
        return _Str->_Myres >= 16 ? *(sbyte**)_Str : (sbyte*)_Str;
    }

    /// <summary>An empty string in its inline buffer.</summary>
    internal static std.hd* StringInit(std.hd* _Str)
    {
        *(sbyte*)_Str = 0;
        _Str->_Mysize = 0;
        _Str->_Myres = 15;
        return _Str;
    }

    /// <summary>Makes room for _Newsize characters (plus the terminator), keeping the text.</summary>
    internal static void StringReserve(std.hd* _Str, nuint _Newsize)
    {
        if (_Newsize <= _Str->_Myres)
        {
            return;
        }
        nuint capacity = (nuint)Math.Max((ulong)_Newsize, (ulong)(_Str->_Myres + _Str->_Myres / 2));
        sbyte* block = (sbyte*)@new((uint)capacity + 1);
        memcpy(block, StringData(_Str), (uint)_Str->_Mysize + 1);
        if (_Str->_Myres >= 16)
        {
            delete(*(sbyte**)_Str, (uint)_Str->_Myres + 1);
        }
        *(sbyte**)_Str = block;
        _Str->_Myres = capacity;
    }

    /// <summary>Sets the size and writes the terminator.</summary>
    internal static void StringSetSize(std.hd* _Str, nuint _Newsize)
    {
        _Str->_Mysize = _Newsize;
        StringData(_Str)[_Newsize] = 0;
    }

    /// <summary>Replaces the text with _Count characters at _Ptr (which may lie in the string).</summary>
    internal static std.hd* StringAssign(std.hd* _Str, sbyte* _Ptr, uint _Count)
    {
        StringReserve(_Str, _Count);
        memmove(StringData(_Str), _Ptr, _Count);
        StringSetSize(_Str, _Count);
        return _Str;
    }

    /// <summary>Appends _Count copies of _Ch.</summary>
    internal static std.hd* StringAppend(std.hd* _Str, uint _Count, sbyte _Ch)
    {
        nuint size = _Str->_Mysize;
        StringReserve(_Str, size + _Count);
        memset(StringData(_Str) + size, _Ch, _Count);
        StringSetSize(_Str, size + _Count);
        return _Str;
    }

    /// <summary>Frees the heap buffer, if any, and leaves an empty string.</summary>
    internal static void StringDestroy(std.hd* _Str)
    {
        if (_Str->_Myres >= 16)
        {
            delete(*(sbyte**)_Str, (uint)_Str->_Myres + 1);
        }
        StringInit(_Str);
    }

    internal static uint strlen(sbyte* _Str)
    {
        uint n = 0;
        while (_Str[n] != 0)
        {
            n++;
        }
        return n;
    }

    /// <summary>
    /// The export writers (ExportData, ExportModelSelection, ExportSelectionResults,
    /// ExportFinalSelectedModel, ExportMadwdResults, ExportRunSummary, ExportApc,
    /// ExportModelEstimates, WriteAapc) write the handler's results to a
    /// text file or, when their exporter is bound to an Excel writer, to a workbook. Excel is not
    /// installed here (the dialog's Excel page is removed), so that branch stops here rather than
    /// write a partial workbook.
    /// </summary>
    internal static void ExportNotAvailable(string sWhat)
    {
        throw new NotSupportedException("Exporting " + sWhat + " is not possible: Excel is not installed.");
    }

    // ---- Win32 -----------------------------------------------------------------------------

    internal const uint BUTTONDOWN = 0xA1; // WM_NCLBUTTONDOWN
    internal const uint CAPTION = 2;       // HTCAPTION

    /// <summary>
    /// The managed drag in SendMessageW needs the mouse capture kept: it is what brings the
    /// button release back to this window, so nothing is released here.
    /// </summary>
    internal static int ReleaseCapture()
    {
        return 1;
    }

    /// <summary>The forms pass the window handle as an int.</summary>
    internal static int SendMessage(int hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageW((HWND__*)(nint)hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Only a left press on the caption is handled: the window that holds hWnd is moved with
    /// the mouse until the left button is released, as the system's move loop does.
    /// </summary>
    internal static int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        Control control = Control.FromHandle((IntPtr)hWnd);
        Form form = control == null ? null : control.TopLevelControl as Form;
        if (Msg != BUTTONDOWN || wParam != CAPTION || form == null)
        {
            return 0;
        }
        Point start = Control.MousePosition;
        Point origin = form.Location;
        while ((Control.MouseButtons & MouseButtons.Left) != 0 && !form.IsDisposed)
        {
            Point now = Control.MousePosition;
            form.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return 0;
    }

    private static FileStream gInstanceLock;

    /// <summary>
    /// True when no other instance of the program runs. The check is an exclusive lock on a
    /// file in the temp folder named after the executable, held for the life of the process (a
    /// named Mutex is not seen across processes under Mono). The arguments are not used here.
    /// </summary>
    internal static bool CheckOneInstance(string[] args)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".instance");
        FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        try
        {
            stream.Lock(0, 1);
        }
        catch (IOException)
        {
            stream.Dispose();
            return false;
        }
        gInstanceLock = stream;
        return true;
    }

    // ---- Module1 members that the forms use --------------------------------------------------

    internal static bool gbAapcToExcel;              // WriteAapc writes through gpAapcExcelWriter, not a file
    internal static jpWriteExcel* gpAapcExcelWriter; // Excel writer handed to WriteAapc by ExportAapcToExcel
    internal static bool gbMultiSessionExecute;      // a multi-session execute is in progress
    internal static bool gbDebugLogOn;               // debug log switched on

    internal static readonly char[] HELP_PDF = "Help.pdf".ToCharArray();
    internal static readonly char[] VARIANCE_COVARIANCE_MATRIX_NAME = "Variance-Covariance Matrix".ToCharArray();
    internal static readonly char[] TYPEI_ERROR_MESSAGE = ("Choosing a new random seed changes the permutations, and picking a seed after seeing "
        + "the results can raise the Type I error rate of the permutation tests.  Do you want to generate a new seed?").ToCharArray();

    internal const int MIN_RESAMPLES = 1000;
    internal const int MAX_RESAMPLES = 99999;
    /// <summary>Observations left out at each end when choosing the last observation before a jump.</summary>
    internal const int OBS_FROM_ENDS_FOR_JUMP = 2;
    /// <summary>Fewest observations for a jump model: at least one candidate between the ends.</summary>
    internal const int MIN_OBS_FOR_JUMP = 2 * OBS_FROM_ENDS_FOR_JUMP + 1;
    /// <summary>Offset of a new window from the one it is opened from.</summary>
    internal const int LEFT_OFFSET = 20;
    internal const int TOP_OFFSET = 20;
    internal static readonly bool CLUSTER_ENABLED = true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool JpIO_FileExists(sbyte* sFileName)
    {
        return File.Exists(new string(sFileName));
    }

    /// <summary>Deletes the session's temporary file, if there is one.</summary>
    internal static void DeleteTmpFile(sbyte* sTmpFileName)
    {
        if (sTmpFileName != null && File.Exists(new string(sTmpFileName)))
        {
            File.Delete(new string(sTmpFileName));
        }
    }

    internal static void* DeleteExportOptions(DataExportOptions* options, uint flags)
    {
        return DeleteDataExportOptions(options, flags);
    }

    internal static void Clear_JpString(JpString* text)
    {
        ClearString(text);
    }

    internal static void set_JpString(JpString* text, sbyte* sText)
    {
        JpStringAssign(text, sText);
    }

    /// <summary>Whether the session performs a comparison.</summary>
    internal static int jpPC(jpSession* pSession)
    {
        return SessionGetNumVar(pSession, jpSession.NumericVar.VAR_PERFORM_COMPARISON);
    }

    /// <summary>
    /// The default maximum number of joinpoints for nObs observations: one joinpoint for every
    /// five observations past the first two, at most 5 (0 below 7 observations). The flag is
    /// not used by this rule.
    /// </summary>
    internal static short GetEstimatedMaxJPs(short nObs, [MarshalAs(UnmanagedType.U1)] bool bFlag)
    {
        return (short)Math.Max(0, Math.Min(5, (nObs - 2) / 5));
    }

    internal static void SetProgressCancel(jpProgressTracker* tracker, [MarshalAs(UnmanagedType.U1)] bool bCancel)
    {
        tracker->bCancel = bCancel;
    }

    internal static void RequestCancellation(jpMultiProgressTracker* tracker, [MarshalAs(UnmanagedType.U1)] bool bCancel)
    {
        SetProgressCancel(&tracker->Base, bCancel);
    }

    /// <summary>Sets the number of cohorts to track, none done, every thread idle, and clears the
    /// cancel and error flags.</summary>
    internal static void Init_jpMultiProgressTracker(jpMultiProgressTracker* tracker, int iNumOfCohorts)
    {
        tracker->iNumOfCohorts = iNumOfCohorts;
        tracker->iNumCohortsDone = 0;
        for (int i = 0; i < jpMultiProgressTracker.MAX_THREADS; i++)
        {
            tracker->aiThreadCohort[i] = -1;
            tracker->aiThreadProgress[i] = 0;
        }
        tracker->Base.bCancel = false;
        tracker->Base.bExceptionThrown = false;
    }

    /// <summary>Opens a web page in the system's browser (the addresses of the FAQ, website and
    /// technical support links); a page with no address set, or no browser to open it, shows a
    /// message instead.</summary>
    internal static void LoadWebPage(WebPages ePage)
    {
        string url = "";
        switch (ePage)
        {
        case WebPages.FAQ:
            url = joinpoint_MS.dlgNagWarning.FAQ_URL;
            break;
        case WebPages.JoinpointHome:
            url = joinpoint_MS.frmAbout.WEBSITE_URL;
            break;
        case WebPages.TechSupport:
            url = joinpoint_MS.frmAbout.TECH_SUPPORT_URL;
            break;
        }
        if (url.Length > 0)
        {
            try
            {
                Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show("Could not load the web page " + url + ": no browser was found to open it.", "Unable to Load Web Page!", MessageBoxButtons.OK);
            }
        }
        else
        {
            MessageBox.Show("Could not load the web page: no address is set for " + ePage + ".", "Unable to Load Web Page!", MessageBoxButtons.OK);
        }
    }
}

/// <summary>Web pages opened by LoadWebPage; the WebPage* names are the same pages.</summary>
public enum WebPages
{
    FAQ,
    JoinpointHome,
    SampleAnalysis,
    Surveillance,
    TechSupport,
    LANVELINHome,
    VideoTutorials,
    WebPageFAQ = FAQ,
    WebPageJoinpointHome = JoinpointHome,
    WebPageSampleAnalysis = SampleAnalysis,
    WebPageSurveillance = Surveillance,
    WebPageTechSupport = TechSupport
}
