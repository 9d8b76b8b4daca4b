/// <summary>
/// Declares an empty unsafe struct whose instances carry no fields or behaviour.
/// </summary>
public unsafe struct JPMParameterResults
{
}
