using System;
using System.Collections.Generic;
using ClassesRandomFuns;

/// <summary>
/// The pairwise comparison of cohorts (Kim et al., 2004): for each pair of cohorts that differ
/// in the last by-variable only, with k the larger of their final numbers of joinpoints, the test
/// of coincidence (one k-joinpoint line for both) and of parallelism (common joinpoints and
/// slopes, own intercepts) against two separate k-joinpoint fits. The statistic is
/// ((SSE0 - SSE1) / df1) / (SSE1 / df2); its p-value comes from permuting the null fit's weighted
/// residuals over both cohorts and refitting, p = (1 + #{F* >= F}) / (N + 1). Each pair is tested
/// at the overall level divided by the number of pairs.
/// </summary>
public unsafe struct MultipleGroupJPResults
{
    /// <summary>One test of a pair.</summary>
    public sealed class PairTest
    {
        public int iCohort1, iCohort2;
        public bool bParallel;
        public int iNumJoinpoints, iNumeratorDF, iDenominatorDF, iNumPermutations;
        public double Statistic, PValue, Alpha;
        public bool bRejected;
    }

    /// <summary>The pairs compared: indices into vByVarValues of cohorts whose values differ in the last by-variable only.</summary>
    public static List<int[]> Pairs(IList<string[]> vByVarValues)
    {
        List<int[]> vPairs = new List<int[]>();
        for (int a = 0; a < vByVarValues.Count; a++)
        {
            for (int b = a + 1; b < vByVarValues.Count; b++)
            {
                string[] va = vByVarValues[a], vb = vByVarValues[b];
                bool bSame = va.Length > 0 && va.Length == vb.Length && va[va.Length - 1] != vb[vb.Length - 1];
                for (int i = 0; bSame && i < va.Length - 1; i++)
                {
                    bSame = va[i] == vb[i];
                }
                if (bSame)
                {
                    vPairs.Add(new[] { a, b });
                }
            }
        }
        return vPairs;
    }

