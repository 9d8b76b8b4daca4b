using System;

/// <summary>
/// The grid search: the best fit (least weighted SSE) with k joinpoints over every allowed
/// combination of candidate locations. The combinations are walked depth first. The hinge columns
/// sqrt(W) (x - tau)+ are first made orthogonal to sqrt(W) [1, x], and their Gram matrix is kept;
/// each level of the walk then orthogonalizes all later candidates against the chosen one through
/// that matrix alone (their squared norms N and their products R with the residual), so that the
/// SSE of a combination is its parent's less R^2 / N, one operation per combination. The design
/// depends on the locations only, so a Search is made once per cohort and fits any response (the
/// permutation test refits permuted data).
/// </summary>
public unsafe struct BestJPRegModel_ModelInfo
{
    /// <summary>The best k-joinpoint fit: the candidate indices of its locations and its SSE.</summary>
    public sealed class BestFit
    {
        public int NumJoinpoints;
        public int[] Candidates;
        public double[] Tau;
        public double SSE = double.PositiveInfinity;
    }

    public sealed class Search
    {
        private readonly JPRegModelPreparation.Grid gGrid;
        /// <summary>The whitening of a column (JPRegModelPreparation.CohortData.Whiten): the weights, the AR(1) errors or the covariance matrix.</summary>
        private readonly Func<double[], double[]> gWhiten;
        private readonly double[][] gBase;
        /// <summary>The hinge columns, less their projection on sqrt(W) [1, x].</summary>
        private readonly double[][] gHinges;
        /// <summary>Their Gram matrix h_a'h_b.</summary>
        private readonly double[][] gGram;
        private readonly Action gCheckCancel;
        /// <summary>Hudson's method: moves a grid fit's joinpoints to the continuous least squares (Hudson); null for the grid search.</summary>
        public Func<double[], BestFit, BestFit> Refine;

        /// <param name="checkCancel">Called now and then; it throws to stop the search.</param>
        /// <param name="vExtraColumns">Columns every model holds beside 1 and x (a jump indicator, a group's intercept).</param>
        public Search(double[] x, double[] w, JPRegModelPreparation.Grid grid, Action checkCancel, params double[][] vExtraColumns) : this(x, w, 0.0, grid, checkCancel, vExtraColumns)
        {
        }

        /// <param name="dPhi">The AR(1) autocorrelation of the errors: the columns and responses are whitened by the Prais-Winsten transform.</param>
        public Search(double[] x, double[] w, double dPhi, JPRegModelPreparation.Grid grid, Action checkCancel, params double[][] vExtraColumns) : this(x, new JPRegModelPreparation.CohortData { X = x, Weights = w, Phi = dPhi }.Whiten, grid, checkCancel, vExtraColumns)
        {
        }

        /// <param name="whiten">The whitening of the columns and responses (a cohort's CohortData.Whiten).</param>
        public Search(double[] x, Func<double[], double[]> whiten, JPRegModelPreparation.Grid grid, Action checkCancel, params double[][] vExtraColumns)
        {
            gWhiten = whiten;
            int n = x.Length, nC = grid.Tau.Length;
            gGrid = grid;
            gCheckCancel = checkCancel ?? (() => { });
            // An orthonormal basis of the whitened [1, x].
            double[] q0 = new double[n];
            for (int i = 0; i < n; i++)
            {
                q0[i] = 1.0;
            }
            q0 = gWhiten(q0);
            double[] q1 = gWhiten(x);
            Normalize(q0);
            BaseRegModel.Axpy(-BaseRegModel.Dot(q0, q1), q0, q1);
            Normalize(q1);
            System.Collections.Generic.List<double[]> vBase = new System.Collections.Generic.List<double[]> { q0, q1 };
            foreach (double[] e in vExtraColumns ?? new double[0][])
            {
                double[] q = gWhiten(e);
                foreach (double[] b in vBase)
                {
                    BaseRegModel.Axpy(-BaseRegModel.Dot(b, q), b, q);
                }
                if (BaseRegModel.Dot(q, q) > 1e-12)
                {
                    Normalize(q);
                    vBase.Add(q);
                }
            }
            gBase = vBase.ToArray();
            gHinges = new double[nC][];
            for (int c = 0; c < nC; c++)
            {
                double[] h = new double[n];
                for (int i = 0; i < n; i++)
                {
                    h[i] = Math.Max(0.0, x[i] - grid.Tau[c]);
                }
                h = gHinges[c] = gWhiten(h);
                foreach (double[] q in gBase)
                {
                    BaseRegModel.Axpy(-BaseRegModel.Dot(q, h), q, h);
                }
            }
            gGram = new double[nC][];
            for (int a = 0; a < nC; a++)
            {
                gGram[a] = new double[nC];
                for (int b = 0; b <= a; b++)
                {
                    gGram[a][b] = BaseRegModel.Dot(gHinges[a], gHinges[b]);
                    gGram[b][a] = gGram[a][b];
                }
            }
        }

