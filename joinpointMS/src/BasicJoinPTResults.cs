using System;
using System.Collections.Generic;

/// <summary>
/// The calculation of one cohort: its data (JPRegModelPreparation), the best fit for each number
/// of joinpoints from the minimum to the maximum (BestJPRegModel_ModelInfo), each model's output
/// (BestJPRegModel_ModelOutput) and the selection of the final model (SelectModel).
/// </summary>
public unsafe struct BasicJoinPTResults
{
    /// <summary>How a calculation reports progress (percent of the cohort) and learns of a cancel request (CheckCancel throws).</summary>
    public sealed class Context
    {
        public Action CheckCancel = () => { };
        public Action<int> Progress = iPercent => { };
    }

    /// <summary>
    /// A cohort's data and results from its rows: every model from the minimum to the maximum
    /// number of joinpoints (the maximum comes down when the data leave no room or no degrees of
    /// freedom for it) and the selected model. Index and Name are the caller's.
    /// </summary>
    public static jpCalcData.Cohort Calculate(JPRegModelPreparation.Input input, List<string[]> vRows, Context ctx)
    {
        return Calculate(input, JPRegModelPreparation.ReadCohort(input, vRows), ctx, null);
    }

    /// <summary>
    /// The same from the cohort's observations; with vJump (1 after the jump, 0 before) every
    /// model holds a level shift there besides its joinpoints (ComparabilityTestResults).
    /// </summary>
    public static jpCalcData.Cohort Calculate(JPRegModelPreparation.Input input, JPRegModelPreparation.CohortData d, Context ctx, double[] vJump)
    {
        int kMin = Math.Max(0, input.GetInt(jpSession.NumericVar.VAR_MIN_JOINPOINTS));
        int kMax = Math.Max(kMin, input.GetInt(jpSession.NumericVar.VAR_MAX_JOINPOINTS));
        JPRegModelPreparation.Grid grid = new JPRegModelPreparation.Grid(d.X, Math.Max(0, input.GetInt(jpSession.NumericVar.nvNEnd)), Math.Max(0, input.GetInt(jpSession.NumericVar.nvNBetween)), Math.Max(0, input.GetInt(jpSession.NumericVar.nvNMidPoints)));
        // A variance-covariance matrix is the whole error covariance: no autocorrelation besides it.
        d.Phi = vJump == null && d.Cholesky == null ? JPRegModelPreparation.Autocorrelation(input, d, grid, kMin, kMax, ctx.CheckCancel) : 0.0;
        BestJPRegModel_ModelInfo.Search search = vJump == null ? new BestJPRegModel_ModelInfo.Search(d.X, d.Whiten, grid, ctx.CheckCancel) : new BestJPRegModel_ModelInfo.Search(d.X, d.Whiten, grid, ctx.CheckCancel, vJump);
        if (input.GetInt(jpSession.NumericVar.nvMethod) == 1 && vJump == null)
        {
            search.Refine = (response, best) => BestJPRegModel_ModelInfo.Hudson(d.X, d.Weights, grid, response, best);
        }
        List<BestJPRegModel_ModelInfo.BestFit> vBest = new List<BestJPRegModel_ModelInfo.BestFit>();
        for (int k = kMin; k <= kMax && d.N - 2 * k - 2 >= 1; k++)
        {
            BestJPRegModel_ModelInfo.BestFit best = search.Best(d.Response, k);
            if (double.IsPositiveInfinity(best.SSE))
            {
                break;
            }
            vBest.Add(best);
            ctx.Progress(10 * (k - kMin + 1) / (kMax - kMin + 1));
        }
        if (vBest.Count == 0)
        {
            throw JPRegModelPreparation.Error("The " + d.N + " observations are too few for a model with " + kMin + " joinpoints.");
        }
        jpCalcData.Cohort c = new jpCalcData.Cohort { X = d.X, Y = d.Y, SE = d.SE, MinJoinpoints = kMin };
        foreach (BestJPRegModel_ModelInfo.BestFit best in vBest)
        {
            c.Models.Add(vJump == null ? BestJPRegModel_ModelOutput.Make(d, best, grid, input) : ComparabilityTestResults.MakeJumpModel(d, best, grid, input, vJump));
        }
        c.SelectionMethod = (jpSession.ModelSelection)input.GetInt(jpSession.NumericVar.nvModelSelection);
        c.BestFitJoinpoints = SelectModel(c, vJump == null ? d : ComparabilityTestResults.LessJump(d, vJump, c.Models[c.Models.Count - 1]), search, vBest.ToArray(), input, ctx);
        if (vJump == null && input.GetInt(jpSession.NumericVar.nvMADWD) != 0)
        {
            c.MADWD = MDWDInfo.Apply(c, input.Get(jpSession.NumericVar.nvPsi));
        }
        if (vJump == null && input.GetInt(jpSession.NumericVar.nvCIMethod) == 1)
        {
            BestJPRegModel_ModelOutput.EmpiricalQuantileCIs(c, d, search, vBest.ToArray(), input, ctx);
        }
        ctx.Progress(100);
        return c;
    }

