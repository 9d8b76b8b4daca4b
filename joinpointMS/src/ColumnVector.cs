/// <summary>A one-column matrix.</summary>
public unsafe struct ColumnVector
{
    public GeneralMatrix Base;
}
