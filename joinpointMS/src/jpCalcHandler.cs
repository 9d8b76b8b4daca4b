using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

public unsafe struct jpCalcHandler
{
    // The results of one execution and the options they are shown with. Module1 reaches the
    // fields through vpx, vcc, vps/vpz, GetSession/xxg, vcb/vqc, GetGraphOptions, GetOutputOptions, vpv/vpw/thy, toz/vqb, vpt;
    // xot releases them.
    public JpIO_File* pIOFile;
    public State eState;
    public int iOffset;
    public jpSession* pSession;
    /// <summary>Values indexed by NumericData.</summary>
    public ii vNumericData;
    public GraphDisplayOptions GraphOptions;
    public OutputDisplayOptions OutputOptions;
    public hv vIntsA;
    public hv vIntsB;
    public int iNumLastByVarCategories;
    public jpCombos Combos;
    /// <summary>GCHandle of the managed Results (ReadOutputFile / Create; freed by ReleaseResults).</summary>
    public IntPtr hResults;

    /// <summary>
    /// The session the results were computed for (Module1.GetSession).
    /// </summary>
    public static jpSession* GetValuesPtr(jpCalcHandler* pHandler)
    {
        return Module1.GetSession(pHandler);
    }

    /// <summary>
    /// The output table options held inside the handler (Module1.GetOutputOptions).
    /// </summary>
    public static OutputDisplayOptions* GetOutputDisplayOptionsPtr(jpCalcHandler* pHandler)
    {
        return Module1.GetOutputOptions(pHandler);
    }

    public int getNumVar(jpSession.NumericVar eVar)
    {
        fixed (jpCalcHandler* self = &this)
        {
            return Module1.GetSession(self)->getNumVar(eVar);
        }
    }

    public int getOutputOption(OutputDisplayOptions.OutputOption eOption)
    {
        fixed (jpCalcHandler* self = &this)
        {
            return Module1.GetOutputOptions(self)->getOutputOption(eOption);
        }
    }

    public int getGraphOption(GraphDisplayOptions.RegistryOption eOption)
    {
        fixed (jpCalcHandler* self = &this)
        {
            return Module1.GetGraphOptions(self)->getGraphOption(eOption);
        }
    }

    public int getGraphOption(GraphDisplayOptions.Option eOption)
    {
        fixed (jpCalcHandler* self = &this)
        {
            return Module1.GetGraphOptions(self)->getGraphOption(eOption);
        }
    }

    public sbyte* getString(GraphDisplayOptions.StringOptions eOption)
    {
        fixed (jpCalcHandler* self = &this)
        {
            return Module1.GetGraphOptions(self)->getString(eOption);
        }
    }

    /// <summary>
    /// A new handler holding the results kept in an output file (.jpo), with a copy of the session
    /// they were computed for (the handler owns both; Module1.DeleteCalcHandler frees them). A file that is not
    /// an output file of this program ends with a message (JpExceptionError).
    /// </summary>
    public static jpCalcHandler* ReadOutputFile(sbyte* sFileName, jpProgressTracker* pTracker)
    {
        string sFile = new string(sFileName);
        JpoReader r;
        try
        {
            r = new JpoReader(File.ReadAllLines(sFile, Encoding.UTF8));
        }
        catch (Exception x)
        {
            throw Message("The output file " + sFile + " cannot be read: " + x.Message);
        }
        string[] f = r.Next();
        int iVersion;
        if (f == null || f.Length < 2 || f[0] != JPO_FORMAT || !int.TryParse(f[1], out iVersion) || iVersion > JPO_VERSION)
        {
            throw Message("The file " + sFile + " is not an output file of this program, or a newer version of the program wrote it.");
        }
        jpSession* pSession = null;
        List<jpCalcData.Cohort> vCohorts = new List<jpCalcData.Cohort>();
        Dictionary<string, List<object[]>> tables = new Dictionary<string, List<object[]>>();
        try
        {
            pSession = ReadSession(r);
            while ((f = r.NextIf("cohort")) != null)
            {
                jpCalcData.Cohort c = jpCalcData.Cohort.Read(f, r);
                while (vCohorts.Count <= c.Index)
                {
                    vCohorts.Add(null);
                }
                vCohorts[c.Index] = c;
            }
            while ((f = r.NextIf("table")) != null)
            {
                if (!tables.ContainsKey(f[1]))
                {
                    tables[f[1]] = new List<object[]>();
                }
                tables[f[1]].Add(f.Skip(2).Select(c => c[0] == 'i' ? int.Parse(c.Substring(1)) : c[0] == 'd' ? D(c.Substring(1)) : (object)c.Substring(1)).ToArray());
            }
            if (r.Next() != null)
            {
                throw new FormatException("unexpected line " + r.LineNumber);
            }
            while (vCohorts.Count < pSession->GetCohorts().Count)
            {
                vCohorts.Add(null);
            }
        }
        catch (Exception x) when (!(x is JpExceptionError))
        {
            jpSession.Delete(pSession);
            throw Message("The output file " + sFile + " is damaged (" + x.Message + ").");
        }
        jpCalcHandler* h = Create(pSession, vCohorts);
        foreach (KeyValuePair<string, List<object[]>> table in tables)
        {
            h->GetResults().Tables[table.Key] = table.Value;
        }
        return h;
    }

