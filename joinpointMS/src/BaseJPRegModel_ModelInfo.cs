/// <summary>
/// An empty struct: it holds no state and defines no behavior.
/// </summary>
public unsafe struct BaseJPRegModel_ModelInfo
{
}
