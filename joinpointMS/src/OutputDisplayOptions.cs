/// <summary>
/// The output window's table options: numbers keyed by OutputOption in the vector at +0 and texts
/// in the vector after it (engine.md: ii +0, hw next; Module1.vqg copies both).
/// </summary>
public unsafe struct OutputDisplayOptions
{
    public ii vOptions;
    public hw vStrings;

    /// <summary>
    /// outputRegionalSettings, Decimal_Separator and ssoDecSep are one setting (the decimal
    /// separator, a RegionalSettingOption). enNumOutputOptions is the count.
    /// </summary>
    public enum OutputOption
    {
        outputRegionalSettings,
        Decimal_Separator = outputRegionalSettings,
        ssoDecSep = outputRegionalSettings,
        outputXValueDPlaces,
        outputYValueDPlaces,
        outputShowSEColumn,
        outputSEDPlaces,
        outputShowAPCColumn,
        outputAPCValueDPlaces,
        outputShowVarCovarMatrix,
        outputVarCovarMatrixDPlaces,
        outputShowModelStats,
        outputModelStatsDPlaces,
        outputShowEstJPValues,
        outputEstJPValuesDPlaces,
        outputShowRegrCoeffs,
        outputRegrCoeffsDPlaces,
        outputShowCovarMatrix,
        outputCovarDPlaces,
        outputShowCorrMatrix,
        outputCorrDPlaces,
        outputTrdShowJPEst,
        outputTrdJPValuesDPlaces,
        outputShowAPCValues,
        outputAPCDPlaces,
        outputAPCSegRangesDPlaces,
        outputAPCPValueDPlaces,
        outputShowAAPCValues,
        outputAAPCDPlaces,
        outputAAPCSegRangesDPlaces,
        outputAAPCPValueDPlaces,
        outputFStatDPlaces,
        outputAPCDifferenceDPlaces,
        outputCompPValueDPlaces,
        outputCompSigLevelDPlaces,
        outputShowJumpModel,
        outputJumpModelDPlaces,
        outputShowComparabilityRatio,
        outputComparabilityRatioDPlaces,
        outputClusterEstJoinpointsDPlaces,
        outputClusterEstParametersDPlaces,
        outputClusterAPCSegRangesDPlaces,
        outputClusterAPCValuesDPlaces,
        outputClusterMADWDDPlaces,
        outputClusterQStarDPlaces,
        outputNumericValues,
        enNumOutputOptions
    }

    public enum RegionalSettingOption
    {
        rsUnitedStates,
        rsGermany
    }

    public int getOutputOption(OutputOption eOption)
    {
        return (int)GetValue(ref vOptions, (int)eOption);
    }

    public void setOutputOption(OutputOption eOption, int iValue)
    {
        SetValue(ref vOptions, (int)eOption, iValue);
    }

    /// <summary>
    /// Entry i of a wrapped vector of doubles; an entry the vector does not hold reads as 0.
    /// </summary>
    internal static double GetValue(ref ii v, int i)
    {
        double* first = (double*)v._Vec._Myfirst;
        return (first != null && i >= 0 && i < (double*)v._Vec._Mylast - first) ? first[i] : 0;
    }

    /// <summary>
    /// Sets entry i, first growing the vector (new entries 0) when it holds fewer entries.
    /// </summary>
    internal static void SetValue(ref ii v, int i, double dValue)
    {
        double* first = (double*)v._Vec._Myfirst;
        long n = first == null ? 0 : (double*)v._Vec._Mylast - first;
        if (i >= n)
        {
            double* grown = (double*)Module1.calloc((uint)(i + 1), 8u);
            if (n > 0)
            {
                Module1.memcpy(grown, first, (uint)(n * 8));
            }
            Module1.delete(first, (uint)((double*)v._Vec._Myend - first) * 8u);
            v._Vec._Myfirst = grown;
            v._Vec._Mylast = grown + i + 1;
            v._Vec._Myend = grown + i + 1;
            first = grown;
        }
        first[i] = dValue;
    }
}

/// <summary>The Module1 functions that reach the output options; each forwards to the options' member.</summary>
internal unsafe partial class Module1
{
    /// <summary>Sets an output option (dlgDisplayOptions).</summary>
    internal static void SetOutputOption(OutputDisplayOptions* a, OutputDisplayOptions.OutputOption eOption, int iValue)
    {
        a->setOutputOption(eOption, iValue);
    }
}
