/// <summary>
/// An unsafe struct that declares no fields, methods or other members.
/// </summary>
public unsafe struct SSExportDict
{
}
