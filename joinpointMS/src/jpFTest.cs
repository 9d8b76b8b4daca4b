using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One test of the permutation test's sequence (88 bytes; Module1.toi..too): test number +0,
/// p-value +8, observed statistic +16, the two best fits' SSE +24/+32, significance level of
/// this test +48, numerator and denominator degrees of freedom +56/+60, number of permutations
/// +68, the null and alternative numbers of joinpoints +72/+74, rejected +76.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct jpFTest
{
    [FieldOffset(0)] public int iTest;
    [FieldOffset(8)] public double PValue;
    [FieldOffset(16)] public double Statistic;
    [FieldOffset(24)] public double SSENull;
    [FieldOffset(32)] public double SSEAlternative;
    [FieldOffset(48)] public double Alpha;
    [FieldOffset(56)] public int iNumeratorDF;
    [FieldOffset(60)] public int iDenominatorDF;
    [FieldOffset(68)] public int iNumPermutations;
    [FieldOffset(72)] public short iNullJoinpoints;
    [FieldOffset(74)] public short iAltJoinpoints;
    [FieldOffset(76)] public bool bRejected;

    internal void Write(List<string> f)
    {
        f.AddRange(new[] { iTest.ToString(), jpCalcHandler.D(PValue), jpCalcHandler.D(Statistic), jpCalcHandler.D(SSENull), jpCalcHandler.D(SSEAlternative), jpCalcHandler.D(Alpha),
            iNumeratorDF.ToString(), iDenominatorDF.ToString(), iNumPermutations.ToString(), iNullJoinpoints.ToString(), iAltJoinpoints.ToString(), bRejected ? "1" : "0" });
    }

    internal static jpFTest Read(string[] f, ref int i)
    {
        return new jpFTest { iTest = int.Parse(f[i++]), PValue = jpCalcHandler.D(f[i++]), Statistic = jpCalcHandler.D(f[i++]), SSENull = jpCalcHandler.D(f[i++]), SSEAlternative = jpCalcHandler.D(f[i++]), Alpha = jpCalcHandler.D(f[i++]),
            iNumeratorDF = int.Parse(f[i++]), iDenominatorDF = int.Parse(f[i++]), iNumPermutations = int.Parse(f[i++]), iNullJoinpoints = short.Parse(f[i++]), iAltJoinpoints = short.Parse(f[i++]), bRejected = f[i++] == "1" };
    }
}
