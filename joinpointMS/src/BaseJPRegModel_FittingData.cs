/// <summary>
/// Declares no fields or members, so every instance equals its default value.
/// </summary>
public unsafe struct BaseJPRegModel_FittingData
{
}
