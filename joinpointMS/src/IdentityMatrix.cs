/// <summary>
/// Declares an unsafe value type with no members and no state to hold.
/// </summary>
public unsafe struct IdentityMatrix
{
}
