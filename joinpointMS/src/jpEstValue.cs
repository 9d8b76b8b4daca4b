using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// An estimate with its confidence interval (48 bytes; Module1.rbn..rbu): lower +0, upper +8,
/// estimate +16, significant +24 (the test rejects "no change" at the level used), standard
/// error +32 and p-value +40. For an APC or AAPC the standard error is on the percent scale
/// (delta method); the test is that of the slope.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct jpEstValue
{
    [FieldOffset(0)] public double Lower;
    [FieldOffset(8)] public double Upper;
    [FieldOffset(16)] public double Estimate;
    [FieldOffset(24)] public bool bSignificant;
    [FieldOffset(32)] public double StdError;
    [FieldOffset(40)] public double PValue;

    internal void Write(List<string> f)
    {
        f.AddRange(new[] { jpCalcHandler.D(Lower), jpCalcHandler.D(Upper), jpCalcHandler.D(Estimate), bSignificant ? "1" : "0", jpCalcHandler.D(StdError), jpCalcHandler.D(PValue) });
    }

    internal static jpEstValue Read(string[] f, ref int i)
    {
        return new jpEstValue { Lower = jpCalcHandler.D(f[i++]), Upper = jpCalcHandler.D(f[i++]), Estimate = jpCalcHandler.D(f[i++]), bSignificant = f[i++] == "1", StdError = jpCalcHandler.D(f[i++]), PValue = jpCalcHandler.D(f[i++]) };
    }
}
