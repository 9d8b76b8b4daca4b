/// <summary>A lock: a critical section, set up by qsd (InitializeCriticalSection).</summary>
public unsafe struct JpMutex
{
    public _RTL_CRITICAL_SECTION cs;
}
