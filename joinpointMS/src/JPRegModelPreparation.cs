using System;
using System.Collections.Generic;

/// <summary>
/// What the fits of one cohort start from: the session's settings taken once per run (Input),
/// the cohort's observations as the dependent variable type makes them, with the response
/// (y or ln y) and the weights the error variance model gives (CohortData), the candidate joinpoint
/// locations (Grid) and the design matrix of a joinpoint model (Design).
/// </summary>
public unsafe struct JPRegModelPreparation
{
    /// <summary>
    /// The session's settings and variable roles, copied on the window's thread before the cohorts
    /// run, so the calculation threads never touch the session.
    /// </summary>
    public sealed class Input
    {
        public double[] NumVars = new double[(int)jpSession.NumericVar.NumNumericVars];
        /// <summary>The 1-based column of each role (jpSession.jpVars), 0 when none.</summary>
        public int[] Roles = new int[(int)jpSession.jpVars.NumVars];
        /// <summary>The calculation value of each formatted independent value; null without formats.</summary>
        public Dictionary<string, double> IndependentFormats;
        public jpAAPCRanges AAPCRanges;
        internal jpSession.Data SessionData;
        /// <summary>Without a standard population column: the standard population of each age value, from the session's file.</summary>
        public Dictionary<string, double> StdPopsOfAgeValues;
        /// <summary>The independent values (as in the file) whose observations are left out of the fit: the excluded points and end points.</summary>
        public List<string> ExcludedValues = new List<string>();
        /// <summary>Read the delay-adjusted values (the delay variable and its standard error) in place of the count or rate and its standard error.</summary>
        public bool bDelayAdjusted;
        /// <summary>The session's variance-covariance matrix (nvVarianceMethod VarCovMatrix), one row and column for each of CovarianceX; null without one.</summary>
        public double[,] Covariance;
        /// <summary>The independent values the matrix's rows stand for: the session's values less the excluded points, ascending (as dlgVarianceCovarianceMatrix lists them).</summary>
        public double[] CovarianceX;
        /// <summary>The clustering run's custom groups (nvCustomGroups): the group of each session cohort (by index), the label its adjustment variable's value has among the variable's formats; null without them.</summary>
        public Dictionary<int, string> CustomGroups;

        /// <summary>A copy to change the run type's choices on (the settings are shared).</summary>
        internal Input Copy()
        {
            return (Input)MemberwiseClone();
        }

        /// <summary>The role the dependent value comes from: the delay variable (DelayIndex, or DelayAgeIndex where the form keeps it) when delay-adjusted, else the count or the rate.</summary>
        internal jpSession.jpVars DependentRole(bool bCount)
        {
            if (bDelayAdjusted)
            {
                return Roles[(int)jpSession.jpVars.DelayIndex] > 0 ? jpSession.jpVars.DelayIndex : jpSession.jpVars.DelayAgeIndex;
            }
            return bCount ? jpSession.jpVars.CountIndex : jpSession.jpVars.RateIndex;
        }

        public double Get(jpSession.NumericVar eVar)
        {
            return NumVars[(int)eVar];
        }

        public int GetInt(jpSession.NumericVar eVar)
        {
            return (int)NumVars[(int)eVar];
        }

        /// <summary>A significance level setting; 0.05 when the session holds none.</summary>
        public double Alpha(jpSession.NumericVar eVar)
        {
            double d = Get(eVar);
            return d > 0 && d < 1 ? d : 0.05;
        }

