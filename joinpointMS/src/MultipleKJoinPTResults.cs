/// <summary>
/// Declares an unsafe struct with no fields or methods, so it holds no data.
/// </summary>
public unsafe struct MultipleKJoinPTResults
{
}
