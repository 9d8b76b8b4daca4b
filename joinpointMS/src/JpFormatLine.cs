/// <summary>
/// An empty unsafe struct: it has no fields, methods or constructors.
/// </summary>
public unsafe struct JpFormatLine
{
}