    /// <summary>
    /// A new handler (1104 bytes, freed by Module1.DeleteCalcHandler) over a session it takes over and the
    /// cohorts' results, indexed as the session's cohorts (null for a cohort that did not run).
    /// </summary>
    public static jpCalcHandler* Create(jpSession* pSession, List<jpCalcData.Cohort> vCohorts)
    {
        jpCalcHandler* h = (jpCalcHandler*)Module1.calloc(1u, (uint)Math.Max(1104, sizeof(jpCalcHandler)));
        h->pSession = pSession;
        Results results = new Results { Cohorts = vCohorts };
        foreach (jpCalcData.Cohort c in vCohorts)
        {
            jpCalcData* pData = null;
            if (c != null && c.Error == null)
            {
                pData = (jpCalcData*)Module1.calloc(1u, (uint)sizeof(jpCalcData));
                pData->hCohort = GCHandle.ToIntPtr(GCHandle.Alloc(c));
                pData->iBestFitJoinpoints = c.BestFitJoinpoints;
                c.Tables.Clear();
                foreach (jpTable.Model m in c.Models)
                {
                    jpTable* pTable = (jpTable*)Module1.calloc(1u, (uint)sizeof(jpTable));
                    pTable->hModel = GCHandle.ToIntPtr(GCHandle.Alloc(m));
                    pTable->iNumJoinpoints = m.NumJoinpoints;
                    c.Tables.Add((IntPtr)pTable);
                }
            }
            results.CalcData.Add((IntPtr)pData);
        }
        BasicJoinPTResults.AddSelectionTables(results);
        MDWDInfo.AddTables(results);
        h->hResults = GCHandle.ToIntPtr(GCHandle.Alloc(results));
        return h;
    }

    /// <summary>Frees the results and the session copy (Module1.xot, the handler's destructor).</summary>
    public void ReleaseResults()
    {
        if (hResults == IntPtr.Zero)
        {
            return;
        }
        GCHandle handle = GCHandle.FromIntPtr(hResults);
        Results results = (Results)handle.Target;
        for (int i = 0; i < results.CalcData.Count; i++)
        {
            jpCalcData* pData = (jpCalcData*)results.CalcData[i];
            if (pData != null)
            {
                foreach (IntPtr p in results.Cohorts[i].Tables)
                {
                    GCHandle.FromIntPtr(((jpTable*)p)->hModel).Free();
                    Module1.delete((void*)p, (uint)sizeof(jpTable));
                }
                results.Cohorts[i].Tables.Clear();
                GCHandle.FromIntPtr(pData->hCohort).Free();
                Module1.delete(pData, (uint)sizeof(jpCalcData));
            }
        }
        handle.Free();
        hResults = IntPtr.Zero;
        jpSession.Delete(pSession);
        pSession = null;
    }

    /// <summary>All results; see jpCalcData.Cohort and jpTable.Model.</summary>
    public Results GetResults()
    {
        return (Results)GCHandle.FromIntPtr(hResults).Target;
    }