    /// <summary>
    /// The tests of coincidence and parallelism of two cohorts' data with k joinpoints, with
    /// nPerm permutations (seeded by the session's seed) at level dAlpha.
    /// </summary>
    public static PairTest[] Compare(JPRegModelPreparation.CohortData d1, JPRegModelPreparation.CohortData d2, int k, JPRegModelPreparation.Input input, int nPerm, double dAlpha, Action checkCancel)
    {
        int n1 = d1.N, n2 = d2.N, n = n1 + n2;
        int nEnd = Math.Max(0, input.GetInt(jpSession.NumericVar.nvNEnd)), nBetween = Math.Max(0, input.GetInt(jpSession.NumericVar.nvNBetween)), nMid = Math.Max(0, input.GetInt(jpSession.NumericVar.nvNMidPoints));
        BestJPRegModel_ModelInfo.Search s1 = new BestJPRegModel_ModelInfo.Search(d1.X, d1.Weights, new JPRegModelPreparation.Grid(d1.X, nEnd, nBetween, nMid), checkCancel);
        BestJPRegModel_ModelInfo.Search s2 = new BestJPRegModel_ModelInfo.Search(d2.X, d2.Weights, new JPRegModelPreparation.Grid(d2.X, nEnd, nBetween, nMid), checkCancel);
        double[] x = new double[n], y = new double[n], w = new double[n], g = new double[n];
        Array.Copy(d1.X, x, n1);
        Array.Copy(d2.X, 0, x, n1, n2);
        Array.Copy(d1.Response, y, n1);
        Array.Copy(d2.Response, 0, y, n1, n2);
        Array.Copy(d1.Weights, w, n1);
        Array.Copy(d2.Weights, 0, w, n1, n2);
        for (int i = n1; i < n; i++)
        {
            g[i] = 1.0;
        }
        SortedSet<double> vUnion = new SortedSet<double>(x);
        double[] vxUnion = new double[vUnion.Count];
        vUnion.CopyTo(vxUnion);
        JPRegModelPreparation.Grid grid = new JPRegModelPreparation.Grid(vxUnion, nEnd, nBetween, nMid);
        PairTest[] vTests = new PairTest[2];
        RandomZeroToOne random = RandomRelated.Seeded(input.Get(jpSession.NumericVar.nvSeed));
        for (int t = 0; t < 2; t++)
        {
            bool bParallel = t == 1;
            BestJPRegModel_ModelInfo.Search s0 = bParallel ? new BestJPRegModel_ModelInfo.Search(x, w, grid, checkCancel, g) : new BestJPRegModel_ModelInfo.Search(x, w, grid, checkCancel);
            PairTest test = new PairTest { bParallel = bParallel, iNumJoinpoints = k, iNumeratorDF = bParallel ? 2 * k + 1 : 2 * k + 2, iDenominatorDF = n - 4 * k - 4, iNumPermutations = nPerm, Alpha = dAlpha };
            Func<double[], double> statistic = r =>
            {
                double[] r1 = new double[n1], r2 = new double[n2];
                Array.Copy(r, r1, n1);
                Array.Copy(r, n1, r2, 0, n2);
                double dSSE1 = s1.Best(r1, k).SSE + s2.Best(r2, k).SSE;
                return ((s0.Best(r, k).SSE - dSSE1) / test.iNumeratorDF) / (dSSE1 / Math.Max(1, test.iDenominatorDF));
            };
            test.Statistic = statistic(y);
            // The null fit: the design of its joinpoints (and the second cohort's intercept).
            BestJPRegModel_ModelInfo.BestFit best0 = s0.Best(y, k);
            double[,] X0 = JPRegModelPreparation.Design(x, best0.Tau);
            double[,] X = new double[n, X0.GetLength(1) + (bParallel ? 1 : 0)];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < X.GetLength(1); j++)
                {
                    X[i, j] = j < X0.GetLength(1) ? X0[i, j] : g[i];
                }
            }
            BaseRegModel.Fit fit0 = BaseRegModel.WeightedLeastSquares(X, y, w);
            if (fit0 == null || double.IsPositiveInfinity(best0.SSE) || test.iDenominatorDF < 1)
            {
                throw JPRegModelPreparation.Error("The two cohorts cannot be compared with " + k + " joinpoints.");
            }
            double[] e = new double[n], yPerm = new double[n];
            for (int i = 0; i < n; i++)
            {
                e[i] = Math.Sqrt(w[i]) * (y[i] - fit0.Fitted[i]);
            }
            int nAtLeast = 0;
            for (int p = 0; p < nPerm; p++)
            {
                checkCancel();
                RandomRelated.Shuffle(ref random, e);
                for (int i = 0; i < n; i++)
                {
                    yPerm[i] = fit0.Fitted[i] + e[i] / Math.Sqrt(w[i]);
                }
                if (statistic(yPerm) >= test.Statistic * (1.0 - 1e-10))
                {
                    nAtLeast++;
                }
            }
            test.PValue = (nAtLeast + 1.0) / (nPerm + 1.0);
            test.bRejected = test.PValue <= test.Alpha;
            vTests[t] = test;
        }
        return vTests;
    }

    /// <summary>
    /// The pairwise comparisons of a run (VAR_PERFORM_COMPARISON): the "Comparison" table (the
    /// tests, BFGridComparisonTestCols after the pair) and the "AAPC.Comparison" table
    /// (ComparisonAAPC, TrendAAPCCOMP). vCohorts are the run's results with their rows.
    /// </summary>
    public static void AddTables(JPRegModelPreparation.Input input, IList<jpCalcData.Cohort> vCohorts, IList<List<string[]>> vRows, Dictionary<string, List<object[]>> tables, Action checkCancel)
    {
        List<int> vRun = new List<int>();
        for (int i = 0; i < vCohorts.Count; i++)
        {
            if (vCohorts[i] != null && vCohorts[i].Error == null && vCohorts[i].BestModel != null)
            {
                vRun.Add(i);
            }
        }
        List<int[]> vPairs = Pairs(vRun.ConvertAll(i => vCohorts[i].ByVarValues));
        double dOverall = input.Alpha(jpSession.NumericVar.nvPairwiseOverallSig);
        int nPerm = input.GetInt(jpSession.NumericVar.nvPairwiseMaxPerm) > 0 ? input.GetInt(jpSession.NumericVar.nvPairwiseMaxPerm) : Math.Max(1, input.GetInt(jpSession.NumericVar.nvNumPermutations));
        JPRegModelPreparation.Input read = input.Copy();
        read.bDelayAdjusted = input.GetInt(jpSession.NumericVar.VAR_DELAY) != 0;
        List<object[]> vTable = new List<object[]> { new object[] { "Compared With", "Hypothesis", "Number of Joinpoints", "Numerator Degrees of Freedom", "Denominator Degrees of Freedom", "Number of Permutations", "P-Value", "Significance Level", "Result" } };
        List<object[]> vAAPC = new List<object[]> { ComparisonAAPC.Header() };
        foreach (int[] pair in vPairs)
        {
            jpCalcData.Cohort c1 = vCohorts[vRun[pair[0]]], c2 = vCohorts[vRun[pair[1]]];
            int k = Math.Max(c1.BestFitJoinpoints, c2.BestFitJoinpoints);
            PairTest[] vTests = Compare(JPRegModelPreparation.ReadCohort(read, vRows[vRun[pair[0]]]), JPRegModelPreparation.ReadCohort(read, vRows[vRun[pair[1]]]), k, input, nPerm, dOverall / vPairs.Count, checkCancel);
            foreach (PairTest t in vTests)
            {
                t.iCohort1 = c1.Index;
                t.iCohort2 = c2.Index;
                vTable.Add(new object[] { c1.Index, c2.Name, t.bParallel ? "Parallel" : "Coincident", t.iNumJoinpoints, t.iNumeratorDF, t.iDenominatorDF, t.iNumPermutations, t.PValue, t.Alpha, t.bRejected ? "Rejected" : "Not Rejected" });
            }
            vAAPC.AddRange(ComparisonAAPC.Rows(c1, c2, input.Alpha(jpSession.NumericVar.nvAAPCSigLevel)));
        }
        tables["Comparison"] = vTable;
        tables["AAPC.Comparison"] = vAAPC;
    }
}
