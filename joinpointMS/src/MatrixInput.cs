/// <summary>
/// An unsafe struct whose body is empty: no fields and no methods.
/// </summary>
public unsafe struct MatrixInput
{
}
