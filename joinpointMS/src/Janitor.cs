/// <summary>
/// An empty unsafe struct with no fields, methods or other members.
/// </summary>
public unsafe struct Janitor
{
}
