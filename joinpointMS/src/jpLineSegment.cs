using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One segment of a joinpoint model (144 bytes): the indices of its first and last observations
/// +0/+4, its slope +40 (Module1.rcg), its APC (log-linear model; the slope itself for the linear
/// model) with CI and p +80 (rce), and its range from joinpoint to joinpoint +128 (rcf).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public unsafe struct jpLineSegment
{
    [FieldOffset(0)] public int iFirstObs;
    [FieldOffset(4)] public int iLastObs;
    [FieldOffset(40)] public jpBetaCoefficient Slope;
    [FieldOffset(80)] public jpEstValue APC;
    [FieldOffset(128)] public jpRange Range;

    internal void Write(List<string> f)
    {
        f.Add(iFirstObs.ToString());
        f.Add(iLastObs.ToString());
        Slope.Write(f);
        APC.Write(f);
        Range.Write(f);
    }

    internal static jpLineSegment Read(string[] f, ref int i)
    {
        jpLineSegment s = new jpLineSegment { iFirstObs = int.Parse(f[i++]), iLastObs = int.Parse(f[i++]) };
        s.Slope = jpBetaCoefficient.Read(f, ref i);
        s.APC = jpEstValue.Read(f, ref i);
        s.Range = jpRange.Read(f, ref i);
        return s;
    }
}