        public static Input FromSession(jpSession* s)
        {
            Input input = new Input();
            for (int i = 0; i < input.NumVars.Length; i++)
            {
                input.NumVars[i] = s->GetNumVarValue((jpSession.NumericVar)i);
            }
            for (int i = 0; i < input.Roles.Length; i++)
            {
                input.Roles[i] = s->GetVarIndex((jpSession.jpVars)i);
            }
            jpVariable* pIndependent = s->GetVarOfRole(jpSession.jpVars.IndepIndex);
            if (pIndependent != null && pIndependent->HasFormats())
            {
                input.IndependentFormats = new Dictionary<string, double>();
                for (int i = 0; i < pIndependent->GetNumFormats(); i++)
                {
                    input.IndependentFormats[pIndependent->GetFormatFileValue(i)] = pIndependent->GetFormatCalcValue(i);
                }
            }
            input.AAPCRanges = *s->GetAAPCRanges();
            input.SessionData = jpSession.GetData(s->iId);
            input.StdPopsOfAgeValues = s->GetStdPopsOfAgeValues();
            input.ExcludedValues.AddRange(s->GetExcludedPoints());
            input.ExcludedValues.AddRange(s->GetExcludedEndPoints());
            if (input.GetInt(jpSession.NumericVar.nvVarianceMethod) == (int)jpSession.VarianceMethod.VarCovMatrix)
            {
                ReadCovariance(input, s);
            }
            if (input.GetInt(jpSession.NumericVar.nvClustering) != 0 && input.GetInt(jpSession.NumericVar.nvCustomGroups) != 0)
            {
                ReadCustomGroups(input, s);
            }
            return input;
        }

        /// <summary>The custom groups of the clustering run: the cohorts whose adjustment variable (a by-variable) has values of the same format label are one group.</summary>
        private static void ReadCustomGroups(Input input, jpSession* s)
        {
            jpVariable* pAdjust = s->GetVarOfRole(jpSession.jpVars.AdjustIndex);
            int iByVar = -1;
            for (int b = 0; pAdjust != null && b < s->GetNumByVars(); b++)
            {
                iByVar = s->GetByVar(b)->GetIndex() == pAdjust->GetIndex() ? b : iByVar;
            }
            if (iByVar < 0)
            {
                throw new JpExceptionError(JpException.Create(Module1.StringToChars("The custom groups of the clustering run group the cohorts by the adjustment variable's values; choose the adjustment variable."), JpException.Level.Message));
            }
            input.CustomGroups = new Dictionary<int, string>();
            List<string[]> vCohorts = s->GetCohorts();
            for (int i = 0; i < vCohorts.Count; i++)
            {
                input.CustomGroups[i] = pAdjust->GetLabelOfValue(vCohorts[i][iByVar]);
            }
        }

        /// <summary>The session's variance-covariance matrix file (the dialog's reader) and the independent values of its rows; a file that cannot be read ends the run.</summary>
        private static void ReadCovariance(Input input, jpSession* s)
        {
            try
            {
                input.Covariance = joinpoint_MS.dlgVarianceCovarianceMatrix.ReadMatrix(s->GetMatrixFileName());
            }
            catch (Exception x) when (x is System.IO.IOException || x is System.IO.InvalidDataException || x is UnauthorizedAccessException || x is ArgumentException || x is System.Reflection.TargetInvocationException || x is System.Runtime.InteropServices.COMException)
            {
                throw new JpExceptionError(JpException.Create(Module1.StringToChars("The " + new string(Module1.VARIANCE_COVARIANCE_MATRIX_NAME) + " file \"" + s->GetMatrixFileName() + "\" cannot be read: " + x.Message), JpException.Level.Message));
            }
            SortedSet<double> vX = new SortedSet<double>();
            List<string> vsExcluded = s->GetExcludedPoints();
            for (int r = 0; r < s->GetNumRows(); r++)
            {
                string[] vsRow = s->GetRow(r);
                double x;
                if (input.Value(vsRow, jpSession.jpVars.IndepIndex, out x) && !vsExcluded.Contains(jpSession.GetField(vsRow, input.Roles[(int)jpSession.jpVars.IndepIndex] - 1).Trim()))
                {
                    vX.Add(x);
                }
            }
            input.CovarianceX = new double[vX.Count];
            vX.CopyTo(input.CovarianceX);
        }

