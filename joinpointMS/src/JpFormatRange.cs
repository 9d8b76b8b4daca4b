/// <summary>
/// An unsafe struct that declares no members and holds no data.
/// </summary>
public unsafe struct JpFormatRange
{
}
