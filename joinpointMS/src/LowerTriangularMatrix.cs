/// <summary>
/// An unsafe struct with no fields or members; its instances carry no values.
/// </summary>
public unsafe struct LowerTriangularMatrix
{
}
