namespace ReportDataSources
{
    /// <summary>
    /// One chart image of a report, tagged with the same five integer keys as the table rows so
    /// that it can be matched to them, with the footnote and parallelism text printed under it.
    /// </summary>
    public class GraphImageItem
    {
        private int m_Cohort_ID;
        private int m_Cohort_JP_Model;
        private int m_Comparison_Cohort_ID;
        private int m_Comparison_JP;
        private int m_Relationship;
        private byte[] m_Image;
        private string m_Footnote;
        private string m_Parallel;

        public GraphImageItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, byte[] iImage, string s_Footnote, string s_Parallel)
        {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Image = iImage;
            m_Footnote = s_Footnote;
            m_Parallel = s_Parallel;
        }

        public int Cohort_ID { get { return m_Cohort_ID; } }
        public int Cohort_JP_Model { get { return m_Cohort_JP_Model; } }
        public int Comparison_Cohort_ID { get { return m_Comparison_Cohort_ID; } }
        public int Comparison_JP { get { return m_Comparison_JP; } }
        public int Relationship { get { return m_Relationship; } }
        public byte[] Image { get { return m_Image; } }
        public string Footnote { get { return m_Footnote; } }
        public string Parallel { get { return m_Parallel; } }
    }
}
