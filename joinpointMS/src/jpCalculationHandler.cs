using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Threading;

/// <summary>
/// The calculation driver of one run, owned by frmProgress through a std.bbd: it reads the
/// session's data into cohorts and calculates them on several threads. Pointer-size header at
/// +0, then the session (Module1.vwg) and the data reader (vwd, vwe, vwf, deleted by xqg) at
/// pointer-size steps.
/// </summary>
public unsafe struct jpCalculationHandler
{
    public void* _Header;
    public jpSession* pSession;
    public jpReadData* pReadData;
    public jpMultiProgressTracker* pTracker;
    public JpString* psSessionFileName;
    public JpString* psOutputFileName;
    public int iNumCohorts;
    public int iNumDataErrors;
    /// <summary>The errors found, one a line (a copy the handler owns).</summary>
    public sbyte* sDataErrors;
    /// <summary>GCHandle of the run's managed Run (made by ReadData, freed by Release).</summary>
    public IntPtr hRun;

    /// <summary>
    /// What a run holds on the managed side: the session's settings, the rows and names of the
    /// cohorts that run (by run index) with their session cohort index, and their results.
    /// </summary>
    internal sealed class Run
    {
        internal JPRegModelPreparation.Input Input;
        internal List<int> vCohortIndex = new List<int>();
        internal List<string[]> vByVarValues = new List<string[]>();
        internal List<string> vsNames = new List<string>();
        internal List<List<string[]>> vRows = new List<List<string[]>>();
        internal jpCalcData.Cohort[] vResults;
        /// <summary>The run's tables beside the cohorts' results (jpCalcHandler.Results.Tables).</summary>
        internal Dictionary<string, List<object[]>> Tables = new Dictionary<string, List<object[]>>();
        /// <summary>The session the run reads and its output file keeps, when not the handler's own (a copy the run owns).</summary>
        internal IntPtr pSessionCopy;
    }

    internal Run GetRun()
    {
        return (Run)GCHandle.FromIntPtr(hRun).Target;
    }

    public static jpCalculationHandler* Create(jpSession* pSession, JpString* psSessionFileName, JpString* psOutputFileName, jpMultiProgressTracker* pTracker)
    {
        jpCalculationHandler* pHandler = (jpCalculationHandler*)Module1.calloc(1, (uint)Math.Max(244, sizeof(jpCalculationHandler)));
        pHandler->pSession = pSession;
        pHandler->psSessionFileName = psSessionFileName;
        pHandler->psOutputFileName = psOutputFileName;
        pHandler->pTracker = pTracker;
        return pHandler;
    }

