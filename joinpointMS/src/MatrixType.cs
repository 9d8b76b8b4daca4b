/// <summary>
/// An empty unsafe struct: no fields, methods or nested types are declared.
/// </summary>
public unsafe struct MatrixType
{
}
