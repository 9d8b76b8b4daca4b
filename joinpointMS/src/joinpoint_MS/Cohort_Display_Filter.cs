/*
 * Holds the settings that decide which cohorts and models are shown, plus an optional list of
 * specific by-variable values to restrict to. The default constructor shows and enables
 * everything. The copy constructor and CopySpecByVarSettings make an independent duplicate, so one
 * filter can be edited and then checked against the other with IsValueDifferent.
 * GetSelectedByVarNames turns the stored name/value pairs into a short label giving the number of
 * cohorts selected. The two lists are parallel: entry i of the names and entry i of the values
 * together form one selected value.
 */
using System.Collections.Generic;

namespace joinpoint_MS
{
    class Cohort_Display_Filter
    {
        public bool bViewValidCohorts;
        public bool bViewInvalidCohorts;
        public bool bViewExcludedCohorts;
        public bool bViewInvalidModels;
        public bool bEnableInvalidCohorts;
        public bool bEnableExcludedCohorts;
        public bool bEnableInvalidModels;
        public int iValidCohortsToView;
        public int iSpecificModelJoinpointIndex;
        /// <summary>
        /// Copied by the copy constructor, but the default constructor leaves it at false and
        /// IsValueDifferent does not compare it.
        /// </summary>
        public bool bViewSpecificByVarsEnabled;
        public bool bViewSpecificByVars;
        public bool bViewMultipleCohortsSimultaneouslyEnabled;
        public bool bViewMultipleCohortsSimultaneously;
        public string sFilterText;
        /// <summary>
        /// Parallel to lstSpecificByVarValues and set by CopySpecByVarSettings, which leaves both
        /// null or both set. GetSelectedByVarNames expects equal names to sit next to each other.
        /// </summary>
        public List<string> lstSpecificByVarNames;
        public List<string> lstSpecificByVarValues;

        /// <summary>
        /// Copies each field; the two lists are rebuilt rather than shared, so later edits to one
        /// filter's lists leave the other's unchanged.
        /// </summary>
        public Cohort_Display_Filter(Cohort_Display_Filter src)
        {
            bViewValidCohorts = src.bViewValidCohorts;
            bViewInvalidCohorts = src.bViewInvalidCohorts;
            bViewExcludedCohorts = src.bViewExcludedCohorts;
            bViewInvalidModels = src.bViewInvalidModels;
            bEnableInvalidCohorts = src.bEnableInvalidCohorts;
            bEnableExcludedCohorts = src.bEnableExcludedCohorts;
            bEnableInvalidModels = src.bEnableInvalidModels;
            iValidCohortsToView = src.iValidCohortsToView;
            iSpecificModelJoinpointIndex = src.iSpecificModelJoinpointIndex;
            bViewSpecificByVarsEnabled = src.bViewSpecificByVarsEnabled;
            bViewSpecificByVars = src.bViewSpecificByVars;
            bViewMultipleCohortsSimultaneouslyEnabled = src.bViewMultipleCohortsSimultaneouslyEnabled;
            bViewMultipleCohortsSimultaneously = src.bViewMultipleCohortsSimultaneously;
            sFilterText = src.sFilterText;
            CopySpecByVarSettings(src);
        }

        /// <summary>
        /// Every cohort and model class is shown and enabled, with no specific by-variable values
        /// (null lists, which GetSelectedByVarNames reports as all cohorts) and an empty filter
        /// text.
        /// </summary>
        public Cohort_Display_Filter()
        {
            bViewValidCohorts = true;
            bViewInvalidCohorts = true;
            bViewExcludedCohorts = true;
            bViewInvalidModels = true;
            bEnableInvalidCohorts = true;
            bEnableExcludedCohorts = true;
            bEnableInvalidModels = true;
            iValidCohortsToView = 0;
            iSpecificModelJoinpointIndex = 0;
            bViewSpecificByVars = false;
            bViewMultipleCohortsSimultaneouslyEnabled = true;
            bViewMultipleCohortsSimultaneously = false;
            lstSpecificByVarNames = null;
            lstSpecificByVarValues = null;
            sFilterText = "";
        }

        /// <summary>
        /// Replaces both lists with fresh copies of the source's. The source's name list decides
        /// everything: if it is null, both lists become null; otherwise its count drives the loop,
        /// so the source's value list must hold at least that many entries.
        /// </summary>
        public void CopySpecByVarSettings(Cohort_Display_Filter src)
        {
            lstSpecificByVarNames = null;
            lstSpecificByVarValues = null;

            if (src.lstSpecificByVarNames != null)
            {
                lstSpecificByVarNames = new List<string>();
                lstSpecificByVarValues = new List<string>();

                for (int i = 0; i < src.lstSpecificByVarNames.Count; i++)
                {
                    lstSpecificByVarNames.Add(src.lstSpecificByVarNames[i]);
                    lstSpecificByVarValues.Add(src.lstSpecificByVarValues[i]);
                }
            }
        }

