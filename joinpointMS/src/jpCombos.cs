using System;

/// <summary>
/// The cohorts of a run: the combinations of the by-variables' values that occur in a session's
/// data (jpSession.GetCohorts), reached through the session's key.
/// </summary>
public unsafe struct jpCombos
{
    /// <summary>Key of the session the combinations come from.</summary>
    public int iSession;

    /// <summary>The NUL-terminated copy of the last name asked for (GetCohortNamePtr).</summary>
    public IntPtr pNameChars;

    public int GetNumCombos()
    {
        return new jpSession { iId = iSession }.GetCohorts().Count;
    }

    /// <summary>
    /// A cohort's name: its by-variable values in by-variable order, joined by " - ", as the
    /// values in the file (bNumRep) or as their display labels. Valid until the next call.
    /// </summary>
    public sbyte* GetCohortNamePtr(int iCombo, jpSession* pSession, bool bNumRep)
    {
        string[] vsValues = pSession->GetCohorts()[iCombo];
        for (int iByVar = 0; iByVar < vsValues.Length && !bNumRep; iByVar++)
        {
            vsValues[iByVar] = pSession->GetByVar(iByVar)->GetLabelOfValue(vsValues[iByVar]);
        }
        return jpSession.Chars(ref pNameChars, string.Join(" - ", vsValues));
    }
}

/// <summary>The Module1 functions that reach the cohort combinations; each forwards to its member.</summary>
internal unsafe partial class Module1
{
    internal static int DS_IOMainCaObjectSize(jpCombos* a)
    {
        return a->GetNumCombos();
    }

    internal static sbyte* DS_GetCohortNamePtr(jpCombos* a, int iCombo, jpSession* pSession, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bNumRep)
    {
        return a->GetCohortNamePtr(iCombo, pSession, bNumRep);
    }
}
