using System;

/// <summary>
/// The distributions the engine's tests use: normal, Student's t and F, through the log gamma
/// function and the regularized incomplete beta function (continued fraction).
/// </summary>
public unsafe struct CommonMath
{
    /// <summary>ln Gamma(x) for x &gt; 0 (Lanczos, g = 7, 9 terms).</summary>
    public static double LogGamma(double x)
    {
        double[] c = { 0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313, -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };
        if (x < 0.5)
        {
            return Math.Log(Math.PI / Math.Abs(Math.Sin(Math.PI * x))) - LogGamma(1.0 - x);
        }
        x -= 1.0;
        double a = c[0];
        double t = x + 7.5;
        for (int i = 1; i < 9; i++)
        {
            a += c[i] / (x + i);
        }
        return 0.5 * Math.Log(2.0 * Math.PI) + (x + 0.5) * Math.Log(t) - t + Math.Log(a);
    }

    /// <summary>The regularized incomplete beta function I_x(a, b).</summary>
    public static double IncompleteBeta(double a, double b, double x)
    {
        if (x <= 0.0)
        {
            return 0.0;
        }
        if (x >= 1.0)
        {
            return 1.0;
        }
        double front = Math.Exp(LogGamma(a + b) - LogGamma(a) - LogGamma(b) + a * Math.Log(x) + b * Math.Log(1.0 - x));
        if (x < (a + 1.0) / (a + b + 2.0))
        {
            return front * BetaFraction(a, b, x) / a;
        }
        return 1.0 - front * BetaFraction(b, a, 1.0 - x) / b;
    }

    /// <summary>The continued fraction of the incomplete beta function (modified Lentz).</summary>
    private static double BetaFraction(double a, double b, double x)
    {
        const double tiny = 1e-300;
        double c = 1.0;
        double d = 1.0 - (a + b) * x / (a + 1.0);
        d = Math.Abs(d) < tiny ? tiny : d;
        d = 1.0 / d;
        double h = d;
        for (int m = 1; m <= 300; m++)
        {
            int m2 = 2 * m;
            double aa = m * (b - m) * x / ((a + m2 - 1.0) * (a + m2));
            d = 1.0 + aa * d;
            d = Math.Abs(d) < tiny ? tiny : d;
            c = 1.0 + aa / c;
            c = Math.Abs(c) < tiny ? tiny : c;
            d = 1.0 / d;
            h *= d * c;
            aa = -(a + m) * (a + b + m) * x / ((a + m2) * (a + m2 + 1.0));
            d = 1.0 + aa * d;
            d = Math.Abs(d) < tiny ? tiny : d;
            c = 1.0 + aa / c;
            c = Math.Abs(c) < tiny ? tiny : c;
            d = 1.0 / d;
            double del = d * c;
            h *= del;
            if (Math.Abs(del - 1.0) < 1e-15)
            {
                break;
            }
        }
        return h;
    }

    /// <summary>P(T &lt;= t) for Student's t with df degrees of freedom.</summary>
    public static double TDistribution(double t, double df)
    {
        if (double.IsNaN(t) || df <= 0)
        {
            return double.NaN;
        }
        double tail = 0.5 * IncompleteBeta(df / 2.0, 0.5, df / (df + t * t));
        return t > 0 ? 1.0 - tail : tail;
    }

    /// <summary>The two-sided p-value of a t statistic: P(|T| &gt;= |t|).</summary>
    public static double TwoSidedTPValue(double t, double df)
    {
        if (double.IsNaN(t) || df <= 0)
        {
            return double.NaN;
        }
        if (double.IsInfinity(t))
        {
            return 0.0;
        }
        return IncompleteBeta(df / 2.0, 0.5, df / (df + t * t));
    }

    /// <summary>The t quantile: the t with P(T &lt;= t) = p.</summary>
    public static double TQuantile(double p, double df)
    {
        if (df <= 0 || p <= 0.0 || p >= 1.0)
        {
            return double.NaN;
        }
        return Invert(x => TDistribution(x, df), p, NormalQuantile(p));
    }

    /// <summary>P(F &lt;= f) for the F distribution with df1 and df2 degrees of freedom.</summary>
    public static double FDistribution(double f, double df1, double df2)
    {
        if (df1 <= 0 || df2 <= 0 || double.IsNaN(f))
        {
            return double.NaN;
        }
        return f <= 0 ? 0.0 : IncompleteBeta(df1 / 2.0, df2 / 2.0, df1 * f / (df1 * f + df2));
    }

