using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// A session: one data file and what the user set for its analysis. Callers hold a jpSession*
/// into native memory (jpSession.Create); the struct carries the key of its managed data in a
/// static table (settings, the file's lines and variables, roles, by-variables, cohorts) and the
/// AAPC ranges inline, so a jpAAPCRanges* into it stays valid for the session's life.
/// </summary>
public unsafe struct jpSession
{
    /// <summary>
    /// The numeric settings. VAR_MIN_JOINPOINTS is 3 (Module1.rdy/reo read it as (NumericVar)3).
    /// The nv* names after NumNumericVars are the same settings under the output forms' names.
    /// </summary>
    public enum NumericVar
    {
        /// <summary>0 none; 1 jump, 2 comparability ratio, 3 both; 4 to 6 the same with the standard analysis.</summary>
        VAR_MODEL_TYPE,
        VAR_PERFORM_COMPARISON,
        VAR_MAX_JOINPOINTS,
        VAR_MIN_JOINPOINTS,
        VAR_DELAY,
        /// <summary>The run type when delay-adjusted: 1 delay-adjusted, 2 delay-adjusted and non-delay compared.</summary>
        VAR_DELAY_TYPE,
        /// <summary>A VarianceMethod value.</summary>
        nvVarianceMethod,
        nvTimeCount,
        cl_AMay_level,
        UseDisplayLabels,
        DependentVariableType,
        nvRunType,
        nvLogTransform,
        /// <summary>0 grid search, 1 Hudson's method.</summary>
        nvMethod,
        /// <summary>A ModelSelection value.</summary>
        nvModelSelection,
        /// <summary>0 fixed, 1 curtailed, 2 b-value.</summary>
        nvPermType,
        nvNumPermutations,
        nvOverallAlpha,
        nvNEnd,
        nvNBetween,
        nvNMidPoints,
        /// <summary>0 uncorrelated, 1 autocorrelation estimated from the data, 2 given by nvPhi.</summary>
        nvAutoCorr,
        nvPhi,
        /// <summary>0 parametric, 1 empirical quantile.</summary>
        nvCIMethod,
        nvNumResamples,
        nvEmpQFSMOnly,
        nvMADWD,
        nvPsi,
        nvShift,
        /// <summary>0 annual, 1 quarterly, 2 monthly, 3 other (the session's interval name).</summary>
        nvInterval,
        nvRatesPerN,
        nvSeed,
        nvEmpQSeed,
        nvEmpQRandomSeed,
        nvJPSigLevel,
        nvAPCSigLevel,
        nvAAPCSigLevel,
        nvJumpCRSigLevel,
        nvJumpLastObsIndex,
        nvJumpLocation,
        nvCompRatio,
        nvVarianceCompRatio,
        nvPairwiseMaxPerm,
        nvPairwiseOverallSig,
        nvClustering,
        nvNumClusters,
        nvCompression,
        nvClusterMADWD,
        nvEta,
        nvCustomGroups,
        NumNumericVars,
        nvJumpCompRatio = VAR_MODEL_TYPE,
        nvComparison = VAR_PERFORM_COMPARISON,
        nvMinJP = VAR_MIN_JOINPOINTS,
        nvDelayAdjusted = VAR_DELAY,
        nvDelayModelType = VAR_DELAY_TYPE
    }

    /// <summary>Variable roles; each holds a 1-based column, 0 when none is chosen.</summary>
    public enum jpVars
    {
        IndepIndex,
        CountIndex,
        PopIndex,
        RateIndex,
        StdErrIndex,
        StdPopIndex,
        AdjustIndex,
        DelayIndex,
        DelayAgeIndex,
        DelayStdErrIndex,
        NumVars
    }

    public enum DepVarType
    {
        AgeAdjusted,
        Count,
        Crude,
        Proportion,
        Percentage,
        Rate
    }

    public enum RunType
    {
        Standard,
        Delay,
        Comparison
    }

    /// <summary>The session form's heteroscedastic errors choices.</summary>
    public enum Het
    {
        NoHetErrors,
        StdError,
        Poisson,
        VarCovMatrix
    }

    public enum VarianceMethod
    {
        ConstantVariance = 0,
        InputStdError = 1,
        PoissonRate = 2,
        PoissonCount = 3,
        VarCovMatrix = 5
    }

    public enum ModelSelection
    {
        PermutationTest,
        BIC,
        ModifiedBIC,
        BIC3,
        WeightedBIC,
        WeightedBICAlt,
        DataDependent
    }

    public enum Define_Button
    {
        Independent,
        Adjustment,
        ByVar
    }

    public enum AdvancedAnalysisType
    {
        Comparability_Ratio_Run
    }

    /// <summary>The read options that Module1.SessionSetReadOption sets.</summary>
    public enum ReadOption
    {
        Delimiter,
        HasHeaders,
        MissingValue,
        ThousandsSeparator,
        DecimalSeparator
    }

    public enum Delimiter
    {
        Tab,
        Space,
        Comma,
        SemiColon
    }

    /// <summary>How a missing value is written in the data file.</summary>
    public enum MissingValue
    {
        Space,
        NA,
        Period
    }