        public JPRegModelPreparation.Grid Grid
        {
            get { return gGrid; }
        }

        /// <summary>
        /// The best fit of the response with k joinpoints; its SSE is infinite when the grid allows
        /// no combination of k locations.
        /// </summary>
        public BestFit Best(double[] response, int k)
        {
            int n = response.Length, nC = gGrid.Tau.Length;
            double[] r = gWhiten(response);
            foreach (double[] q in gBase)
            {
                BaseRegModel.Axpy(-BaseRegModel.Dot(q, r), q, r);
            }
            BestFit best = new BestFit { NumJoinpoints = k, Candidates = new int[k], Tau = new double[k] };
            if (k == 0)
            {
                best.SSE = BaseRegModel.Dot(r, r);
                return best;
            }
            // Per level: the products with the residual, the squared norms and the projections
            // on the chosen column of every candidate.
            Walk walk = new Walk { K = k, Best = best, Chosen = new int[k], R = new double[k][], N = new double[k][], P = new double[k][] };
            for (int j = 0; j < k; j++)
            {
                walk.R[j] = new double[nC];
                walk.N[j] = new double[nC];
                walk.P[j] = new double[nC];
            }
            for (int c = 0; c < nC; c++)
            {
                walk.R[0][c] = BaseRegModel.Dot(gHinges[c], r);
                walk.N[0][c] = gGram[c][c];
            }
            Step(walk, 0, 0, BaseRegModel.Dot(r, r));
            for (int j = 0; j < k && best.SSE < double.PositiveInfinity; j++)
            {
                best.Tau[j] = gGrid.Tau[best.Candidates[j]];
            }
            return Refine != null && best.SSE < double.PositiveInfinity ? Refine(response, best) : best;
        }

        private sealed class Walk
        {
            public int K;
            public BestFit Best;
            public int[] Chosen;
            public double[][] R, N, P;
        }

        private void Step(Walk walk, int level, int iFirst, double dSSE)
        {
            int nC = gGrid.Tau.Length;
            double[] R = walk.R[level], N = walk.N[level];
            for (int c = iFirst; c < nC; c++)
            {
                if (level == 0)
                {
                    gCheckCancel();
                }
                if (N[c] <= 1e-10 * gGram[c][c] || N[c] <= 0)
                {
                    continue;
                }
                double dNewSSE = Math.Max(0.0, dSSE - R[c] * R[c] / N[c]);
                walk.Chosen[level] = c;
                if (level == walk.K - 1)
                {
                    if (dNewSSE < walk.Best.SSE)
                    {
                        walk.Best.SSE = dNewSSE;
                        Array.Copy(walk.Chosen, walk.Best.Candidates, walk.K);
                    }
                    continue;
                }
                // The chosen column q = v_c / |v_c|: q'h_d = (h_c'h_d - sum_i P_i[c] P_i[d]) / |v_c|,
                // q'r = R[c] / |v_c|.
                int iNext = gGrid.FirstAfter(c);
                double s = Math.Sqrt(N[c]), dQR = R[c] / s;
                double[] P = walk.P[level], RNext = walk.R[level + 1], NNext = walk.N[level + 1], G = gGram[c];
                for (int d = iNext; d < nC; d++)
                {
                    double dDot = G[d];
                    for (int i = 0; i < level; i++)
                    {
                        dDot -= walk.P[i][c] * walk.P[i][d];
                    }
                    P[d] = dDot / s;
                    RNext[d] = R[d] - dQR * P[d];
                    NNext[d] = N[d] - P[d] * P[d];
                }
                Step(walk, level + 1, iNext, dNewSSE);
            }
        }

