namespace ReportDataSources
{
    /// <summary>
    /// One row of the beta covariance matrix for a single cohort and comparison. Its layout matches
    /// CorrMatrixBeta field for field: five integer keys, a cohort label, a parameter name, and
    /// then ten intercept and ten slope entries. All of them are kept as display strings.
    /// </summary>
    public class CovarMatrixBeta
    {
        #region Class Member Declarations

        /// <summary>
        /// The five integer keys identify cohort, joinpoint model, comparison cohort, comparison
        /// joinpoint and relationship. They match the keys on every other row class, so the
        /// covariance and correlation rows of the same model can be paired on them.
        /// </summary>
        private int m_Cohort_ID;
        private int m_Cohort_JP_Model;
        private int m_Comparison_Cohort_ID;
        private int m_Comparison_JP;
        private int m_Relationship;
        private string m_Cohort;
        private string m_Parameter;
        /// <summary>
        /// Ten intercept and ten slope columns are fixed. Slots beyond the model's parameter count
        /// hold whatever the caller passed.
        /// </summary>
        private string m_Intercept_1;
        private string m_Intercept_2;
        private string m_Intercept_3;
        private string m_Intercept_4;
        private string m_Intercept_5;
        private string m_Intercept_6;
        private string m_Intercept_7;
        private string m_Intercept_8;
        private string m_Intercept_9;
        private string m_Intercept_10;
        private string m_Slope_1;
        private string m_Slope_2;
        private string m_Slope_3;
        private string m_Slope_4;
        private string m_Slope_5;
        private string m_Slope_6;
        private string m_Slope_7;
        private string m_Slope_8;
        private string m_Slope_9;
        private string m_Slope_10;
        #endregion Member


        #region Constructor
        /// <summary>
        /// The constructor only stores its arguments. No value is checked, parsed or defaulted, so
        /// null or empty strings pass straight through.
        /// </summary>
        public CovarMatrixBeta(int iCohortID, 
                                    int iCohortJPModel,
                                    int iComparison_Cohort_ID, 
                                    int iComparison_JP, 
                                    int iRelationship, 
                                    string sCohort, 
                                    string sParameter, 
                                    string sIntercept_1,
                                    string sIntercept_2,
                                    string sIntercept_3,
                                    string sIntercept_4,
                                    string sIntercept_5,
                                    string sIntercept_6,
                                    string sIntercept_7,
                                    string sIntercept_8,
                                    string sIntercept_9,
                                    string sIntercept_10,
                                    string sSlope_1,
                                    string sSlope_2,
                                    string sSlope_3,
                                    string sSlope_4,
                                    string sSlope_5,
                                    string sSlope_6,
                                    string sSlope_7,
                                    string sSlope_8,
                                    string sSlope_9,
                                    string sSlope_10 
            )
        {
            // Assignment follows parameter order exactly. With 27 positional arguments of only two
            // types, a reordering here would not be caught at compile time and would put values in
            // the wrong columns.
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Parameter = sParameter; 
            // Intercept_n and Slope_n share the same column index n. For example, a three-segment
            // model fills columns 1 to 3 of each.
            m_Intercept_1 = sIntercept_1;
            m_Intercept_2 = sIntercept_2;
            m_Intercept_3 = sIntercept_3;
            m_Intercept_4 = sIntercept_4;
            m_Intercept_5 = sIntercept_5;
            m_Intercept_6 = sIntercept_6;
            m_Intercept_7 = sIntercept_7;
            m_Intercept_8 = sIntercept_8;
            m_Intercept_9 = sIntercept_9;
            m_Intercept_10 = sIntercept_10;
            m_Slope_1 = sSlope_1;
            m_Slope_2 = sSlope_2;
            m_Slope_3 = sSlope_3;
            m_Slope_4 = sSlope_4;
            m_Slope_5 = sSlope_5;
            m_Slope_6 = sSlope_6;
            m_Slope_7 = sSlope_7;
            m_Slope_8 = sSlope_8;
            m_Slope_9 = sSlope_9;
            m_Slope_10 = sSlope_10;
        }
        #endregion Constructor


        #region Public Function Declarations
        
