/// <summary>
/// An unsafe struct with no members, so it has no data or behaviour.
/// </summary>
public unsafe struct OutputOperation
{
}
