using System;
using System.Collections.Generic;

/// <summary>
/// The output of one fitted model: from its best joinpoint locations, the weighted least squares
/// fit with coefficients, SE, t and p (t distribution, DF = n - 2k - 2), SSE, MSE and BIC; the
/// joinpoints' confidence intervals; each segment's slope and APC; the AAPCs over the session's
/// ranges; the fitted values.
/// </summary>
public unsafe struct BestJPRegModel_ModelOutput
{
    public static jpTable.Model Make(JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.BestFit best, JPRegModelPreparation.Grid grid, JPRegModelPreparation.Input input)
    {
        int n = d.N, k = best.NumJoinpoints;
        BaseRegModel.Fit fit = d.Fit(JPRegModelPreparation.Design(d.X, best.Tau), d.Response);
        if (fit == null)
        {
            throw JPRegModelPreparation.Error("The model with " + k + " joinpoints cannot be fitted to these data.");
        }
        jpTable.Model m = new jpTable.Model { NumJoinpoints = k, NumParameters = 2 * k + 2, SSE = fit.SSE };
        m.DF = n - m.NumParameters;
        m.MSE = m.DF > 0 ? m.SSE / m.DF : double.NaN;
        m.BIC = Math.Log(m.SSE / n) + m.NumParameters * Math.Log(n) / n;
        m.Autocorrelation = d.Phi;
        m.Covariance = fit.Covariance(m.MSE);
        m.Fitted = new double[n];
        for (int i = 0; i < n; i++)
        {
            m.Fitted[i] = d.bLog ? Math.Exp(fit.Fitted[i]) : fit.Fitted[i];
        }
        double dAPCAlpha = input.Alpha(jpSession.NumericVar.nvAPCSigLevel);
        m.Coefficients = new jpBetaCoefficient[2 + k];
        for (int i = 0; i < m.Coefficients.Length; i++)
        {
            m.Coefficients[i] = jpBetaCoefficient.Make(fit.Beta[i], Math.Sqrt(m.Covariance[i, i]), m.DF, dAPCAlpha);
        }
        m.Joinpoints = new jpEstValue[k];
        for (int j = 0; j < k; j++)
        {
            m.Joinpoints[j] = JoinpointInterval(d, best, grid, j, fit.SSE, m.DF, input.Alpha(jpSession.NumericVar.nvJPSigLevel));
        }
        SetTrends(m, d, best.Tau, fit.Beta, input);
        return m;
    }

    /// <summary>Each segment's slope and APC and the AAPCs, from the coefficients beta with the model's Covariance and DF.</summary>
    public static void SetTrends(jpTable.Model m, JPRegModelPreparation.CohortData d, double[] vTau, double[] beta, JPRegModelPreparation.Input input)
    {
        int n = d.N, k = vTau.Length;
        double dAPCAlpha = input.Alpha(jpSession.NumericVar.nvAPCSigLevel);
        m.Segments = new jpLineSegment[k + 1];
        for (int s = 0; s <= k; s++)
        {
            double a = s == 0 ? d.X[0] : vTau[s - 1], b = s == k ? d.X[n - 1] : vTau[s];
            double[] c = new double[2 + k];
            c[1] = 1.0;
            for (int j = 0; j < s; j++)
            {
                c[2 + j] = 1.0;
            }
            jpLineSegment seg = new jpLineSegment { Range = new jpRange { Start = a, End = b }, iFirstObs = Array.FindIndex(d.X, x => x >= a), iLastObs = Array.FindLastIndex(d.X, x => x <= b) };
            seg.Slope = Combination(beta, m.Covariance, c, m.DF, dAPCAlpha);
            seg.APC = ChangeEstimate(seg.Slope, d.bLog, m.DF, dAPCAlpha);
            m.Segments[s] = seg;
        }
        m.AAPCs = AAPCs(d, vTau, beta, m.Covariance, m.DF, input);
    }

    /// <summary>The estimate c'b of a linear combination of the coefficients, with its SE, t and p.</summary>
    public static jpBetaCoefficient Combination(double[] beta, double[,] cov, double[] c, double dDF, double dAlpha)
    {
        double dEstimate = 0;
        for (int i = 0; i < c.Length; i++)
        {
            dEstimate += c[i] * beta[i];
        }
        return jpBetaCoefficient.Make(dEstimate, Math.Sqrt(BaseRegModel.QuadraticForm(c, cov)), dDF, dAlpha);
    }

