/// <summary>A band matrix kind; its layout is BandMatrix's.</summary>
public unsafe struct LowerBandMatrix
{
    public BandMatrix Base;
}
