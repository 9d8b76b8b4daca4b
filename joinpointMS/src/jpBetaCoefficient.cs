using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A regression coefficient (40 bytes): p-value +0 (Module1.rbx), estimate +8 (GetBetaEstimate),
/// standard error +16 (rby), t statistic +24 (GetBetaStatistic), significant +32 (GetBetaFlag).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct jpBetaCoefficient
{
    [FieldOffset(0)] public double PValue;
    [FieldOffset(8)] public double Estimate;
    [FieldOffset(16)] public double StdError;
    [FieldOffset(24)] public double TStatistic;
    [FieldOffset(32)] public bool bSignificant;

    /// <summary>The coefficient of an estimate with its standard error: t, two-sided p (t with df) and significance at alpha.</summary>
    public static jpBetaCoefficient Make(double dEstimate, double dStdError, double dDF, double dAlpha)
    {
        jpBetaCoefficient b = new jpBetaCoefficient { Estimate = dEstimate, StdError = dStdError, TStatistic = dEstimate / dStdError };
        b.PValue = CommonMath.TwoSidedTPValue(b.TStatistic, dDF);
        b.bSignificant = b.PValue < dAlpha;
        return b;
    }

    internal void Write(List<string> f)
    {
        f.AddRange(new[] { jpCalcHandler.D(PValue), jpCalcHandler.D(Estimate), jpCalcHandler.D(StdError), jpCalcHandler.D(TStatistic), bSignificant ? "1" : "0" });
    }

    internal static jpBetaCoefficient Read(string[] f, ref int i)
    {
        return new jpBetaCoefficient { PValue = jpCalcHandler.D(f[i++]), Estimate = jpCalcHandler.D(f[i++]), StdError = jpCalcHandler.D(f[i++]), TStatistic = jpCalcHandler.D(f[i++]), bSignificant = f[i++] == "1" };
    }
}
