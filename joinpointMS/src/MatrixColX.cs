/// <summary>
/// An empty unsafe struct that holds no data and declares no operations.
/// </summary>
public unsafe struct MatrixColX
{
}
