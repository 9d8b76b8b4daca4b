using System;
using System.Collections.Generic;

/// <summary>
/// The run types of one cohort: delay-adjusted data (and the non-delay data beside them), the
/// jump model (a level shift at the session's jump location besides the joinpoints), the
/// comparability ratio model (the observations up to the location multiplied by the ratio, its
/// variance added to theirs) and the standard analysis, as VAR_MODEL_TYPE asks. The first of
/// them is the cohort's own result, the others its SubCohorts in the order the output names them.
/// </summary>
public unsafe struct ComparabilityTestResults
{
    /// <summary>The analyses of VAR_MODEL_TYPE in the output's order: 0 jump, 1 comparability ratio, 2 standard.</summary>
    private static readonly int[][] gvModelTypeAnalyses = { new[] { 2 }, new[] { 0 }, new[] { 1 }, new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 2 }, new[] { 0, 1, 2 } };
    private static readonly string[] gvsAnalysisNames = { "Jump Model", "Comparability Ratio Model", "Standard Model" };

    public static jpCalcData.Cohort Calculate(JPRegModelPreparation.Input input, List<string[]> vRows, BasicJoinPTResults.Context ctx)
    {
        List<JPRegModelPreparation.Input> vInputs = new List<JPRegModelPreparation.Input>();
        List<string> vsDataNames = new List<string>();
        if (input.GetInt(jpSession.NumericVar.VAR_DELAY) != 0)
        {
            if (input.Roles[(int)jpSession.jpVars.DelayIndex] <= 0 && input.Roles[(int)jpSession.jpVars.DelayAgeIndex] <= 0)
            {
                throw JPRegModelPreparation.Error("The delay-adjusted run needs the delay-adjusted variable.");
            }
            JPRegModelPreparation.Input delay = input.Copy();
            delay.bDelayAdjusted = true;
            vInputs.Add(delay);
            vsDataNames.Add("Delay-Adjusted ");
            if (input.GetInt(jpSession.NumericVar.VAR_DELAY_TYPE) == (int)jpSession.RunType.Comparison)
            {
                vInputs.Add(input);
                vsDataNames.Add("Non-Delay ");
            }
        }
        else
        {
            vInputs.Add(input);
            vsDataNames.Add("");
        }
        int iType = input.GetInt(jpSession.NumericVar.VAR_MODEL_TYPE);
        int[] vAnalyses = gvModelTypeAnalyses[iType >= 0 && iType < gvModelTypeAnalyses.Length ? iType : 0];
        List<jpCalcData.Cohort> vAll = new List<jpCalcData.Cohort>();
        int nAll = vInputs.Count * vAnalyses.Length;
        for (int i = 0; i < vInputs.Count; i++)
        {
            foreach (int iAnalysis in vAnalyses)
            {
                int iDone = vAll.Count;
                BasicJoinPTResults.Context sub = new BasicJoinPTResults.Context { CheckCancel = ctx.CheckCancel, Progress = p => ctx.Progress((100 * iDone + p) / nAll) };
                JPRegModelPreparation.CohortData d = JPRegModelPreparation.ReadCohort(vInputs[i], vRows);
                jpCalcData.Cohort c;
                if (iAnalysis == 0)
                {
                    c = BasicJoinPTResults.Calculate(vInputs[i], d, sub, JumpColumn(d.X, JumpLocation(input, d.X)));
                }
                else
                {
                    if (iAnalysis == 1)
                    {
                        AdjustByRatio(d, input, JumpLocation(input, d.X));
                    }
                    c = BasicJoinPTResults.Calculate(vInputs[i], d, sub, null);
                }
                c.Variant = vAnalyses.Length == 1 && iType == 0 ? vsDataNames[i].Trim() : vsDataNames[i] + gvsAnalysisNames[iAnalysis];
                vAll.Add(c);
            }
        }
        vAll[0].SubCohorts.AddRange(vAll.GetRange(1, vAll.Count - 1));
        return vAll[0];
    }

    /// <summary>
    /// The location of the jump: the session's jump location, or else the last observation with
    /// the old coding (nvJumpLastObsIndex); the shift applies to the observations after it.
    /// </summary>
    public static double JumpLocation(JPRegModelPreparation.Input input, double[] x)
    {
        double dLocation = input.Get(jpSession.NumericVar.nvJumpLocation);
        int iLast = input.GetInt(jpSession.NumericVar.nvJumpLastObsIndex);
        if (!(dLocation >= x[0] && dLocation < x[x.Length - 1]) && iLast >= 0 && iLast < x.Length - 1)
        {
            dLocation = x[iLast];
        }
        if (!(dLocation >= x[0] && dLocation < x[x.Length - 1]))
        {
            throw JPRegModelPreparation.Error("The jump location " + dLocation + " is not inside the observations.");
        }
        return dLocation;
    }

    /// <summary>The jump indicator: 1 for the observations after the location, 0 up to it.</summary>
    public static double[] JumpColumn(double[] x, double dLocation)
    {
        return Array.ConvertAll(x, v => v > dLocation ? 1.0 : 0.0);
    }

    /// <summary>
    /// The comparability ratio model's data: the observations up to the location multiplied by
    /// the ratio, their variance var(r y) = r^2 var(y) + y^2 var(r); the response and weights anew.
    /// </summary>
    public static void AdjustByRatio(JPRegModelPreparation.CohortData d, JPRegModelPreparation.Input input, double dLocation)
    {
        double dRatio = input.Get(jpSession.NumericVar.nvCompRatio), dVarRatio = Math.Max(0.0, input.Get(jpSession.NumericVar.nvVarianceCompRatio));
        if (!(dRatio > 0))
        {
            throw JPRegModelPreparation.Error("The comparability ratio must be positive.");
        }
        for (int i = 0; i < d.N; i++)
        {
            if (d.X[i] <= dLocation)
            {
                double dSE = double.IsNaN(d.SE[i]) ? 0.0 : d.SE[i];
                d.SE[i] = Math.Sqrt(dRatio * dRatio * dSE * dSE + d.Y[i] * d.Y[i] * dVarRatio);
                d.Y[i] *= dRatio;
            }
        }
        JPRegModelPreparation.SetResponse(d, (jpSession.VarianceMethod)input.GetInt(jpSession.NumericVar.nvVarianceMethod), true);
    }

    /// <summary>
    /// A jump model's output: the fit with the jump column besides the joinpoints' design gives
    /// the jump, the coefficients with their covariance and degrees of freedom, and from those the
    /// segments, APCs and AAPCs with their intervals; the joinpoint CIs are those of the data less
    /// the jump (the same joinpoint fit); the fitted values have the jump.
    /// </summary>
    public static jpTable.Model MakeJumpModel(JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.BestFit best, JPRegModelPreparation.Grid grid, JPRegModelPreparation.Input input, double[] vJump)
    {
        int n = d.N, k = best.NumJoinpoints, p = k + 2;
        double[,] X0 = JPRegModelPreparation.Design(d.X, best.Tau);
        double[,] X = new double[n, p + 1];
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < p; j++)
            {
                X[i, j] = X0[i, j];
            }
            X[i, p] = vJump[i];
        }
        BaseRegModel.Fit fit = BaseRegModel.WeightedLeastSquares(X, d.Response, d.Weights);
        if (fit == null || n - 2 * k - 3 < 1)
        {
            throw JPRegModelPreparation.Error("The jump model with " + k + " joinpoints cannot be fitted to these data.");
        }
        int iDF = n - 2 * k - 3;
        double dAlpha = input.Alpha(jpSession.NumericVar.nvJumpCRSigLevel);
        double[,] cov = fit.Covariance(fit.SSE / iDF);
        jpBetaCoefficient jump = jpBetaCoefficient.Make(fit.Beta[p], Math.Sqrt(cov[p, p]), iDF, dAlpha);
        jpTable.Model m = BestJPRegModel_ModelOutput.Make(LessJump(d, vJump, fit.Beta[p]), best, grid, input);
        m.DF = iDF;
        m.NumParameters = 2 * k + 3;
        m.MSE = m.SSE / iDF;
        m.BIC = Math.Log(m.SSE / n) + m.NumParameters * Math.Log(n) / n;
        double dAPCAlpha = input.Alpha(jpSession.NumericVar.nvAPCSigLevel);
        for (int a = 0; a < p; a++)
        {
            for (int b = 0; b < p; b++)
            {
                m.Covariance[a, b] = cov[a, b];
            }
            m.Coefficients[a] = jpBetaCoefficient.Make(fit.Beta[a], Math.Sqrt(cov[a, a]), iDF, dAPCAlpha);
        }
        BestJPRegModel_ModelOutput.SetTrends(m, d, best.Tau, fit.Beta, input);
        for (int i = 0; i < n; i++)
        {
            m.Fitted[i] = d.bLog ? Math.Exp(fit.Fitted[i]) : fit.Fitted[i];
        }
        int iBefore = Array.LastIndexOf(vJump, 0.0);
        m.JumpCoefficient = jump;
        m.JumpLocation = d.X[Math.Max(0, iBefore)];
        m.Jump = BestJPRegModel_ModelOutput.ChangeEstimate(jump, d.bLog, iDF, dAlpha);
        // The ratio of the new coding's level to the old one's at the jump: e^jump for the
        // log-linear model, 1 + jump / (the level just before) for the linear one.
        double t = CommonMath.TQuantile(1.0 - dAlpha / 2.0, iDF);
        double dLevel = fit.Fitted[Math.Max(0, iBefore)];
        Func<double, double> ratio = b => d.bLog ? Math.Exp(b) : 1.0 + b / dLevel;
        m.CompRatio = new jpEstValue { Estimate = ratio(jump.Estimate), Lower = ratio(jump.Estimate - t * jump.StdError), Upper = ratio(jump.Estimate + t * jump.StdError), StdError = d.bLog ? Math.Exp(jump.Estimate) * jump.StdError : jump.StdError / Math.Abs(dLevel), PValue = jump.PValue, bSignificant = jump.PValue < dAlpha };
        return m;
    }

    /// <summary>The cohort's data with the jump taken out of the response.</summary>
    public static JPRegModelPreparation.CohortData LessJump(JPRegModelPreparation.CohortData d, double[] vJump, double dJump)
    {
        JPRegModelPreparation.CohortData e = new JPRegModelPreparation.CohortData { X = d.X, Y = d.Y, SE = d.SE, Weights = d.Weights, bLog = d.bLog, Response = new double[d.N] };
        for (int i = 0; i < d.N; i++)
        {
            e.Response[i] = d.Response[i] - dJump * vJump[i];
        }
        return e;
    }

    /// <summary>The same with the jump of a jump model (for the selection of its number of joinpoints).</summary>
    public static JPRegModelPreparation.CohortData LessJump(JPRegModelPreparation.CohortData d, double[] vJump, jpTable.Model m)
    {
        return LessJump(d, vJump, m.JumpCoefficient.Value.Estimate);
    }

    /// <summary>
    /// The "Jump.Model" and "CompRatio.Model" tables of the final jump models (MEstTabJumpCols,
    /// MEstTabCompRCols after the cohort): one row per cohort and analysis that has a jump.
    /// </summary>
    public static void AddTables(IList<jpCalcData.Cohort> vCohorts, Dictionary<string, List<object[]>> tables)
    {
        List<object[]> vJump = new List<object[]> { new object[] { "Model", "Jump Point", "Jump Value", "Standard Error", "Lower CI", "Upper CI", "Test Statistic", "P-Value" } };
        List<object[]> vRatio = new List<object[]> { new object[] { "Model", "Comparability Ratio", "Standard Error", "Lower CI", "Upper CI", "Test Statistic", "P-Value" } };
        foreach (jpCalcData.Cohort c in vCohorts)
        {
            if (c == null || c.Error != null)
            {
                continue;
            }
            List<jpCalcData.Cohort> vAll = new List<jpCalcData.Cohort> { c };
            vAll.AddRange(c.SubCohorts);
            foreach (jpCalcData.Cohort v in vAll)
            {
                jpTable.Model m = v.BestModel;
                if (m == null || !m.Jump.HasValue)
                {
                    continue;
                }
                jpEstValue j = m.Jump.Value, r = m.CompRatio.Value;
                vJump.Add(new object[] { c.Index, v.Variant, m.JumpLocation, j.Estimate, j.StdError, j.Lower, j.Upper, m.JumpCoefficient.Value.TStatistic, j.PValue });
                vRatio.Add(new object[] { c.Index, v.Variant, r.Estimate, r.StdError, r.Lower, r.Upper, m.JumpCoefficient.Value.TStatistic, r.PValue });
            }
        }
        if (vJump.Count > 1)
        {
            tables["Jump.Model"] = vJump;
            tables["CompRatio.Model"] = vRatio;
        }
    }
}
