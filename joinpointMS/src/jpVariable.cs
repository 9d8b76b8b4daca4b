using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One column of a session's data file, in native memory (its session creates and frees it).
/// The name is a NUL-terminated copy that the variable owns; its format lines (value in the
/// file, value used in the calculation, display label) are kept by the session.
/// </summary>
public unsafe struct jpVariable
{
    /// <summary>The variable's name (Module1.GetVariableName, SetVariableName).</summary>
    public sbyte* sName;

    /// <summary>The 1-based column in the data file (Module1.GetVariableIndex).</summary>
    public short iIndex;

    /// <summary>The number of format lines; non-zero means the variable has formats (Module1.VariableHasFormats).</summary>
    public int iNumFormats;

    /// <summary>Key of the owning session.</summary>
    public int iSession;

    /// <summary>A format line: how one value in the file is used and shown.</summary>
    public sealed class Format
    {
        public string sFileValue;
        public double dCalcValue;
        public string sLabel;
    }

    public sbyte* GetName()
    {
        return sName;
    }

    public string GetNameString()
    {
        return sName == null ? "" : new string(sName);
    }

    public void SetName(sbyte* sNewName)
    {
        SetName(sNewName == null ? "" : new string(sNewName));
    }

    public void SetName(string sNewName)
    {
        if (sName != null)
        {
            Marshal.FreeHGlobal((IntPtr)sName);
        }
        sName = (sbyte*)Marshal.StringToHGlobalAnsi(sNewName ?? "");
    }

    public short GetIndex()
    {
        return iIndex;
    }

    public bool HasFormats()
    {
        return iNumFormats != 0;
    }

    private List<Format> Formats()
    {
        Dictionary<int, List<Format>> formats = jpSession.GetData(iSession).Formats;
        List<Format> vFormats;
        if (!formats.TryGetValue(iIndex - 1, out vFormats))
        {
            vFormats = new List<Format>();
            formats[iIndex - 1] = vFormats;
        }
        return vFormats;
    }

    public int GetNumFormats()
    {
        return iNumFormats;
    }

    public string GetFormatFileValue(int i)
    {
        return Formats()[i].sFileValue;
    }

    public double GetFormatCalcValue(int i)
    {
        return Formats()[i].dCalcValue;
    }

    public string GetFormatLabel(int i)
    {
        return Formats()[i].sLabel;
    }

    /// <summary>The display label of a value in the file; the value itself when it has none.</summary>
    public string GetLabelOfValue(string sFileValue)
    {
        foreach (Format format in Formats())
        {
            if (format.sFileValue == sFileValue && !string.IsNullOrEmpty(format.sLabel))
            {
                return format.sLabel;
            }
        }
        return sFileValue;
    }

    public void ClearFormats()
    {
        Formats().Clear();
        iNumFormats = 0;
    }

    public void AddFormat(string sFileValue, double dCalcValue, string sLabel)
    {
        List<Format> vFormats = Formats();
        vFormats.Add(new Format { sFileValue = sFileValue, dCalcValue = dCalcValue, sLabel = sLabel });
        iNumFormats = vFormats.Count;
    }

    /// <summary>The distinct values of the variable's column in the data file.</summary>
    public List<string> GetValues()
    {
        jpSession session = new jpSession { iId = iSession };
        return session.GetDistinctValues(iIndex - 1);
    }

    /// <summary>Frees what the variable owns (its session frees the variable itself).</summary>
    public void Destroy()
    {
        if (sName != null)
        {
            Marshal.FreeHGlobal((IntPtr)sName);
            sName = null;
        }
    }
}
