/// <summary>
/// Declares an empty unsafe struct, with no fields, methods or stored state.
/// </summary>
public unsafe struct PartitionInfo
{
}
