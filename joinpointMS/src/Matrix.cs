/// <summary>A rows x columns matrix stored row by row in its GeneralMatrix part.</summary>
public unsafe struct Matrix
{
    public GeneralMatrix Base;
}
