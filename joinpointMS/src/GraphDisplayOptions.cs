/// <summary>
/// The output graph's options (engine.md: ii +0, ii next, hw last; Module1.vqf copies all three):
/// the options kept as defaults (RegistryOption), the per-output options (Option) and the texts
/// (StringOptions). Each enum ends with its count.
/// </summary>
public unsafe struct GraphDisplayOptions
{
    public ii vRegistryOptions;
    public ii vOptions;
    public hw vStrings;

    public enum RegistryOption
    {
        Color_Scheme,
        Hide_Observed_Points,
        Join_Fitted_Points,
        Parallel_Lines_Marker_Color,
        Symbol_Size,
        Line_Width,
        Show_Grid_Lines,
        Show_APC_Legend,
        Legend_Location,
        Show_APC_Ranges,
        APC_Precision,
        APC_Ranges_Precision,
        CR_Estimate_Precision,
        Show_AAPC_Legend,
        Show_AAPC_Ranges,
        AAPC_Precision,
        AAPC_Ranges_Precision,
        X_Label_Precision,
        Y_Label_Precision,
        Show_Joinpoint_Labels,
        Use_Log_Scale,
        Y_Min_Zero,
        Use_Custom_Labels,
        Label_Angle,
        enNumRegistryOptions
    }

    public enum Option
    {
        Font_Size,
        Titles_Font_Size,
        Footnotes_Font_Size,
        Font_Style,
        Titles_Font_Style,
        Footnotes_Font_Style,
        X_Manual_Scale,
        X_Min,
        X_Max,
        X_Step,
        Y_Manual_Scale,
        Y_Min,
        Y_Max,
        Y_Step,
        Legend_X,
        Legend_Y,
        enNumOptions
    }

    public enum StringOptions
    {
        Font_Face,
        Titles_Font_Face,
        Footnotes_Font_Face,
        Graph_Title,
        X_Axis_Label,
        Y_Axis_Label,
        enNumStringOptions
    }

    public int getGraphOption(RegistryOption eOption)
    {
        return (int)OutputDisplayOptions.GetValue(ref vRegistryOptions, (int)eOption);
    }

    public void setGraphOption(RegistryOption eOption, int iValue)
    {
        OutputDisplayOptions.SetValue(ref vRegistryOptions, (int)eOption, iValue);
    }

    public int getGraphOption(Option eOption)
    {
        return (int)OutputDisplayOptions.GetValue(ref vOptions, (int)eOption);
    }

    public double getGraphValue(Option eOption)
    {
        return OutputDisplayOptions.GetValue(ref vOptions, (int)eOption);
    }

    public void setGraphValue(Option eOption, double dValue)
    {
        OutputDisplayOptions.SetValue(ref vOptions, (int)eOption, dValue);
    }

    /// <summary>
    /// The text of a string option; an option the vector does not hold reads as null.
    /// </summary>
    public sbyte* getString(StringOptions eOption)
    {
        JpString* first = (JpString*)vStrings._Vec._Myfirst;
        if (first == null || (int)eOption >= (JpString*)vStrings._Vec._Mylast - first)
        {
            return null;
        }
        return Module1.JpStringData(first + (int)eOption);
    }

    /// <summary>
    /// Sets a string option, first growing the vector with empty (zeroed) strings when needed.
    /// </summary>
    public void setString(StringOptions eOption, sbyte* sValue)
    {
        JpString* first = (JpString*)vStrings._Vec._Myfirst;
        long n = first == null ? 0 : (JpString*)vStrings._Vec._Mylast - first;
        int i = (int)eOption;
        if (i >= n)
        {
            JpString* grown = (JpString*)Module1.calloc((uint)(i + 1), (uint)sizeof(JpString));
            if (n > 0)
            {
                Module1.memcpy(grown, first, (uint)(n * sizeof(JpString)));
            }
            Module1.delete(first, (uint)(((JpString*)vStrings._Vec._Myend - first) * sizeof(JpString)));
            vStrings._Vec._Myfirst = grown;
            vStrings._Vec._Mylast = grown + i + 1;
            vStrings._Vec._Myend = grown + i + 1;
            first = grown;
        }
        Module1.set_JpString(first + i, sValue);
    }
}