        /// <summary>True when the row's independent value is one the session leaves out (the same text, or the same number).</summary>
        internal bool IsExcluded(string[] vsRow, double x)
        {
            string sField = jpSession.GetField(vsRow, Roles[(int)jpSession.jpVars.IndepIndex] - 1).Trim();
            return ExcludedValues.Exists(sValue =>
            {
                double dValue;
                return sValue.Trim() == sField || (SessionData != null && SessionData.ParseValue(sValue.Trim(), out dValue) && dValue == x);
            });
        }

        /// <summary>The number in a row's field of a role; false when the role is unset or the value missing.</summary>
        internal bool Value(string[] vsRow, jpSession.jpVars eRole, out double dValue)
        {
            dValue = double.NaN;
            int iColumn = Roles[(int)eRole];
            if (iColumn <= 0)
            {
                return eRole == jpSession.jpVars.StdPopIndex && StdPopsOfAgeValues != null && StdPopsOfAgeValues.TryGetValue(jpSession.GetField(vsRow, Roles[(int)jpSession.jpVars.AdjustIndex] - 1), out dValue);
            }
            string sField = jpSession.GetField(vsRow, iColumn - 1);
            if (eRole == jpSession.jpVars.IndepIndex && IndependentFormats != null)
            {
                return IndependentFormats.TryGetValue(sField, out dValue);
            }
            return SessionData.ParseValue(sField, out dValue);
        }
    }

    /// <summary>One cohort's observations, in ascending order of the independent variable.</summary>
    public sealed class CohortData
    {
        public double[] X;
        /// <summary>The dependent variable (rate, count, proportion ...).</summary>
        public double[] Y;
        /// <summary>Its standard error; NaN where the data give none.</summary>
        public double[] SE;
        /// <summary>What the model fits: ln Y for the log-linear model, else Y.</summary>
        public double[] Response;
        /// <summary>1 / variance of the response (relative); all 1 for constant variance.</summary>
        public double[] Weights;
        public bool bLog;
        /// <summary>The lag-1 autocorrelation of the (weighted) errors, AR(1); 0 for uncorrelated errors.</summary>
        public double Phi;
        /// <summary>With a variance-covariance matrix: the lower Cholesky factor L of the response's covariance (L L'), which whitens in place of the weights and Phi; else null.</summary>
        public double[,] Cholesky;

        public int N
        {
            get { return X.Length; }
        }

        /// <summary>The whitening of a column: sqrt(W) v, then the Prais-Winsten transform with Phi; with a covariance L^-1 v.</summary>
        public double[] Whiten(double[] v)
        {
            double[] u = new double[v.Length];
            if (Cholesky != null)
            {
                for (int i = 0; i < v.Length; i++)
                {
                    double dSum = v[i];
                    for (int j = 0; j < i; j++)
                    {
                        dSum -= Cholesky[i, j] * u[j];
                    }
                    u[i] = dSum / Cholesky[i, i];
                }
                return u;
            }
            for (int i = 0; i < v.Length; i++)
            {
                u[i] = Math.Sqrt(Weights[i]) * v[i];
            }
            PraisWinsten(u, Phi);
            return u;
        }

        /// <summary>The inverse of Whiten: errors with the AR(1) correlation and the weights' variances from white ones.</summary>
        public double[] Unwhiten(double[] u)
        {
            double[] v = new double[u.Length];
            if (Cholesky != null)
            {
                for (int i = 0; i < u.Length; i++)
                {
                    for (int j = 0; j <= i; j++)
                    {
                        v[i] += Cholesky[i, j] * u[j];
                    }
                }
                return v;
            }
            for (int i = 0; i < u.Length; i++)
            {
                v[i] = i == 0 ? u[0] / Math.Sqrt(1.0 - Phi * Phi) : u[i] + Phi * v[i - 1];
            }
            for (int i = 0; i < u.Length; i++)
            {
                v[i] /= Math.Sqrt(Weights[i]);
            }
            return v;
        }

