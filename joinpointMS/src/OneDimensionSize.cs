/// <summary>
/// Declares an unsafe struct with no fields or methods; it stores nothing.
/// </summary>
public unsafe struct OneDimensionSize
{
}