    /// <summary>
    /// Takes what the run needs from the session (its settings and each running cohort's rows,
    /// on this thread, so the calculation threads never touch the session) and, when bVerify,
    /// checks that every value of the numeric columns is a number or missing (the independent
    /// variable only when it has no formats). Returns the number of cohorts that run; the errors
    /// are GetDataErrors.
    /// </summary>
    public int ReadData(bool bVerify)
    {
        jpSession* s = pSession;
        // A clustering run groups the adjustment variable's values (the age groups; with custom
        // groups as Define Groups labels them), so the run takes it as its last by-variable, on a copy.
        jpSession* pCopy = null;
        if (s->getNumVar(jpSession.NumericVar.nvClustering) != 0 && s->GetVarIndex(jpSession.jpVars.AdjustIndex) > 0)
        {
            s = pCopy = jpCalcHandler.CopySession(s);
            s->AddByVar(s->GetVarIndex(jpSession.jpVars.AdjustIndex) - 1);
        }
        Run run = new Run { Input = JPRegModelPreparation.Input.FromSession(s), pSessionCopy = (IntPtr)pCopy };
        List<string[]> vCohorts = s->GetCohorts();
        List<bool> vbUseCohorts = s->GetUseCohorts();
        Dictionary<string, int> cohortOfKey = new Dictionary<string, int>();
        for (int i = 0; i < vCohorts.Count; i++)
        {
            if (i >= vbUseCohorts.Count || vbUseCohorts[i])
            {
                List<string> vsLabels = new List<string>();
                for (int b = 0; b < vCohorts[i].Length; b++)
                {
                    vsLabels.Add(s->GetByVar(b)->GetLabelOfValue(vCohorts[i][b]));
                }
                cohortOfKey[string.Join("\u0001", vCohorts[i])] = run.vCohortIndex.Count;
                run.vCohortIndex.Add(i);
                run.vByVarValues.Add(vCohorts[i]);
                run.vsNames.Add(vsLabels.Count == 0 ? "All Data" : string.Join(" - ", vsLabels.ToArray()));
                run.vRows.Add(new List<string[]>());
            }
        }
        iNumCohorts = run.vCohortIndex.Count;
        run.vResults = new jpCalcData.Cohort[iNumCohorts];
        List<string> vsErrors = new List<string>();
        List<jpSession.jpVars> vRoles = new List<jpSession.jpVars> { jpSession.jpVars.CountIndex, jpSession.jpVars.PopIndex, jpSession.jpVars.RateIndex, jpSession.jpVars.StdErrIndex, jpSession.jpVars.StdPopIndex };
        jpVariable* pIndependent = s->GetVarOfRole(jpSession.jpVars.IndepIndex);
        if (pIndependent != null && !pIndependent->HasFormats())
        {
            vRoles.Insert(0, jpSession.jpVars.IndepIndex);
        }
        int nByVars = s->GetNumByVars();
        int nRows = s->GetNumRows();
        string[] vsKey = new string[nByVars];
        for (int r = 0; r < nRows; r++)
        {
            string[] vsRow = s->GetRow(r);
            for (int b = 0; b < nByVars; b++)
            {
                vsKey[b] = jpSession.GetField(vsRow, s->GetByVar(b)->GetIndex() - 1);
            }
            int iRunCohort;
            if (cohortOfKey.TryGetValue(string.Join("\u0001", vsKey), out iRunCohort))
            {
                run.vRows[iRunCohort].Add(vsRow);
            }
            foreach (jpSession.jpVars eRole in vRoles)
            {
                int iColumn = s->GetVarIndex(eRole);
                string sField = jpSession.GetField(vsRow, iColumn - 1);
                double dValue;
                if (bVerify && iColumn > 0 && !s->IsMissing(sField) && !s->ParseValue(sField, out dValue))
                {
                    vsErrors.Add("Row " + (r + 1) + ", " + s->GetVarOfRole(eRole)->GetNameString() + ": \"" + sField + "\" is not a number.");
                }
            }
        }
        Release();
        hRun = GCHandle.ToIntPtr(GCHandle.Alloc(run));
        SetDataErrors(vsErrors);
        return iNumCohorts;
    }

    public int GetNumDataErrors()
    {
        return iNumDataErrors;
    }

    public sbyte* GetDataErrors()
    {
        return sDataErrors;
    }

    private void SetDataErrors(List<string> vsErrors)
    {
        if (sDataErrors != null)
        {
            Marshal.FreeHGlobal((IntPtr)sDataErrors);
        }
        iNumDataErrors = vsErrors.Count;
        sDataErrors = (sbyte*)Marshal.StringToHGlobalAnsi(string.Join(Environment.NewLine, vsErrors));
    }

