// Stand-in for Microsoft.Office.Interop.Excel (Excel through COM), with only the members this
// program calls, written from its callers (Module1.VectorAppend.cs). There is no COM and no Excel here.

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>An Excel workbook. The program only holds one in a GC handle.</summary>
    public interface Workbook
    {
    }
}
