using System.Windows.Forms;

namespace joinpoint_MS
{
    /// <summary>
    /// One open window of the main form's list: its file index, the window, and the file it shows
    /// (empty for a Start window).
    /// </summary>
    public class openFiles
    {
        public int iOpenFileIndex;
        public Form theStartForm;
        public string sFileName;

        public openFiles(int iIndex, Form startForm, string sFile)
        {
            iOpenFileIndex = iIndex;
            theStartForm = startForm;
            sFileName = sFile;
        }
    }
}
