/// <summary>
/// Dense matrix header shared by Matrix, ColumnVector and the band matrices: a 4-byte header,
/// the type tag at +4, rows at +8 (Module1.qsr), columns at +12 (Module1.tgz), the number of
/// stored elements, and the element store.
/// </summary>
public unsafe struct GeneralMatrix
{
    public int Header;
    public int Tag;
    public int NRows;
    public int NCols;
    public int Storage;
    public double* Store;
}
