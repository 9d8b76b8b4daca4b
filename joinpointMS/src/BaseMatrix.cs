/// <summary>
/// Declares nothing inside its body, so each instance is the default value.
/// </summary>
public unsafe struct BaseMatrix
{
}
