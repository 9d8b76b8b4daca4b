/// <summary>
/// An unsafe struct that declares no fields, so it carries no data.
/// </summary>
public unsafe struct JoinPTActionData
{
}