        /// <summary>
        /// Returns true when any compared setting differs. A null list and a non-null list count as
        /// different even if the non-null one is empty. Lists of equal length are compared entry by
        /// entry with string equality, and each loop stops at the first difference. Neither of the
        /// two ...Enabled flags is compared.
        /// </summary>
        public bool IsValueDifferent(Cohort_Display_Filter src)
        {
            bool isDifferent = false;
            int i;

            if (bViewValidCohorts != src.bViewValidCohorts)
                isDifferent = true;
            if (bViewInvalidCohorts != src.bViewInvalidCohorts)
                isDifferent = true;
            if (bViewExcludedCohorts != src.bViewExcludedCohorts)
                isDifferent = true;
            if (bViewInvalidModels != src.bViewInvalidModels)
                isDifferent = true;
            if (bEnableInvalidCohorts != src.bEnableInvalidCohorts)
                isDifferent = true;
            if (bEnableExcludedCohorts != src.bEnableExcludedCohorts)
                isDifferent = true;
            if (bEnableInvalidModels != src.bEnableInvalidModels)
                isDifferent = true;
            if (iValidCohortsToView != src.iValidCohortsToView)
                isDifferent = true;
            if (iSpecificModelJoinpointIndex != src.iSpecificModelJoinpointIndex)
                isDifferent = true;
            if (bViewSpecificByVars != src.bViewSpecificByVars)
                isDifferent = true;
            if (bViewMultipleCohortsSimultaneously != src.bViewMultipleCohortsSimultaneously)
                isDifferent = true;
            if (sFilterText != src.sFilterText)
                isDifferent = true;

            if ((lstSpecificByVarNames == null) && (src.lstSpecificByVarNames != null))
                isDifferent = true;
            if ((lstSpecificByVarNames != null) && (src.lstSpecificByVarNames == null))
                isDifferent = true;
            if ((lstSpecificByVarNames != null) && (src.lstSpecificByVarNames != null))
            {
                if (lstSpecificByVarNames.Count != src.lstSpecificByVarNames.Count)
                    isDifferent = true;

                if (lstSpecificByVarNames.Count == src.lstSpecificByVarNames.Count)
                {
                    for (i = 0; i < lstSpecificByVarNames.Count && !isDifferent; i++)
                    {
                        if (lstSpecificByVarNames[i] != src.lstSpecificByVarNames[i])
                            isDifferent = true;
                    }
                }
            }

            if ((lstSpecificByVarValues == null) && (src.lstSpecificByVarValues != null))
                isDifferent = true;
            if ((lstSpecificByVarValues != null) && (src.lstSpecificByVarValues == null))
                isDifferent = true;
            if ((lstSpecificByVarValues != null) && (src.lstSpecificByVarValues != null))
            {
                if (lstSpecificByVarValues.Count != src.lstSpecificByVarValues.Count)
                    isDifferent = true;

                if (lstSpecificByVarValues.Count == src.lstSpecificByVarValues.Count)
                {
                    for (i = 0; i < lstSpecificByVarValues.Count && !isDifferent; i++)
                    {
                        if (lstSpecificByVarValues[i] != src.lstSpecificByVarValues[i])
                            isDifferent = true;
                    }
                }
            }

            return isDifferent;
        }

        /// <summary>
        /// Counts the cohorts the selection covers. Each run of equal consecutive names is one
        /// by-variable, and the run's length is the number of its chosen values; these lengths are
        /// multiplied together. With bComparison, the last run adds pairs of values instead of
        /// single values.
        /// </summary>
        public string GetSelectedByVarNames(bool bUsingSpecificByVars, bool bComparison)
        {
            int i;
            int iCountToMultiplyBy;
            int j;
            int iTotalCombinations;
            string sVarCount;
            string sCombinations;
            string sLastByVarName;
            string retVal;

            sVarCount = null;
            sCombinations = null;
            sLastByVarName = null;
            sCombinations = "";

            if ((bUsingSpecificByVars) && (lstSpecificByVarNames != null) && (lstSpecificByVarValues != null))
            {
                iCountToMultiplyBy = 0;
                iTotalCombinations = 1;
                sLastByVarName = "";

                // A run's length is multiplied in only when a new name begins, so the last run is
                // applied after the loop. Example: names A,A,B,B,B,B reach a total of 2 when B
                // starts, then end with a run of 4.
                for (i = 0; i < lstSpecificByVarNames.Count; i++)
                {
                    if (i == 0)
                        sLastByVarName = lstSpecificByVarNames[i];
                    if (lstSpecificByVarNames[i] != sLastByVarName)
                    {
                        iTotalCombinations = iTotalCombinations * iCountToMultiplyBy;
                        sLastByVarName = lstSpecificByVarNames[i];
                        iCountToMultiplyBy = 0;
                    }

                    iCountToMultiplyBy++;
                }

                if (iCountToMultiplyBy > 0)
                {
                    // For a last run of n values, the sum of n-j for j=1..n-1 is n(n-1)/2. With
                    // n=4 that is 3+2+1=6, so A,A,B,B,B,B gives 2*6=12 cohorts; with n=1 the sum
                    // and the total become 0.
                    if (bComparison)
                    {
                        int sum = 0;
                        for (j = 1; j <= iCountToMultiplyBy - 1; j++)
                        {
                            sum += (iCountToMultiplyBy - j);
                        }
                        iTotalCombinations *= sum;
                    }
                    else
                    {
                        // Without comparison, the same example gives 2*4=8. An empty name list
                        // skips both branches and leaves the total at 1.
                        iTotalCombinations *= iCountToMultiplyBy;
                    }
                }

                sVarCount = iTotalCombinations.ToString();
                sCombinations = sVarCount + " Cohorts Selected";
            }
            else
            {
                // Not using specific values, or having either list null, means no restriction.
                sCombinations = "All Cohorts Selected";
            }

            retVal = sCombinations;
            return retVal;
        }

    }
}