    /// <summary>Key of this session's Data in gSessions.</summary>
    public int iId;

    /// <summary>The AAPC ranges of the session (dlgDefineAAPCs and the session form edit them).</summary>
    public jpAAPCRanges AAPCRanges;

    /// <summary>What a session holds, on the managed side.</summary>
    internal sealed class Data
    {
        internal string sDataFile = "";
        internal string sTempFile = "";
        internal string sChecksum = "";
        internal string sMatrixFile = "";
        /// <summary>The standard populations file chosen in dlgStandardPops; "" when none.</summary>
        internal string sStdPopFile = "";
        internal string sIntervalName = "";
        internal Delimiter eDelimiter = Delimiter.Tab;
        internal bool bHasHeaders = true;
        internal MissingValue eMissing = MissingValue.Period;
        internal char cThousands = ',';
        internal char cDecimal = '.';
        /// <summary>The data file's non-blank lines, the header line first when there is one.</summary>
        internal List<string> vsLines = new List<string>();
        /// <summary>One jpVariable (native) per column.</summary>
        internal List<IntPtr> vpVariables = new List<IntPtr>();
        internal double[] adNumVars = new double[(int)NumericVar.NumNumericVars];
        internal int[] aiVars = new int[(int)jpVars.NumVars];
        /// <summary>The by-variables, as 0-based columns.</summary>
        internal List<int> viByVars = new List<int>();
        /// <summary>One flag per cohort: false when the user excluded it from the run.</summary>
        internal List<bool> vbUseCohort = new List<bool>();
        /// <summary>Independent values whose observations are left out of the run.</summary>
        internal List<string> vsExcludedPoints = new List<string>();
        /// <summary>Of those, the end points left out (at most the last two values).</summary>
        internal List<string> vsExcludedEndPoints = new List<string>();
        /// <summary>Format lines of each variable, by 0-based column.</summary>
        internal Dictionary<int, List<jpVariable.Format>> Formats = new Dictionary<int, List<jpVariable.Format>>();
        internal IntPtr pDataFileChars, pTempFileChars, pChecksumChars;
        /// <summary>True for a session read from a session file or template.</summary>
        internal bool bReadFromFile;

        internal bool IsMissing(string sField)
        {
            string s = sField.Trim();
            return s.Length == 0 || (eMissing == MissingValue.NA && string.Equals(s, "NA", StringComparison.OrdinalIgnoreCase)) || (eMissing == MissingValue.Period && s == ".");
        }

        internal bool ParseValue(string sField, out double dValue)
        {
            dValue = double.NaN;
            if (IsMissing(sField))
            {
                return false;
            }
            string s = sField.Trim();
            if (cThousands != cDecimal)
            {
                s = s.Replace(cThousands.ToString(), "");
            }
            if (cDecimal != '.')
            {
                s = s.Replace(cDecimal, '.');
            }
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
        }
    }

    private static readonly Dictionary<int, Data> gSessions = new Dictionary<int, Data>();
    private static int giNextId = 1;

    internal Data D
    {
        get { return gSessions[iId]; }
    }

    internal static Data GetData(int iSessionId)
    {
        return gSessions[iSessionId];
    }

    /// <summary>
    /// A new session on a delimited text data file, with the default settings and the delimiter
    /// guessed from the file's first line. Null when the file cannot be read or holds no data.
    /// Free it with Delete.
    /// </summary>
    public static jpSession* Create(string sDataFile)
    {
        Data data = new Data();
        data.sDataFile = sDataFile;
        try
        {
            ReadLines(data);
        }
        catch (Exception)
        {
            return null;
        }
        return Create(sDataFile, data.vsLines);
    }

    /// <summary>
    /// A new session on the given lines of a data file (e.g. the copy an output file keeps), as
    /// Create(string) makes it from the file. Null without lines.
    /// </summary>
    public static jpSession* Create(string sDataFile, List<string> vsLines)
    {
        Data data = new Data();
        data.sDataFile = sDataFile;
        data.vsLines = new List<string>(vsLines);
        if (data.vsLines.Count == 0)
        {
            return null;
        }
        string sFirst = data.vsLines[0];
        data.eDelimiter = sFirst.IndexOf('\t') >= 0 ? Delimiter.Tab : sFirst.IndexOf(',') >= 0 ? Delimiter.Comma : sFirst.IndexOf(';') >= 0 ? Delimiter.SemiColon : Delimiter.Space;
        SetDefaults(data);
        jpSession* pSession = (jpSession*)Module1.calloc(1u, (uint)sizeof(jpSession));
        pSession->iId = giNextId++;
        gSessions[pSession->iId] = data;
        pSession->AAPCRanges.bUseFullRange = true;
        pSession->AAPCRanges.iEndRange1 = 4;
        pSession->AAPCRanges.iEndRange2 = 9;
        pSession->ReadVariables();
        return pSession;
    }