    /// <summary>The number of joinpoints of the final model, by the session's selection method.</summary>
    public static int SelectModel(jpCalcData.Cohort c, JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.Search search, BestJPRegModel_ModelInfo.BestFit[] vBest, JPRegModelPreparation.Input input, Context ctx)
    {
        int kMin = c.MinJoinpoints, kMax = kMin + vBest.Length - 1;
        switch (c.SelectionMethod)
        {
            case jpSession.ModelSelection.PermutationTest:
                return PermutationResults.Select(d, search, vBest, kMin, kMax, input, ctx, c.PermutationTests);
            case jpSession.ModelSelection.BIC:
            case jpSession.ModelSelection.ModifiedBIC:
            case jpSession.ModelSelection.BIC3:
            case jpSession.ModelSelection.WeightedBIC:
            case jpSession.ModelSelection.WeightedBICAlt:
            case jpSession.ModelSelection.DataDependent:
                c.Selection = Selection.Make(c, d, vBest);
                return c.Selection.FinalModel;
            default:
                throw JPRegModelPreparation.Error("The model selection method " + c.SelectionMethod + " is unknown.");
        }
    }

    /// <summary>
    /// The information criteria of a cohort's models (index as Cohort.Models) and the model each
    /// method selects; for the data dependent selection also how it chose (the "Selection.Results"
    /// table). With n observations, SSE(k) the (weighted) SSE of the best k-joinpoint model:
    /// - BIC(k) = ln(SSE(k)/n) + (2k + 2) ln(n)/n;
    /// - BIC3(k) = ln(SSE(k)/n) + (3k + 2) ln(n)/n, the harsher penalty of one more parameter per
    ///   joinpoint (Kim and Kim, 2016);
    /// - the weighted BIC (Kim et al., 2022): WBIC(k) = ln(SSE(k)/n) + ((2 + R2max) k + 2) ln(n)/n,
    ///   i.e. (1 - w) BIC + w BIC3 with the data-driven weight w = R2max, the largest over the
    ///   model's joinpoints of the partial R2 of its slope change: for joinpoint i, over the
    ///   observations from the joinpoint before it to the joinpoint after it, the squared
    ///   correlation of the response and (x - tau_i)+ once both are adjusted for a straight line
    ///   there, {y'(I-H0)z}^2 / {y'(I-H0)y z'(I-H0)z}. Large changes weigh the penalty towards
    ///   BIC3, small ones towards BIC. The alternative (WeightedBICAlt) takes each joinpoint's
    ///   partial R2 in the whole model, t^2 / (t^2 + DF) of its slope change;
    /// - the modified BIC of Zhang and Siegmund (2007), from their Bayes factor approximation
    ///   -(n/2) ln(SSE/n) - (3/2) k ln n + (1/2) sum_j ln(n_j/n) (n_j the observations of segment
    ///   j) scaled by -2/n: MBIC(k) = ln(SSE(k)/n) + (3k ln n - sum_j ln(n_j/n)) / n;
    /// - the data dependent selection (Kim et al., 2022): when BIC and BIC3 select different
    ///   models, BIC is used when the changes are small and BIC3 when they are large: the size
    ///   (D value) is R2max of the BIC model's joinpoints, against the threshold 0.5 (where the
    ///   weighted BIC's penalty is halfway). The relative changes of each criterion between the
    ///   two models are kept beside it.
    /// Each criterion selects the model with its smallest value.
    /// </summary>
    public sealed class Selection
    {
        public const double DDS_THRESHOLD = 0.5;
        public double[] BIC, BIC3, Weight, WBIC, MBIC;
        public int MinJoinpoints;
        /// <summary>The numbers of joinpoints BIC and BIC3 select.</summary>
        public int BICModel, BIC3Model;
        /// <summary>Data dependent selection: (BIC(BIC3 model) - BIC(BIC model)) / |BIC(BIC model)|, the same of BIC3 the other way; NaN when the two agree.</summary>
        public double DeltaBIC = double.NaN, DeltaBIC3 = double.NaN, Threshold = double.NaN, DValue = double.NaN;
        /// <summary>"BIC", "BIC3", or "BIC = BIC3" when they select the same model (data dependent selection).</summary>
        public string ChosenMethod = "";
        /// <summary>The number of joinpoints of the final model by the run's method.</summary>
        public int FinalModel;

