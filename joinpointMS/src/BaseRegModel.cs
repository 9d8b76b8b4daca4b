using System;

/// <summary>
/// Weighted least squares, the fit under every joinpoint model: minimizes sum w_i (y_i - x_i'b)^2
/// through a QR decomposition (modified Gram-Schmidt) of sqrt(W) X.
/// </summary>
public unsafe struct BaseRegModel
{
    /// <summary>One weighted least squares fit.</summary>
    public sealed class Fit
    {
        /// <summary>The coefficients, in the order of the design matrix's columns.</summary>
        public double[] Beta;
        /// <summary>(X'WX)^-1; times MSE it is the coefficients' covariance matrix.</summary>
        public double[,] XtWXInverse;
        /// <summary>The fitted values x_i'b.</summary>
        public double[] Fitted;
        /// <summary>The weighted sum of squared residuals.</summary>
        public double SSE;
        public int NumObs;
        public int NumParameters;

        /// <summary>The covariance matrix of the coefficients with the error variance dSigma2.</summary>
        public double[,] Covariance(double dSigma2)
        {
            int p = Beta.Length;
            double[,] cov = new double[p, p];
            for (int i = 0; i < p; i++)
            {
                for (int j = 0; j < p; j++)
                {
                    cov[i, j] = XtWXInverse[i, j] * dSigma2;
                }
            }
            return cov;
        }
    }

    /// <summary>
    /// The weighted least squares fit of y on the columns of X (n rows, p columns) with weights w
    /// (null for equal weights). Null when X'WX is singular.
    /// </summary>
    public static Fit WeightedLeastSquares(double[,] X, double[] y, double[] w)
    {
        int n = X.GetLength(0), p = X.GetLength(1);
        double[][] q = new double[p][];
        double[,] r = new double[p, p];
        double[] z = new double[n];
        for (int i = 0; i < n; i++)
        {
            z[i] = y[i] * Math.Sqrt(w == null ? 1.0 : w[i]);
        }
        for (int j = 0; j < p; j++)
        {
            double[] v = new double[n];
            double dNorm0 = 0;
            for (int i = 0; i < n; i++)
            {
                v[i] = X[i, j] * Math.Sqrt(w == null ? 1.0 : w[i]);
                dNorm0 += v[i] * v[i];
            }
            for (int m = 0; m < j; m++)
            {
                double dot = Dot(q[m], v);
                r[m, j] = dot;
                Axpy(-dot, q[m], v);
            }
            double dNorm = Math.Sqrt(Dot(v, v));
            if (dNorm <= 1e-10 * Math.Sqrt(dNorm0) || dNorm == 0)
            {
                return null;
            }
            r[j, j] = dNorm;
            for (int i = 0; i < n; i++)
            {
                v[i] /= dNorm;
            }
            q[j] = v;
        }
        // b = R^-1 Q'z; (X'WX)^-1 = R^-1 R^-T.
        double[] qz = new double[p];
        for (int j = 0; j < p; j++)
        {
            qz[j] = Dot(q[j], z);
        }
        double[,] rInv = new double[p, p];
        for (int j = p - 1; j >= 0; j--)
        {
            rInv[j, j] = 1.0 / r[j, j];
            for (int i = j - 1; i >= 0; i--)
            {
                double s = 0;
                for (int m = i + 1; m <= j; m++)
                {
                    s += r[i, m] * rInv[m, j];
                }
                rInv[i, j] = -s / r[i, i];
            }
        }
        Fit fit = new Fit { Beta = new double[p], XtWXInverse = new double[p, p], Fitted = new double[n], NumObs = n, NumParameters = p };
        for (int i = 0; i < p; i++)
        {
            for (int j = i; j < p; j++)
            {
                fit.Beta[i] += rInv[i, j] * qz[j];
            }
            for (int j = 0; j < p; j++)
            {
                double s = 0;
                for (int m = Math.Max(i, j); m < p; m++)
                {
                    s += rInv[i, m] * rInv[j, m];
                }
                fit.XtWXInverse[i, j] = s;
            }
        }
        for (int i = 0; i < n; i++)
        {
            for (int j = 0; j < p; j++)
            {
                fit.Fitted[i] += X[i, j] * fit.Beta[j];
            }
            double e = y[i] - fit.Fitted[i];
            fit.SSE += (w == null ? 1.0 : w[i]) * e * e;
        }
        return fit;
    }

    /// <summary>The variance c' M c of a linear combination under the covariance matrix M.</summary>
    public static double QuadraticForm(double[] c, double[,] M)
    {
        double s = 0;
        for (int i = 0; i < c.Length; i++)
        {
            for (int j = 0; j < c.Length; j++)
            {
                s += c[i] * M[i, j] * c[j];
            }
        }
        return s;
    }

    internal static double Dot(double[] a, double[] b)
    {
        double s = 0;
        for (int i = 0; i < a.Length; i++)
        {
            s += a[i] * b[i];
        }
        return s;
    }

    /// <summary>y += a x.</summary>
    internal static void Axpy(double a, double[] x, double[] y)
    {
        for (int i = 0; i < x.Length; i++)
        {
            y[i] += a * x[i];
        }
    }
}
