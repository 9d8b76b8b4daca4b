/// <summary>
/// An unsafe struct with an empty body; it stores nothing and defines no behaviour.
/// </summary>
public unsafe struct JoinPTActionOptions
{
}
