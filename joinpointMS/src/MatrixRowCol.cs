/// <summary>
/// An unsafe struct with an empty body, having no fields or members.
/// </summary>
public unsafe struct MatrixRowCol
{
}
