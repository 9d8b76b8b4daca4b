/// <summary>
/// A band matrix: each row stores Lower + 1 + Upper elements of its GeneralMatrix store, the
/// diagonal at position Lower.
/// </summary>
public unsafe struct BandMatrix
{
    public GeneralMatrix Base;
    public int Lower;
    public int Upper;
}
