/// <summary>
/// What dlgExport sets for an export. The fields follow the order of the 32-bit offsets that
/// Module1 reads: the four flags at +4..+7 (thz reads +5), a JpString at +8 (DestroyDataExportOptions),
/// eModels at +36 (rdh: eAll), the three text formats, eGraphExportOptions +52 (vqv), eByVarFormat
/// +56 (rdg), bUseHighResGraph +64 (vqw), iResWidth +68 (vqx), iResHeight +72 (vqy).
/// </summary>
public unsafe struct DataExportOptions
{
    public bool bOutputByGroupHeaders;
    public bool bRemoveJoinpointFlags;
    public bool bOutputAllModelsInSameColumn;
    public bool bRemoveBestModelFlags;
    public JpString sFileName;
    public Models eModels;
    public LineDelimiter eLineDelimiter;
    public MissingString eMissingString;
    public FieldDelimiter eFieldDelimiter;
    public GraphExportOptions eGraphExportOptions;
    public ByVarFormat eByVarFormat;
    public bool bUseHighResGraph;
    public int iResWidth;
    public int iResHeight;

    public enum Models
    {
        eBestFitOnly,
        eAll
    }

    public enum LineDelimiter
    {
        eDos,
        eUnix
    }

    public enum MissingString
    {
        eNA,
        ePeriod,
        eSpace
    }

    public enum FieldDelimiter
    {
        eTab,
        eComma,
        eSemiColon
    }

    public enum ByVarFormat
    {
        eLabelsQuotes,
        eLabelsNoQuotes,
        eNumRep
    }

    public enum GraphExportOptions
    {
        eDisplayedGraph,
        eBestFitModelOnly,
        eAllGraphs
    }
}