        /// <summary>
        /// The generalized least squares fit of y on X under the weights and the AR(1) errors: the
        /// least squares fit of the whitened data; Fitted is X b and SSE the whitened residuals' sum of squares.
        /// </summary>
        public BaseRegModel.Fit Fit(double[,] X, double[] y)
        {
            if (Phi == 0 && Cholesky == null)
            {
                return BaseRegModel.WeightedLeastSquares(X, y, Weights);
            }
            int n = X.GetLength(0), p = X.GetLength(1);
            double[,] XW = new double[n, p];
            for (int j = 0; j < p; j++)
            {
                double[] col = new double[n];
                for (int i = 0; i < n; i++)
                {
                    col[i] = X[i, j];
                }
                col = Whiten(col);
                for (int i = 0; i < n; i++)
                {
                    XW[i, j] = col[i];
                }
            }
            BaseRegModel.Fit fit = BaseRegModel.WeightedLeastSquares(XW, Whiten(y), null);
            for (int i = 0; fit != null && i < n; i++)
            {
                fit.Fitted[i] = 0;
                for (int j = 0; j < p; j++)
                {
                    fit.Fitted[i] += X[i, j] * fit.Beta[j];
                }
            }
            return fit;
        }
    }

    /// <summary>
    /// The Prais-Winsten transform of a series with AR(1) errors of autocorrelation phi, in place:
    /// sqrt(1 - phi^2) v_1, then v_i - phi v_(i-1); nothing for phi = 0.
    /// </summary>
    public static void PraisWinsten(double[] v, double dPhi)
    {
        if (dPhi == 0)
        {
            return;
        }
        for (int i = v.Length - 1; i > 0; i--)
        {
            v[i] -= dPhi * v[i - 1];
        }
        if (v.Length > 0)
        {
            v[0] *= Math.Sqrt(1.0 - dPhi * dPhi);
        }
    }

    /// <summary>
    /// The autocorrelation of the cohort's errors by the session's error model (nvAutoCorr): 0
    /// uncorrelated; 2 the value nvPhi; 1 estimated from the data by Cochrane-Orcutt iterations on
    /// the model with the most joinpoints the data allow (up to kMax): the best fit under the
    /// current autocorrelation, the lag-1 autocorrelation of its whitened-by-weight residuals,
    /// until it settles. Every model of the cohort is then fitted with it.
    /// </summary>
    public static double Autocorrelation(Input input, CohortData d, Grid grid, int kMin, int kMax, Action checkCancel)
    {
        int iAutoCorr = input.GetInt(jpSession.NumericVar.nvAutoCorr);
        if (iAutoCorr == 2)
        {
            double dPhi = input.Get(jpSession.NumericVar.nvPhi);
            if (!(Math.Abs(dPhi) < 1))
            {
                throw Error("The autocorrelation must lie between -1 and 1; it is " + dPhi + ".");
            }
            return dPhi;
        }
        if (iAutoCorr != 1)
        {
            return 0.0;
        }
        CohortData e = new CohortData { X = d.X, Weights = d.Weights };
        for (int iIteration = 0; iIteration < 50; iIteration++)
        {
            BestJPRegModel_ModelInfo.Search search = new BestJPRegModel_ModelInfo.Search(d.X, d.Weights, e.Phi, grid, checkCancel);
            BestJPRegModel_ModelInfo.BestFit best = null;
            for (int k = Math.Min(kMax, (d.N - 3) / 2); k >= kMin && (best == null || double.IsPositiveInfinity(best.SSE)); k--)
            {
                best = search.Best(d.Response, k);
            }
            BaseRegModel.Fit fit = best == null || double.IsPositiveInfinity(best.SSE) ? null : e.Fit(Design(d.X, best.Tau), d.Response);
            if (fit == null)
            {
                return e.Phi;
            }
            double[] vResiduals = new double[d.N];
            for (int i = 0; i < d.N; i++)
            {
                vResiduals[i] = Math.Sqrt(d.Weights[i]) * (d.Response[i] - fit.Fitted[i]);
            }
            double dNew = Math.Max(-0.99, Math.Min(0.99, LagOneAutocorrelation(vResiduals)));
            bool bSettled = Math.Abs(dNew - e.Phi) < 1e-6;
            e.Phi = dNew;
            if (bSettled)
            {
                break;
            }
        }
        return e.Phi;
    }

