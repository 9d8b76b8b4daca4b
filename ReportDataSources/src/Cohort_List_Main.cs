using System;
using System.Collections.Generic;

namespace ReportDataSources
{
    /// <summary>
    /// One cohort and model that a report prints, tagged with the same five integer keys as the
    /// table rows and graph images, so the report can group them under it, and the cohort's name.
    /// </summary>
    public class Cohort_Main_ID
    {
        private int m_Cohort_ID;
        private int m_Cohort_JP_Model;
        private int m_Comparison_Cohort_ID;
        private int m_Comparison_JP;
        private int m_Relationship;
        private string m_Cohort;

        public Cohort_Main_ID(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort)
        {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
        }

        public int Cohort_ID { get { return m_Cohort_ID; } }
        public int Cohort_JP_Model { get { return m_Cohort_JP_Model; } }
        public int Comparison_Cohort_ID { get { return m_Comparison_Cohort_ID; } }
        public int Comparison_JP { get { return m_Comparison_JP; } }
        public int Relationship { get { return m_Relationship; } }
        public string Cohort { get { return m_Cohort; } }
    }

    /// <summary>
    /// The "CohortMainIDs" data source: the cohorts and models of a report in the order they are
    /// added, with no sorting or deduplication.
    /// </summary>
    public class Cohort_List_Main
    {
        private List<Cohort_Main_ID> m_cohort_list;

        public Cohort_List_Main()
        {
            // Starts empty, so the getter never returns null.
            m_cohort_list = new List<Cohort_Main_ID>();
        }

        public void AddCohort(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort)
        {
            m_cohort_list.Add(new Cohort_Main_ID(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship, sCohort));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<Cohort_Main_ID> GetCohortList()
        {
            return m_cohort_list;
        }
    }
}
