/// <summary>
/// An empty unsafe struct: it declares no members and carries no state.
/// </summary>
public unsafe struct NumOfObs
{
}
