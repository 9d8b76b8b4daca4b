/// <summary>
/// A view of a block of a dense matrix: RowNumber x ColNumber elements starting at row RowSkip and
/// column ColSkip of Parent (Module1.qwh assigns through it).
/// </summary>
public unsafe struct GetSubMatrix
{
    public int Header;
    public GeneralMatrix* Parent;
    public int RowSkip;
    public int RowNumber;
    public int ColSkip;
    public int ColNumber;
}
