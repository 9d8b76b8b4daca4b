/// <summary>
/// An unsafe struct that declares nothing, so it stores no data.
/// </summary>
public unsafe struct MatrixOperation
{
}
