/// <summary>
/// Writes cells to an Excel workbook (through the handles wto/wtt/wty allocate) row by row:
/// wuz sets the file name, wve moves to the next row, wvf gives a cell's label, wuw releases it.
/// </summary>
public unsafe struct jpWriteExcel
{
    public void* _Header;
    public JpString sFileName;
    /// <summary>GCHandles of the worksheet, workbook and application (bog, boh, boi).</summary>
    public System.IntPtr hWorksheet;
    public System.IntPtr hWorkbook;
    public System.IntPtr hApplication;
    public int iColumn;
    public int iRow;
}