    /// <summary>The F quantile: the f with P(F &lt;= f) = p.</summary>
    public static double FQuantile(double p, double df1, double df2)
    {
        if (df1 <= 0 || df2 <= 0 || p <= 0.0 || p >= 1.0)
        {
            return double.NaN;
        }
        // Through the beta quantile: F = df2 x / (df1 (1 - x)) with x ~ Beta(df1/2, df2/2).
        double lo = 0.0, hi = 1.0;
        for (int i = 0; i < 200 && hi - lo > 1e-16; i++)
        {
            double mid = 0.5 * (lo + hi);
            if (IncompleteBeta(df1 / 2.0, df2 / 2.0, mid) < p)
            {
                lo = mid;
            }
            else
            {
                hi = mid;
            }
        }
        double xq = 0.5 * (lo + hi);
        return df2 * xq / (df1 * (1.0 - xq));
    }

    /// <summary>The standard normal distribution function.</summary>
    public static double NormalDistribution(double z)
    {
        return z >= 0 ? 1.0 - 0.5 * Erfc(z / Math.Sqrt(2.0)) : 0.5 * Erfc(-z / Math.Sqrt(2.0));
    }

    /// <summary>erfc(x) for x &gt;= 0: the regularized upper incomplete gamma Q(1/2, x^2).</summary>
    private static double Erfc(double x)
    {
        double a = 0.5, z = x * x;
        if (z == 0.0)
        {
            return 1.0;
        }
        double front = Math.Exp(-z + a * Math.Log(z) - LogGamma(a));
        if (z < a + 1.0)
        {
            // The series of P(a, z).
            double term = 1.0 / a, sum = term;
            for (int n = 1; n < 500 && Math.Abs(term) > Math.Abs(sum) * 1e-16; n++)
            {
                term *= z / (a + n);
                sum += term;
            }
            return 1.0 - front * sum;
        }
        // The continued fraction of Q(a, z) (modified Lentz).
        const double tiny = 1e-300;
        double b = z + 1.0 - a, c = 1.0 / tiny, d = 1.0 / b, h = d;
        for (int i = 1; i < 500; i++)
        {
            double an = -i * (i - a);
            b += 2.0;
            d = an * d + b;
            d = Math.Abs(d) < tiny ? tiny : d;
            c = b + an / c;
            c = Math.Abs(c) < tiny ? tiny : c;
            d = 1.0 / d;
            double del = d * c;
            h *= del;
            if (Math.Abs(del - 1.0) < 1e-16)
            {
                break;
            }
        }
        return front * h;
    }

    /// <summary>The standard normal quantile (Acklam's rational approximation, then bisection on the distribution).</summary>
    public static double NormalQuantile(double p)
    {
        if (p <= 0.0 || p >= 1.0)
        {
            return p == 0.0 ? double.NegativeInfinity : p == 1.0 ? double.PositiveInfinity : double.NaN;
        }
        double[] a = { -3.969683028665376e+01, 2.209460984245205e+02, -2.759285104469687e+02, 1.383577518672690e+02, -3.066479806614716e+01, 2.506628277459239e+00 };
        double[] b = { -5.447609879822406e+01, 1.615858368580409e+02, -1.556989798598866e+02, 6.680131188771972e+01, -1.328068155288572e+01 };
        double[] c = { -7.784894002430293e-03, -3.223964580411365e-01, -2.400758277161838e+00, -2.549732539343734e+00, 4.374664141464968e+00, 2.938163982698783e+00 };
        double[] d = { 7.784695709041462e-03, 3.224671290700398e-01, 2.445134137142996e+00, 3.754408661907416e+00 };
        double q, x;
        if (p < 0.02425)
        {
            q = Math.Sqrt(-2 * Math.Log(p));
            x = (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
        }
        else if (p > 1 - 0.02425)
        {
            q = Math.Sqrt(-2 * Math.Log(1 - p));
            x = -(((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
        }
        else
        {
            q = p - 0.5;
            double r = q * q;
            x = (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * q / (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
        }
        return Invert(NormalDistribution, p, x);
    }

    /// <summary>
    /// The x with cdf(x) = p for an increasing distribution function: a bracket grown from the
    /// first guess, then bisection to full precision.
    /// </summary>
    private static double Invert(Func<double, double> cdf, double p, double dGuess)
    {
        double lo = dGuess - 1.0, hi = dGuess + 1.0;
        while (cdf(lo) > p)
        {
            lo -= 2.0 * (hi - lo);
        }
        while (cdf(hi) < p)
        {
            hi += 2.0 * (hi - lo);
        }
        for (int i = 0; i < 200 && hi - lo > 1e-13 * Math.Max(1.0, Math.Abs(lo)); i++)
        {
            double mid = 0.5 * (lo + hi);
            if (cdf(mid) < p)
            {
                lo = mid;
            }
            else
            {
                hi = mid;
            }
        }
        return 0.5 * (lo + hi);
    }
}