    /// <summary>The lag-1 autocorrelation of a series of residuals: sum e_i e_(i-1) / sum e_i^2.</summary>
    public static double LagOneAutocorrelation(double[] e)
    {
        double dNum = 0, dDen = 0;
        for (int i = 0; i < e.Length; i++)
        {
            dDen += e[i] * e[i];
            dNum += i > 0 ? e[i] * e[i - 1] : 0.0;
        }
        return dDen > 0 ? dNum / dDen : 0.0;
    }

    /// <summary>
    /// The observations of one cohort from its rows: rows with the same independent value are one
    /// observation (crude rates and counts add their counts and populations; age-adjusted rates
    /// are the direct standardization of their age groups). Rows with a missing value are left
    /// out. The errors (JpExceptionError) name what is wrong with the cohort's data.
    /// </summary>
    public static CohortData ReadCohort(Input input, List<string[]> vRows)
    {
        jpSession.DepVarType eType = (jpSession.DepVarType)input.GetInt(jpSession.NumericVar.DependentVariableType);
        bool bFromCounts = eType == jpSession.DepVarType.Crude || eType == jpSession.DepVarType.Count || (eType == jpSession.DepVarType.AgeAdjusted && input.Roles[(int)jpSession.jpVars.RateIndex] <= 0);
        double dPerN = input.Get(jpSession.NumericVar.nvRatesPerN) > 0 ? input.Get(jpSession.NumericVar.nvRatesPerN) : 1.0;
        SortedDictionary<double, List<double[]>> groups = new SortedDictionary<double, List<double[]>>();
        foreach (string[] vsRow in vRows)
        {
            double x, a = double.NaN, b = double.NaN, c = double.NaN;
            bool bOk = input.Value(vsRow, jpSession.jpVars.IndepIndex, out x);
            if (bOk && input.IsExcluded(vsRow, x))
            {
                continue;
            }
            if (bFromCounts)
            {
                bOk = bOk && input.Value(vsRow, input.DependentRole(true), out a);
                bOk = bOk && (eType == jpSession.DepVarType.Count || input.Value(vsRow, jpSession.jpVars.PopIndex, out b));
                bOk = bOk && (eType != jpSession.DepVarType.AgeAdjusted || input.Value(vsRow, jpSession.jpVars.StdPopIndex, out c));
            }
            else
            {
                bOk = bOk && input.Value(vsRow, input.DependentRole(false), out a);
                if (bOk && !input.Value(vsRow, input.bDelayAdjusted ? jpSession.jpVars.DelayStdErrIndex : jpSession.jpVars.StdErrIndex, out b))
                {
                    b = double.NaN;
                }
            }
            if (!bOk)
            {
                continue;
            }
            List<double[]> group;
            if (!groups.TryGetValue(x, out group))
            {
                groups[x] = group = new List<double[]>();
            }
            // The count's variance: Poisson, or the delay-adjusted count's standard error squared.
            double dSECount;
            group.Add(new double[] { a, b, c, bFromCounts && input.bDelayAdjusted && input.Value(vsRow, jpSession.jpVars.DelayStdErrIndex, out dSECount) ? dSECount * dSECount : a });
        }
        int n = groups.Count;
        CohortData d = new CohortData { X = new double[n], Y = new double[n], SE = new double[n], Response = new double[n], Weights = new double[n] };
        d.bLog = input.GetInt(jpSession.NumericVar.nvLogTransform) != 0;
        int i = 0;
        foreach (KeyValuePair<double, List<double[]>> group in groups)
        {
            d.X[i] = group.Key;
            double dCount = 0, dPop = 0, dRate = 0, dVar = 0, dStd = 0, dCountVar = 0;
            foreach (double[] v in group.Value)
            {
                dCount += v[0];
                dCountVar += v[3];
                dPop += v[1];
                dStd += v[2];
            }
            if (!bFromCounts || eType == jpSession.DepVarType.Count)
            {
                if (!bFromCounts && group.Value.Count > 1)
                {
                    throw Error("The independent value " + group.Key + " occurs more than once.");
                }
                d.Y[i] = bFromCounts ? dCount : group.Value[0][0];
                d.SE[i] = bFromCounts ? Math.Sqrt(dCountVar) : group.Value[0][1];
            }
            else if (eType == jpSession.DepVarType.Crude)
            {
                if (dPop <= 0)
                {
                    throw Error("The population at " + group.Key + " is not positive.");
                }
                d.Y[i] = dCount / dPop * dPerN;
                d.SE[i] = Math.Sqrt(dCountVar) / dPop * dPerN;
            }
            else
            {
                // Direct standardization: the age groups' rates weighted by the standard population.
                foreach (double[] v in group.Value)
                {
                    if (v[1] <= 0)
                    {
                        throw Error("A population at " + group.Key + " is not positive.");
                    }
                    double dWeight = v[2] / dStd;
                    dRate += dWeight * v[0] / v[1];
                    dVar += dWeight * dWeight * v[3] / (v[1] * v[1]);
                }
                d.Y[i] = dRate * dPerN;
                d.SE[i] = Math.Sqrt(dVar) * dPerN;
            }
            i++;
        }
        SetResponse(d, (jpSession.VarianceMethod)input.GetInt(jpSession.NumericVar.nvVarianceMethod), bFromCounts);
        if (input.Covariance != null)
        {
            SetCovariance(input, d);
        }
        return d;
    }

