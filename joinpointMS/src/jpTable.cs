using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One model of a cohort (536 bytes, Module1.DestroyTable): the native handle of a jpTable.Model,
/// held through a GCHandle at +0. Its handler (jpCalcHandler) makes and frees it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 536)]
public unsafe struct jpTable
{
    [FieldOffset(0)] public IntPtr hModel;
    [FieldOffset(8)] public int iNumJoinpoints;

    public Model GetModel()
    {
        return (Model)GCHandle.FromIntPtr(hModel).Target;
    }

    public int GetNumJoinpoints()
    {
        return iNumJoinpoints;
    }

    /// <summary>
    /// A fitted joinpoint model with k joinpoints: locations, coefficients, fit statistics,
    /// segments with their APCs, AAPCs over the session's ranges and the fitted values.
    /// </summary>
    public sealed class Model
    {
        public int NumJoinpoints;
        /// <summary>The joinpoint locations: Estimate the location, Lower and Upper its confidence interval.</summary>
        public jpEstValue[] Joinpoints;
        /// <summary>Intercept, slope of the first segment, then each slope change (see CoefficientName).</summary>
        public jpBetaCoefficient[] Coefficients;
        /// <summary>The covariance matrix of Coefficients.</summary>
        public double[,] Covariance;
        /// <summary>The k + 1 segments with their slopes and APCs.</summary>
        public jpLineSegment[] Segments;
        /// <summary>One AAPC for each of the session's AAPC ranges that the data cover.</summary>
        public jpAAPCValue[] AAPCs;
        /// <summary>The modelled value of each observation, on the scale of the dependent variable.</summary>
        public double[] Fitted;
        /// <summary>The weighted sum of squared errors (on the log scale for the log-linear model).</summary>
        public double SSE;
        /// <summary>SSE / DF.</summary>
        public double MSE;
        /// <summary>Degrees of freedom: observations less 2k + 2 parameters.</summary>
        public int DF;
        public int NumParameters;
        /// <summary>ln(SSE / n) + (2k + 2) ln(n) / n.</summary>
        public double BIC;
        /// <summary>
        /// Jump models only (ComparabilityTestResults), else null: the level shift's coefficient
        /// (on the response's scale), the jump as shown (percent change for the log-linear model,
        /// Estimate/Lower/Upper/StdError/PValue) at JumpLocation, and the comparability ratio it implies.
        /// </summary>
        public jpBetaCoefficient? JumpCoefficient;
        public jpEstValue? Jump;
        public jpEstValue? CompRatio;
        public double JumpLocation = double.NaN;
        /// <summary>The AR(1) autocorrelation of the errors the model was fitted with (0 for uncorrelated errors; fixed or estimated from the data).</summary>
        public double Autocorrelation;
        /// <summary>The number of resamples of the empirical quantile intervals of the APCs and AAPCs; 0 when they are parametric.</summary>
        public int EmpiricalResamples;

        /// <summary>The name of coefficient i: "Intercept 1", "Slope 1", then "Slope j+1 - Slope j".</summary>
        public static string CoefficientName(int i)
        {
            return i == 0 ? "Intercept 1" : i == 1 ? "Slope 1" : "Slope " + i + " - Slope " + (i - 1);
        }

        internal void Write(jpCalcHandler.JpoWriter w)
        {
            w.Line("model", NumJoinpoints.ToString(), jpCalcHandler.D(SSE), jpCalcHandler.D(MSE), DF.ToString(), NumParameters.ToString(), jpCalcHandler.D(BIC));
            w.Values("fitted", Fitted);
            w.Line("errormodel", jpCalcHandler.D(Autocorrelation), EmpiricalResamples.ToString());
            foreach (jpEstValue v in Joinpoints)
            {
                w.Record("joinpoint", v.Write);
            }
            foreach (jpBetaCoefficient b in Coefficients)
            {
                w.Record("coefficient", b.Write);
            }
            for (int i = 0; i < Coefficients.Length; i++)
            {
                double[] row = new double[Coefficients.Length];
                for (int j = 0; j < row.Length; j++)
                {
                    row[j] = Covariance[i, j];
                }
                w.Values("covariance", row);
            }
            foreach (jpLineSegment s in Segments)
            {
                w.Record("segment", s.Write);
            }
            foreach (jpAAPCValue a in AAPCs)
            {
                w.Record("aapc", a.Write);
            }
            if (JumpCoefficient.HasValue)
            {
                w.Record("jump", f => { f.Add(jpCalcHandler.D(JumpLocation)); JumpCoefficient.Value.Write(f); Jump.Value.Write(f); CompRatio.Value.Write(f); });
            }
        }

        /// <summary>Reads the lines after a "model" line (f) up to the next model or cohort.</summary>
        internal static Model Read(string[] f, jpCalcHandler.JpoReader r)
        {
            Model m = new Model { NumJoinpoints = int.Parse(f[1]), SSE = jpCalcHandler.D(f[2]), MSE = jpCalcHandler.D(f[3]), DF = int.Parse(f[4]), NumParameters = int.Parse(f[5]), BIC = jpCalcHandler.D(f[6]) };
            List<jpEstValue> vJoinpoints = new List<jpEstValue>();
            List<jpBetaCoefficient> vCoefficients = new List<jpBetaCoefficient>();
            List<double[]> vCovariance = new List<double[]>();
            List<jpLineSegment> vSegments = new List<jpLineSegment>();
            List<jpAAPCValue> vAAPCs = new List<jpAAPCValue>();
            string[] g;
            while ((g = r.NextIf("fitted", "errormodel", "joinpoint", "coefficient", "covariance", "segment", "aapc", "jump")) != null)
            {
                int i = 1;
                switch (g[0])
                {
                    case "fitted": m.Fitted = jpCalcHandler.JpoReader.Doubles(g); break;
                    case "errormodel": m.Autocorrelation = jpCalcHandler.D(g[1]); m.EmpiricalResamples = int.Parse(g[2]); break;
                    case "joinpoint": vJoinpoints.Add(jpEstValue.Read(g, ref i)); break;
                    case "coefficient": vCoefficients.Add(jpBetaCoefficient.Read(g, ref i)); break;
                    case "covariance": vCovariance.Add(jpCalcHandler.JpoReader.Doubles(g)); break;
                    case "segment": vSegments.Add(jpLineSegment.Read(g, ref i)); break;
                    case "jump": m.JumpLocation = jpCalcHandler.D(g[i++]); m.JumpCoefficient = jpBetaCoefficient.Read(g, ref i); m.Jump = jpEstValue.Read(g, ref i); m.CompRatio = jpEstValue.Read(g, ref i); break;
                    default: vAAPCs.Add(jpAAPCValue.Read(g, ref i)); break;
                }
            }
            m.Joinpoints = vJoinpoints.ToArray();
            m.Coefficients = vCoefficients.ToArray();
            m.Covariance = new double[vCovariance.Count, vCovariance.Count];
            for (int i = 0; i < vCovariance.Count; i++)
            {
                for (int j = 0; j < vCovariance.Count; j++)
                {
                    m.Covariance[i, j] = vCovariance[i][j];
                }
            }
            m.Segments = vSegments.ToArray();
            m.AAPCs = vAAPCs.ToArray();
            return m;
        }
    }
}
