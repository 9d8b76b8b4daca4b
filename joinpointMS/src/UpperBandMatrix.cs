/// <summary>A band matrix kind; its layout is BandMatrix's.</summary>
public unsafe struct UpperBandMatrix
{
    public BandMatrix Base;
}
