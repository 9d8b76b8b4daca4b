using System.Collections.Generic;

/// <summary>A range of the independent variable: start +0 (Module1.rcc), end +8 (rcb).</summary>
public unsafe struct jpRange
{
    public double Start;
    public double End;

    internal void Write(List<string> f)
    {
        f.Add(jpCalcHandler.D(Start));
        f.Add(jpCalcHandler.D(End));
    }

    internal static jpRange Read(string[] f, ref int i)
    {
        return new jpRange { Start = jpCalcHandler.D(f[i++]), End = jpCalcHandler.D(f[i++]) };
    }
}
