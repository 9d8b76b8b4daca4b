/// <summary>Splits text into tokens; Module1.xkf sets the delimiter.</summary>
public unsafe struct JpStringTokenizer
{
    public JpString sDelimiter;
}