        public static Selection Make(jpCalcData.Cohort c, JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.BestFit[] vBest)
        {
            int n = d.N, m = c.Models.Count;
            double dLn = Math.Log(n);
            Selection sel = new Selection { MinJoinpoints = c.MinJoinpoints, BIC = new double[m], BIC3 = new double[m], Weight = new double[m], WBIC = new double[m], MBIC = new double[m] };
            for (int i = 0; i < m; i++)
            {
                jpTable.Model model = c.Models[i];
                int k = model.NumJoinpoints;
                double dFit = Math.Log(model.SSE / n);
                sel.BIC[i] = dFit + (2 * k + 2) * dLn / n;
                sel.BIC3[i] = dFit + (3 * k + 2) * dLn / n;
                sel.Weight[i] = k == 0 ? double.NaN : c.SelectionMethod == jpSession.ModelSelection.WeightedBICAlt ? MaxModelPartialR2(model) : MaxPartialR2(d, vBest[i].Tau);
                sel.WBIC[i] = dFit + ((2 + (k == 0 ? 0 : sel.Weight[i])) * k + 2) * dLn / n;
                double dSegments = 0;
                for (int j = 0; j <= k; j++)
                {
                    double a = j == 0 ? double.NegativeInfinity : vBest[i].Tau[j - 1], b = j == k ? double.PositiveInfinity : vBest[i].Tau[j];
                    int nj = Array.FindAll(d.X, x => x > a && x <= b).Length;
                    dSegments += Math.Log(Math.Max(1, nj) / (double)n);
                }
                sel.MBIC[i] = dFit + (3 * k * dLn - dSegments) / n;
            }
            int iBIC = ArgMin(sel.BIC), iBIC3 = ArgMin(sel.BIC3), iFinal;
            sel.BICModel = c.MinJoinpoints + iBIC;
            sel.BIC3Model = c.MinJoinpoints + iBIC3;
            switch (c.SelectionMethod)
            {
                case jpSession.ModelSelection.ModifiedBIC: iFinal = ArgMin(sel.MBIC); break;
                case jpSession.ModelSelection.BIC3: iFinal = iBIC3; break;
                case jpSession.ModelSelection.WeightedBIC:
                case jpSession.ModelSelection.WeightedBICAlt: iFinal = ArgMin(sel.WBIC); break;
                case jpSession.ModelSelection.DataDependent:
                    iFinal = iBIC;
                    sel.ChosenMethod = "BIC = BIC3";
                    if (iBIC != iBIC3)
                    {
                        sel.DeltaBIC = (sel.BIC[iBIC3] - sel.BIC[iBIC]) / Math.Abs(sel.BIC[iBIC]);
                        sel.DeltaBIC3 = (sel.BIC3[iBIC] - sel.BIC3[iBIC3]) / Math.Abs(sel.BIC3[iBIC3]);
                        sel.Threshold = DDS_THRESHOLD;
                        sel.DValue = vBest[iBIC].NumJoinpoints == 0 ? 0.0 : MaxPartialR2(d, vBest[iBIC].Tau);
                        iFinal = sel.DValue >= sel.Threshold ? iBIC3 : iBIC;
                        sel.ChosenMethod = iFinal == iBIC3 ? "BIC3" : "BIC";
                    }
                    break;
                default: iFinal = iBIC; break;
            }
            sel.FinalModel = c.MinJoinpoints + iFinal;
            return sel;
        }

        private static int ArgMin(double[] v)
        {
            int iBest = 0;
            for (int i = 1; i < v.Length; i++)
            {
                iBest = v[i] < v[iBest] ? i : iBest;
            }
            return iBest;
        }

