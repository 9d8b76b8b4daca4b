/// <summary>
/// What dlgPrintOptions sets for a print. The fields follow the order of the 32-bit offsets that
/// Module1 used: the cancel, SE-present and session flags at +0..+2, eCohortSelection +4, eModels +8,
/// eLocation +12, a JpString at +16 (tgi destroys it), the seven section flags at +44..+50, the
/// size-set flag +51 and the graph size at +52/+56 (setters SetCancelPrinting..SetPrintGraphSize, getters GetCancelPrinting..GetPrintGraphHeight, GetPrintModels).
/// </summary>
public unsafe struct jpPrintOptions
{
    public bool bCancelPrinting;
    public bool bIsSEPresent;
    public bool bPrintSessionInfo;
    public CohortSelection eCohortSelection;
    public Models eModels;
    public Location eLocation;
    public JpString sFileName;
    public bool bGraph;
    public bool bData;
    public bool bModelEstimates;
    public bool bJumpModel;
    public bool bTrends;
    public bool bPermutationTests;
    public bool bComparisons;
    public bool bGraphSizeSet;
    public int iGraphWidth;
    public int iGraphHeight;

    public enum CohortSelection
    {
        csCurrentCohort,
        csAllCohorts
    }

    public enum Models
    {
        mCurrentModel,
        mBestFitModel,
        mAllModels
    }

    public enum Location
    {
        X,
        Y
    }
}