    /// <summary>
    /// The cohort's error covariance from the session's matrix: the rows and columns of its
    /// observations, on the log scale cov(ln y_i, ln y_j) = cov_ij / (y_i y_j); its Cholesky
    /// factor whitens the fits (GLS) and the weights are 1 / its diagonal.
    /// </summary>
    internal static void SetCovariance(Input input, CohortData d)
    {
        int nRows = input.Covariance.GetLength(0), nCols = input.Covariance.GetLength(1);
        if (nRows != input.CovarianceX.Length || nCols != input.CovarianceX.Length)
        {
            throw Error("The " + new string(Module1.VARIANCE_COVARIANCE_MATRIX_NAME) + " has " + nRows + " rows and " + nCols + " columns; it must have one row and one column for each of the " + input.CovarianceX.Length + " observations.");
        }
        int[] vi = new int[d.N];
        for (int i = 0; i < d.N; i++)
        {
            vi[i] = Array.IndexOf(input.CovarianceX, d.X[i]);
        }
        double[,] L = new double[d.N, d.N];
        for (int i = 0; i < d.N; i++)
        {
            for (int j = 0; j <= i; j++)
            {
                double dSum = input.Covariance[vi[i], vi[j]] / (d.bLog ? d.Y[i] * d.Y[j] : 1.0);
                for (int k = 0; k < j; k++)
                {
                    dSum -= L[i, k] * L[j, k];
                }
                if (i == j && !(dSum > 0))
                {
                    throw Error("The " + new string(Module1.VARIANCE_COVARIANCE_MATRIX_NAME) + " is not positive definite.");
                }
                L[i, j] = i == j ? Math.Sqrt(dSum) : dSum / L[j, j];
            }
            d.Weights[i] = 1.0 / (input.Covariance[vi[i], vi[i]] / (d.bLog ? d.Y[i] * d.Y[i] : 1.0));
        }
        d.Cholesky = L;
    }

