/// <summary>A band matrix kind; its layout is BandMatrix's.</summary>
public unsafe struct SymmetricBandMatrix
{
    public BandMatrix Base;
}