        private static void Normalize(double[] v)
        {
            double d = Math.Sqrt(BaseRegModel.Dot(v, v));
            for (int i = 0; i < v.Length; i++)
            {
                v[i] /= d;
            }
        }
    }

    /// <summary>
    /// Hudson's method (Hudson, 1966): joinpoints anywhere between the observations. While the
    /// joinpoint j lies inside the interval (x_a, x_a+1), the sets of observations on its sides stay
    /// the same, and (x - tau)+ = x 1[x > x_a] - tau 1[x > x_a]: the model is linear in
    /// b0, b1, the other slope changes, delta and gamma = -delta tau, i.e. two separate lines
    /// joined by the other joinpoints. When the lines' meeting point tau = -gamma / delta of their
    /// least squares fit falls inside the interval, it is the least squares joinpoint there (the
    /// fit meets the continuity constraint); otherwise the interval's best is at an end, an
    /// observation the grid search has tried. Starting from the grid search's best fit, each
    /// joinpoint in turn moves to the best such point over every interval its neighbours allow,
    /// until none moves.
    /// </summary>
    public static BestFit Hudson(double[] x, double[] w, JPRegModelPreparation.Grid grid, double[] response, BestFit start)
    {
        int n = x.Length, k = start.NumJoinpoints;
        BestFit best = new BestFit { NumJoinpoints = k, Candidates = (int[])start.Candidates.Clone(), Tau = (double[])start.Tau.Clone(), SSE = start.SSE };
        bool bMoved = k > 0;
        for (int iPass = 0; iPass < 50 && bMoved; iPass++)
        {
            bMoved = false;
            for (int j = 0; j < k; j++)
            {
                // The locations the grid allows for joinpoint j between its neighbours.
                double dLow = double.PositiveInfinity, dHigh = double.NegativeInfinity;
                for (int c = 0; c < grid.Tau.Length; c++)
                {
                    if ((j == 0 || grid.MayFollow(best.Candidates[j - 1], c)) && (j == k - 1 || grid.MayFollow(c, best.Candidates[j + 1])))
                    {
                        dLow = Math.Min(dLow, grid.Tau[c]);
                        dHigh = Math.Max(dHigh, grid.Tau[c]);
                    }
                }
                for (int a = 0; a < n - 1; a++)
                {
                    if (x[a] < dLow || x[a + 1] > dHigh)
                    {
                        continue;
                    }
                    double[,] X = new double[n, k + 3];
                    for (int i = 0; i < n; i++)
                    {
                        X[i, 0] = 1.0;
                        X[i, 1] = x[i];
                        for (int m = 0, col = 2; m < k; m++)
                        {
                            if (m != j)
                            {
                                X[i, col++] = Math.Max(0.0, x[i] - best.Tau[m]);
                            }
                        }
                        X[i, k + 1] = x[i] > x[a] ? x[i] : 0.0;
                        X[i, k + 2] = x[i] > x[a] ? 1.0 : 0.0;
                    }
                    BaseRegModel.Fit fit = BaseRegModel.WeightedLeastSquares(X, response, w);
                    if (fit == null || fit.Beta[k + 1] == 0)
                    {
                        continue;
                    }
                    double tau = -fit.Beta[k + 2] / fit.Beta[k + 1];
                    if (tau > x[a] && tau < x[a + 1] && (j == 0 || tau > best.Tau[j - 1]) && (j == k - 1 || tau < best.Tau[j + 1]) && fit.SSE < best.SSE * (1.0 - 1e-12) - 1e-300)
                    {
                        best.Tau[j] = tau;
                        best.SSE = fit.SSE;
                        best.Candidates[j] = Math.Max(0, Array.FindLastIndex(grid.Tau, t => t <= tau));
                        bMoved = true;
                    }
                }
            }
        }
        return best;
    }
}
