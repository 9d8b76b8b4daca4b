namespace ReportDataSources
{
    /// <summary>
    /// One row of the beta correlation matrix for a single cohort and comparison. Parameter names
    /// the row, and the Intercept_n and Slope_n values are its entries against each column
    /// parameter. Every value is held as the string it will show in the report, so no numeric
    /// parsing or formatting happens here.
    /// </summary>
    public class CorrMatrixBeta
    {
        #region Class Member Declarations

        /// <summary>
        /// The first five integers identify which cohort, joinpoint model, comparison cohort,
        /// comparison joinpoint and relationship the row belongs to. They are the same five keys
        /// carried by every row class in this namespace, so rows of different kinds can be matched
        /// on them.
        /// </summary>
        private int m_Cohort_ID;
        private int m_Cohort_JP_Model;
        private int m_Comparison_Cohort_ID;
        private int m_Comparison_JP;
        private int m_Relationship;
        private string m_Cohort;
        private string m_Parameter;
        /// <summary>
        /// There are exactly ten intercept and ten slope slots. A matrix with fewer parameters
        /// leaves the unused slots as whatever the caller passed, which may be null or empty.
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
        /// The constructor only stores its arguments. It does no null, range or consistency check,
        /// so a null string arrives unchanged at the report.
        /// </summary>
        public CorrMatrixBeta(int iCohortID, 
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
            // Fields are assigned strictly in parameter order. Callers pass 27 positional
            // arguments, so swapping two same-typed parameters here would silently move values
            // into the wrong column.
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Parameter = sParameter; 
            // The intercept values fill columns 1 to 10 and the slope values fill columns 1 to 10
            // in the same numbered order. For a two-segment model, for example, only Intercept_1,
            // Intercept_2, Slope_1 and Slope_2 would carry entries.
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
        /// Return the Cohort_ID for this Corr Matrix Beta 
        /// </summary>
        public int Cohort_ID
        {
            // All members are read-only after construction, so a row cannot change once it has
            // been added to a list.
            get { return m_Cohort_ID; }
        }

        /// <summary>
        /// Return the Cohort_JP_Model for this Corr Matrix Beta 
        /// </summary>
        public int Cohort_JP_Model
        {
            get { return m_Cohort_JP_Model; }
        }

        /// <summary>
        /// Return the Comparison_Cohort_ID for this Corr Matrix Beta 
        /// </summary>
        public int Comparison_Cohort_ID
        {
            get { return m_Comparison_Cohort_ID; }
        }
        /// <summary>
        /// Return the Comparison_JP for this Corr Matrix Beta 
        /// </summary>
        public int Comparison_JP
        {
            get { return m_Comparison_JP; }
        }

        /// <summary>
        /// Return the Relationship for this Corr Matrix Beta 
        /// </summary>
        public int Relationship
        {
            get { return m_Relationship; }
        }

        /// <summary>
        /// Return the Cohort for this Corr Matrix
        /// </summary>
        public string Cohort
        {
            // Cohort is the display text for the cohort. Cohort_ID is the numeric key used for
            // matching.
            get { return m_Cohort; }
        }

        /// <summary>
        /// Return the Parameter for this Corr Matrix Beta 
        /// </summary>
        public string Parameter
        {
            // Parameter labels the row of the matrix. The numbered properties below label the
            // columns.
            get { return m_Parameter; }
        }



        /// <summary>
        /// Return the Intercept_1 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_1
        {
            // Intercept columns are exposed one property per column, so a report can bind each to
            // its own field. Adding an eleventh column means a new field, a new constructor
            // parameter and a new property, here and in the list's add method.
            get { return m_Intercept_1; }
        }
        /// <summary>
        /// Return the Intercept_2 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_2
        {
            get { return m_Intercept_2; }
        }
        /// <summary>
        /// Return the Intercept_3 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_3
        {
            get { return m_Intercept_3; }
        }
        /// <summary>
        /// Return the Intercept_4 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_4
        {
            get { return m_Intercept_4; }
        }
        /// <summary>
        /// Return the Intercept_5 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_5
        {
            get { return m_Intercept_5; }
        }

        /// <summary>
        /// Return the Intercept_6 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_6
        {
            get { return m_Intercept_6; }
        }
        /// <summary>
        /// Return the Intercept_7 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_7
        {
            get { return m_Intercept_7; }
        }
        /// <summary>
        /// Return the Intercept_8 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_8
        {
            get { return m_Intercept_8; }
        }
        /// <summary>
        /// Return the Intercept_9 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_9
        {
            get { return m_Intercept_9; }
        }
        /// <summary>
        /// Return the Intercept_10 for this Corr Matrix Beta 
        /// </summary>
        public string Intercept_10
        {
            get { return m_Intercept_10; }
        }




        /// <summary>
        /// Return the Slope_1 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_1
        {
            // Slope columns follow the same numbering as the intercept columns, so Slope_n and
            // Intercept_n refer to the same segment index.
            get { return m_Slope_1; }
        }
        /// <summary>
        /// Return the Slope_2 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_2
        {
            get { return m_Slope_2; }
        }
        /// <summary>
        /// Return the Slope_3 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_3
        {
            get { return m_Slope_3; }
        }
        /// <summary>
        /// Return the Slope_4 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_4
        {
            get { return m_Slope_4; }
        }
        /// <summary>
        /// Return the Slope_5 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_5
        {
            get { return m_Slope_5; }
        }

        /// <summary>
        /// Return the Slope_6 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_6
        {
            get { return m_Slope_6; }
        }
        /// <summary>
        /// Return the Slope_7 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_7
        {
            get { return m_Slope_7; }
        }
        /// <summary>
        /// Return the Slope_8 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_8
        {
            get { return m_Slope_8; }
        }
        /// <summary>
        /// Return the Slope_9 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_9
        {
            get { return m_Slope_9; }
        }
        /// <summary>
        /// Return the Slope_10 for this Corr Matrix Beta 
        /// </summary>
        public string Slope_10
        {
            get { return m_Slope_10; }
        }
        #endregion Public Functions

        
    }
}
