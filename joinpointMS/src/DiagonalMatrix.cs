/// <summary>
/// Declares an empty unsafe value type that holds no fields, methods or state.
/// </summary>
public unsafe struct DiagonalMatrix
{
}
