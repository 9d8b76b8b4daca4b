using System.Runtime.InteropServices;

/// <summary>
/// A jpProgressTracker (at +0, so +61/+62 are its flags) over several cohorts computed by up to
/// MAX_THREADS threads: how many cohorts are done, and which cohort each thread works on (-1 when
/// idle) with its progress in percent.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72 + 2 * 4 * MAX_THREADS)]
public unsafe struct jpMultiProgressTracker
{
    public const int MAX_THREADS = 64;

    [FieldOffset(0)] public jpProgressTracker Base;
    [FieldOffset(64)] public int iNumOfCohorts;
    [FieldOffset(68)] public int iNumCohortsDone;
    [FieldOffset(72)] public fixed int aiThreadCohort[MAX_THREADS];
    [FieldOffset(72 + 4 * MAX_THREADS)] public fixed int aiThreadProgress[MAX_THREADS];

    public int GetNumCohortsDone()
    {
        return iNumCohortsDone;
    }

    /// <summary>The cohort thread iThread works on, -1 when it is idle or out of range.</summary>
    public int GetThreadCohort(int iThread)
    {
        return iThread >= 0 && iThread < MAX_THREADS ? aiThreadCohort[iThread] : -1;
    }

    public int GetThreadProgress(int iThread)
    {
        return iThread >= 0 && iThread < MAX_THREADS ? aiThreadProgress[iThread] : 0;
    }
}
