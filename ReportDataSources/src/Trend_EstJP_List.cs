using System;
using System.Collections.Generic;

namespace ReportDataSources
{
    /// <summary>
    /// Collects estimated joinpoint rows in the order they are added, with no sorting or
    /// deduplication.
    /// </summary>
    public class Trend_EstJP_List
    {
        #region Member Declarations
        /// <summary>
        /// List of the Trend Est JP reates for the Cohort
        /// </summary>
        private List<TrendEstimatedJoinpoints> m_trend_estjp_list;
        #endregion Member

        #region Properties

        #endregion Properties


        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Trend_EstJP_List()
        {
            // Starts empty, so the getter never returns null.
            m_trend_estjp_list = new List<TrendEstimatedJoinpoints>();
        }

        #endregion Constructor

        #region Public Functions
        /// <summary>
        /// Used to add item to list
        /// </summary>
        public void AddEstJPItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort, string sJoinpoint, string sEstimate, string s_LowerCI, string s_UpperCI)
        {
            // Arguments are forwarded positionally in the constructor's order.
            m_trend_estjp_list.Add(new TrendEstimatedJoinpoints(iCohortID, iCohortJPModel, iComparison_Cohort_ID, 
                iComparison_JP, iRelationship, sCohort, sJoinpoint, sEstimate, s_LowerCI, s_UpperCI));
            // Keeps this list object reachable until the add has completed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Used to get the complete list.
        /// </summary>
        public List<TrendEstimatedJoinpoints> GetTrendEstJPPoints()
        {
            return m_trend_estjp_list;
        }
    

        #endregion Public Functions


    }
}