    /// <summary>
    /// The change per unit of x of a slope with its (1 - alpha) confidence interval and p: for the
    /// log-linear model the percent change 100 (e^b - 1), else the slope itself.
    /// </summary>
    public static jpEstValue ChangeEstimate(jpBetaCoefficient slope, bool bLog, double dDF, double dAlpha)
    {
        double t = CommonMath.TQuantile(1.0 - dAlpha / 2.0, dDF);
        Func<double, double> scale = b => Change(b, bLog);
        return new jpEstValue
        {
            Estimate = scale(slope.Estimate),
            Lower = scale(slope.Estimate - t * slope.StdError),
            Upper = scale(slope.Estimate + t * slope.StdError),
            StdError = bLog ? 100.0 * Math.Exp(slope.Estimate) * slope.StdError : slope.StdError,
            PValue = slope.PValue,
            bSignificant = slope.PValue < dAlpha
        };
    }

    /// <summary>
    /// The empirical quantile intervals of the APCs and AAPCs (CI method 1) of every model, or of
    /// the final model only with nvEmpQFSMOnly: nvNumResamples series, each the model's fit plus
    /// its whitened, centred residuals drawn with replacement (unwhitened), are refitted with
    /// their joinpoints re-estimated by the grid search; an interval is the alpha/2 and
    /// 1 - alpha/2 quantiles of the resampled estimates, significant when it leaves out 0. The
    /// seed is nvEmpQSeed (the clock's with nvEmpQRandomSeed); each model draws its own sequence.
    /// </summary>
    public static void EmpiricalQuantileCIs(jpCalcData.Cohort c, JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.Search search, BestJPRegModel_ModelInfo.BestFit[] vBest, JPRegModelPreparation.Input input, BasicJoinPTResults.Context ctx)
    {
        int n = d.N, nResamples = Math.Max(1, input.GetInt(jpSession.NumericVar.nvNumResamples));
        double dSeed = input.GetInt(jpSession.NumericVar.nvEmpQRandomSeed) != 0 ? Environment.TickCount : input.Get(jpSession.NumericVar.nvEmpQSeed);
        for (int iModel = 0; iModel < c.Models.Count; iModel++)
        {
            jpTable.Model m = c.Models[iModel];
            int k = m.NumJoinpoints;
            if (input.GetInt(jpSession.NumericVar.nvEmpQFSMOnly) != 0 && k != c.BestFitJoinpoints)
            {
                continue;
            }
            ClassesRandomFuns.RandomZeroToOne random = RandomRelated.Seeded(dSeed + k);
            BaseRegModel.Fit fit = d.Fit(JPRegModelPreparation.Design(d.X, vBest[iModel].Tau), d.Response);
            double[] e = new double[n];
            for (int i = 0; i < n; i++)
            {
                e[i] = d.Response[i] - fit.Fitted[i];
            }
            e = d.Whiten(e);
            double dMean = 0;
            Array.ForEach(e, v => dMean += v / n);
            double[] u = new double[n], y = new double[n];
            double[][] vAPC = new double[k + 1][], vAAPC = new double[m.AAPCs.Length][];
            for (int j = 0; j < vAPC.Length; j++)
            {
                vAPC[j] = new double[nResamples];
            }
            for (int j = 0; j < vAAPC.Length; j++)
            {
                vAAPC[j] = new double[nResamples];
            }
            for (int r = 0; r < nResamples; r++)
            {
                ctx.CheckCancel();
                for (int i = 0; i < n; i++)
                {
                    u[i] = e[RandomRelated.Below(ref random, n)] - dMean;
                }
                double[] v = d.Unwhiten(u);
                for (int i = 0; i < n; i++)
                {
                    y[i] = fit.Fitted[i] + v[i];
                }
                double[] vTau = k == 0 ? new double[0] : search.Best(y, k).Tau;
                double[] beta = d.Fit(JPRegModelPreparation.Design(d.X, vTau), y).Beta;
                double dSlope = beta[1];
                for (int s = 0; s <= k; s++)
                {
                    dSlope += s > 0 ? beta[1 + s] : 0.0;
                    vAPC[s][r] = Change(dSlope, d.bLog);
                }
                for (int a = 0; a < vAAPC.Length; a++)
                {
                    double[] w = AAPCWeights(vTau, m.AAPCs[a].Range.Start, m.AAPCs[a].Range.End);
                    double dAverage = 0;
                    for (int j = 0; j < w.Length; j++)
                    {
                        dAverage += w[j] * beta[j];
                    }
                    vAAPC[a][r] = Change(dAverage, d.bLog);
                }
            }
            for (int s = 0; s <= k; s++)
            {
                EmpiricalInterval(ref m.Segments[s].APC, vAPC[s], input.Alpha(jpSession.NumericVar.nvAPCSigLevel));
            }
            for (int a = 0; a < vAAPC.Length; a++)
            {
                EmpiricalInterval(ref m.AAPCs[a].AAPC, vAAPC[a], input.Alpha(jpSession.NumericVar.nvAAPCSigLevel));
            }
            m.EmpiricalResamples = nResamples;
        }
    }

