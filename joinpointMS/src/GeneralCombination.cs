/// <summary>
/// Declares an empty unsafe struct; it has no fields, constructors or methods.
/// </summary>
public unsafe struct GeneralCombination
{
}