    /// <summary>
    /// The response and the weights: constant variance gives equal weights; the standard error
    /// column and the Poisson variance (from the counts) give 1 / var, on the log scale
    /// var(ln y) = (SE / y)^2.
    /// </summary>
    internal static void SetResponse(CohortData d, jpSession.VarianceMethod eVariance, bool bFromCounts)
    {
        if ((eVariance == jpSession.VarianceMethod.PoissonRate || eVariance == jpSession.VarianceMethod.PoissonCount) && !bFromCounts)
        {
            throw Error("The Poisson variance needs counts; this dependent variable is given without them.");
        }
        for (int i = 0; i < d.N; i++)
        {
            if (d.bLog && d.Y[i] <= 0)
            {
                throw Error("The log-linear model needs positive values; the value at " + d.X[i] + " is " + d.Y[i] + ".");
            }
            d.Response[i] = d.bLog ? Math.Log(d.Y[i]) : d.Y[i];
            d.Weights[i] = 1.0;
            if (eVariance != jpSession.VarianceMethod.ConstantVariance && eVariance != jpSession.VarianceMethod.VarCovMatrix)
            {
                double dSE = d.bLog ? d.SE[i] / d.Y[i] : d.SE[i];
                if (!(dSE > 0))
                {
                    throw Error("The standard error at " + d.X[i] + " is missing or not positive.");
                }
                d.Weights[i] = 1.0 / (dSE * dSE);
            }
        }
    }

    internal static JpExceptionError Error(string sMessage)
    {
        return new JpExceptionError(JpException.Create(Module1.StringToChars(sMessage), JpException.Level.Skippable));
    }

    /// <summary>
    /// The candidate joinpoint locations of the grid search: every observation and, with
    /// nMidPoints, that many evenly spaced points between each two observations; only those with
    /// at least nEnd observations on each side (a joinpoint at an observation does not count).
    /// </summary>
    public sealed class Grid
    {
        public double[] Tau;
        /// <summary>The number of observations before each location (x &lt; tau).</summary>
        public int[] NumBefore;
        /// <summary>The number of observations up to each location (x &lt;= tau).</summary>
        public int[] NumUpTo;
        public int NumBetween;

        public Grid(double[] x, int nEnd, int nBetween, int nMidPoints)
        {
            List<double> vTau = new List<double>();
            List<int> vBefore = new List<int>();
            List<int> vUpTo = new List<int>();
            int n = x.Length;
            for (int i = 0; i < n; i++)
            {
                for (int m = 0; m <= (i < n - 1 ? Math.Max(0, nMidPoints) : 0); m++)
                {
                    int iBefore = m == 0 ? i : i + 1;
                    int iUpTo = i + 1;
                    if (iBefore >= nEnd && n - iUpTo >= nEnd)
                    {
                        vTau.Add(m == 0 ? x[i] : x[i] + m * (x[i + 1] - x[i]) / (nMidPoints + 1));
                        vBefore.Add(iBefore);
                        vUpTo.Add(iUpTo);
                    }
                }
            }
            Tau = vTau.ToArray();
            NumBefore = vBefore.ToArray();
            NumUpTo = vUpTo.ToArray();
            NumBetween = nBetween;
        }

        /// <summary>The first candidate that may follow candidate a (enough observations between them).</summary>
        public int FirstAfter(int a)
        {
            int b = a + 1;
            while (b < Tau.Length && NumBefore[b] - NumUpTo[a] < NumBetween)
            {
                b++;
            }
            return b;
        }

        /// <summary>True when candidates a &lt; b may be neighbouring joinpoints.</summary>
        public bool MayFollow(int a, int b)
        {
            return b > a && NumBefore[b] - NumUpTo[a] >= NumBetween;
        }
    }

    /// <summary>The design matrix of a joinpoint model: 1, x and (x - tau_j)+ for each joinpoint.</summary>
    public static double[,] Design(double[] x, double[] vTau)
    {
        double[,] X = new double[x.Length, 2 + vTau.Length];
        for (int i = 0; i < x.Length; i++)
        {
            X[i, 0] = 1.0;
            X[i, 1] = x[i];
            for (int j = 0; j < vTau.Length; j++)
            {
                X[i, 2 + j] = Math.Max(0.0, x[i] - vTau[j]);
            }
        }
        return X;
    }
}