    /// <summary>The number of the session's cohorts (those run and those not).</summary>
    public int GetNumCohorts()
    {
        return GetResults().Cohorts.Count;
    }

    /// <summary>The results of the session's cohort iCohort; null when it did not run or failed (GetCohort tells why).</summary>
    public jpCalcData* GetCalcData(int iCohort)
    {
        Results results = GetResults();
        return iCohort >= 0 && iCohort < results.CalcData.Count ? (jpCalcData*)results.CalcData[iCohort] : null;
    }

    /// <summary>The session's cohort iCohort: results, or its Error; null when it did not run.</summary>
    public jpCalcData.Cohort GetCohort(int iCohort)
    {
        Results results = GetResults();
        return iCohort >= 0 && iCohort < results.Cohorts.Count ? results.Cohorts[iCohort] : null;
    }

    /// <summary>What a handler holds: the cohorts' results, by the session's cohort index.</summary>
    public sealed class Results
    {
        /// <summary>Null for a cohort that did not run; a cohort that failed has only its Error.</summary>
        public List<jpCalcData.Cohort> Cohorts = new List<jpCalcData.Cohort>();
        internal List<IntPtr> CalcData = new List<IntPtr>();
        /// <summary>
        /// Result tables that only some methods give, by name ("Comparison", "AAPC.Comparison",
        /// "Jump.Model", "Selection.Results", "MADWD.Results"): the column names after the
        /// by-variables', then one row per line whose first cell is the session's cohort index.
        /// A method adds its table; the export writes a table's file only when it is here.
        /// </summary>
        public Dictionary<string, List<object[]>> Tables = new Dictionary<string, List<object[]>>();
    }

    // ---- the output file (.jpo) ------------------------------------------------------------------

    /// <summary>The first line's two fields: the format's name and its version.</summary>
    public const string JPO_FORMAT = "JPO";
    public const int JPO_VERSION = 1;

    /// <summary>
    /// Writes an output file: the version line, the session (settings, roles, formats, AAPC
    /// ranges and a copy of the data file's lines) and each cohort's results.
    /// </summary>
    public static void WriteOutputFile(string sFile, jpSession* s, IList<jpCalcData.Cohort> vCohorts, Dictionary<string, List<object[]>> tables = null)
    {
        using (StreamWriter stream = new StreamWriter(sFile, false, new UTF8Encoding(false)))
        {
            JpoWriter w = new JpoWriter(stream);
            w.Line(JPO_FORMAT, JPO_VERSION.ToString());
            WriteSession(w, s);
            foreach (jpCalcData.Cohort c in vCohorts)
            {
                if (c != null)
                {
                    c.Write(w);
                }
            }
            foreach (KeyValuePair<string, List<object[]>> table in tables ?? new Dictionary<string, List<object[]>>())
            {
                foreach (object[] row in table.Value)
                {
                    // Each cell with its type: i int, d double, s text.
                    w.Line(row.Select(o => o is int ? "i" + o : o is double ? "d" + D((double)o) : "s" + o).Prepend(table.Key).Prepend("table"));
                }
            }
        }
    }

    /// <summary>
    /// The session block: the data file's name, the settings (jpSession.WriteSettings, as a
    /// session file keeps them) and a copy of the data file's lines.
    /// </summary>
    private static void WriteSession(JpoWriter w, jpSession* s)
    {
        jpSession.Data data = jpSession.GetData(s->iId);
        w.Line("datafile", data.sDataFile);
        s->WriteSettings(w);
        foreach (string sLine in data.vsLines)
        {
            w.Line("data", sLine);
        }
    }

    /// <summary>A new session with the settings and data lines of s (as an output file keeps them).</summary>
    internal static jpSession* CopySession(jpSession* s)
    {
        StringWriter writer = new StringWriter();
        WriteSession(new JpoWriter(writer), s);
        return ReadSession(new JpoReader(writer.ToString().Split(new[] { writer.NewLine }, StringSplitOptions.RemoveEmptyEntries)));
    }

