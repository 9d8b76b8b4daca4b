/// <summary>
/// Engine string: one pointer-size header, then the std::string that holds the text
/// (Module1.JpStringAssign, JpStringData, JpStringDestroy reach it at +sizeof(void*)).
/// </summary>
public unsafe struct JpString
{
    public void* _Header;
    public std.hd _Str;
}
