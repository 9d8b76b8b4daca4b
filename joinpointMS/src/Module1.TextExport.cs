/*
 * Writes regression results as delimited text files, and provides raw-memory helpers for the
 * native records behind them. The three Export methods each open one TextExport and format cells
 * and headers from DataExportOptions. The ToExcel wrappers first bind pWriteExcel and set bExcel,
 * and each export checks that flag before it writes anything. A TextExport table is started with
 * Table and filled with Row; its header line is written on the first row or at Dispose, so each
 * using block must end before the file is complete. The other helpers read fields at fixed byte
 * offsets, copy or tear down fixed-size records, throw ArgumentOutOfRangeException for bad vector
 * subscripts, and open help online or from a PDF.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;


internal partial class Module1
{
    /// <summary>
    /// Copies _Count segments front to back through tvr and returns the address just past the last
    /// one written. With _Count 0 nothing is touched and _Dest comes back unchanged. Example: 3
    /// segments written from address 1000 end at 1000 + 3 × 144 = 1432.
    /// </summary>
    internal unsafe static jpLineSegment* CopyLineSegments(jpLineSegment* _First, uint _Count, jpLineSegment* _Dest)
    {
        while (_Count != 0)
        {
            tvr(_Dest, _First);
            // 144 is the segment's byte size. Both pointers advance by the same amount, so record
            // k of the source lands in record k of the destination.
            _Dest = (jpLineSegment*)((byte*)_Dest + 144);
            _First = (jpLineSegment*)((byte*)_First + 144);
            _Count--;
        }
        return _Dest;
    }

    /// <summary>
    /// Copies one line segment; the record holds only values.
    /// </summary>
    internal unsafe static void tvr(jpLineSegment* _Dest, jpLineSegment* _Source)
    {
        *_Dest = *_Source;
    }
    internal unsafe static jpEstValue* DerefEstValue(jpEstValue** _Val)
    {
        return *_Val;
    }
    /// <summary>
    /// Forwards to txe, so the result is _Dest + _Count.
    /// </summary>
    internal unsafe static jpEstValue* CopyEstValues(jpEstValue* _First, uint _Count, jpEstValue* _Dest)
    {
        return txe(_First, _Count, _Dest);
    }

    /// <summary>
    /// Copies _Count records (values only) and returns the end of the destination.
    /// </summary>
    internal unsafe static jpEstValue* txe(jpEstValue* _First, uint _Count, jpEstValue* _Dest)
    {
        // The byte count is the record count times sizeof(jpEstValue), moved as one block with no
        // per-record copy step.
        memmove(_Dest, _First, _Count * (uint)sizeof(jpEstValue));
        return _Dest + _Count;
    }
    internal unsafe static jpBetaCoefficient* DerefBetaCoefficient(jpBetaCoefficient** _Val)
    {
        return *_Val;
    }
    internal unsafe static jpBetaCoefficient* CopyBetaCoefficients(jpBetaCoefficient* _First, uint _Count, jpBetaCoefficient* _Dest)
    {
        return txi(_First, _Count, _Dest);
    }

    /// <summary>
    /// The same block copy as txe, for beta coefficients: bytes = _Count ×
    /// sizeof(jpBetaCoefficient), and the result is the end of the written range.
    /// </summary>
    internal unsafe static jpBetaCoefficient* txi(jpBetaCoefficient* _First, uint _Count, jpBetaCoefficient* _Dest)
    {
        memmove(_Dest, _First, _Count * (uint)sizeof(jpBetaCoefficient));
        return _Dest + _Count;
    }
    internal unsafe static short* CopyShorts(short* _First, uint _Count, short* _Dest)
    {
        return txm(_First, _Count, _Dest);
    }

    /// <summary>
    /// Block copy of shorts at 2 bytes each: 5 shorts move 10 bytes, and the result is _Dest + 5.
    /// </summary>
    internal unsafe static short* txm(short* _First, uint _Count, short* _Dest)
    {
        memmove(_Dest, _First, _Count * 2u);
        return _Dest + _Count;
    }
    /// <summary>
    /// Byte size of _Count FTest records of 88 bytes each. 48806446 is the largest count whose size
    /// fits a uint: 48806446 × 88 = 4294967248, while one more gives 4294967336, past 4294967295.
    /// Larger counts go to qqs before the multiply.
    /// </summary>
    internal static uint GetFTestAllocSize(uint _Count)
    {
        uint num;
        if (_Count > 48806446u)
        {
            qqs();
        }
        num = _Count * 88;
        return num;
    }
    /// <summary>
    /// The same for 536-byte tables: 8012998 × 536 = 4294966928 fits a uint, but 8012999 × 536 =
    /// 4294967464 does not, so larger counts go to qqs first.
    /// </summary>
    internal static uint GetTableAllocSize(uint _Count)
    {
        uint num;
        if (_Count > 8012998u)
        {
            qqs();
        }
        num = _Count * 536;
        return num;
    }
    /// <summary>
    /// Runs the teardown toh, then frees the 88-byte block only when bit 0 of flags is set. With
    /// flags 0 the storage is left to whoever holds it. Returns test either way.
    /// </summary>
    internal unsafe static void* DestroyFTest(jpFTest* test, uint flags)
    {
        toh(test);
        if ((flags & 1) != 0)
        {
            delete(test, 88u);
        }
        return test;
    }
    /// <summary>
    /// The same for a table: rcn tears down the members, and the 536-byte block is freed only when
    /// bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyTable(jpTable* table, uint flags)
    {
        rcn(table);
        if ((flags & 1) != 0)
        {
            delete(table, 536u);
        }
        return table;
    }

    /// <summary>
    /// jpTable destructor: releases the members that trw copies (matrices, value lists, strings,
    /// the action data and the column-vector arrays), at the same offsets.
    /// </summary>
    internal unsafe static void rcn(jpTable* table)
    {
        byte* t = (byte*)table;
        // Seven GeneralMatrix members, each torn down by xhm.
        foreach (int offset in new int[] { 0, 24, 160, 184, 208, 232, 316 })
        {
            xhm((GeneralMatrix*)(t + offset));
        }
        // Seven vectors, each starting 4 bytes past its offset, released by VecTidy with element
        // size 1 and no per-element teardown.
        foreach (int offset in new int[] { 48, 64, 80, 96, 112, 128, 144 })
        {
            VecTidy(t + offset + 4, 1u, null);
        }
        JpStringDestroy((JpString*)(t + 260));
        JpStringDestroy((JpString*)(t + 288));
        // Four std string members, each released by StringDestroy.
        foreach (int offset in new int[] { 356, 428, 452, 476 })
        {
            StringDestroy((std.hd*)(t + offset));
        }
        qyy((JoinPTActionData*)(t + 380));
        // The two kb members at 512 and 520, the last fields before the 536-byte end.
        rra((kb*)(t + 512));
        rra((kb*)(t + 520));
    }
    internal unsafe static jpFTest* ForwardFTest(jpFTest* _Arg)
    {
        return _Arg;
    }
    internal unsafe static jpTable* ForwardTable(jpTable* _Arg)
    {
        return _Arg;
    }
    internal unsafe static void ConstructTable(std.ti* allocator, jpTable* _Ptr, jpTable* table)
    {
        red((jpTable*)@new(536u, _Ptr), ForwardTable(table));
    }

    /// <summary>
    /// Copy-constructs a table on raw storage: zeroed (empty members), then assigned by trw.
    /// </summary>
    internal unsafe static jpTable* red(jpTable* _Ptr, jpTable* table)
    {
        // memset returns _Ptr, so trw receives the zeroed block, and its result is the new table.
        return trw((jpTable*)memset(_Ptr, 0, 536u), table);
    }
    /// <summary>
    /// This placement form allocates nothing and hands back _Where, so the object is built in the
    /// caller's storage. The matching delete overloads do nothing.
    /// </summary>
    internal unsafe static void* @new(uint size, void* _Where, cu.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void delete(void* memory, void* place, cu.__clr_placement_new_t tag)
    {
    }
    internal unsafe static void SetTokenizerDelimiter(JpStringTokenizer* tokenizer, sbyte* sDelimiter)
    {
        xkf(tokenizer, sDelimiter);
    }

    internal unsafe static void xkf(JpStringTokenizer* tokenizer, sbyte* sDelimiter)
    {
        JpStringAssign(&tokenizer->sDelimiter, sDelimiter);
    }
    /// <summary>
    /// Writes 0 to the int at byte 4 of the matrix; no other field and no storage is touched.
    /// </summary>
    internal unsafe static void ResetGeneralMatrix(GeneralMatrix* matrix)
    {
        *(int*)((byte*)matrix + 4) = 0;
    }
    /// <summary>
    /// The estimate is the double at byte 8 of the record, the statistic the double at byte 24, and
    /// the flag the byte at 32, where any non-zero byte reads as true.
    /// </summary>
    internal unsafe static double GetBetaEstimate(jpBetaCoefficient* coefficient)
    {
        return *(double*)((byte*)coefficient + 8);
    }
    internal unsafe static double GetBetaStatistic(jpBetaCoefficient* coefficient)
    {
        return *(double*)((byte*)coefficient + 24);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetBetaFlag(jpBetaCoefficient* coefficient)
    {
        return *(byte*)((byte*)coefficient + 32) != 0;
    }
    /// <summary>
    /// This is a pointer cast only. The beta accessors then read the segment's own bytes at offsets
    /// 8, 24 and 32.
    /// </summary>
    internal unsafe static jpBetaCoefficient* SegmentAsBetaCoefficient(jpLineSegment* segment)
    {
        return (jpBetaCoefficient*)segment;
    }
    /// <summary>
    /// Reads the double at byte 176 of the calc data.
    /// </summary>
    internal unsafe static double GetCalcDataValue(jpCalcData* data)
    {
        return *(double*)((byte*)data + 176);
    }
    /// <summary>
    /// Stores the handler, then zeroes the writer pointer and the flag bExcel.
    /// </summary>
    internal unsafe static Joinpoint_MS_ExcelFuncs.jpTextReport* InitTextReport(Joinpoint_MS_ExcelFuncs.jpTextReport* report, jpCalcHandler* Handler)
    {
        report->pHandler = Handler;
        report->pWriteExcel = null;
        report->bExcel = false;
        return report;
    }
    /// <summary>
    /// The writer pointer and the flag bExcel are set before ExportRunSummary runs, so the export
    /// sees a report that is already bound to pWriteExcel. The same two steps come before ExportApc and
    /// ExportModelEstimates in the other exports.
    /// </summary>
    internal unsafe static void ExportToExcel(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions, jpWriteExcel* pWriteExcel)
    {
        report->pWriteExcel = pWriteExcel;
        report->bExcel = true;
        ExportRunSummary(report, sFileName, ExportOptions, true);
    }
    /// <summary>
    /// Erasing from offset 0 leaves an empty text.
    /// </summary>
    internal unsafe static void ClearString(JpString* text)
    {
        JpStringErase(text, 0);
    }

    /// <summary>
    /// Cuts the text at _Off (erase from _Off to the end).
    /// </summary>
    internal unsafe static void JpStringErase(JpString* text, uint _Off)
    {
        // Offsets at or beyond the current size change nothing. For a 5-character text, _Off 2
        // leaves 2 characters, while _Off 5 or 7 leaves all 5.
        if (_Off < text->_Str._Mysize)
        {
            StringSetSize(&text->_Str, _Off);
        }
    }
    /// <summary>
    /// ExportApc tests report-&gt;bExcel, which is set just before the call, so that test always
    /// sees true on this path.
    /// </summary>
    internal unsafe static void ExportTableToExcel(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions, jpWriteExcel* pWriteExcel)
    {
        report->pWriteExcel = pWriteExcel;
        report->bExcel = true;
        ExportApc(report, sFileName, ExportOptions);
    }
    /// <summary>
    /// Only the string sFileName is torn down here; the block itself is released by
    /// DeleteDataExportOptions.
    /// </summary>
    internal unsafe static void DestroyDataExportOptions(DataExportOptions* options)
    {
        JpStringDestroy(&options->sFileName);
    }
    /// <summary>
    /// Same binding as ExportToExcel; bCombineModelAndAPC passes on to ExportModelEstimates
    /// unchanged.
    /// </summary>
    internal unsafe static void ExportModelAndApcToExcel(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions, [MarshalAs(UnmanagedType.U1)] bool bCombineModelAndAPC, jpWriteExcel* pWriteExcel)
    {
        report->pWriteExcel = pWriteExcel;
        report->bExcel = true;
        ExportModelEstimates(report, sFileName, ExportOptions, bCombineModelAndAPC);
    }

    /// <summary>
    /// The run summary (*.Export.Run.Summary): the run's settings, then each cohort's number of
    /// observations and final selected model, or why it has none. ExportToExcel passes bExcel
    /// for the whole workbook, which needs Excel (see ExportNotAvailable).
    /// </summary>
    internal unsafe static void ExportRunSummary(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions, [MarshalAs(UnmanagedType.U1)] bool bExcel)
    {
        // Either the caller's bExcel (ExportToExcel passes true) or a report already bound to
        // Excel leads to ExportNotAvailable, before any file is opened.
        if (bExcel || report->bExcel)
        {
            ExportNotAvailable("to Excel");
        }
        jpSession* s = GetSession(report->pHandler);
        // The selection method decides whether the two permutation-test rows below are written.
        jpSession.ModelSelection eSelection = (jpSession.ModelSelection)s->getNumVar(jpSession.NumericVar.nvModelSelection);
        double dAlpha = s->GetNumVarValue(jpSession.NumericVar.nvOverallAlpha);
        // Ending the using block calls Dispose, which writes a pending header and closes the file.
        // Leaving the block through an exception also closes the file.
        using (TextExport w = new TextExport(sFileName, ExportOptions, s))
        {
            System.Collections.Generic.List<string> vsByVars = new System.Collections.Generic.List<string>();
            for (int i = 0; i < s->GetNumByVars(); i++)
            {
                vsByVars.Add(s->GetByVar(i)->GetNameString());
            }
            // The settings table has no by-variable columns, so its rows pass a null cohort. Row
            // reads the cohort's values only for tables that have by-variables.
            w.Table(false, "Setting", "Value");
            w.Row(null, "Data File", s->GetDataFileName());
            w.Row(null, "Independent Variable", TextExport.VarName(s, jpSession.jpVars.IndepIndex));
            w.Row(null, "Dependent Variable", joinpoint_MS.jpInterface.GetDependentName(s));
            w.Row(null, "By-Variables", string.Join(", ", vsByVars.ToArray()));
            // A non-zero log-transform setting prints Log-linear, and zero prints Linear.
            w.Row(null, "Model", s->getNumVar(jpSession.NumericVar.nvLogTransform) != 0 ? "Log-linear" : "Linear");
            w.Row(null, "Minimum Number of Joinpoints", s->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS));
            w.Row(null, "Maximum Number of Joinpoints", s->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS));
            w.Row(null, "Model Selection Method", joinpoint_MS.jpOutputDisplayManager.GetModelSelectionName(eSelection));
            if (eSelection == jpSession.ModelSelection.PermutationTest)
            {
                w.Row(null, "Number of Permutations", s->getNumVar(jpSession.NumericVar.nvNumPermutations));
                // A level of 0 or below is shown as 0.05. For example, 0.01 prints 0.01 and -1
                // prints 0.05.
                w.Row(null, "Overall Significance Level", dAlpha > 0 ? dAlpha : 0.05);
            }
            w.Row(null, "Minimum Observations from a Joinpoint to Either End", s->getNumVar(jpSession.NumericVar.nvNEnd));
            w.Row(null, "Minimum Observations Between Two Joinpoints", s->getNumVar(jpSession.NumericVar.nvNBetween));
            w.Row(null, "Grid Points Between Adjacent Observations", s->getNumVar(jpSession.NumericVar.nvNMidPoints));
            // The second table starts after a blank line and puts the by-variable values in front
            // of each row.
            w.Table(true, "Observations", "Final Selected Model", "Error");
            // Failed cohorts are included here, unlike in the other exports, so that the Error
            // column can give their reason.
            foreach (jpCalcData.Cohort c in TextExport.Cohorts(report->pHandler, true))
            {
                bool bOk = c.Error == null;
                // For a failed cohort both counts are null and print as the missing-value string.
                // For a successful cohort Error is null, so that cell is missing instead. Example:
                // 25 observations and 2 joinpoints give 25, 2, NA with the NA option.
                w.Row(c, bOk ? (object)c.X.Length : null, bOk ? (object)c.BestFitJoinpoints : null, c.Error);
            }
        }
    }

    /// <summary>
    /// The APCs (*.Export.APC): each exported model's segments with their APC (the slope for
    /// the linear model), its confidence interval, test statistic and p-value.
    /// </summary>
    internal unsafe static void ExportApc(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions)
    {
        if (report->bExcel)
        {
            ExportNotAvailable("to Excel");
        }
        // The whole file is the APC table: APCTable writes into w, and the using block closes the
        // file.
        using (TextExport w = new TextExport(sFileName, ExportOptions, GetSession(report->pHandler)))
        {
            TextExport.APCTable(w, report->pHandler, ExportOptions);
        }
    }

    /// <summary>
    /// The model estimates (*.Export.Model.Estimates): for each exported model its fit, the
    /// coefficients with standard error, t and p, and the joinpoints with their confidence
    /// intervals; with bCombineModelAndAPC the APC table follows in the same file.
    /// </summary>
    internal unsafe static void ExportModelEstimates(Joinpoint_MS_ExcelFuncs.jpTextReport* report, sbyte* sFileName, DataExportOptions* ExportOptions, [MarshalAs(UnmanagedType.U1)] bool bCombineModelAndAPC)
    {
        if (report->bExcel)
        {
            ExportNotAvailable("to Excel");
        }
        using (TextExport w = new TextExport(sFileName, ExportOptions, GetSession(report->pHandler)))
        {
            // The flag column exists only when all models are exported and the flags are not
            // removed. Header and rows must agree, so both use bFlag.
            bool bFlag = TextExport.BestModelFlags(ExportOptions);
            System.Collections.Generic.List<string> vsHeader = new System.Collections.Generic.List<string> { "Number of Joinpoints" };
            if (bFlag)
            {
                vsHeader.Add("Final Selected Model");
            }
            // Without the flag the header has 14 cells. A coefficient row is 7 fit values, the
            // parameter name, 4 statistics and 2 empty bounds, also 14. A joinpoint row is the 7
            // fit values, its name, its estimate, 3 empty cells and its two bounds.
            vsHeader.AddRange(new[] { "Observations", "Parameters", "Degrees of Freedom", "SSE", "MSE", "BIC", "Parameter", "Parameter Estimate", "Standard Error", "Test Statistic", "P-Value", "Lower CI", "Upper CI" });
            w.Table(true, vsHeader.ToArray());
            foreach (jpCalcData.Cohort c in TextExport.Cohorts(report->pHandler, false))
            {
                foreach (jpTable.Model m in TextExport.Models(c, ExportOptions))
                {
                    // The fit values are the same for every row of one model, so they are built
                    // once and put in front of each coefficient and joinpoint row.
                    object[] vFit = { m.NumJoinpoints, c.X.Length, m.NumParameters, m.DF, m.SSE, m.MSE, m.BIC };
                    for (int i = 0; i < m.Coefficients.Length; i++)
                    {
                        jpBetaCoefficient b = m.Coefficients[i];
                        // Coefficient rows leave both confidence bounds empty, and those cells
                        // print as the missing-value string.
                        w.Row(c, TextExport.Concat(TextExport.Flagged(vFit, bFlag, c, m), jpTable.Model.CoefficientName(i), b.Estimate, b.StdError, b.TStatistic, b.PValue, null, null));
                    }
                    for (int i = 0; i < m.Joinpoints.Length; i++)
                    {
                        jpEstValue j = m.Joinpoints[i];
                        // Joinpoints are numbered from 1, so the first is "Joinpoint 1". Their
                        // standard error, test statistic and p-value cells stay empty.
                        w.Row(c, TextExport.Concat(TextExport.Flagged(vFit, bFlag, c, m), "Joinpoint " + (i + 1), j.Estimate, null, null, null, j.Lower, j.Upper));
                    }
                }
            }
            // The APC table is appended to the same file, after a blank line and with its own
            // header.
            if (bCombineModelAndAPC)
            {
                TextExport.APCTable(w, report->pHandler, ExportOptions);
            }
        }
    }

    /// <summary>
    /// One export text file as the export options ask: the field and line delimiters, the
    /// missing-value string (for numbers the results do not have), the by-variables as labels
    /// with or without quotes or as numbers, and the column names once at the top or before
    /// each by-group. The writers above and in the other Module1 files share it.
    /// </summary>
    internal sealed unsafe class TextExport : IDisposable
    {
        /// <summary>
        /// Owns the output file, which Dispose closes.
        /// </summary>
        private readonly StreamWriter gWriter;
        private readonly DataExportOptions* gOptions;
        private readonly jpSession* gSession;
        /// <summary>
        /// The field separator: a comma, a semicolon, or a tab for any other choice.
        /// </summary>
        private readonly string gsField;
        /// <summary>
        /// The text written for null, NaN and infinite cells: NA, a period, or a single space for
        /// any other choice.
        /// </summary>
        private readonly string gsMissing;
        /// <summary>
        /// The current table's header cells. They are written before the first row, before each new
        /// by-group when the options ask for it, or at Dispose.
        /// </summary>
        private string[] gvsHeader;
        private bool gbByVars;
        /// <summary>
        /// True from Table until the header is written, so a table that gets no rows still gets its
        /// header when the writer is disposed.
        /// </summary>
        private bool gbHeaderDue;
        /// <summary>
        /// Set by the first line written, so that every later table starts with a blank line.
        /// </summary>
        private bool gbAnyLine;
        /// <summary>
        /// The cohort of the previous row, compared with each new row's cohort to detect a new
        /// by-group. Table resets it to null.
        /// </summary>
        private jpCalcData.Cohort gLastCohort;

        internal TextExport(sbyte* sFileName, DataExportOptions* options, jpSession* pSession)
        {
            gOptions = options;
            gSession = pSession;
            gsField = options->eFieldDelimiter == DataExportOptions.FieldDelimiter.eComma ? "," : options->eFieldDelimiter == DataExportOptions.FieldDelimiter.eSemiColon ? ";" : "\t";
            gsMissing = options->eMissingString == DataExportOptions.MissingString.eNA ? "NA" : options->eMissingString == DataExportOptions.MissingString.ePeriod ? "." : " ";
            // Passing false for append replaces any existing file, and UTF8Encoding(false) writes
            // no byte order mark.
            gWriter = new StreamWriter(new string(sFileName), false, new System.Text.UTF8Encoding(false));
            // The Unix choice ends lines with LF alone; any other choice uses CR LF. Every
            // WriteLine uses this.
            gWriter.NewLine = options->eLineDelimiter == DataExportOptions.LineDelimiter.eUnix ? "\n" : "\r\n";
        }

        /// <summary>Starts a table (after a blank line when the file has one already): the by-variables' names when bByVars, then vsColumns.</summary>
        internal void Table(bool bByVars, params string[] vsColumns)
        {
            System.Collections.Generic.List<string> vsHeader = new System.Collections.Generic.List<string>();
            // Only the first table of a file starts without a blank line.
            if (gbAnyLine)
            {
                gWriter.WriteLine();
            }
            // The by-variable names come first, in session order, so they line up with the values
            // Row writes.
            for (int i = 0; bByVars && i < gSession->GetNumByVars(); i++)
            {
                vsHeader.Add(gSession->GetByVar(i)->GetNameString());
            }
            vsHeader.AddRange(vsColumns);
            gvsHeader = vsHeader.ToArray();
            gbByVars = bByVars;
            // The header is not written yet; it waits for the first Row, or for Dispose if no row
            // comes.
            gbHeaderDue = true;
            gLastCohort = null;
        }

        /// <summary>A row of the table: the cohort's by-variable values (when the table has them), then the cells.</summary>
        internal void Row(jpCalcData.Cohort c, params object[] vCells)
        {
            System.Collections.Generic.List<string> vsLine = new System.Collections.Generic.List<string>();
            // A header is written when one is due. With by-group headers on and a by-variable
            // table, it is also written whenever the cohort differs (by !=) from the previous
            // row's. Rows for cohorts A, A, B get a header before the first A and another before
            // B.
            if (gbHeaderDue || (gOptions->bOutputByGroupHeaders && gbByVars && gSession->GetNumByVars() > 0 && c != gLastCohort))
            {
                Line(gvsHeader);
                gbHeaderDue = false;
            }
            gLastCohort = c;
            // For a by-variable table in a session with by-variables, c must not be null. Its
            // ByVarValues supply one value per by-variable, in the same order as the header names.
            for (int i = 0; gbByVars && i < gSession->GetNumByVars(); i++)
            {
                vsLine.Add(ByVarValue(gSession->GetByVar(i), c.ByVarValues[i]));
            }
            foreach (object o in vCells)
            {
                vsLine.Add(Cell(o));
            }
            Line(vsLine.ToArray());
        }

        public void Dispose()
        {
            // A table that got no rows still writes its header line, so the file shows its
            // columns.
            if (gbHeaderDue)
            {
                Line(gvsHeader);
            }
            gWriter.Dispose();
        }

        private void Line(string[] vsCells)
        {
            // Cells are joined as they are, with gsField between them. The cells 1 and 2.5 with a
            // semicolon separator give "1;2.5".
            gWriter.WriteLine(string.Join(gsField, vsCells));
            gbAnyLine = true;
        }

        private string Cell(object o)
        {
            // Null cells and doubles that are NaN or infinite all print as gsMissing.
            if (o == null || (o is double && (double.IsNaN((double)o) || double.IsInfinity((double)o))))
            {
                return gsMissing;
            }
            if (o is double)
            {
                // G15 keeps up to 15 significant digits, and the invariant culture always uses a
                // period for the decimal point. So 1234.5678 prints "1234.5678", and 1/3 prints
                // "0.333333333333333".
                return ((double)o).ToString("G15", System.Globalization.CultureInfo.InvariantCulture);
            }
            if (o is bool)
            {
                // Booleans print as 1 or 0, which is how the final-selected-model flag appears.
                return (bool)o ? "1" : "0";
            }
            // Any other value, such as an int, goes through Convert.ToString with the invariant
            // culture, so 12 prints "12".
            return Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A by-variable's value: its label (the value itself when it has none), in quotes or
        /// not, or its numeric representation: the calculation value of its format line, the
        /// value itself when it is a number, otherwise its position among the variable's values.
        /// </summary>
        private string ByVarValue(jpVariable* pVar, string sValue)
        {
            double d;
            // The format comes from rdg. The two label formats return at once; every other format
            // falls through to the numeric rules below.
            switch (rdg(gOptions))
            {
                case DataExportOptions.ByVarFormat.eLabelsQuotes:
                    return "\"" + pVar->GetLabelOfValue(sValue) + "\"";
                case DataExportOptions.ByVarFormat.eLabelsNoQuotes:
                    return pVar->GetLabelOfValue(sValue);
            }
            // The first format line whose file value equals sValue exactly, by ordinal string
            // comparison, wins. Its calculation value is then printed through Cell.
            for (int i = 0; i < pVar->GetNumFormats(); i++)
            {
                if (pVar->GetFormatFileValue(i) == sValue)
                {
                    return Cell(pVar->GetFormatCalcValue(i));
                }
            }
            // A value that parses as an invariant-culture number is written back unchanged, not
            // reformatted, so "1e3" stays "1e3".
            if (double.TryParse(sValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
            {
                return sValue;
            }
            return pVar->GetValues().IndexOf(sValue).ToString();
        }

        /// <summary>The percent change's name: the interval's initial then "PC" (APC for annual data), or Slope for the linear model.</summary>
        internal string PCName()
        {
            string sInterval = gSession->GetIntervalName();
            // A log-linear run over an interval named "Month" gives "MPC", and an empty interval
            // name gives "APC". Any linear run gives "Slope", whatever the interval.
            return gSession->getNumVar(jpSession.NumericVar.nvLogTransform) == 0 ? "Slope" : (sInterval.Length > 0 ? sInterval.Substring(0, 1).ToUpper() : "A") + "PC";
        }

        internal static string VarName(jpSession* s, jpSession.jpVars eRole)
        {
            jpVariable* pVar = s->GetVarOfRole(eRole);
            // A role with no variable yields an empty name rather than null.
            return pVar == null ? "" : pVar->GetNameString();
        }

        /// <summary>The session's cohorts that ran, in session order: those with results, and with bWithErrors those that failed.</summary>
        internal static System.Collections.Generic.List<jpCalcData.Cohort> Cohorts(jpCalcHandler* h, bool bWithErrors)
        {
            System.Collections.Generic.List<jpCalcData.Cohort> vCohorts = new System.Collections.Generic.List<jpCalcData.Cohort>();
            for (int i = 0; i < h->GetNumCohorts(); i++)
            {
                jpCalcData.Cohort c = h->GetCohort(i);
                // Null cohorts are always skipped. With bWithErrors every other cohort is kept;
                // otherwise only cohorts with no error that also have calc data.
                if (c != null && (bWithErrors || (c.Error == null && h->GetCalcData(i) != null)))
                {
                    vCohorts.Add(c);
                }
            }
            return vCohorts;
        }

        /// <summary>The models to export: all of them, or the final selected one.</summary>
        internal static System.Collections.Generic.List<jpTable.Model> Models(jpCalcData.Cohort c, DataExportOptions* options)
        {
            System.Collections.Generic.List<jpTable.Model> vModels = new System.Collections.Generic.List<jpTable.Model>();
            // rdh decides from the options whether every model of the cohort is exported.
            // Otherwise only the best model is, and a cohort with no best model yields an empty
            // list, so it writes no rows.
            if (rdh(options))
            {
                vModels.AddRange(c.Models);
            }
            else if (c.BestModel != null)
            {
                vModels.Add(c.BestModel);
            }
            return vModels;
        }

        /// <summary>Whether the tables of all models have the column flagging the final selected model.</summary>
        internal static bool BestModelFlags(DataExportOptions* options)
        {
            // When only the final model is exported, no flag column is written. Removing the flags
            // drops the column even when all models are exported.
            return rdh(options) && !options->bRemoveBestModelFlags;
        }

        /// <summary>vCells with the final selected model flag after the first cell (the number of joinpoints) when bFlag.</summary>
        internal static object[] Flagged(object[] vCells, bool bFlag, jpCalcData.Cohort c, jpTable.Model m)
        {
            // Without the flag the same array comes back, not a new one.
            if (!bFlag)
            {
                return vCells;
            }
            object[] vFlagged = new object[vCells.Length + 1];
            vFlagged[0] = vCells[0];
            // A model is marked by its joinpoint count: the model whose count equals the cohort's
            // best-fit count gets true, printed 1, and the others get 0. Example: {2, 30, 4} with
            // the flag becomes {2, true, 30, 4}.
            vFlagged[1] = m.NumJoinpoints == c.BestFitJoinpoints;
            // vCells must hold at least one cell here, because its first cell is copied and the
            // rest shift one place to the right.
            Array.Copy(vCells, 1, vFlagged, 2, vCells.Length - 1);
            return vFlagged;
        }

        internal static object[] Concat(object[] vFirst, params object[] vMore)
        {
            // Example: 8 cells and 6 more give a 14-cell array, with vFirst's cells first.
            object[] v = new object[vFirst.Length + vMore.Length];
            vFirst.CopyTo(v, 0);
            vMore.CopyTo(v, vFirst.Length);
            return v;
        }

        /// <summary>The APC table: each exported model's segments.</summary>
        internal static void APCTable(TextExport w, jpCalcHandler* h, DataExportOptions* options)
        {
            // BestModelFlags gives the same answer here as in ExportModelEstimates for the same
            // options. A combined file therefore has the flag column in both tables or in neither.
            bool bFlag = BestModelFlags(options);
            // The value column is named after the percent change, such as APC, or Slope for linear
            // runs.
            string sPC = w.PCName();
            System.Collections.Generic.List<string> vsHeader = new System.Collections.Generic.List<string> { "Number of Joinpoints" };
            if (bFlag)
            {
                vsHeader.Add("Final Selected Model");
            }
            vsHeader.AddRange(new[] { "Segment", "Segment Start", "Segment End", sPC, "Lower CI", "Upper CI", "Test Statistic", "P-Value" });
            // With the flag, the header has 10 names after the by-variables, matching the 9 row
            // values plus the flag that Flagged inserts.
            w.Table(true, vsHeader.ToArray());
            foreach (jpCalcData.Cohort c in Cohorts(h, false))
            {
                foreach (jpTable.Model m in Models(c, options))
                {
                    for (int i = 0; i < m.Segments.Length; i++)
                    {
                        jpLineSegment seg = m.Segments[i];
                        // Segments are numbered from 1. The test statistic comes from the
                        // segment's slope; the estimate, the bounds and the p-value come from its
                        // APC.
                        w.Row(c, Flagged(new object[] { m.NumJoinpoints, i + 1, seg.Range.Start, seg.Range.End, seg.APC.Estimate, seg.APC.Lower, seg.APC.Upper, seg.Slope.TStatistic, seg.APC.PValue }, bFlag, c, m));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the result table sName of the run (jpCalcHandler.Results.Tables) to a file of its
        /// own; nothing when the run has no such table.
        /// </summary>
        internal static void ResultTable(jpCalcHandler* h, string sName, sbyte* sFileName, DataExportOptions* options)
        {
            System.Collections.Generic.List<object[]> vRows;
            // A missing or empty table returns before the file is created, so no existing file of
            // that name is replaced.
            if (!h->GetResults().Tables.TryGetValue(sName, out vRows) || vRows.Count == 0)
            {
                return;
            }
            using (TextExport w = new TextExport(sFileName, options, GetSession(h)))
            {
                // Every cell of the first row becomes a column name, after the by-variable names,
                // converted with Convert.ToString.
                w.Table(true, Array.ConvertAll(vRows[0], o => Convert.ToString(o)));
                for (int i = 1; i < vRows.Count; i++)
                {
                    // In each later row the first cell is the cohort index, read with
                    // Convert.ToInt32, and only the rest are written. Example: {3, 1.5, "x"}
                    // writes cohort 3's by-variable values, then 1.5 and x.
                    object[] vCells = new object[vRows[i].Length - 1];
                    Array.Copy(vRows[i], 1, vCells, 0, vCells.Length);
                    w.Row(h->GetCohort(Convert.ToInt32(vRows[i][0])), vCells);
                }
            }
        }
    }
    /// <summary>
    /// True only when fpclassify yields 1 for _X.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInfinite(double _X)
    {
        return fpclassify(_X) == 1;
    }
    internal unsafe static void* @new(uint size, void* _Where, bu.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal static void GoogleTestDebugLogActivate([MarshalAs(UnmanagedType.U1)] bool bDebugLogOn)
    {
        gbDebugLogOn = bDebugLogOn;
    }
    /// <summary>
    /// BackGround gives Teal; every other value, Primary included, gives DarkSlateGray.
    /// </summary>
    internal static Color GetColor(ColorType colorType)
    {
        Color result = default(Color);
        if (colorType == ColorType.BackGround)
        {
            result = Color.Teal;
        }
        else
        {
            result = Color.DarkSlateGray;
        }
        return result;
    }
    /// <summary>
    /// gbMultiSessionExecute is one static flag shared by every caller, and
    /// IsMultiSessionExecuteInProgress returns the value last set.
    /// </summary>
    internal static void SetMultiSessionExecuteInProgress([MarshalAs(UnmanagedType.U1)] bool bIsMulti)
    {
        gbMultiSessionExecute = bIsMulti;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMultiSessionExecuteInProgress()
    {
        return gbMultiSessionExecute;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DirectoryExists(sbyte* sNewDirectory)
    {
        // The C string becomes a managed string through new string(sbyte*) before Directory.Exists
        // checks it.
        return Directory.Exists(new string(sNewDirectory));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool DirectoryWriteOk(sbyte* sNewUserDir)
    {
        // Returns true for every input; sNewUserDir is not read.
        bool result = default(bool);
        result = true;
        return result;
    }
    internal unsafe static void LoadHelpPage(HelpPages eHelpPage)
    {
        string text = null;
        string pdfPath = null;
        // CodeBase is a URI string, so the directory part still begins with its scheme.
        pdfPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\";
        pdfPath = pdfPath + new string(HELP_PDF);
        // Removes the first six characters, the scheme prefix left over from CodeBase, so that
        // what remains is a file path.
        pdfPath = pdfPath.Substring(6);
        // No browser to show the online page (Process.Start finds nothing to open it with) is
        // taken as no online help: the PDF or the message below is used.
        bool bOpened = false;
        // Online help is tried only when a network interface is up. Otherwise bOpened stays false
        // and the PDF is used.
        if (NetworkInterface.GetIsNetworkAvailable())
        {
            // Several topics share a page: RegressionCoefficients with BetaCoefficients,
            // Preferences with UserPreferences, EditFormat with ByVariablesEditFormat, and
            // Contents with Index. Reserved, and any value not listed, leaves text null.
            switch (eHelpPage)
            {
            case HelpPages.Aapc:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals/average-annual-percent-change-aapc";
                break;
            case HelpPages.ApcAapcTauConfidenceIntervals:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals";
                break;
            case HelpPages.MethodAndParameters:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab";
                break;
            case HelpPages.AdvancedAnalysisTools:
                text = "https://help.example/help/joinpoint/setting-parameters/advanced-analysis-tools-tab";
                break;
            case HelpPages.DependentVariable:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/dependent-variable";
                break;
            case HelpPages.OutputOptions:
                text = "https://help.example/help/joinpoint/viewing-results/output-options";
                break;
            case HelpPages.ByVariablesEditFormat:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/by-variables/edit-format";
                break;
            case HelpPages.RegressionCoefficients:
            case HelpPages.BetaCoefficients:
                text = "https://help.example/help/joinpoint/statistical-notes/statistics-related-to-the-k-joinpoint-model/estimated-regression-coefficients-beta";
                break;
            case HelpPages.ExportResults:
                text = "https://help.example/help/joinpoint/viewing-results/exporting-results-from-joinpoint-output-item";
                break;
            case HelpPages.ExportToExcel:
                text = "https://help.example/help/joinpoint/viewing-results/exporting-results-to-excel-item";
                break;
            case HelpPages.HeteroscedasticErrors:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/heteroscedastic-errors-option";
                break;
            case HelpPages.Contents:
                text = "https://help.example/help/joinpoint/";
                break;
            case HelpPages.IndependentVariable:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/independent-variable-1/independent-variable";
                break;
            case HelpPages.InputFile:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab";
                break;
            case HelpPages.GraphTab:
                text = "https://help.example/help/joinpoint/viewing-results/graph-tab";
                break;
            case HelpPages.DataTab:
                text = "https://help.example/help/joinpoint/viewing-results/data-tab";
                break;
            case HelpPages.ModelEstimatesTab:
                text = "https://help.example/help/joinpoint/viewing-results/model-estimates-tab";
                break;
            case HelpPages.TrendsTab:
                text = "https://help.example/help/joinpoint/viewing-results/trends-tab";
                break;
            case HelpPages.ModelSelectionTab:
                text = "https://help.example/help/joinpoint/viewing-results/model-selection-tab";
                break;
            case HelpPages.ComparisonTab:
                text = "https://help.example/help/joinpoint/viewing-results/comparison-tab";
                break;
            case HelpPages.OutputProperties:
                text = "https://help.example/help/joinpoint/viewing-results/output-properties-item";
                break;
            case HelpPages.Preferences:
            case HelpPages.UserPreferences:
                text = "https://help.example/help/joinpoint/setting-parameters/preferences";
                break;
            case HelpPages.Printing:
                text = "https://help.example/help/joinpoint/viewing-results/printing-session-parameters-or-results";
                break;
            case HelpPages.PermutationTests:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/model-selection-method/permutation-tests";
                break;
            case HelpPages.NumberOfJoinpoints:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/number-of-joinpoints";
                break;
            case HelpPages.AapcRanges:
                text = "https://help.example/help/joinpoint/viewing-results/specify-aapc-ranges";
                break;
            case HelpPages.DataWarnings:
                text = "https://help.example/help/joinpoint/executing-joinpoint/input-data-2013-errors-and-warnings/data-warnings-displayed-by-joinpoint";
                break;
            case HelpPages.SelectCohorts:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/by-variables/include-exclude-select-cohorts";
                break;
            case HelpPages.JumpModel:
                text = "https://help.example/help/joinpoint/setting-parameters/advanced-analysis-tools-tab/jump-model-comparability-ratio";
                break;
            case HelpPages.EditFormat:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/by-variables/edit-format";
                break;
            case HelpPages.PairwiseComparison:
                text = "https://help.example/help/joinpoint/setting-parameters/advanced-analysis-tools-tab/pairwise-comparison";
                break;
            case HelpPages.UnequalObservations:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/data-files-containing-cohorts-with-an-unequal-number-of-observations";
                break;
            case HelpPages.DefineFormat:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/independent-variable-1/define-format";
                break;
            case HelpPages.Index:
                text = "https://help.example/help/joinpoint/";
                break;
            case HelpPages.GridSearchOrHudson:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/method/method-grid-search-or-hudsons";
                break;
            case HelpPages.HudsonDetails:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/method/hudsons-method-2013-details";
                break;
            case HelpPages.MinimumObservations:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/minimum-number-of-observations-required";
                break;
            case HelpPages.PermutationTestDetails:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/model-selection-method/permutation-tests/permutation-test-details";
                break;
            case HelpPages.EmpiricalQuantile:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals/empirical-quantile";
                break;
            case HelpPages.SessionTemplate:
                text = "https://help.example/help/joinpoint/setting-parameters/joinpoint-session-template";
                break;
            case HelpPages.CohortTree:
                text = "https://help.example/help/joinpoint/viewing-results/cohort-tree";
                break;
            case HelpPages.DataDependentSelection:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/model-selection-method/data-dependent-selection";
                break;
            case HelpPages.ApcConfidenceInterval:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals/estimate-average-percent-change-apc-and-confidence-interval";
                break;
            case HelpPages.ModelSelectionMethod:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/model-selection-method";
                break;
            case HelpPages.Reserved:
                break;
            case HelpPages.AgeAdjustedRates:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/how-to-compute-age-adjusted-rates-in-joinpoint";
                break;
            case HelpPages.CohortTreeFilter:
                text = "https://help.example/help/joinpoint/viewing-results/cohort-tree#Filter";
                break;
            case HelpPages.Madwd:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/method/madwd";
                break;
            case HelpPages.AlphaBetaVersions:
                text = "https://help.example/help/joinpoint/tech-help/alpha-and-beta-versions";
                break;
            case HelpPages.ExampleData:
                text = "https://help.example/joinpoint/example.html";
                break;
            case HelpPages.UserDataFile:
                text = "https://help.example/joinpoint/userdatafile.html";
                break;
            case HelpPages.AgeExample:
                text = "https://help.example/joinpoint/age.html";
                break;
            case HelpPages.CrudeExample:
                text = "https://help.example/joinpoint/crude.html";
                break;
            case HelpPages.JumpExample:
                text = "https://help.example/joinpoint/sample-jump.html";
                break;
            case HelpPages.VarianceCovarianceMatrix:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/heteroscedastic-errors-option/variance-covariance-matrix";
                break;
            case HelpPages.ExcludeLastDataPoint:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/independent-variable-1/exclude-last-data-point-covid-outlier";
                break;
            case HelpPages.DefaultSettingsChanges:
                text = "https://help.example/help/joinpoint/joinpoint-5-0-default-settings-changes";
                break;
            case HelpPages.ShiftDataPoints:
                text = "https://help.example/help/joinpoint/setting-parameters/input-file-tab/independent-variable-1/shift-data-points-by";
                break;
            case HelpPages.Download:
                text = "https://help.example/joinpoint/download";
                break;
            case HelpPages.WbicGridSearch:
                text = "https://help.example/help/joinpoint/tech-help/frequently-asked-questions/wbic-and-grid-search-parameters";
                break;
            case HelpPages.NumberOfResamples:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals/empirical-quantile#NumberOfResamples";
                break;
            case HelpPages.EmpiricalQuantilePValues:
                text = "https://help.example/help/joinpoint/setting-parameters/method-and-parameters-tab/apc-aapc-tau-confidence-intervals/empirical-quantile#EmpQPValues";
                break;
            }
            try
            {
                // bOpened is set only after Process.Start returns. A Win32Exception leaves it
                // false, so the PDF fallback runs.
                Process.Start(text);
                bOpened = true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }
        // StringToChars makes an ANSI copy of the path for JpIO_FileExists.
        if (!bOpened && JpIO_FileExists(StringToChars(pdfPath)))
        {
            Process.Start(pdfPath);
        }
        else if (!bOpened)
        {
            // Reached when no page was opened and the PDF was not found. The message names the
            // path that was tried.
            MessageBox.Show("Could not load help.  No network detected for online help.  Joinpoint could not find the help PDF file: " + pdfPath, "Unable to Load Help!", MessageBoxButtons.OK);
        }
    }
    internal unsafe static sbyte* StringToChars(string sString)
    {
        // StringToHGlobalAnsi allocates unmanaged memory that stays allocated until
        // Marshal.FreeHGlobal is called on the returned pointer.
        IntPtr intPtr = Marshal.StringToHGlobalAnsi(sString);
        return (sbyte*)intPtr.ToPointer();
    }
    internal unsafe static void* @new(uint size, void* _Where, aw.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void delete(void* memory, void* place, aw.__clr_placement_new_t tag)
    {
    }
    internal unsafe static void SetVariableName(jpVariable* variable, sbyte* sName)
    {
        variable->SetName(sName);
    }
    /// <summary>
    /// The element count of the vector at byte 80 of the session (76 + 4), with 36 bytes per
    /// element.
    /// </summary>
    internal unsafe static int GetSessionItemCount(jpSession* session)
    {
        return (int)GetElementCount((std.kk*)((byte*)session + 76 + 4));
    }
    internal unsafe static uint GetElementCount(std.kk* vector)
    {
        std.aal* ptr = (std.aal*)vector;
        // The vector's begin and end addresses are the ints at bytes 0 and 4. Their difference
        // divided by 36 is the count: 1000 and 1108 give 3.
        return (uint)(*(int*)((byte*)ptr + 4) - *(int*)ptr) / 36u;
    }
    internal unsafe static void* @new(uint size, void* _Where, an.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void delete(void* memory, void* place, an.__clr_placement_new_t tag)
    {
    }
    /// <summary>
    /// Writes 1 or 0 to the byte at 60. HasLabels reads it back and treats any non-zero byte as
    /// true.
    /// </summary>
    internal unsafe static void SetHasLabels(jpAdjGroupLabels* labels, [MarshalAs(UnmanagedType.U1)] bool bHasLabels)
    {
        *(byte*)((byte*)labels + 60) = (bHasLabels ? ((byte)1) : ((byte)0));
    }
    internal unsafe static void* @new(uint size, void* _Where, al.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void* @new(uint size, void* _Where, ce.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void delete(void* memory, void* place, ce.__clr_placement_new_t tag)
    {
    }
    internal unsafe static void* @new(uint size, void* _Where, am.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void* @new(uint size, void* _Where, u.__clr_placement_new_t tag)
    {
        return _Where;
    }
    internal unsafe static void delete(void* memory, void* place, u.__clr_placement_new_t tag)
    {
    }
    internal unsafe static std._Container_base0* GetIteratorContainer(std._Iterator_base0* iterator)
    {
        // Returns null for every iterator.
        return null;
    }
    internal unsafe static void ClearClusterVarFormats(jpClusterFormat* format)
    {
        // The format list starts 4 bytes into the cluster format, and its vector another 4 bytes
        // in, hence byte 8.
        ClearAdjustVarFormats((std.ko*)((byte*)format + 4 + 4));
    }
    internal unsafe static int GetClusterVarFormatCount(jpClusterFormat* format)
    {
        return (int)AdjustVarFormatCount((std.ko*)((byte*)format + 4 + 4));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasLabels(jpAdjGroupLabels* labels)
    {
        return *(byte*)((byte*)labels + 60) != 0;
    }
    internal unsafe static void ClearSessionFirstList(jpSession* session)
    {
        // The two session lists at bytes 156 and 172 are each emptied through uiy.
        uiy((ia*)((byte*)session + 156));
    }
    internal unsafe static void ClearSessionSecondList(jpSession* session)
    {
        uiy((ia*)((byte*)session + 172));
    }

    /// <summary>
    /// Empties the list of adjustment formats held by the wrapper (header, then the vector).
    /// </summary>
    internal unsafe static void uiy(ia* list)
    {
        ClearAdjustVarFormats((std.ko*)((byte*)list + sizeof(void*)));
    }
    internal unsafe static int GetSessionValue(jpSession* session)
    {
        // The double from DoubleVecItem at index 32 is cast to int, which drops the fraction
        // toward zero: 3.9 gives 3, and -3.9 gives -3.
        return (int)(*DoubleVecItem((std.hy*)session, 32u));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsExceptionThrown(jpProgressTracker* tracker)
    {
        // The byte at 61 is the flag, and any non-zero value reads as true.
        return *(byte*)((byte*)tracker + 61) != 0;
    }
    internal unsafe static void SetExceptionThrown(jpProgressTracker* tracker, [MarshalAs(UnmanagedType.U1)] bool bExceptionThrown)
    {
        *(byte*)((byte*)tracker + 61) = (bExceptionThrown ? ((byte)1) : ((byte)0));
    }
    internal unsafe static std.js* GetClusterList(jpClusterCompression* compression)
    {
        // Returns the address of the cluster list at byte 100; nothing is copied.
        return (std.js*)((byte*)compression + 100);
    }
    internal unsafe static void ClearClusterFormats(jpClusterCompression* compression)
    {
        ClearAdjustVarFormats((std.ko*)((byte*)compression + 64));
    }
    /// <summary>
    /// Destroys the elements and storage through DestroyClusterFormatVectorData, then frees the
    /// 12-byte vector object only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyClusterFormatVector(std.kh* vector, uint flags)
    {
        DestroyClusterFormatVectorData(vector);
        if ((flags & 1) != 0)
        {
            delete(vector, 12u);
        }
        return vector;
    }
    /// <summary>
    /// The same pattern for a bit vector, whose object is 16 bytes.
    /// </summary>
    internal unsafe static void* DestroyBitVector(std.kf* vector, uint flags)
    {
        DestroyBitVectorData(vector);
        if ((flags & 1) != 0)
        {
            delete(vector, 16u);
        }
        return vector;
    }
    /// <summary>
    /// Tears down sFileName, then frees sizeof(DataExportOptions) bytes only when bit 0 of flags is
    /// set.
    /// </summary>
    internal unsafe static void* DeleteDataExportOptions(DataExportOptions* options, uint flags)
    {
        DestroyDataExportOptions(options);
        if ((flags & 1) != 0)
        {
            delete(options, (uint)sizeof(DataExportOptions));
        }
        return options;
    }
    /// <summary>
    /// The same pattern for the 136-byte compression object, with xkt as its teardown.
    /// </summary>
    internal unsafe static void* DestroyClusterCompression(jpClusterCompression* compression, uint flags)
    {
        xkt(compression);
        if ((flags & 1) != 0)
        {
            delete(compression, 136u);
        }
        return compression;
    }

    /// <summary>
    /// jpClusterCompression destructor: releases its format list (+64) and its cluster list (+100).
    /// </summary>
    internal unsafe static void xkt(jpClusterCompression* compression)
    {
        std.ko* formats = (std.ko*)((byte*)compression + 64);
        // The formats are destroyed first, so the VecTidy that follows, which has no per-element
        // step, only releases the storage.
        ClearAdjustVarFormats(formats);
        VecTidy(formats, 160u, null);
        // The callbacks are handed to VecTidy one level at a time: the list's jt elements, the hy
        // vectors inside each of them, and the 8-byte items inside each of those.
        VecTidy(GetClusterList(compression), (uint)sizeof(std.jt), p => VecTidy(p, (uint)sizeof(std.hy), q => VecTidy(q, 8u, null)));
    }
    /// <summary>
    /// Assigns a 48-byte cluster format member by member: the int at 0, the format list at 4, the
    /// string at 20 and the int at 44.
    /// </summary>
    internal unsafe static jpClusterFormat* AssignClusterFormat(jpClusterFormat* target, jpClusterFormat* source)
    {
        *(int*)target = *(int*)source;
        AssignAdjustFormatList((ia*)((byte*)target + 4), (ia*)((byte*)source + 4));
        StdStringAssign((std.hd*)((byte*)target + 20), (std.hd*)((byte*)source + 20));
        *(int*)((byte*)target + 44) = *(int*)((byte*)source + 44);
        return target;
    }
    internal unsafe static ia* AssignAdjustFormatList(ia* target, ia* source)
    {
        tqh((std.ko*)((byte*)target + 4), (std.ko*)((byte*)source + 4));
        return target;
    }
    internal unsafe static std.qh* InitContainer(std.qh* container)
    {
        ClearContainer((std.fx*)container);
        return container;
    }
    internal unsafe static std.fx* ClearContainer(std.fx* container)
    {
        *(int*)container = 0;
        return container;
    }
    /// <summary>
    /// A checked subscript over 12-byte elements. With 3 elements (36 bytes from begin to end),
    /// _Pos 2 gives begin + 24, and _Pos 3 reaches uhb, which throws.
    /// </summary>
    internal unsafe static std.jt* ItemAt(std.js* vector, uint _Pos)
    {
        std.sm* ptr = (std.sm*)vector;
        if ((uint)(*(int*)((byte*)ptr + 4) - *(int*)ptr) / 12u <= _Pos)
        {
            uhb();
        }
        return (std.jt*)(*(byte**)ptr + _Pos * 12);
    }

    internal static void uhb()
    {
        // Always throws, so a call that reaches it never returns a value.
        throw new ArgumentOutOfRangeException("_Pos", "invalid vector subscript");
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetBit(std.kd* reference)
    {
        // Example: the word 0x0C with mask 8 reads true, and with mask 1 reads false.
        return (*(uint*)GetBitWord(reference) & GetBitMask(reference)) != 0;
    }
    internal unsafe static std.kd* SetBit(std.kd* reference, [MarshalAs(UnmanagedType.U1)] bool _Val)
    {
        // True ORs the mask into the word and false clears it; the other bits are kept. With word
        // 15 and bit 3, setting leaves 15 and clearing gives 7.
        if (_Val)
        {
            uint* ptr = GetBitWord(reference);
            *(int*)ptr |= (int)GetBitMask(reference);
        }
        else
        {
            uint* ptr2 = GetBitWord(reference);
            *(int*)ptr2 &= (int)(~GetBitMask(reference));
        }
        return reference;
    }
    /// <summary>
    /// Offsets equal to or beyond the stored bit count, kept after the three pointers, go to uhh before the
    /// reference is built.
    /// </summary>
    internal unsafe static std.kd* BitAt(std.kf* vector, std.kd* result, uint _Off)
    {
        if (BitCount(vector) <= _Off)
        {
            uhh();
        }
        ugd(vector, result, _Off);
        return result;
    }

    internal static void uhh()
    {
        throw new ArgumentOutOfRangeException("_Off", "invalid vector<bool> subscript");
    }

    /// <summary>
    /// The reference to bit _Off: the address of its 32-bit word, then the bit index in that word.
    /// </summary>
    internal unsafe static void ugd(std.kf* vector, std.kd* result, uint _Off)
    {
        *(uint**)result = *(uint**)vector + _Off / 32;
        *(int*)((byte*)result + sizeof(void*)) = (int)(_Off % 32);
    }
    internal unsafe static uint BitCount(std.kf* vector)
    {
        // The bit count is the pointer-sized field after the three pointers, cut to 32 bits.
        return (uint)*(nuint*)((byte*)vector + 3 * sizeof(void*));
    }
    internal unsafe static void DestroyBitVectorData(std.kf* vector)
    {
        uhl((std.qd*)vector);
    }

    /// <summary>
    /// Releases the words of a vector of bool and sets its bit count to 0.
    /// </summary>
    internal unsafe static void uhl(std.qd* vector)
    {
        // The element size of 4 matches the 32-bit words that hold the bits.
        VecTidy(vector, 4u, null);
        *(nuint*)((byte*)vector + 3 * sizeof(void*)) = 0;
    }
    /// <summary>
    /// A checked subscript over 48-byte cluster formats, throwing through uho.
    /// ClusterFormatAtUnchecked does the same address math with no check.
    /// </summary>
    internal unsafe static jpClusterFormat* ClusterFormatAt(std.kh* vector, uint _Pos)
    {
        std.sq* ptr = (std.sq*)vector;
        if ((uint)(*(int*)((byte*)ptr + 4) - *(int*)ptr) / 48u <= _Pos)
        {
            uho();
        }
        return (jpClusterFormat*)(*(byte**)ptr + _Pos * 48);
    }

    internal static void uho()
    {
        throw new ArgumentOutOfRangeException("_Pos", "invalid vector subscript");
    }
    internal unsafe static jpClusterFormat* ClusterFormatAtUnchecked(std.kh* vector, uint _Pos)
    {
        std.sq* ptr = (std.sq*)vector;
        return (jpClusterFormat*)(*(byte**)ptr + _Pos * 48);
    }
    internal unsafe static uint ClusterFormatCount(std.kh* vector)
    {
        std.sq* ptr = (std.sq*)vector;
        return (uint)(*(int*)((byte*)ptr + 4) - *(int*)ptr) / 48u;
    }
    internal unsafe static void ClearClusterFormatVector(std.kh* vector)
    {
        std.sq* ptr = (std.sq*)vector;
        jpClusterFormat** ptr2 = (jpClusterFormat**)ptr;
        jpClusterFormat** ptr3 = (jpClusterFormat**)((byte*)ptr + 4);
        // An empty vector is left alone. Otherwise qqv runs, ruw tears down every element from
        // begin to end, and end is set back to begin, so the count becomes 0 while the storage
        // stays.
        if (*(int*)ptr2 != *(int*)ptr3)
        {
            qqv((std._Container_base0*)ptr);
            ruw(*ptr2, *ptr3, xyf(vector));
            *ptr3 = *ptr2;
        }
    }

    internal unsafe static std.nq* xyf(std.kh* vector)
    {
        return (std.nq*)vector;
    }
    internal unsafe static void AddClusterFormat(std.kh* vector, jpClusterFormat* _Val)
    {
        ujf(vector, _Val);
    }

    internal unsafe static void ujf(std.kh* vector, jpClusterFormat* _Val)
    {
        // szh builds each appended copy in its new 48-byte slot.
        VecPushBack(vector, _Val, 48u, (d, s) => szh((jpClusterFormat*)d, (jpClusterFormat*)s));
    }
    internal unsafe static void DestroyClusterFormatVectorData(std.kh* vector)
    {
        rlk(vector);
    }

    /// <summary>
    /// Destroys the cluster formats and releases the storage.
    /// </summary>
    internal unsafe static void rlk(std.kh* vector)
    {
        // Each element is passed to spc with flags 0; VecTidy releases the block itself.
        VecTidy(vector, 48u, p => spc((jpClusterFormat*)p, 0u));
    }
    internal unsafe static jpAdjustVarFormat* AdjustVarFormatAt(std.ko* vector, uint _Pos)
    {
        std.rb* ptr = (std.rb*)vector;
        // No bounds test here: the address is begin + _Pos × 160.
        return (jpAdjustVarFormat*)(*(byte**)ptr + _Pos * 160);
    }
    internal unsafe static uint AdjustVarFormatCount(std.ko* vector)
    {
        std.rb* ptr = (std.rb*)vector;
        return (uint)(*(int*)((byte*)ptr + 4) - *(int*)ptr) / 160u;
    }
    internal unsafe static std.kn* AdjustVarFormatBegin(std.ko* vector, std.kn* result)
    {
        std.rb* ptr = (std.rb*)vector;
        InitAdjustVarIterator(result, *(jpAdjustVarFormat**)ptr, (std._Container_base0*)ujh(ptr));
        return result;
    }

    internal unsafe static std.rb* ujh(std.rb* vector)
    {
        return vector;
    }
    internal unsafe static void ClearAdjustVarFormats(std.ko* vector)
    {
        std.rb* ptr = (std.rb*)vector;
        jpAdjustVarFormat** ptr2 = (jpAdjustVarFormat**)ptr;
        jpAdjustVarFormat** ptr3 = (jpAdjustVarFormat**)((byte*)ptr + 4);
        // Works like ClearClusterFormatVector, for 160-byte adjust formats, with rvm as the
        // element teardown.
        if (*(int*)ptr2 != *(int*)ptr3)
        {
            qqv((std._Container_base0*)ptr);
            rvm(*ptr2, *ptr3, xyj(vector));
            *ptr3 = *ptr2;
        }
    }

    internal unsafe static std.oa* xyj(std.ko* vector)
    {
        return (std.oa*)vector;
    }
    internal unsafe static void AddAdjustVarFormat(std.ko* vector, jpAdjustVarFormat* _Val)
    {
        ujj(vector, _Val);
    }

    internal unsafe static void ujj(std.ko* vector, jpAdjustVarFormat* _Val)
    {
        // unm receives null as its first argument and builds the copy of *_Val in the new slot.
        VecPushBack(vector, _Val, 160u, (d, s) => unm(null, (jpAdjustVarFormat*)d, (jpAdjustVarFormat*)s));
    }
    /// <summary>
    /// In all three branches every element kept ends up equal to *_Val. Examples: [1,2,3] with
    /// capacity 4, resized to 5 with *_Val 9, reallocates and gives [9,9,9,9,9]; resized to 2 with
    /// *_Val 7 it gives [7,7].
    /// </summary>
    internal unsafe static void ResizeIntVector(std.hx* vector, uint _Newsize, int* _Val)
    {
        std.oc* ptr = (std.oc*)vector;
        int** ptr2 = (int**)ptr;
        int** ptr3 = (int**)((byte*)ptr + 4);
        // The allocator handle is taken before qqv runs, then passed to tmo and rvr.
        std.od* al = xyk(vector);
        qqv((std._Container_base0*)ptr);
        // The capacity in ints is the bytes from begin to the end of storage (the int at 8),
        // shifted right by 2.
        uint num = (uint)(*(int*)((byte*)ptr + 8) - *(int*)ptr2) >> 2;
        if (_Newsize > num)
        {
            // Growing past capacity drops the old ints, reallocates, and fills all _Newsize slots
            // with *_Val.
            sbp(vector, _Newsize);
            *ptr3 = tmo(*ptr2, _Newsize, _Val, al);
            return;
        }
        uint num2 = (uint)(*(int*)ptr3 - *(int*)ptr2) >> 2;
        if (_Newsize > num2)
        {
            // Within capacity but past the size, the existing ints are overwritten with *_Val and
            // the extra ones appended.
            ujk(*ptr2, *ptr3, _Val);
            *ptr3 = tmo(*ptr3, _Newsize - num2, _Val, al);
        }
        else
        {
            // Shrinking overwrites the first _Newsize ints, hands the rest to rvr, and moves end
            // back.
            int* ptr4 = *ptr2 + _Newsize;
            ujk(*ptr2, ptr4, _Val);
            rvr(ptr4, *ptr3, al);
            *ptr3 = ptr4;
        }
    }

    /// <summary>
    /// Drops the ints and makes room for _Newsize of them (1.5 times the old capacity at least).
    /// </summary>
    internal unsafe static void sbp(std.hx* vector, uint _Newsize)
    {
        uint capacity = VecGrowTo(vector, _Newsize, 4u);
        VecTidy(vector, 4u, null);
        VecReallocate(vector, capacity, 4u);
    }

    /// <summary>
    /// Writes _Count copies of *_Val from _First on and returns the end.
    /// </summary>
    internal unsafe static int* tmo(int* _First, uint _Count, int* _Val, std.od* al)
    {
        // A zero count writes nothing and returns _First.
        for (uint i = 0; i < _Count; i++)
        {
            _First[i] = *_Val;
        }
        return _First + _Count;
    }

    internal unsafe static void ujk(int* _First, int* _Last, int* _Val)
    {
        for (int* p = _First; p < _Last; p++)
        {
            *p = *_Val;
        }
    }
    internal unsafe static void AddInt(std.hx* vector, int* _Val)
    {
        // AddInt appends the pointer that shb(_Val) gives, and AddIntRef appends _Val directly.
        // Both end in VecPushBack with 4-byte elements and no copy callback.
        ujl(vector, shb(_Val));
    }
    internal unsafe static void AddIntRef(std.hx* vector, int* _Val)
    {
        ujm(vector, _Val);
    }

    internal unsafe static void ujl(std.hx* vector, int* _Val)
    {
        VecPushBack(vector, _Val, 4u, null);
    }

    internal unsafe static void ujm(std.hx* vector, int* _Val)
    {
        ujl(vector, _Val);
    }
    internal unsafe static uint GetStringLength(std.hd* text)
    {
        // The length is the int at byte 16 of the string.
        return (uint)(*(int*)((byte*)text + 16));
    }
    internal unsafe static sbyte* GetStringChars(std.hd* text)
    {
        return rmv((std.mm*)text);
    }
    internal unsafe static std.kn* InitAdjustVarIterator(std.kn* iterator, jpAdjustVarFormat* pointer, std._Container_base0* container)
    {
        uhq((std.eu*)iterator, pointer, container);
        return iterator;
    }

    internal unsafe static void uhq(std.eu* iterator, jpAdjustVarFormat* pointer, std._Container_base0* container)
    {
        *(jpAdjustVarFormat**)iterator = pointer;
        // The element pointer is stored first; then qqy links the iterator to its container.
        qqy((std._Iterator_base0*)iterator, container);
    }
    internal unsafe static std.kd* GetBitReference(std.fs* iterator, std.kd* result)
    {
        riy(result, (std.nl*)iterator);
        return result;
    }

    /// <summary>
    /// The reference a bit iterator points at: the same word pointer and bit index.
    /// </summary>
    internal unsafe static void riy(std.kd* result, std.nl* iterator)
    {
        *(uint**)result = *(uint**)iterator;
        *(int*)((byte*)result + sizeof(void*)) = *(int*)((byte*)iterator + sizeof(void*));
    }
    internal unsafe static std.pj* GetAllocator(std.jz* container)
    {
        // Both steps are pointer casts, so the allocator is read from the start of the container.
        return xzo((std.qb*)container);
    }

    internal unsafe static std.pj* xzo(std.qb* container)
    {
        return (std.pj*)container;
    }
    internal unsafe static std.pj* CopyAllocator(std.pj* allocator, std.pj* _Al)
    {
        // Returns allocator unchanged; _Al is not read.
        return allocator;
    }
    /// <summary>
    /// Builds the bit mask from the bit index stored after the word pointer; for index 3 the mask is 1
    /// &lt;&lt; 3 = 8.
    /// </summary>
    internal unsafe static uint GetBitMask(std.kd* reference)
    {
        return 1u << *(int*)((byte*)reference + sizeof(void*));
    }
    internal unsafe static uint* GetBitWord(std.kd* reference)
    {
        // A bit reference holds the word pointer first and the bit index next, which GetBitMask
        // reads.
        return *(uint**)reference;
    }
}

/// <summary>
/// BackGround selects Teal in GetColor; Primary, like any other value, gets DarkSlateGray.
/// </summary>
public enum ColorType
{
    BackGround,
    Primary
}

/// <summary>
/// The help topics: each one is a page of LoadHelpPage; Reserved has none.
/// </summary>
public enum HelpPages
{
    Aapc,
    AapcRanges,
    AdvancedAnalysisTools,
    AgeAdjustedRates,
    AgeExample,
    AlphaBetaVersions,
    ApcAapcTauConfidenceIntervals,
    ApcConfidenceInterval,
    BetaCoefficients,
    ByVariablesEditFormat,
    CohortTree,
    CohortTreeFilter,
    ComparisonTab,
    Contents,
    CrudeExample,
    DataDependentSelection,
    DataTab,
    DataWarnings,
    DefaultSettingsChanges,
    DefineFormat,
    DependentVariable,
    Download,
    EditFormat,
    EmpiricalQuantile,
    EmpiricalQuantilePValues,
    ExampleData,
    ExcludeLastDataPoint,
    ExportResults,
    ExportToExcel,
    GraphTab,
    GridSearchOrHudson,
    HeteroscedasticErrors,
    HudsonDetails,
    IndependentVariable,
    Index,
    InputFile,
    JumpExample,
    JumpModel,
    Madwd,
    MethodAndParameters,
    MinimumObservations,
    ModelEstimatesTab,
    ModelSelectionMethod,
    ModelSelectionTab,
    NumberOfJoinpoints,
    NumberOfResamples,
    OutputOptions,
    OutputProperties,
    PairwiseComparison,
    PermutationTestDetails,
    PermutationTests,
    Preferences,
    Printing,
    RegressionCoefficients,
    Reserved,
    SelectCohorts,
    SessionTemplate,
    ShiftDataPoints,
    TrendsTab,
    UnequalObservations,
    UserDataFile,
    UserPreferences,
    VarianceCovarianceMatrix,
    WbicGridSearch
}