    /// <summary>The interval between the alpha/2 and 1 - alpha/2 quantiles (linear between order statistics) of the estimates.</summary>
    public static void EmpiricalInterval(ref jpEstValue v, double[] vdEstimates, double dAlpha)
    {
        double[] vd = (double[])vdEstimates.Clone();
        Array.Sort(vd);
        Func<double, double> quantile = p =>
        {
            double h = (vd.Length - 1) * p;
            int i = (int)Math.Floor(h);
            return i + 1 < vd.Length ? vd[i] + (h - i) * (vd[i + 1] - vd[i]) : vd[vd.Length - 1];
        };
        v.Lower = quantile(dAlpha / 2.0);
        v.Upper = quantile(1.0 - dAlpha / 2.0);
        v.bSignificant = v.Lower > 0 || v.Upper < 0;
    }

    /// <summary>A slope as the change per unit of x: 100 (e^b - 1) for the log-linear model, else b.</summary>
    public static double Change(double b, bool bLog)
    {
        return bLog ? 100.0 * (Math.Exp(b) - 1.0) : b;
    }

    /// <summary>
    /// The weights c of the AAPC over [a, b] as c'beta: 1 on the first slope, and on each slope
    /// change the share of the range after its joinpoint.
    /// </summary>
    public static double[] AAPCWeights(double[] vTau, double a, double b)
    {
        double[] c = new double[2 + vTau.Length];
        c[1] = 1.0;
        for (int j = 0; j < vTau.Length; j++)
        {
            c[2 + j] = Math.Max(0.0, b - Math.Max(a, vTau[j])) / (b - a);
        }
        return c;
    }

    /// <summary>
    /// The (1 - alpha) interval of joinpoint j: the candidate locations between its neighbours
    /// whose fit, the other joinpoints kept, is not worse than the best by more than the F(1, DF)
    /// critical value: (SSE(tau) - SSE) / (SSE / DF) &lt;= F.
    /// </summary>
    private static jpEstValue JoinpointInterval(JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.BestFit best, JPRegModelPreparation.Grid grid, int j, double dSSE, int iDF, double dAlpha)
    {
        jpEstValue v = new jpEstValue { Estimate = best.Tau[j], Lower = best.Tau[j], Upper = best.Tau[j], StdError = double.NaN, PValue = double.NaN, bSignificant = true };
        double dCritical = CommonMath.FQuantile(1.0 - dAlpha, 1, iDF);
        int k = best.NumJoinpoints;
        double[] vTau = (double[])best.Tau.Clone();
        for (int c = 0; c < grid.Tau.Length && iDF > 0; c++)
        {
            if ((j > 0 && !grid.MayFollow(best.Candidates[j - 1], c)) || (j < k - 1 && !grid.MayFollow(c, best.Candidates[j + 1])))
            {
                continue;
            }
            vTau[j] = grid.Tau[c];
            BaseRegModel.Fit fit = d.Fit(JPRegModelPreparation.Design(d.X, vTau), d.Response);
            if (fit != null && (fit.SSE - dSSE) / (dSSE / iDF) <= dCritical)
            {
                v.Lower = Math.Min(v.Lower, grid.Tau[c]);
                v.Upper = Math.Max(v.Upper, grid.Tau[c]);
            }
        }
        return v;
    }

