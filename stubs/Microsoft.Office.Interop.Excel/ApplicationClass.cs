// Stand-in for Microsoft.Office.Interop.Excel (Excel through COM), with only the members this
// program calls, written from its callers (Module1.VectorAppend.cs). There is no COM and no Excel here.

using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The Excel application object. Constructing it fails the way it does where Excel is not
    /// installed, so the caller's "Excel is not installed" path runs.
    /// </summary>
    public class ApplicationClass
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public ApplicationClass()
        {
            throw new COMException("Excel.Application is not registered: Excel is not available here.", REGDB_E_CLASSNOTREG);
        }

        /// <summary>Excel's version text, e.g. "16.0". Never reached, as no instance exists.</summary>
        public string Version
        {
            get { throw new NotSupportedException("Excel is not available here."); }
        }

        /// <summary>Closes Excel. Never reached, as no instance exists.</summary>
        public void Quit()
        {
            throw new NotSupportedException("Excel is not available here.");
        }
    }
}
