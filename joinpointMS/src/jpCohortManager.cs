using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Counts the cohorts of a session (the combinations of its by-variables' values) and the
/// observations of each. Allocated with Module1.@new (Create); Module1.DeleteCohortManager destroys and frees it.
/// </summary>
public unsafe struct jpCohortManager
{
    /// <summary>True when the session has by-variables, so there are cohorts to count (Module1.HasCohorts reads it at +0).</summary>
    public bool bHasCohorts;

    /// <summary>Set by Build: the adjustment variable is left out of the cohorts (age-adjusted rates).</summary>
    public bool bAgeAdjusted;

    public int iNumCohorts;

    /// <summary>The fewest observations (distinct independent values) of any cohort.</summary>
    public int iMinObs;

    public jpSession* pSession;

    public static jpCohortManager* Create(jpSession* pSession)
    {
        jpCohortManager* pManager = (jpCohortManager*)Module1.calloc(1u, (uint)sizeof(jpCohortManager));
        pManager->pSession = pSession;
        pManager->bHasCohorts = pSession->GetNumByVars() > 0;
        return pManager;
    }

    /// <summary>
    /// Counts the cohorts and their observations: the rows are grouped by the by-variables'
    /// values (without the adjustment variable when bAgeAdjusted, since age-adjusted rates add
    /// up its groups), and a cohort's observations are its distinct independent values.
    /// </summary>
    public void Build(bool bAgeAdjusted)
    {
        this.bAgeAdjusted = bAgeAdjusted;
        int iIndep = pSession->GetVarIndex(jpSession.jpVars.IndepIndex) - 1;
        int iAdjust = pSession->GetVarIndex(jpSession.jpVars.AdjustIndex) - 1;
        List<int> viColumns = new List<int>();
        for (int n = 0; n < pSession->GetNumByVars(); n++)
        {
            int iColumn = pSession->GetByVar(n)->GetIndex() - 1;
            if (!(bAgeAdjusted && iColumn == iAdjust))
            {
                viColumns.Add(iColumn);
            }
        }
        Dictionary<string, HashSet<string>> cohorts = new Dictionary<string, HashSet<string>>();
        int nRows = pSession->GetNumRows();
        for (int i = 0; i < nRows; i++)
        {
            string[] vsRow = pSession->GetRow(i);
            string sIndep = jpSession.GetField(vsRow, iIndep);
            if (pSession->IsMissing(sIndep))
            {
                continue;
            }
            string[] vsKey = new string[viColumns.Count];
            for (int n = 0; n < vsKey.Length; n++)
            {
                vsKey[n] = jpSession.GetField(vsRow, viColumns[n]);
            }
            string sKey = string.Join("\u0001", vsKey);
            HashSet<string> values;
            if (!cohorts.TryGetValue(sKey, out values))
            {
                values = new HashSet<string>();
                cohorts[sKey] = values;
            }
            values.Add(sIndep);
        }
        iNumCohorts = cohorts.Count;
        iMinObs = 0;
        bool bFirst = true;
        foreach (HashSet<string> values in cohorts.Values)
        {
            if (bFirst || values.Count < iMinObs)
            {
                iMinObs = values.Count;
                bFirst = false;
            }
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>Counts the cohorts and their observations.</summary>
    internal static void CohortManagerBuild(jpCohortManager* a, [MarshalAs(UnmanagedType.U1)] bool bAgeAdjusted)
    {
        a->Build(bAgeAdjusted);
    }

    /// <summary>The fewest observations of any cohort.</summary>
    internal static int CohortManagerGetMinObs(jpCohortManager* a)
    {
        return a->iMinObs;
    }

    /// <summary>The destructor: the manager owns nothing besides itself.</summary>
    internal static void CohortManagerDestroy(jpCohortManager* a)
    {
        a->pSession = null;
    }
}
