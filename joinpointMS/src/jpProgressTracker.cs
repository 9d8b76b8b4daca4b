using System.Runtime.InteropServices;

/// <summary>
/// Progress and cancel state of a calculation: cancel request +60, bExceptionThrown +61
/// (IsExceptionThrown / SetExceptionThrown), bShowSubProgress +62 (GetShowSubProgress / vvy).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct jpProgressTracker
{
    [FieldOffset(60)] public bool bCancel;
    [FieldOffset(61)] public bool bExceptionThrown;
    [FieldOffset(62)] public bool bShowSubProgress;
}