    /// <summary>Frees a session from Create with its variables.</summary>
    public static void Delete(jpSession* pSession)
    {
        if (pSession == null)
        {
            return;
        }
        Data data = pSession->D;
        foreach (IntPtr p in data.vpVariables)
        {
            ((jpVariable*)p)->Destroy();
            Module1.delete((void*)p, (uint)sizeof(jpVariable));
        }
        FreeChars(ref data.pDataFileChars);
        FreeChars(ref data.pTempFileChars);
        FreeChars(ref data.pChecksumChars);
        gSessions.Remove(pSession->iId);
        Module1.delete(pSession, (uint)sizeof(jpSession));
    }

    private static void SetDefaults(Data data)
    {
        double[] v = data.adNumVars;
        v[(int)NumericVar.VAR_MAX_JOINPOINTS] = 4;
        v[(int)NumericVar.nvTimeCount] = 1;
        v[(int)NumericVar.DependentVariableType] = (int)DepVarType.Crude;
        v[(int)NumericVar.nvLogTransform] = 1;
        v[(int)NumericVar.nvModelSelection] = (int)ModelSelection.WeightedBIC;
        v[(int)NumericVar.nvNumPermutations] = 4499;
        v[(int)NumericVar.nvOverallAlpha] = 0.05;
        v[(int)NumericVar.nvNEnd] = 2;
        v[(int)NumericVar.nvNBetween] = 2;
        v[(int)NumericVar.nvCIMethod] = 1;
        v[(int)NumericVar.nvNumResamples] = 5000;
        v[(int)NumericVar.nvRatesPerN] = 100000;
        v[(int)NumericVar.nvSeed] = Module1.rand();
        v[(int)NumericVar.nvEmpQSeed] = Module1.rand();
        v[(int)NumericVar.nvJPSigLevel] = 0.05;
        v[(int)NumericVar.nvAPCSigLevel] = 0.05;
        v[(int)NumericVar.nvAAPCSigLevel] = 0.05;
        v[(int)NumericVar.nvJumpCRSigLevel] = 0.05;
        v[(int)NumericVar.nvJumpLastObsIndex] = -1;
        v[(int)NumericVar.nvPairwiseMaxPerm] = 4499;
        v[(int)NumericVar.nvPairwiseOverallSig] = 0.05;
        v[(int)NumericVar.nvNumClusters] = 2;
        // The empirical-quantile default of the application options (File > Options).
        v[(int)NumericVar.nvEmpQFSMOnly] = jpRegistry.ReadValue(joinpoint_MS.frmMain.OPTION_EMPQ_FSMO, 0) == "1" ? 1 : 0;
        // The alpha levels and seeds kept by Set As Default in the session's Options, where there are any.
        foreach (NumericVar eVar in new List<NumericVar>(joinpoint_MS.dlgSessionPreferences.gvSessionVars) { NumericVar.nvEmpQRandomSeed })
        {
            double dValue;
            if (double.TryParse(joinpoint_MS.dlgSessionPreferences.ReadDefault(eVar.ToString()), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                v[(int)eVar] = dValue;
            }
        }
    }

    /// <summary>Reads the data file's non-blank lines into the session.</summary>
    private static void ReadLines(Data data)
    {
        List<string> vsLines = new List<string>();
        using (StreamReader reader = new StreamReader(data.sDataFile, Encoding.Default, true))
        {
            string sLine;
            while ((sLine = reader.ReadLine()) != null)
            {
                if (sLine.Trim().Length > 0)
                {
                    vsLines.Add(sLine);
                }
            }
        }
        data.vsLines = vsLines;
    }

    // ---- the data file ----------------------------------------------------------------------

    /// <summary>
    /// Points the session at another data file and reads it; the read options stay. False when
    /// it cannot be read or holds no data, and the session then keeps its file.
    /// </summary>
    public bool SetDataFile(string sDataFile)
    {
        Data data = D;
        Data probe = new Data();
        probe.sDataFile = sDataFile;
        try
        {
            ReadLines(probe);
        }
        catch (Exception)
        {
            return false;
        }
        if (probe.vsLines.Count == 0)
        {
            return false;
        }
        data.sDataFile = sDataFile;
        data.vsLines = probe.vsLines;
        data.vbUseCohort.Clear();
        data.vsExcludedPoints.Clear();
        data.vsExcludedEndPoints.Clear();
        ReadVariables();
        return true;
    }

    public string GetDataFileName()
    {
        return D.sDataFile;
    }

    public sbyte* GetDataFileChars()
    {
        Data data = D;
        return Chars(ref data.pDataFileChars, data.sDataFile);
    }

    /// <summary>Sets a read option (ReadOption); the variables are read again by ReadVariables.</summary>
    public void SetReadOption(ReadOption eOption, int iValue)
    {
        Data data = D;
        switch (eOption)
        {
        case ReadOption.Delimiter:
            data.eDelimiter = (Delimiter)iValue;
            break;
        case ReadOption.HasHeaders:
            data.bHasHeaders = iValue != 0;
            break;
        case ReadOption.MissingValue:
            data.eMissing = (MissingValue)iValue;
            break;
        case ReadOption.ThousandsSeparator:
            data.cThousands = (char)iValue;
            break;
        case ReadOption.DecimalSeparator:
            data.cDecimal = (char)iValue;
            break;
        }
    }

    public int GetReadOption(ReadOption eOption)
    {
        Data data = D;
        switch (eOption)
        {
        case ReadOption.Delimiter:
            return (int)data.eDelimiter;
        case ReadOption.HasHeaders:
            return data.bHasHeaders ? 1 : 0;
        case ReadOption.MissingValue:
            return (int)data.eMissing;
        case ReadOption.ThousandsSeparator:
            return data.cThousands;
        default:
            return data.cDecimal;
        }
    }

    /// <summary>
    /// Splits one line of the file into its fields: runs of blanks for the space delimiter,
    /// otherwise each delimiter, outside double quotes. Fields are trimmed and unquoted.
    /// </summary>
    public string[] SplitLine(string sLine)
    {
        Data data = D;
        if (data.eDelimiter == Delimiter.Space)
        {
            return sLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        }
        char cDelimiter = data.eDelimiter == Delimiter.Tab ? '\t' : data.eDelimiter == Delimiter.Comma ? ',' : ';';
        List<string> vsFields = new List<string>();
        StringBuilder field = new StringBuilder();
        bool bQuoted = false;
        for (int i = 0; i < sLine.Length; i++)
        {
            char c = sLine[i];
            if (c == '"')
            {
                bQuoted = !bQuoted;
            }
            else if (c == cDelimiter && !bQuoted)
            {
                vsFields.Add(field.ToString().Trim());
                field.Length = 0;
            }
            else
            {
                field.Append(c);
            }
        }
        vsFields.Add(field.ToString().Trim());
        return vsFields.ToArray();
    }

    /// <summary>The number of data rows (lines after the header).</summary>
    public int GetNumRows()
    {
        Data data = D;
        return Math.Max(0, data.vsLines.Count - (data.bHasHeaders ? 1 : 0));
    }

    /// <summary>The fields of data row iRow (0-based, after the header).</summary>
    public string[] GetRow(int iRow)
    {
        Data data = D;
        return SplitLine(data.vsLines[iRow + (data.bHasHeaders ? 1 : 0)]);
    }

    /// <summary>The field of a row in a column; empty when the row is shorter.</summary>
    public static string GetField(string[] vsRow, int iColumn)
    {
        return iColumn >= 0 && iColumn < vsRow.Length ? vsRow[iColumn] : "";
    }

    /// <summary>True when the field is the session's missing value (or empty).</summary>
    public bool IsMissing(string sField)
    {
        return D.IsMissing(sField);
    }

    /// <summary>
    /// The number in a field, read with the session's thousands and decimal separators. False
    /// for a missing value or text that is not a number.
    /// </summary>
    public bool ParseValue(string sField, out double dValue)
    {
        return D.ParseValue(sField, out dValue);
    }

    /// <summary>
    /// The distinct non-missing values of a column (0-based), in numeric order when all are
    /// numbers, otherwise in text order.
    /// </summary>
    public List<string> GetDistinctValues(int iColumn)
    {
        List<string> vsValues = new List<string>();
        HashSet<string> seen = new HashSet<string>();
        int nRows = GetNumRows();
        for (int i = 0; i < nRows; i++)
        {
            string s = GetField(GetRow(i), iColumn);
            if (!IsMissing(s) && seen.Add(s))
            {
                vsValues.Add(s);
            }
        }
        SortValues(vsValues);
        return vsValues;
    }

    /// <summary>Sorts values numerically when every one is a number, otherwise as text.</summary>
    public void SortValues(List<string> vsValues)
    {
        Data data = D;
        bool bNumeric = true;
        double d;
        foreach (string s in vsValues)
        {
            bNumeric = bNumeric && data.ParseValue(s, out d);
        }
        if (bNumeric)
        {
            vsValues.Sort((a, b) => { double x, y; data.ParseValue(a, out x); data.ParseValue(b, out y); return x.CompareTo(y); });
        }
        else
        {
            vsValues.Sort(StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// Reads the columns from the file again with the current read options: one variable per
    /// field of the first line, named by the header row (V1, V2, ... without one). Variables of
    /// columns that remain are kept (their pointers stay valid); roles and by-variables past the
    /// last column are dropped.
    /// </summary>
    public void ReadVariables()
    {
        Data data = D;
        string[] vsFirst = data.vsLines.Count > 0 ? SplitLine(data.vsLines[0]) : new string[0];
        int nColumns = vsFirst.Length;
        while (data.vpVariables.Count > nColumns)
        {
            jpVariable* pLast = (jpVariable*)data.vpVariables[data.vpVariables.Count - 1];
            pLast->Destroy();
            Module1.delete(pLast, (uint)sizeof(jpVariable));
            data.vpVariables.RemoveAt(data.vpVariables.Count - 1);
        }
        while (data.vpVariables.Count < nColumns)
        {
            jpVariable* pNew = (jpVariable*)Module1.calloc(1u, (uint)sizeof(jpVariable));
            pNew->iSession = iId;
            pNew->iIndex = (short)(data.vpVariables.Count + 1);
            data.vpVariables.Add((IntPtr)pNew);
        }
        for (int i = 0; i < nColumns; i++)
        {
            string sName = data.bHasHeaders && vsFirst[i].Length > 0 ? vsFirst[i] : "V" + (i + 1);
            ((jpVariable*)data.vpVariables[i])->SetName(sName);
        }
        for (int i = 0; i < data.aiVars.Length; i++)
        {
            if (data.aiVars[i] > nColumns)
            {
                data.aiVars[i] = 0;
            }
        }
        data.viByVars.RemoveAll(i => i >= nColumns);
    }

    // ---- variables and roles ----------------------------------------------------------------

    public int GetNumVariables()
    {
        return D.vpVariables.Count;
    }

    /// <summary>The variable of a 0-based column; null outside the columns.</summary>
    public jpVariable* GetVariable(int iColumn)
    {
        Data data = D;
        return iColumn >= 0 && iColumn < data.vpVariables.Count ? (jpVariable*)data.vpVariables[iColumn] : null;
    }

    /// <summary>The 1-based column of a role, 0 when none is chosen.</summary>
    public int GetVarIndex(jpVars eVar)
    {
        return D.aiVars[(int)eVar];
    }

    public void SetVarIndex(jpVars eVar, int iColumn)
    {
        D.aiVars[(int)eVar] = iColumn;
    }

    /// <summary>The variable that has a role, null when none is chosen.</summary>
    public jpVariable* GetVarOfRole(jpVars eVar)
    {
        return GetVariable(GetVarIndex(eVar) - 1);
    }

    public int GetNumByVars()
    {
        return D.viByVars.Count;
    }

    /// <summary>The variable of by-variable iByVar.</summary>
    public jpVariable* GetByVar(int iByVar)
    {
        Data data = D;
        return iByVar >= 0 && iByVar < data.viByVars.Count ? GetVariable(data.viByVars[iByVar]) : null;
    }

    /// <summary>Adds a 0-based column as a by-variable (once); the cohort selection is reset.</summary>
    public void AddByVar(int iColumn)
    {
        Data data = D;
        if (!data.viByVars.Contains(iColumn))
        {
            data.viByVars.Add(iColumn);
            data.vbUseCohort.Clear();
        }
    }

    public void RemoveByVar(int iByVar)
    {
        Data data = D;
        if (iByVar >= 0 && iByVar < data.viByVars.Count)
        {
            data.viByVars.RemoveAt(iByVar);
            data.vbUseCohort.Clear();
        }
    }

    /// <summary>
    /// The cohorts: every combination of the by-variables' values that occurs in the data, each
    /// as its values in by-variable order, in the order first met. One empty cohort without
    /// by-variables.
    /// </summary>
    public List<string[]> GetCohorts()
    {
        Data data = D;
        List<string[]> vCohorts = new List<string[]>();
        HashSet<string> seen = new HashSet<string>();
        int nRows = GetNumRows();
        for (int i = 0; i < nRows && data.viByVars.Count > 0; i++)
        {
            string[] vsRow = GetRow(i);
            string[] vsCohort = new string[data.viByVars.Count];
            for (int n = 0; n < vsCohort.Length; n++)
            {
                vsCohort[n] = GetField(vsRow, data.viByVars[n]);
            }
            if (seen.Add(string.Join("\u0001", vsCohort)))
            {
                vCohorts.Add(vsCohort);
            }
        }
        if (data.viByVars.Count == 0)
        {
            vCohorts.Add(new string[0]);
        }
        return vCohorts;
    }

    /// <summary>Which cohorts the run uses; empty means all of them.</summary>
    public List<bool> GetUseCohorts()
    {
        return new List<bool>(D.vbUseCohort);
    }

    public void SetUseCohorts(List<bool> vbUseCohort)
    {
        D.vbUseCohort = new List<bool>(vbUseCohort);
    }

    /// <summary>The number of cohorts the user left out of the run.</summary>
    public int GetNumExcludedCohorts()
    {
        return D.vbUseCohort.FindAll(b => !b).Count;
    }

    public List<string> GetExcludedPoints()
    {
        return new List<string>(D.vsExcludedPoints);
    }

    public void SetExcludedPoints(List<string> vsPoints)
    {
        D.vsExcludedPoints = new List<string>(vsPoints);
    }

    /// <summary>The end points (last independent values) left out of the run.</summary>
    public List<string> GetExcludedEndPoints()
    {
        return new List<string>(D.vsExcludedEndPoints);
    }

    public void SetExcludedEndPoints(List<string> vsPoints)
    {
        D.vsExcludedEndPoints = new List<string>(vsPoints);
    }

    // ---- settings ---------------------------------------------------------------------------

    public double GetNumVarValue(NumericVar eVar)
    {
        return D.adNumVars[(int)eVar];
    }

    /// <summary>True for a session read from a session file or template (ReadSessionFile).</summary>
    public bool IsReadFromFile()
    {
        return D.bReadFromFile;
    }

    public int getNumVar(NumericVar eVar)
    {
        return (int)D.adNumVars[(int)eVar];
    }

    public void SetNumVar(NumericVar eVar, double dValue)
    {
        D.adNumVars[(int)eVar] = dValue;
    }

    public string GetMatrixFileName()
    {
        return D.sMatrixFile;
    }

    public void SetMatrixFileName(string sFile)
    {
        D.sMatrixFile = sFile ?? "";
    }

    /// <summary>
    /// The standard populations file (age-adjusted rates). A standard population column
    /// (jpVars.StdPopIndex) is used instead when one is chosen.
    /// </summary>
    public string GetStdPopFileName()
    {
        return D.sStdPopFile;
    }

    public void SetStdPopFileName(string sFile)
    {
        D.sStdPopFile = sFile ?? "";
    }

    /// <summary>
    /// The standard population of each value of the age (adjustment) variable: the file's lines
    /// (an age group and its population, separated by a tab, comma or semicolon) matched in order
    /// to the age values in their order. Empty without a file or an age variable.
    /// </summary>
    public Dictionary<string, double> GetStdPopsOfAgeValues()
    {
        Dictionary<string, double> stdPops = new Dictionary<string, double>();
        int iAge = GetVarIndex(jpVars.AdjustIndex) - 1;
        if (D.sStdPopFile.Length == 0 || iAge < 0 || !File.Exists(D.sStdPopFile))
        {
            return stdPops;
        }
        List<string> vsAges = GetDistinctValues(iAge);
        int iGroup = 0;
        foreach (string sLine in File.ReadAllLines(D.sStdPopFile))
        {
            string[] vsFields = sLine.Split(new char[] { '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            double dPop;
            if (vsFields.Length >= 2 && double.TryParse(vsFields[vsFields.Length - 1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dPop) && iGroup < vsAges.Count)
            {
                stdPops[vsAges[iGroup++]] = dPop;
            }
        }
        return stdPops;
    }

    /// <summary>The name of the time interval when nvInterval is 3 (other).</summary>
    public string GetIntervalName()
    {
        return D.sIntervalName;
    }

    public void SetIntervalName(string sName)
    {
        D.sIntervalName = sName ?? "";
    }

    /// <summary>The temporary data file of the run (empty when none was written).</summary>
    public sbyte* GetTempFileName()
    {
        Data data = D;
        return Chars(ref data.pTempFileChars, data.sTempFile);
    }

    public void SetTempFileName(sbyte* sTempFileName)
    {
        D.sTempFile = sTempFileName == null ? "" : new string(sTempFileName);
    }

    public sbyte* GetChecksumOfInputFile()
    {
        Data data = D;
        return Chars(ref data.pChecksumChars, data.sChecksum);
    }

    public void SetChecksumOfInputFile(sbyte* sChecksum)
    {
        D.sChecksum = sChecksum == null ? "" : new string(sChecksum);
    }

    public jpAAPCRanges* GetAAPCRanges()
    {
        fixed (jpAAPCRanges* p = &AAPCRanges)
        {
            return p;
        }
    }

    // ---- the session file (.jps) and the template (.jpt) ------------------------------------

    /// <summary>The first line's two fields: the format's name (session or template) and its version.</summary>
    public const string JPS_FORMAT = "JPS";
    public const string JPT_FORMAT = "JPT";
    public const int JPS_VERSION = 1;

    /// <summary>The tags of the settings' lines, in the order they are written.</summary>
    private static readonly string[] SETTING_TAGS = { "read", "settings", "roles", "byvars", "usecohorts", "excluded", "excludedend", "matrixfile", "stdpopfile", "interval", "checksum", "format", "aapcranges" };

    /// <summary>
    /// Writes the session file: the version line, the data file's name and the settings (the
    /// lines of jpCalcHandler's output file format). A template keeps the settings only.
    /// </summary>
    public void WriteSessionFile(string sFile, bool bTemplate)
    {
        using (StreamWriter stream = new StreamWriter(sFile, false, new UTF8Encoding(false)))
        {
            jpCalcHandler.JpoWriter w = new jpCalcHandler.JpoWriter(stream);
            w.Line(bTemplate ? JPT_FORMAT : JPS_FORMAT, JPS_VERSION.ToString());
            if (!bTemplate)
            {
                w.Line("datafile", D.sDataFile);
            }
            WriteSettings(w, bTemplate);
        }
    }

    /// <summary>
    /// A new session from a session file, on the data file that it names, or from a template, on
    /// sDataFile (the user's choice). A file that is not a session file or template of this
    /// program, or whose data file cannot be read, ends with a message (JpExceptionError).
    /// </summary>
    public static jpSession* ReadSessionFile(string sFile, string sDataFile)
    {
        jpCalcHandler.JpoReader r;
        try
        {
            r = new jpCalcHandler.JpoReader(File.ReadAllLines(sFile, Encoding.UTF8));
        }
        catch (Exception x)
        {
            throw FileMessage("The file " + sFile + " cannot be read: " + x.Message);
        }
        string[] f = r.Next();
        int iVersion;
        bool bTemplate = f != null && f[0] == JPT_FORMAT;
        if (f == null || f.Length < 2 || (f[0] != JPS_FORMAT && !bTemplate) || !int.TryParse(f[1], out iVersion) || iVersion > JPS_VERSION)
        {
            throw FileMessage("The file " + sFile + " is not a session file or template of this program, or a newer version of the program wrote it.");
        }
        jpSession* s = null;
        try
        {
            sDataFile = bTemplate ? sDataFile : r.Expect("datafile")[1];
            // A data file named without its folder is beside the session file (the samples).
            if (!bTemplate && !Path.IsPathRooted(sDataFile))
            {
                sDataFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sFile)), sDataFile);
            }
            Dictionary<string, List<string[]>> settings = ReadSettings(r);
            s = Create(sDataFile);
            if (s == null)
            {
                throw FileMessage("The data file " + sDataFile + " cannot be read, or it holds no data.");
            }
            s->ApplySettings(settings);
            s->D.bReadFromFile = true;
        }
        catch (Exception x) when (!(x is JpExceptionError))
        {
            Delete(s);
            throw FileMessage("The file " + sFile + " is damaged (" + x.Message + ").");
        }
        return s;
    }

    /// <summary>
    /// The settings' lines: read options, numeric settings, roles, by-variables, cohorts used,
    /// excluded points, matrix and standard populations files, interval name, checksum (none in a template), the
    /// variables' format lines and the AAPC ranges.
    /// </summary>
    internal void WriteSettings(jpCalcHandler.JpoWriter w, bool bTemplate = false)
    {
        Data data = D;
        w.Line("read", ((int)data.eDelimiter).ToString(), data.bHasHeaders ? "1" : "0", ((int)data.eMissing).ToString(), ((int)data.cThousands).ToString(), ((int)data.cDecimal).ToString());
        w.Values("settings", data.adNumVars);
        w.Line(Tagged("roles", Array.ConvertAll(data.aiVars, i => i.ToString())));
        w.Line(Tagged("byvars", data.viByVars.ConvertAll(i => i.ToString())));
        w.Line(Tagged("usecohorts", data.vbUseCohort.ConvertAll(b => b ? "1" : "0")));
        w.Line(Tagged("excluded", data.vsExcludedPoints));
        w.Line(Tagged("excludedend", data.vsExcludedEndPoints));
        w.Line("matrixfile", data.sMatrixFile);
        w.Line("stdpopfile", data.sStdPopFile);
        w.Line("interval", data.sIntervalName);
        w.Line("checksum", bTemplate ? "" : data.sChecksum);
        foreach (KeyValuePair<int, List<jpVariable.Format>> formats in data.Formats)
        {
            foreach (jpVariable.Format format in formats.Value)
            {
                w.Line("format", formats.Key.ToString(), format.sFileValue, jpCalcHandler.D(format.dCalcValue), format.sLabel ?? "");
            }
        }
        jpAAPCRanges* r = GetAAPCRanges();
        List<string> f = new List<string> { "aapcranges", r->bUseFullRange ? "1" : "0", r->bEndRange1 ? "1" : "0", r->bEndRange2 ? "1" : "0", r->iEndRange1.ToString(), r->iEndRange2.ToString(), r->iNumCustomRanges.ToString() };
        for (int i = 0; i < r->iNumCustomRanges && i < jpAAPCRanges.MAX_CUSTOM_RANGES; i++)
        {
            f.Add(jpCalcHandler.D(r->adCustomStart[i]));
            f.Add(jpCalcHandler.D(r->adCustomEnd[i]));
        }
        w.Line(f);
    }

    /// <summary>The settings' lines that follow, by tag (a format line per variable value).</summary>
    internal static Dictionary<string, List<string[]>> ReadSettings(jpCalcHandler.JpoReader r)
    {
        Dictionary<string, List<string[]>> lines = new Dictionary<string, List<string[]>>();
        string[] f;
        while ((f = r.NextIf(SETTING_TAGS)) != null)
        {
            if (!lines.ContainsKey(f[0]))
            {
                lines[f[0]] = new List<string[]>();
            }
            lines[f[0]].Add(f);
        }
        return lines;
    }

    /// <summary>
    /// Gives the session the settings read by ReadSettings. The variables are read again with
    /// the read options; roles and by-variables past the data file's last column are dropped.
    /// </summary>
    internal void ApplySettings(Dictionary<string, List<string[]>> lines)
    {
        Func<string, string[]> L = sTag => lines[sTag][0];
        Func<string, List<string>> Fields = sTag => new List<string>(L(sTag)).GetRange(1, L(sTag).Length - 1);
        for (int i = 0; i < 5; i++)
        {
            SetReadOption((ReadOption)i, int.Parse(L("read")[1 + i]));
        }
        double[] vdSettings = jpCalcHandler.JpoReader.Doubles(L("settings"));
        for (int i = 0; i < vdSettings.Length && i < (int)NumericVar.NumNumericVars; i++)
        {
            SetNumVar((NumericVar)i, vdSettings[i]);
        }
        List<string> vsRoles = Fields("roles");
        for (int i = 0; i < vsRoles.Count && i < (int)jpVars.NumVars; i++)
        {
            SetVarIndex((jpVars)i, int.Parse(vsRoles[i]));
        }
        D.viByVars.Clear();
        foreach (string s in Fields("byvars"))
        {
            AddByVar(int.Parse(s));
        }
        ReadVariables();
        SetUseCohorts(Fields("usecohorts").ConvertAll(s => s == "1"));
        SetExcludedPoints(Fields("excluded"));
        SetExcludedEndPoints(Fields("excludedend"));
        SetMatrixFileName(L("matrixfile")[1]);
        SetStdPopFileName(L("stdpopfile")[1]);
        SetIntervalName(L("interval")[1]);
        D.sChecksum = L("checksum")[1];
        List<string[]> vFormats;
        if (lines.TryGetValue("format", out vFormats))
        {
            foreach (string[] fFormat in vFormats)
            {
                jpVariable* pVariable = GetVariable(int.Parse(fFormat[1]));
                if (pVariable != null)
                {
                    pVariable->AddFormat(fFormat[2], jpCalcHandler.D(fFormat[3]), fFormat[4]);
                }
            }
        }
        string[] fRanges = L("aapcranges");
        jpAAPCRanges* pRanges = GetAAPCRanges();
        pRanges->bUseFullRange = fRanges[1] == "1";
        pRanges->bEndRange1 = fRanges[2] == "1";
        pRanges->bEndRange2 = fRanges[3] == "1";
        pRanges->iEndRange1 = int.Parse(fRanges[4]);
        pRanges->iEndRange2 = int.Parse(fRanges[5]);
        pRanges->iNumCustomRanges = Math.Min(int.Parse(fRanges[6]), jpAAPCRanges.MAX_CUSTOM_RANGES);
        for (int i = 0; i < pRanges->iNumCustomRanges; i++)
        {
            pRanges->adCustomStart[i] = jpCalcHandler.D(fRanges[7 + 2 * i]);
            pRanges->adCustomEnd[i] = jpCalcHandler.D(fRanges[8 + 2 * i]);
        }
    }

    private static List<string> Tagged(string sTag, IEnumerable<string> vsFields)
    {
        List<string> f = new List<string> { sTag };
        f.AddRange(vsFields);
        return f;
    }

    private static JpExceptionError FileMessage(string sMessage)
    {
        return new JpExceptionError(JpException.Create(Module1.StringToChars(sMessage), JpException.Level.Message));
    }

    /// <summary>A NUL-terminated copy of s kept in cache (the previous copy is freed).</summary>
    internal static sbyte* Chars(ref IntPtr cache, string s)
    {
        FreeChars(ref cache);
        cache = Marshal.StringToHGlobalAnsi(s ?? "");
        return (sbyte*)cache;
    }

    internal static void FreeChars(ref IntPtr cache)
    {
        if (cache != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(cache);
            cache = IntPtr.Zero;
        }
    }
}

/// <summary>The Module1 functions that reach a session; each forwards to the session's member.</summary>
internal unsafe partial class Module1
{
    /// <summary>A numeric setting as an int.</summary>
    internal static int SessionGetNumVar(jpSession* a, jpSession.NumericVar eVar)
    {
        return a->getNumVar(eVar);
    }

    /// <summary>A numeric setting as a flag (non-zero).</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SessionGetNumVarFlag(jpSession* a, jpSession.NumericVar eVar)
    {
        return a->GetNumVarValue(eVar) != 0.0;
    }

    /// <summary>True when the session runs a pairwise comparison.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SessionIsComparison(jpSession* a)
    {
        return a->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) != 0;
    }

    /// <summary>True when the session fits a jump or comparability ratio model.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SessionIsJumpCompRatio(jpSession* a)
    {
        return a->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;
    }

    /// <summary>True when the session runs multi-group clustering.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SessionIsClustering(jpSession* a)
    {
        return a->getNumVar(jpSession.NumericVar.nvClustering) != 0;
    }

    /// <summary>The variable that has a role (null when none).</summary>
    internal static jpVariable* SessionGetVarOfRole(jpSession* a, jpSession.jpVars eVar)
    {
        return a->GetVarOfRole(eVar);
    }

    /// <summary>The variable of by-variable iByVar.</summary>
    internal static jpVariable* SessionGetByVar(jpSession* a, short iByVar)
    {
        return a->GetByVar(iByVar);
    }

    /// <summary>The variable of a 0-based column.</summary>
    internal static jpVariable* SessionGetVariable(jpSession* a, short iColumn)
    {
        return a->GetVariable(iColumn);
    }

    /// <summary>The number of cohorts excluded from the run.</summary>
    internal static int SessionGetNumExcludedCohorts(jpSession* a)
    {
        return a->GetNumExcludedCohorts();
    }

    /// <summary>Sets a read option (jpSession.ReadOption) of the data file.</summary>
    internal static void SessionSetReadOption(jpSession* a, int iOption, int iValue)
    {
        a->SetReadOption((jpSession.ReadOption)iOption, iValue);
    }

    /// <summary>Reads the variables again after the read options changed.</summary>
    internal static void SessionReadVariables(jpSession* a)
    {
        a->ReadVariables();
    }
}
