/// <summary>
/// A file name with its parts: one pointer-size header, then five strings, the full name
/// first (Module1.xpr reads it; Module1.vrh copies all five), then drive, folder, name and
/// extension.
/// </summary>
public unsafe struct JpFileName
{
    public void* _Header;
    public JpString sFullName;
    public JpString sDrive;
    public JpString sDirectory;
    public JpString sName;
    public JpString sExtension;
}
