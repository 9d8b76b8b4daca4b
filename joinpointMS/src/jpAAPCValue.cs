using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// An AAPC (80 bytes): the estimate with CI and p +0 (Module1.rci; for the linear model the
/// average slope, AAC), its range +48 (rck reads the end), which of the session's ranges it is
/// +64 (RangeType), +65 true when no joinpoint lies inside the range (rcm: the AAPC is then the
/// APC of one segment), its t statistic +72.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct jpAAPCValue
{
    public enum RangeType : byte
    {
        FullRange,
        EndRange1,
        EndRange2,
        Custom
    }

    [FieldOffset(0)] public jpEstValue AAPC;
    [FieldOffset(48)] public jpRange Range;
    [FieldOffset(64)] public RangeType eRangeType;
    [FieldOffset(65)] public bool bWithinOneSegment;
    [FieldOffset(72)] public double TStatistic;

    internal void Write(List<string> f)
    {
        AAPC.Write(f);
        Range.Write(f);
        f.Add(((int)eRangeType).ToString());
        f.Add(bWithinOneSegment ? "1" : "0");
        f.Add(jpCalcHandler.D(TStatistic));
    }

    internal static jpAAPCValue Read(string[] f, ref int i)
    {
        jpAAPCValue a = new jpAAPCValue { AAPC = jpEstValue.Read(f, ref i), Range = jpRange.Read(f, ref i) };
        a.eRangeType = (RangeType)int.Parse(f[i++]);
        a.bWithinOneSegment = f[i++] == "1";
        a.TStatistic = jpCalcHandler.D(f[i++]);
        return a;
    }
}
