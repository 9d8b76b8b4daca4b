using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using joinpoint_MS;
using Xunit;

// The program's windows and sessions are shared by the whole process (Application.OpenForms, the
// sessions' table), so no two test classes may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the test classes share: reaching into the forms, data files and sessions made in code,
/// runs of the engine as the progress window runs them.
/// </summary>
internal static unsafe class TestSupport
{
    internal static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)Field(owner, name);
    }

    internal static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
    }

    /// <summary>Calls the form's event handler of that name as its control would.</summary>
    internal static void CallEventHandler(object owner, string name)
    {
        Call(owner, name, owner, EventArgs.Empty);
    }

    /// <summary>The form's session (read with IL: Mono's reflection boxes a pointer field wrongly).</summary>
    internal static jpSession* SessionOf(frmSession form)
    {
        DynamicMethod get = new DynamicMethod("gpSession", typeof(IntPtr), new[] { typeof(frmSession) }, typeof(frmSession), true);
        ILGenerator il = get.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Ldfld, typeof(frmSession).GetField("gpSession", BindingFlags.Instance | BindingFlags.NonPublic));
        il.Emit(OpCodes.Ret);
        return (jpSession*)(IntPtr)get.Invoke(null, new object[] { form });
    }

    /// <summary>The open windows of the given kind, oldest first.</summary>
    internal static IEnumerable<frmStart> StartWindows(StartType eType)
    {
        return Application.OpenForms.OfType<frmStart>().Where(f => f.GetStartType() == eType);
    }

    /// <summary>The texts of a column of the form's grid.</summary>
    internal static List<string> Column(Form output, string sGrid, int iCol)
    {
        DataGridView grid = (DataGridView)output.Controls.Find(sGrid, true).Single();
        return Enumerable.Range(0, grid.RowCount).Select(r => (string)grid[iCol, r].Value).ToList();
    }

    internal static void DisposeOpenForms()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            form.Dispose();
        }
        // Mono drops a disposed window from OpenForms only once messages are handled.
        Application.DoEvents();
    }

    /// <summary>
    /// Runs action; each modal dialog that opens meanwhile is handed once to onDialog, message boxes
    /// are closed (their texts returned), as is a dialog still open after that.
    /// </summary>
    internal static List<string> WithModals(Action action, Action<Form> onDialog = null)
    {
        List<string> vsMessages = new List<string>();
        HashSet<Form> handled = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            List<Form> vModals = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
            bool bMessage = vModals.Any(f => f.GetType().Name == "MessageBoxForm");
            foreach (Form form in vModals)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    vsMessages.Add((string)Field(form, "msgbox_text"));
                    form.Close();
                }
                else if (bMessage)
                {
                    continue;
                }
                else if (!handled.Add(form))
                {
                    form.Close();
                }
                else if (onDialog != null)
                {
                    onDialog(form);
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return vsMessages;
    }

    /// <summary>A session form on a new session of the data file.</summary>
    internal static frmSession NewSessionForm(string file)
    {
        frmSession form = new frmSession(0, null);
        form.SetupSession(jpSession.Create(file), 1.0, 0, null);
        return form;
    }

    /// <summary>A new file name in the temp folder.</summary>
    internal static string TempFileName(string sExtension)
    {
        return Path.Combine(Path.GetTempPath(), "Tests." + Guid.NewGuid().ToString("N") + sExtension);
    }

    /// <summary>A data file of the text in the temp folder.</summary>
    internal static string WriteTempFile(string sText)
    {
        string file = TempFileName(".txt");
        File.WriteAllText(file, sText);
        return file;
    }

    /// <summary>Years 2000..2011 for each sex value (columns Year, Sex, Count, Population).</summary>
    internal static string YearsBySexText(params string[] vsSexes)
    {
        string s = "Year\tSex\tCount\tPopulation\n";
        foreach (string sSex in vsSexes)
        {
            for (int y = 2000; y < 2012; y++)
            {
                s += y + "\t" + sSex + "\t" + (400 + 10 * (y - 2000)) + "\t" + (1000000 + 5000 * (y - 2000)) + "\n";
            }
        }
        return s;
    }

    /// <summary>A session on a tab-delimited data file (the file is gone once the session has read it).</summary>
    internal static jpSession* SessionFromLines(IEnumerable<string> vsLines)
    {
        string sFile = TempFileName(".txt");
        File.WriteAllLines(sFile, vsLines);
        jpSession* s = jpSession.Create(sFile);
        File.Delete(sFile);
        return s;
    }

    /// <summary>
    /// Crude rates (count per 100,000 of a population of 2,000,000) of 1975-2015 for each sex,
    /// ln(rate) changing slope once, at the sex's year, with 1% multiplicative noise of the seed.
    /// Each cohort is { year of the change, slope before, slope after }.
    /// </summary>
    internal static List<string> CrudeRatesBySex(int iSeed, params double[][] vCohorts)
    {
        List<string> vsLines = new List<string> { "year\tsex\tcount\tpop" };
        Random noise = new Random(iSeed);
        for (int iSex = 0; iSex < vCohorts.Length; iSex++)
        {
            double dBreak = vCohorts[iSex][0], dSlope1 = vCohorts[iSex][1], dSlope2 = vCohorts[iSex][2];
            for (int year = 1975; year <= 2015; year++)
            {
                double dLogRate = Math.Log(50) + dSlope1 * (Math.Min(year, dBreak) - 1975) + dSlope2 * Math.Max(0, year - dBreak);
                double dCount = Math.Exp(dLogRate) * (1 + 0.01 * (noise.NextDouble() * 2 - 1)) * 20;
                vsLines.Add(year + "\t" + (iSex + 1) + "\t" + dCount.ToString("R") + "\t2000000");
            }
        }
        return vsLines;
    }

    /// <summary>Roles and settings of a crude rate run by sex (columns year, sex, count, pop) with parametric intervals.</summary>
    internal static void SetCrudeRatesBySex(jpSession* s, jpSession.ModelSelection eSelection, int nMaxJP)
    {
        s->SetVarIndex(jpSession.jpVars.IndepIndex, 1);
        s->SetVarIndex(jpSession.jpVars.CountIndex, 3);
        s->SetVarIndex(jpSession.jpVars.PopIndex, 4);
        s->AddByVar(1);
        s->SetNumVar(jpSession.NumericVar.DependentVariableType, (int)jpSession.DepVarType.Crude);
        s->SetNumVar(jpSession.NumericVar.nvModelSelection, (int)eSelection);
        s->SetNumVar(jpSession.NumericVar.nvCIMethod, 0);
        s->SetNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS, nMaxJP);
    }

    /// <summary>As above, with the number of permutations and the seed 12345.</summary>
    internal static void SetCrudeRatesBySex(jpSession* s, jpSession.ModelSelection eSelection, int nMaxJP, int nPermutations)
    {
        SetCrudeRatesBySex(s, eSelection, nMaxJP);
        s->SetNumVar(jpSession.NumericVar.nvNumPermutations, nPermutations);
        s->SetNumVar(jpSession.NumericVar.nvSeed, 12345);
    }

    /// <summary>Roles and settings of a run of the rates of column 2 by column 1, not log-transformed, with parametric intervals.</summary>
    internal static void SetUntransformedRates(jpSession* s, jpSession.ModelSelection eSelection, int nMaxJP)
    {
        s->SetVarIndex(jpSession.jpVars.IndepIndex, 1);
        s->SetVarIndex(jpSession.jpVars.RateIndex, 2);
        s->SetNumVar(jpSession.NumericVar.DependentVariableType, (int)jpSession.DepVarType.Rate);
        s->SetNumVar(jpSession.NumericVar.nvLogTransform, 0);
        s->SetNumVar(jpSession.NumericVar.nvModelSelection, (int)eSelection);
        s->SetNumVar(jpSession.NumericVar.nvCIMethod, 0);
        s->SetNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS, nMaxJP);
    }

    /// <summary>
    /// A two-cohort session (crude rates by sex of 1990-2010, one change of slope each, at 1998 and
    /// 2002, up to 1% noise of the seed; BIC selection of up to two joinpoints).
    /// </summary>
    internal static jpSession* TwoCohortSession(int iSeed)
    {
        List<string> vsLines = new List<string> { "year\tsex\tcount\tpop" };
        Random noise = new Random(iSeed);
        for (int iSex = 0; iSex < 2; iSex++)
        {
            for (int year = 1990; year <= 2010; year++)
            {
                double dLogRate = Math.Log(50) + 0.03 * (Math.Min(year, 1998 + 4 * iSex) - 1990) - 0.02 * Math.Max(0, year - 1998 - 4 * iSex);
                vsLines.Add(year + "\t" + (iSex + 1) + "\t" + (Math.Exp(dLogRate) * (1 + 0.01 * noise.NextDouble()) * 20).ToString("R") + "\t2000000");
            }
        }
        jpSession* s = SessionFromLines(vsLines);
        SetCrudeRatesBySex(s, jpSession.ModelSelection.BIC, 2);
        return s;
    }

    /// <summary>
    /// The results of TwoCohortSession(5), log-linear, run as frmProgress's worker does and read
    /// back as the output window does; the sexes get the labels Male and Female and the numbers 10 and 20.
    /// </summary>
    internal static jpCalcHandler* TwoCohortResults()
    {
        jpSession* s = TwoCohortSession(5);
        s->SetNumVar(jpSession.NumericVar.nvLogTransform, 1);
        jpCalcHandler* pResults = RunAndReadResults(s, 1);
        jpSession.Delete(s);
        jpVariable* pSex = jpCalcHandler.GetValuesPtr(pResults)->GetByVar(0);
        pSex->AddFormat("1", 10, "Male");
        pSex->AddFormat("2", 20, "Female");
        return pResults;
    }

    /// <summary>
    /// Runs the session as frmProgress's worker does (ReadData, then Execute with nThreads on a
    /// thread of its own; whileRunning gets the progress tracker meanwhile), writing the output file
    /// sOutput. True when the run ended with results; the data errors ("" when none) and their number.
    /// </summary>
    internal static bool ExecuteAsProgressDoes(jpSession* s, string sOutput, int nThreads, out int nDataErrors, out string sDataErrors, Action<IntPtr> whileRunning = null)
    {
        JpString* psSession = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
        JpString* psOutput = (JpString*)Module1.calloc(1, (uint)sizeof(JpString));
        Module1.set_JpString(psOutput, Module1.StringToChars(sOutput));
        jpMultiProgressTracker* pTracker = (jpMultiProgressTracker*)Module1.calloc(1, (uint)sizeof(jpMultiProgressTracker));
        jpCalculationHandler* h = jpCalculationHandler.Create(s, psSession, psOutput, pTracker);
        Module1.Init_jpMultiProgressTracker(pTracker, h->ReadData(true));
        bool bOk = false;
        Thread worker = new Thread(() => bOk = h->Execute(nThreads));
        worker.Start();
        if (whileRunning != null)
        {
            whileRunning((IntPtr)pTracker);
        }
        Assert.True(worker.Join(120000), "the run did not end");
        nDataErrors = h->GetNumDataErrors();
        sDataErrors = nDataErrors == 0 ? "" : new string(h->GetDataErrors());
        h->Release();
        return bOk;
    }

    /// <summary>
    /// Runs the session as frmProgress's worker does and reads the output file back as the output
    /// window does (the file is then deleted); null when the run ended without results.
    /// </summary>
    internal static jpCalcHandler* RunAndReadOutput(jpSession* s, int nThreads, out int nDataErrors, out string sDataErrors, Action<IntPtr> whileRunning = null)
    {
        string sOutput = TempFileName(".jpo");
        bool bOk = ExecuteAsProgressDoes(s, sOutput, nThreads, out nDataErrors, out sDataErrors, whileRunning);
        jpCalcHandler* pResults = bOk ? jpCalcHandler.ReadOutputFile(Module1.StringToChars(sOutput), null) : null;
        File.Delete(sOutput);
        return pResults;
    }

    /// <summary>As RunAndReadOutput, asserting that the run ended with results.</summary>
    internal static jpCalcHandler* RunAndReadResults(jpSession* s, int nThreads)
    {
        jpCalcHandler* pResults = RunAndReadOutput(s, nThreads, out _, out string sDataErrors);
        Assert.True(pResults != null, sDataErrors);
        return pResults;
    }

    /// <summary>The settings of a linear (not log) run with 0 to nMax joinpoints, at least 2 observations from the ends and between joinpoints.</summary>
    internal static JPRegModelPreparation.Input LinearRunInput(jpSession.ModelSelection eSelection, int nMax)
    {
        JPRegModelPreparation.Input input = new JPRegModelPreparation.Input();
        input.NumVars[(int)jpSession.NumericVar.nvModelSelection] = (int)eSelection;
        input.NumVars[(int)jpSession.NumericVar.VAR_MAX_JOINPOINTS] = nMax;
        input.NumVars[(int)jpSession.NumericVar.nvNEnd] = 2;
        input.NumVars[(int)jpSession.NumericVar.nvNBetween] = 2;
        return input;
    }

    /// <summary>y = f(x) + noise at x = 1..n, equal weights.</summary>
    internal static JPRegModelPreparation.CohortData NoisyCohortData(int n, Func<double, double> f, double dNoise, int iSeed)
    {
        Random random = new Random(iSeed);
        JPRegModelPreparation.CohortData d = new JPRegModelPreparation.CohortData { X = new double[n], Y = new double[n], SE = new double[n], Response = new double[n], Weights = new double[n] };
        for (int i = 0; i < n; i++)
        {
            d.X[i] = i + 1;
            d.Y[i] = d.Response[i] = f(i + 1) + dNoise * (random.NextDouble() * 2 - 1);
            d.SE[i] = double.NaN;
            d.Weights[i] = 1.0;
        }
        return d;
    }

    /// <summary>The engine's fit of one cohort's data, as a run calculates it.</summary>
    internal static jpCalcData.Cohort Calculate(JPRegModelPreparation.Input input, JPRegModelPreparation.CohortData d)
    {
        return BasicJoinPTResults.Calculate(input, d, new BasicJoinPTResults.Context(), null);
    }
}
