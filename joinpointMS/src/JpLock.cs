/// <summary>Holds a JpMutex while it lives (qse copies the pointer).</summary>
public unsafe struct JpLock
{
    public JpMutex* pMutex;
}