        /// <summary>The largest partial R2 of the slope changes at vTau, each over the observations between its neighbouring joinpoints (weighted by the fit's weights).</summary>
        public static double MaxPartialR2(JPRegModelPreparation.CohortData d, double[] vTau)
        {
            double dMax = 0;
            for (int j = 0; j < vTau.Length; j++)
            {
                double a = j == 0 ? double.NegativeInfinity : vTau[j - 1], b = j == vTau.Length - 1 ? double.PositiveInfinity : vTau[j + 1];
                List<int> vi = new List<int>();
                for (int i = 0; i < d.N; i++)
                {
                    if (d.X[i] > a && d.X[i] <= b)
                    {
                        vi.Add(i);
                    }
                }
                if (vi.Count < 4)
                {
                    continue;
                }
                double[,] X = new double[vi.Count, 2];
                double[] y = new double[vi.Count], z = new double[vi.Count], w = new double[vi.Count];
                for (int i = 0; i < vi.Count; i++)
                {
                    X[i, 0] = 1.0;
                    X[i, 1] = d.X[vi[i]];
                    y[i] = d.Response[vi[i]];
                    z[i] = Math.Max(0.0, d.X[vi[i]] - vTau[j]);
                    w[i] = d.Weights[vi[i]];
                }
                BaseRegModel.Fit fy = BaseRegModel.WeightedLeastSquares(X, y, w), fz = BaseRegModel.WeightedLeastSquares(X, z, w);
                if (fy == null || fz == null)
                {
                    continue;
                }
                double yz = 0, yy = 0, zz = 0;
                for (int i = 0; i < vi.Count; i++)
                {
                    double ey = y[i] - fy.Fitted[i], ez = z[i] - fz.Fitted[i];
                    yz += w[i] * ey * ez;
                    yy += w[i] * ey * ey;
                    zz += w[i] * ez * ez;
                }
                if (yy > 0 && zz > 1e-12 * BaseRegModel.Dot(z, z))
                {
                    dMax = Math.Max(dMax, yz * yz / (yy * zz));
                }
            }
            return dMax;
        }

        /// <summary>The largest partial R2 t^2 / (t^2 + DF) of the model's slope changes in the whole model.</summary>
        public static double MaxModelPartialR2(jpTable.Model model)
        {
            double dMax = 0;
            for (int j = 2; j < model.Coefficients.Length && model.DF > 0; j++)
            {
                double t2 = model.Coefficients[j].TStatistic * model.Coefficients[j].TStatistic;
                dMax = double.IsNaN(t2) ? dMax : Math.Max(dMax, t2 / (t2 + model.DF));
            }
            return dMax;
        }

        internal void Write(jpCalcHandler.JpoWriter w)
        {
            w.Line("selection", MinJoinpoints.ToString(), BICModel.ToString(), BIC3Model.ToString(), jpCalcHandler.D(DeltaBIC), jpCalcHandler.D(DeltaBIC3), jpCalcHandler.D(Threshold), jpCalcHandler.D(DValue), ChosenMethod, FinalModel.ToString());
            w.Values("selbic", BIC);
            w.Values("selbic3", BIC3);
            w.Values("selweight", Weight);
            w.Values("selwbic", WBIC);
            w.Values("selmbic", MBIC);
        }

        internal static Selection Read(string[] f, jpCalcHandler.JpoReader r)
        {
            Selection sel = new Selection { MinJoinpoints = int.Parse(f[1]), BICModel = int.Parse(f[2]), BIC3Model = int.Parse(f[3]), DeltaBIC = jpCalcHandler.D(f[4]), DeltaBIC3 = jpCalcHandler.D(f[5]), Threshold = jpCalcHandler.D(f[6]), DValue = jpCalcHandler.D(f[7]), ChosenMethod = f[8], FinalModel = int.Parse(f[9]) };
            sel.BIC = jpCalcHandler.JpoReader.Doubles(r.Expect("selbic"));
            sel.BIC3 = jpCalcHandler.JpoReader.Doubles(r.Expect("selbic3"));
            sel.Weight = jpCalcHandler.JpoReader.Doubles(r.Expect("selweight"));
            sel.WBIC = jpCalcHandler.JpoReader.Doubles(r.Expect("selwbic"));
            sel.MBIC = jpCalcHandler.JpoReader.Doubles(r.Expect("selmbic"));
            return sel;
        }
    }

    /// <summary>
    /// The "Selection.Results" table of the results (jpCalcHandler.Results.Tables) for the data
    /// dependent selection: one row per cohort that has its Selection.
    /// </summary>
    public static void AddSelectionTables(jpCalcHandler.Results results)
    {
        List<object[]> vRows = new List<object[]> { new object[] { "BIC Model", "BIC3 Model", "Relative Change in BIC", "Relative Change in BIC3", "Threshold", "D Value", "Chosen Method", "Final Selected Model" } };
        foreach (jpCalcData.Cohort c in results.Cohorts)
        {
            if (c != null && c.Error == null && c.Selection != null && c.SelectionMethod == jpSession.ModelSelection.DataDependent)
            {
                Selection sel = c.Selection;
                vRows.Add(new object[] { c.Index, sel.BICModel, sel.BIC3Model, sel.DeltaBIC, sel.DeltaBIC3, sel.Threshold, sel.DValue, sel.ChosenMethod, sel.FinalModel });
            }
        }
        if (vRows.Count > 1)
        {
            results.Tables["Selection.Results"] = vRows;
        }
    }
}
