/// <summary>
/// The AAPC ranges of a session (held inline in jpSession): the full range, up to two ranges
/// that end at the last observation, and up to MAX_CUSTOM_RANGES ranges given by their bounds.
/// </summary>
public unsafe struct jpAAPCRanges
{
    public const int MAX_CUSTOM_RANGES = 7;

    /// <summary>The AAPC over the full range (Module1.GetUseFullRange/SetUseFullRange read it at +0).</summary>
    public bool bUseFullRange;

    public bool bEndRange1;

    public bool bEndRange2;

    /// <summary>The number of intervals, minus one, that each end range spans back from the last observation.</summary>
    public int iEndRange1;

    public int iEndRange2;

    public int iNumCustomRanges;

    public fixed double adCustomStart[MAX_CUSTOM_RANGES];

    public fixed double adCustomEnd[MAX_CUSTOM_RANGES];
}