    private static jpSession* ReadSession(JpoReader r)
    {
        string sDataFile = r.Expect("datafile")[1];
        Dictionary<string, List<string[]>> settings = jpSession.ReadSettings(r);
        List<string> vsLines = new List<string>();
        string[] f;
        while ((f = r.NextIf("data")) != null)
        {
            vsLines.Add(f[1]);
        }
        jpSession* s = jpSession.Create(sDataFile, vsLines);
        if (s == null)
        {
            throw new FormatException("no data");
        }
        try
        {
            s->ApplySettings(settings);
        }
        catch
        {
            jpSession.Delete(s);
            throw;
        }
        return s;
    }

    private static JpExceptionError Message(string sMessage)
    {
        return new JpExceptionError(JpException.Create(Module1.StringToChars(sMessage), JpException.Level.Message));
    }

    /// <summary>A number as the output file writes it (round-trip, invariant culture).</summary>
    internal static string D(double d)
    {
        return d.ToString("R", CultureInfo.InvariantCulture);
    }

    internal static double D(string s)
    {
        return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes the output file's lines: a tag, then fields, separated by tabs; a backslash, tab,
    /// carriage return or line feed inside a field is written \\, \t, \r, \n.
    /// </summary>
    internal sealed class JpoWriter
    {
        private readonly TextWriter gWriter;

        public JpoWriter(TextWriter writer)
        {
            gWriter = writer;
        }

        public void Line(IEnumerable<string> vsFields)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in vsFields)
            {
                if (sb.Length > 0)
                {
                    sb.Append('\t');
                }
                sb.Append((s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n"));
            }
            gWriter.WriteLine(sb.ToString());
        }

        public void Line(params string[] vsFields)
        {
            Line((IEnumerable<string>)vsFields);
        }

        public void Values(string sTag, double[] vd)
        {
            Line(Array.ConvertAll(vd ?? new double[0], D).Prepend(sTag));
        }

        public void Record(string sTag, Action<List<string>> write)
        {
            List<string> f = new List<string> { sTag };
            write(f);
            Line(f);
        }
    }

    /// <summary>Reads the output file's lines back into their fields.</summary>
    internal sealed class JpoReader
    {
        private readonly string[] gvsLines;
        private int giNext;

        public JpoReader(string[] vsLines)
        {
            gvsLines = vsLines;
        }

        public int LineNumber
        {
            get { return giNext; }
        }

        /// <summary>The fields of the next line; null at the end.</summary>
        public string[] Next()
        {
            return giNext < gvsLines.Length ? Split(gvsLines[giNext++]) : null;
        }

        /// <summary>The fields of the next line when its tag is one of vsTags; otherwise null, and the line stays.</summary>
        public string[] NextIf(params string[] vsTags)
        {
            if (giNext >= gvsLines.Length)
            {
                return null;
            }
            string[] f = Split(gvsLines[giNext]);
            if (Array.IndexOf(vsTags, f[0]) < 0)
            {
                return null;
            }
            giNext++;
            return f;
        }

        public string[] Expect(string sTag)
        {
            string[] f = NextIf(sTag);
            if (f == null)
            {
                throw new FormatException("line " + (giNext + 1) + " is not \"" + sTag + "\"");
            }
            return f;
        }

        public static double[] Doubles(string[] f)
        {
            double[] vd = new double[f.Length - 1];
            for (int i = 1; i < f.Length; i++)
            {
                vd[i - 1] = D(f[i]);
            }
            return vd;
        }

        private static string[] Split(string sLine)
        {
            string[] f = sLine.Split('\t');
            for (int i = 0; i < f.Length; i++)
            {
                if (f[i].IndexOf('\\') >= 0)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int c = 0; c < f[i].Length; c++)
                    {
                        char ch = f[i][c];
                        if (ch == '\\' && c + 1 < f[i].Length)
                        {
                            ch = f[i][++c];
                            ch = ch == 't' ? '\t' : ch == 'r' ? '\r' : ch == 'n' ? '\n' : ch;
                        }
                        sb.Append(ch);
                    }
                    f[i] = sb.ToString();
                }
            }
            return f;
        }
    }

    public enum NumericData
    {

    }

    public enum State
    {

    }
}