    /// <summary>
    /// The AAPC over each of the session's ranges that the data cover: the slopes of the
    /// segments weighted by their length within the range, b = c'beta, with its variance from
    /// the coefficients' covariance; 100 (e^b - 1) for the log-linear model.
    /// </summary>
    private static jpAAPCValue[] AAPCs(JPRegModelPreparation.CohortData d, double[] vTau, double[] beta, double[,] cov, int iDF, JPRegModelPreparation.Input input)
    {
        jpAAPCRanges r = input.AAPCRanges;
        int n = d.N;
        List<jpAAPCValue> vAAPCs = new List<jpAAPCValue>();
        List<KeyValuePair<jpAAPCValue.RangeType, jpRange>> vRanges = new List<KeyValuePair<jpAAPCValue.RangeType, jpRange>>();
        if (r.bUseFullRange)
        {
            vRanges.Add(new KeyValuePair<jpAAPCValue.RangeType, jpRange>(jpAAPCValue.RangeType.FullRange, new jpRange { Start = d.X[0], End = d.X[n - 1] }));
        }
        // "Last N intervals" holds N - 1; the range starts N observations before the last.
        if (r.bEndRange1 && n - 2 - r.iEndRange1 >= 0)
        {
            vRanges.Add(new KeyValuePair<jpAAPCValue.RangeType, jpRange>(jpAAPCValue.RangeType.EndRange1, new jpRange { Start = d.X[n - 2 - r.iEndRange1], End = d.X[n - 1] }));
        }
        if (r.bEndRange2 && n - 2 - r.iEndRange2 >= 0)
        {
            vRanges.Add(new KeyValuePair<jpAAPCValue.RangeType, jpRange>(jpAAPCValue.RangeType.EndRange2, new jpRange { Start = d.X[n - 2 - r.iEndRange2], End = d.X[n - 1] }));
        }
        for (int i = 0; i < r.iNumCustomRanges && i < jpAAPCRanges.MAX_CUSTOM_RANGES; i++)
        {
            if (r.adCustomStart[i] >= d.X[0] && r.adCustomEnd[i] <= d.X[n - 1] && r.adCustomStart[i] < r.adCustomEnd[i])
            {
                vRanges.Add(new KeyValuePair<jpAAPCValue.RangeType, jpRange>(jpAAPCValue.RangeType.Custom, new jpRange { Start = r.adCustomStart[i], End = r.adCustomEnd[i] }));
            }
        }
        double dAlpha = input.Alpha(jpSession.NumericVar.nvAAPCSigLevel);
        foreach (KeyValuePair<jpAAPCValue.RangeType, jpRange> range in vRanges)
        {
            double a = range.Value.Start, b = range.Value.End;
            double[] c = AAPCWeights(vTau, a, b);
            bool bWithin = Array.TrueForAll(vTau, t => !(t > a && t < b));
            jpBetaCoefficient slope = Combination(beta, cov, c, iDF, dAlpha);
            vAAPCs.Add(new jpAAPCValue { AAPC = ChangeEstimate(slope, d.bLog, iDF, dAlpha), Range = range.Value, eRangeType = range.Key, bWithinOneSegment = bWithin, TStatistic = slope.TStatistic });
        }
        return vAAPCs.ToArray();
    }

    /// <summary>
    /// The AAPCs of a fitted model (observations vdX) over the session's AAPC ranges as they are
    /// now: the output window computes them anew when the user changes the ranges.
    /// </summary>
    public static jpAAPCValue[] AAPCs(jpTable.Model m, double[] vdX, jpSession* pSession)
    {
        JPRegModelPreparation.Input input = new JPRegModelPreparation.Input { AAPCRanges = *pSession->GetAAPCRanges() };
        for (int i = 0; i < input.NumVars.Length; i++)
        {
            input.NumVars[i] = pSession->GetNumVarValue((jpSession.NumericVar)i);
        }
        JPRegModelPreparation.CohortData d = new JPRegModelPreparation.CohortData { X = vdX, bLog = input.GetInt(jpSession.NumericVar.nvLogTransform) != 0 };
        return AAPCs(d, Array.ConvertAll(m.Joinpoints, v => v.Estimate), Array.ConvertAll(m.Coefficients, b => b.Estimate), m.Covariance, m.DF, input);
    }
}
