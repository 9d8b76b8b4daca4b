/// <summary>
/// Declares an unsafe struct with no members, so each instance carries no data.
/// </summary>
public unsafe struct ExcludedDataPointValue
{
}
