/// <summary>
/// Has no members, so its instances carry no data and compare equal.
/// </summary>
public unsafe struct BaseJPRegModel_ModelOutput
{
}
