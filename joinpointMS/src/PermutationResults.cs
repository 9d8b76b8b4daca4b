using System;
using System.Collections.Generic;
using ClassesRandomFuns;

/// <summary>
/// Model selection by the permutation test (Kim et al., 2000): the sequence of tests of k0
/// against k1 joinpoints, starting with the minimum against the maximum; a rejection moves k0 up,
/// otherwise k1 comes down, until they meet. Each test permutes the null fit's (weighted)
/// residuals, refits the best k0 and k1 models to every permuted series, and its p-value is the
/// share of the statistics, the observed one among them, at least as large as the observed one.
/// Each test runs at the overall level divided by k1 - k0 (Bonferroni).
/// The session's permutation type (nvPermType) sets how many permutations a test makes, at most
/// nvNumPermutations: 0 fixed, all of them; 1 curtailed, it stops as soon as the decision of the
/// full test is settled (the count of statistics at least as large makes p exceed the level
/// whatever follows, or keeps it at or below the level even if all the rest exceed; Besag and
/// Clifford's sequential p-value S/L when it stops on the first); 2 b-value, it stops when the
/// Monte Carlo decision is unlikely to change: with a uniform prior the p-value after S of L is
/// Beta(S + 1, L - S + 1), and the test stops once the probability that p lies on the other side
/// of the level than the current estimate falls below B_VALUE (the resampling risk bound).
/// </summary>
public unsafe struct PermutationResults
{
    /// <summary>
    /// The selected number of joinpoints; the tests go to vTests. vBest[i] is the best fit with
    /// kMin + i joinpoints of the observed data.
    /// </summary>
    public static int Select(JPRegModelPreparation.CohortData d, BestJPRegModel_ModelInfo.Search search, BestJPRegModel_ModelInfo.BestFit[] vBest, int kMin, int kMax, JPRegModelPreparation.Input input, BasicJoinPTResults.Context ctx, List<jpFTest> vTests)
    {
        int iPermType = input.GetInt(jpSession.NumericVar.nvPermType);
        int nPerm = Math.Max(1, input.GetInt(jpSession.NumericVar.nvNumPermutations));
        double dOverallAlpha = input.Alpha(jpSession.NumericVar.nvOverallAlpha);
        RandomZeroToOne random = RandomRelated.Seeded(input.Get(jpSession.NumericVar.nvSeed));
        int n = d.N, k0 = kMin, k1 = kMax, iTest = 0, nTests = Math.Max(1, kMax - kMin);
        while (k0 < k1)
        {
            jpFTest test = new jpFTest { iTest = ++iTest, iNullJoinpoints = (short)k0, iAltJoinpoints = (short)k1, iNumPermutations = nPerm, Alpha = dOverallAlpha / (k1 - k0) };
            test.iNumeratorDF = 2 * (k1 - k0);
            test.iDenominatorDF = n - 2 * k1 - 2;
            test.SSENull = vBest[k0 - kMin].SSE;
            test.SSEAlternative = vBest[k1 - kMin].SSE;
            test.Statistic = Statistic(test.SSENull, test.SSEAlternative, test);
            BaseRegModel.Fit nullFit = d.Fit(JPRegModelPreparation.Design(d.X, vBest[k0 - kMin].Tau), d.Response);
            double[] residuals = new double[n];
            for (int i = 0; i < n; i++)
            {
                residuals[i] = d.Response[i] - nullFit.Fitted[i];
            }
            residuals = d.Whiten(residuals);
            double[] permuted = new double[n];
            int nAtLeast = 0, nDone = 0;
            bool? bDecided = null;
            for (int p = 0; p < nPerm && bDecided == null; p++)
            {
                ctx.CheckCancel();
                ctx.Progress(10 + 90 * ((iTest - 1) * nPerm + p) / (nTests * nPerm));
                RandomRelated.Shuffle(ref random, residuals);
                double[] vErrors = d.Unwhiten(residuals);
                for (int i = 0; i < n; i++)
                {
                    permuted[i] = nullFit.Fitted[i] + vErrors[i];
                }
                double dStatistic = Statistic(search.Best(permuted, k0).SSE, search.Best(permuted, k1).SSE, test);
                if (dStatistic >= test.Statistic * (1.0 - 1e-10))
                {
                    nAtLeast++;
                }
                nDone = p + 1;
                bDecided = iPermType == 1 ? CurtailedDecision(nAtLeast, nDone, nPerm, test.Alpha) : iPermType == 2 ? BValueDecision(nAtLeast, nDone, test.Alpha) : null;
            }
            test.iNumPermutations = nDone;
            test.PValue = bDecided == false && iPermType == 1 && nDone < nPerm ? nAtLeast / (double)nDone : (nAtLeast + 1.0) / (nDone + 1.0);
            test.bRejected = bDecided ?? test.PValue <= test.Alpha;
            vTests.Add(test);
            if (test.bRejected)
            {
                k0++;
            }
            else
            {
                k1--;
            }
        }
        return k0;
    }

    /// <summary>The resampling risk bound of the b-value permutation test.</summary>
    public const double B_VALUE = 0.001;

    /// <summary>
    /// Curtailed test after nDone of nPerm permutations with nAtLeast statistics at least the
    /// observed: false when the full test's p-value (nAtLeast + 1) / (nPerm + 1) already exceeds
    /// dAlpha, true when it stays at or below dAlpha even if every remaining one exceeds; else null.
    /// </summary>
    public static bool? CurtailedDecision(int nAtLeast, int nDone, int nPerm, double dAlpha)
    {
        if ((nAtLeast + 1.0) / (nPerm + 1.0) > dAlpha)
        {
            return false;
        }
        return (nAtLeast + nPerm - nDone + 1.0) / (nPerm + 1.0) <= dAlpha ? true : (bool?)null;
    }

    /// <summary>
    /// B-value test after nDone permutations with nAtLeast statistics at least the observed: the
    /// posterior probability P(p &lt;= dAlpha) under Beta(nAtLeast + 1, nDone - nAtLeast + 1); true
    /// (reject) when P(p &gt; dAlpha) &lt; B_VALUE, false when P(p &lt;= dAlpha) &lt; B_VALUE; else null.
    /// </summary>
    public static bool? BValueDecision(int nAtLeast, int nDone, double dAlpha)
    {
        double dBelow = CommonMath.IncompleteBeta(nAtLeast + 1.0, nDone - nAtLeast + 1.0, dAlpha);
        return 1.0 - dBelow < B_VALUE ? true : dBelow < B_VALUE ? false : (bool?)null;
    }

    /// <summary>The F statistic ((SSE0 - SSE1) / numerator DF) / (SSE1 / denominator DF).</summary>
    private static double Statistic(double dSSE0, double dSSE1, jpFTest test)
    {
        return ((dSSE0 - dSSE1) / test.iNumeratorDF) / (dSSE1 / Math.Max(1, test.iDenominatorDF));
    }
}