    /// <summary>Frees the error list and the run's data (the reader goes with the handler's destructor).</summary>
    public void Release()
    {
        if (sDataErrors != null)
        {
            Marshal.FreeHGlobal((IntPtr)sDataErrors);
            sDataErrors = null;
        }
        iNumDataErrors = 0;
        if (hRun != IntPtr.Zero)
        {
            jpSession.Delete((jpSession*)GetRun().pSessionCopy);
            GCHandle.FromIntPtr(hRun).Free();
            hRun = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Calculates the cohorts on up to iNumThreads threads, each taking the next cohort, with
    /// the tracker showing which cohort each thread works on; a cancel request stops them after
    /// their current cohort. A cohort that fails is listed (GetDataErrors) and the others go on.
    /// True when at least one cohort was calculated and the run was not cancelled.
    /// </summary>
    public bool Execute(int iNumThreads)
    {
        fixed (jpCalculationHandler* pThis = &this)
        {
            jpCalculationHandler* self = pThis;
            jpMultiProgressTracker* pTracker = self->pTracker;
            int nThreads = Math.Max(1, Math.Min(Math.Min(iNumThreads, jpMultiProgressTracker.MAX_THREADS), self->iNumCohorts));
            int iNext = -1;
            int iNumCalculated = 0;
            List<string> vsErrors = new List<string>();
            Thread[] vThreads = new Thread[nThreads];
            for (int t = 0; t < nThreads; t++)
            {
                int iThread = t;
                pTracker->aiThreadCohort[iThread] = -1;
                vThreads[t] = new Thread(() =>
                {
                    int iCohort;
                    while (!pTracker->Base.bCancel && (iCohort = Interlocked.Increment(ref iNext)) < self->iNumCohorts)
                    {
                        pTracker->aiThreadProgress[iThread] = 0;
                        pTracker->aiThreadCohort[iThread] = iCohort;
                        try
                        {
                            CalculateCohort(self, iCohort, iThread);
                            Interlocked.Increment(ref iNumCalculated);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                        catch (Exception x)
                        {
                            // JpExceptionError from the engine's checks of the data; anything else
                            // is reported the same way so that the other cohorts go on.
                            Run run = self->GetRun();
                            run.vResults[iCohort] = new jpCalcData.Cohort { Index = run.vCohortIndex[iCohort], ByVarValues = run.vByVarValues[iCohort], Name = run.vsNames[iCohort], Error = x.Message };
                            lock (vsErrors)
                            {
                                vsErrors.Add(run.vsNames[iCohort] + ": " + x.Message);
                            }
                        }
                        pTracker->aiThreadCohort[iThread] = -1;
                        if (!pTracker->Base.bCancel)
                        {
                            Interlocked.Increment(ref pTracker->iNumCohortsDone);
                        }
                    }
                });
                vThreads[t].IsBackground = true;
                vThreads[t].Start();
            }
            foreach (Thread thread in vThreads)
            {
                thread.Join();
            }
            self->SetDataErrors(vsErrors);
            if (iNumCalculated == 0 || pTracker->Base.bCancel)
            {
                return false;
            }
            try
            {
                // The tables of the run types that take all cohorts (pairwise comparisons) or their final models.
                Run run = self->GetRun();
                ComparabilityTestResults.AddTables(run.vResults, run.Tables);
                if (run.Input.GetInt(jpSession.NumericVar.nvClustering) != 0)
                {
                    jpClusterCompression.AddTables(run.Input, run.vResults, run.Tables, new BasicJoinPTResults.Context { CheckCancel = () => { if (pTracker->Base.bCancel) throw new OperationCanceledException(); } });
                }
                if (run.Input.GetInt(jpSession.NumericVar.VAR_PERFORM_COMPARISON) != 0)
                {
                    MultipleGroupJPResults.AddTables(run.Input, run.vResults, run.vRows, run.Tables, () => { if (pTracker->Base.bCancel) throw new OperationCanceledException(); });
                }
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            jpCalculationHandler.WriteResults(self);
            return true;
        }
    }

    /// <summary>
    /// The statistics of one cohort (BasicJoinPTResults.Calculate) into the run's results, the
    /// tracker showing its progress; a cancel request stops it (OperationCanceledException).
    /// </summary>
    private static void CalculateCohort(jpCalculationHandler* self, int iCohort, int iThread)
    {
        Run run = self->GetRun();
        jpMultiProgressTracker* pTracker = self->pTracker;
        BasicJoinPTResults.Context ctx = new BasicJoinPTResults.Context
        {
            CheckCancel = () => { if (pTracker->Base.bCancel) throw new OperationCanceledException(); },
            Progress = iPercent => pTracker->aiThreadProgress[iThread] = iPercent
        };
        jpCalcData.Cohort c = ComparabilityTestResults.Calculate(run.Input, run.vRows[iCohort], ctx);
        c.Index = run.vCohortIndex[iCohort];
        c.ByVarValues = run.vByVarValues[iCohort];
        c.Name = run.vsNames[iCohort];
        run.vResults[iCohort] = c;
    }

    /// <summary>Writes the run's results with the session to the output file (psOutputFileName).</summary>
    private static void WriteResults(jpCalculationHandler* self)
    {
        try
        {
            jpCalcHandler.WriteOutputFile(new string(Module1.JpStringData(self->psOutputFileName)), self->GetRun().pSessionCopy != IntPtr.Zero ? (jpSession*)self->GetRun().pSessionCopy : self->pSession, self->GetRun().vResults, self->GetRun().Tables);
        }
        catch (IOException x)
        {
            throw new JpExceptionError(JpException.Create(Module1.StringToChars("The output file cannot be written: " + x.Message), JpException.Level.Message));
        }
        catch (UnauthorizedAccessException x)
        {
            throw new JpExceptionError(JpException.Create(Module1.StringToChars("The output file cannot be written: " + x.Message), JpException.Level.Message));
        }
    }
}