        /// <summary>
        /// Return the Cohort_ID for this Covar Matrix Beta 
        /// </summary>
        public int Cohort_ID
        {
            // Members are read-only, so a row is fixed once constructed.
            get { return m_Cohort_ID; }
        }

        /// <summary>
        /// Return the Cohort_JP_Model for this Covar Matrix Beta 
        /// </summary>
        public int Cohort_JP_Model
        {
            get { return m_Cohort_JP_Model; }
        }

        /// <summary>
        /// Return the Comparison_Cohort_ID for this Covar Matrix Beta 
        /// </summary>
        public int Comparison_Cohort_ID
        {
            get { return m_Comparison_Cohort_ID; }
        }
        /// <summary>
        /// Return the Comparison_JP for this Covar Matrix Beta 
        /// </summary>
        public int Comparison_JP
        {
            get { return m_Comparison_JP; }
        }

        /// <summary>
        /// Return the Relationship for this Covar Matrix Beta 
        /// </summary>
        public int Relationship
        {
            get { return m_Relationship; }
        }

        /// <summary>
        /// Return the Cohort for this Covar Matrix
        /// </summary>
        public string Cohort
        {
            // Cohort is the display text, while Cohort_ID is the numeric key.
            get { return m_Cohort; }
        }

        /// <summary>
        /// Return the Parameter for this Covar Matrix Beta 
        /// </summary>
        public string Parameter
        {
            // Parameter names the matrix row that these column values belong to.
            get { return m_Parameter; }
        }



        /// <summary>
        /// Return the Intercept_1 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_1
        {
            // Each column has its own property so the report can bind it directly. Widening the
            // matrix needs matching changes in the field list, the constructor and the list's add
            // method.
            get { return m_Intercept_1; }
        }
        /// <summary>
        /// Return the Intercept_2 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_2
        {
            get { return m_Intercept_2; }
        }
        /// <summary>
        /// Return the Intercept_3 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_3
        {
            get { return m_Intercept_3; }
        }
        /// <summary>
        /// Return the Intercept_4 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_4
        {
            get { return m_Intercept_4; }
        }
        /// <summary>
        /// Return the Intercept_5 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_5
        {
            get { return m_Intercept_5; }
        }

        /// <summary>
        /// Return the Intercept_6 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_6
        {
            get { return m_Intercept_6; }
        }
        /// <summary>
        /// Return the Intercept_7 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_7
        {
            get { return m_Intercept_7; }
        }
        /// <summary>
        /// Return the Intercept_8 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_8
        {
            get { return m_Intercept_8; }
        }
        /// <summary>
        /// Return the Intercept_9 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_9
        {
            get { return m_Intercept_9; }
        }
        /// <summary>
        /// Return the Intercept_10 for this Covar Matrix Beta 
        /// </summary>
        public string Intercept_10
        {
            get { return m_Intercept_10; }
        }




        /// <summary>
        /// Return the Slope_1 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_1
        {
            // Slope columns use the same numbering as the intercept columns above.
            get { return m_Slope_1; }
        }
        /// <summary>
        /// Return the Slope_2 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_2
        {
            get { return m_Slope_2; }
        }
        /// <summary>
        /// Return the Slope_3 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_3
        {
            get { return m_Slope_3; }
        }
        /// <summary>
        /// Return the Slope_4 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_4
        {
            get { return m_Slope_4; }
        }
        /// <summary>
        /// Return the Slope_5 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_5
        {
            get { return m_Slope_5; }
        }

        /// <summary>
        /// Return the Slope_6 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_6
        {
            get { return m_Slope_6; }
        }
        /// <summary>
        /// Return the Slope_7 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_7
        {
            get { return m_Slope_7; }
        }
        /// <summary>
        /// Return the Slope_8 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_8
        {
            get { return m_Slope_8; }
        }
        /// <summary>
        /// Return the Slope_9 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_9
        {
            get { return m_Slope_9; }
        }
        /// <summary>
        /// Return the Slope_10 for this Covar Matrix Beta 
        /// </summary>
        public string Slope_10
        {
            get { return m_Slope_10; }
        }
        #endregion Public Functions

        
    }
}
