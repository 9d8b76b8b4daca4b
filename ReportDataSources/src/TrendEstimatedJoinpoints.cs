namespace ReportDataSources
{
    /// <summary>
    /// One estimated joinpoint with its confidence interval for a cohort and comparison. The
    /// joinpoint label, the estimate and both interval bounds are stored as display strings.
    /// </summary>
    public class TrendEstimatedJoinpoints
    {
        #region Member Declarations
  

        /// <summary>
        /// These are the same five integer keys used by all row classes here, so joinpoints can be
        /// matched to the APC and AAPC rows of the same model.
        /// </summary>
        private int m_Cohort_ID;
        private int m_Cohort_JP_Model;
        private int m_Comparison_Cohort_ID;
        private int m_Comparison_JP;
        private int m_Relationship;
        private string m_Cohort;
        private string m_Joinpoint;
        private string m_Estimate;
        private string m_LowerCI;
        private string m_UpperCI;
        #endregion Member

        #region Properties

        #endregion Properties


        #region Constructor
        /// <summary>
        /// The constructor only stores its arguments, with no check that the lower bound is at most
        /// the estimate or that the estimate is at most the upper bound. Since all values are
        /// strings, any such ordering is the caller's responsibility.
        /// </summary>
        public TrendEstimatedJoinpoints(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort, string sJoinpoint, string sEstimate, string sLowerCI, string sUpperCI)
        {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Joinpoint = sJoinpoint;
            m_Estimate = sEstimate;
            m_LowerCI = sLowerCI;
            m_UpperCI = sUpperCI;
        }
        #endregion Constructor


        #region Public Function Declarations
        
        /// <summary>
        /// Return the Cohort_ID for this trend est jp rate
        /// </summary>
        public int Cohort_ID
        {
            // Read-only members mean a joinpoint row does not change after it is listed.
            get { return m_Cohort_ID; }
        }

        /// <summary>
        /// Return the Cohort_JP_Model for this trend est jp rate
        /// </summary>
        public int Cohort_JP_Model
        {
            get { return m_Cohort_JP_Model; }
        }

        /// <summary>
        /// Return the Comparison_Cohort_ID for this trend est jp rate
        /// </summary>
        public int Comparison_Cohort_ID
        {
            get { return m_Comparison_Cohort_ID; }
        }
        /// <summary>
        /// Return the Comparison_JP for this trend est jp rate
        /// </summary>
        public int Comparison_JP
        {
            get { return m_Comparison_JP; }
        }

        /// <summary>
        /// Return the Relationship for this trend est jp rate
        /// </summary>
        public int Relationship
        {
            get { return m_Relationship; }
        }

        /// <summary>
        /// Return the Cohort for this Trend Estimated Joinpoint
        /// </summary>
        public string Cohort
        {
            get { return m_Cohort; }
        }

        /// <summary>
        /// Returns the Join Point  for this Trend Estimated Joinpoint
        /// </summary>
        public string JoinPoint
        {
            // The property is spelled JoinPoint while the field and parameter use Joinpoint.
            // Report bindings must use the property spelling.
            get { return m_Joinpoint; }
        }

        /// <summary>
        /// Returns the Estimate for this Trend Estimated Joinpoint
        /// </summary>
        public string Estimate
        {
            get { return m_Estimate; }
        }

        /// <summary>
        /// Returns the Lower Confidence Intervale for this Trend Estimated Joinpoint.
        /// </summary>
        public string LowerCI
        {
            get { return m_LowerCI; }
        }

        /// <summary>
        /// Returns the Upper Confidence Intervale for this Trend Estimated Joinpoint
        /// </summary>
        public string UpperCI
        {
            get { return m_UpperCI; }
        }

        #endregion Public Functions
    }
}
