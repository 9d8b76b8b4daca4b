/// <summary>
/// An unsafe struct with nothing in its body, so no state and no methods.
/// </summary>
public unsafe struct JpIO_File
{
}
