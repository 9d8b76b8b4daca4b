/*
 * Holds rows of report values as read-only records and offers one list wrapper per record type.
 * Each row has five integer keys, and every other value is a string stored exactly as passed, with
 * no parsing, checking or deriving. A caller creates a wrapper and feeds each row through its Add
 * method, which builds the record from positional arguments and appends it. The Get method then
 * hands back the wrapper's own list rather than a copy, so rows added later show up in a list
 * already returned. Null strings and repeated keys are stored as given, and rows stay in insertion
 * order.
 */
using System;
using System.Collections.Generic;

namespace ReportDataSources
{
    /// <summary>
    /// One row of the first record type: five integer keys plus fourteen strings. All of them are
    /// fixed at construction, because the fields are private, only the constructor assigns them and
    /// every property is get-only.
    /// </summary>
    public class BICTestNumJPItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// This key and the four beside it identify the row, but nothing in this class compares or
        /// validates keys. Two rows with the same five values can therefore exist side by side in a
        /// list.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        /// <summary>
        /// The keys are plain ints with no range check, so zero or negative values are stored and
        /// returned like any other.
        /// </summary>
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        /// <summary>
        /// Values below are held as display text rather than numbers, so whatever formatting or
        /// rounding the caller applied is exactly what the property returns later.
        /// </summary>
        private string m_Model;
        private string m_NumberOfJPs;
        private string m_NumberOfObs;
        private string m_NumParams;
        private string m_DegreeFreedom;
        private string m_SumSquaredErrors;
        private string m_BayesianInfo;
        /// <summary>
        /// BIC3, Weight and WBICTilde are passed in ready-made. None of them is computed here from
        /// BayesianInfo or the other strings, so keeping them consistent is up to whoever builds
        /// the row.
        /// </summary>
        private string m_BIC3;
        private string m_Weight;
        private string m_WBICTilde;
        private string m_SelectedMode;

        /// <summary>
        /// The footnote and header text travel with each row, so every row stores the header string
        /// it was given, even when all rows of a report pass the same one.
        /// </summary>
        private string m_Footnote;
        private string m_BICHeaderText;

        /// <summary>
        /// Takes nineteen arguments by position: five ints, then fourteen strings. Because the
        /// strings share one type, swapping two of them still compiles and puts the value in the
        /// wrong property. The order here must stay in step with AddBICTestNumJPItem, which
        /// forwards its arguments in the same sequence.
        /// </summary>
        public BICTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                 string sCohort, string sModel, string sNumberOfJPs, string sNumberOfObs, string sNumParams, string sDegreeFreedom,
                                 string sSumSquaredErrors, string sBayesianInfo, string sBIC3, string sWeight, string sWBICTilde, string sSelectedMode, string sFootnote, string sBICHeaderText) {
            // Assignments run straight through with no null, empty or format checks. A null
            // argument is kept and later returned as null by its property.
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Model = sModel;
            m_NumberOfJPs = sNumberOfJPs;
            m_NumberOfObs = sNumberOfObs;
            m_NumParams = sNumParams;
            m_DegreeFreedom = sDegreeFreedom;
            m_SumSquaredErrors = sSumSquaredErrors;
            m_BayesianInfo = sBayesianInfo;
            m_BIC3 = sBIC3;
            m_Weight = sWeight;
            m_WBICTilde = sWBICTilde;
            m_SelectedMode = sSelectedMode;
            m_Footnote = sFootnote;
            // The header text is the last positional argument; shifting any earlier string by one
            // would push a computed value into this slot.
            m_BICHeaderText = sBICHeaderText;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string Model {
              get { return m_Model; }
        }
        public string NumberOfJPs {
            get { return m_NumberOfJPs; }
        }
	    public string NumberOfObs {
            get { return m_NumberOfObs; }
        }
        public string NumParams {
            get { return m_NumParams; }
        }
        public string DegreeFreedom {
            get { return m_DegreeFreedom; }
        }
        public string SumSquaredErrors {
            get { return m_SumSquaredErrors; }
        }
        public string BayesianInfo {
            get { return m_BayesianInfo; }
        }
        public string BIC3 {
            // Returns the text given at construction unchanged; the getter does no conversion.
            get { return m_BIC3; }
        }
        public string Weight {
            get { return m_Weight; }
        }
        public string WBICTilde {
            get { return m_WBICTilde; }
        }
        public string SelectedMode {
            get { return m_SelectedMode; }
        }
        public string Footnote {
            get { return m_Footnote; }
        }
        public string BICHeaderText {
            // Like the other getters, this returns the stored reference. Since strings are
            // immutable, a caller cannot alter the row through it.
            get { return m_BICHeaderText; }
        }
    }

    /// <summary>
    /// Collects BICTestNumJPItem rows in the order they are added. Because the list is created in
    /// the constructor, it is empty, not null, before the first Add.
    /// </summary>
    public class BIC_TestNumJP_List
    {
        /// <summary>
        /// The one store for this wrapper's rows; only AddBICTestNumJPItem appends to it, and
        /// GetBICTestNumJPItems exposes the same object.
        /// </summary>
        private List<BICTestNumJPItem> m_bic_testnumjp_list;

        public BIC_TestNumJP_List ( ) {
            m_bic_testnumjp_list = new List<BICTestNumJPItem>();
        }

        /// <summary>
        /// Builds a BICTestNumJPItem from its nineteen arguments, forwarded unchanged and in the
        /// same order, then appends it. It never looks for an existing row with equal keys, so two
        /// calls with identical arguments give two rows.
        /// </summary>
        public void AddBICTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                         string sCohort, string sModel, string sNumberOfJPs, string sNumberOfObs, string sNumParams, string sDegreeFreedom,
                                         string sSumSquaredErrors, string sBayesianInfo, string sBIC3, string sWeight, string sWBICTilde, string sSelectedMode, string sFootnote, string sBICHeaderText) {
            m_bic_testnumjp_list.Add(new BICTestNumJPItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sModel, 
                sNumberOfJPs, 
                sNumberOfObs, 
                sNumParams, 
                sDegreeFreedom,
                sSumSquaredErrors, 
                sBayesianInfo, 
                sBIC3, 
                sWeight, 
                sWBICTilde, 
                sSelectedMode, 
                sFootnote, 
                sBICHeaderText
            ));
            // GC.KeepAlive keeps this wrapper reachable at least up to this point in the method;
            // it does not touch the list or the new row.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live list, not a snapshot. Rows added after this call appear in the returned
        /// reference, and anything a caller adds, removes or clears through it is what later calls
        /// see.
        /// </summary>
        public List<BICTestNumJPItem> GetBICTestNumJPItems ( ) {
            return m_bic_testnumjp_list;
        }
    }



    /// <summary>
    /// A narrower row type that keeps the five keys plus Cohort, Model, DegreeFreedom, BayesianInfo
    /// and Footnote. Only these have properties, and like the other rows nothing can change after
    /// construction.
    /// </summary>
    public class ModelSelectionMethodItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// Key fields use the same names and order as in the other row types, so rows of different
        /// types built for the same case can carry the same five key values.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        private string m_Model;
        private string m_DegreeFreedom;
        /// <summary>
        /// Held as text exactly as given, like every string in this type; the class does no
        /// arithmetic on it.
        /// </summary>
        private string m_BayesianInfo;

        private string m_Footnote;

        /// <summary>
        /// Its first thirteen parameters match BICTestNumJPItem's first thirteen in order, followed
        /// by SelectedMode and Footnote. A caller can therefore pass the same leading values to
        /// both constructors in the same sequence, but the position of each string still decides
        /// where it lands.
        /// </summary>
        public ModelSelectionMethodItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                         string sCohort, string sModel, string sNumberOfJPs, string sNumberOfObs, string sNumParams, string sDegreeFreedom,
                                         string sSumSquaredErrors, string sBayesianInfo, string sSelectedMode, string sFootnote) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Model = sModel;
            // DegreeFreedom comes from the sixth string argument and BayesianInfo from the eighth.
            // Because every string parameter has one type, a shifted call would fill these from
            // the wrong values without any compile error.
            m_DegreeFreedom = sDegreeFreedom;
            m_BayesianInfo = sBayesianInfo;
            // Footnote is the last argument; a null here is stored and returned as null.
            m_Footnote = sFootnote;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string Model {
              get { return m_Model; }
        }
        public string DegreeFreedom {
            get { return m_DegreeFreedom; }
        }
        public string BayesianInfo {
            get { return m_BayesianInfo; }
        }
        public string Footnote {
            get { return m_Footnote; }
        }
    }

    /// <summary>
    /// Wrapper for ModelSelectionMethodItem rows. It follows the same pattern as the other
    /// wrappers: an empty list made at construction, append-only through Add, and the live list
    /// returned by Get.
    /// </summary>
    public class ModelSelMeth_List
    {
        /// <summary>
        /// Initialised once in the constructor and never replaced, so the reference returned by
        /// GetModelSelectionMethodItems stays the same for the wrapper's lifetime.
        /// </summary>
        private List<ModelSelectionMethodItem> m_modelselmeth_list;

        public ModelSelMeth_List ( ) {
            m_modelselmeth_list = new List<ModelSelectionMethodItem>();
        }

        /// <summary>
        /// Forwards all fifteen arguments in declaration order to the item constructor and appends
        /// the result. No deduplication, sorting or key lookup happens here.
        /// </summary>
        public void AddModelSelectionMethodItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                                 string sCohort, string sModel, string sNumberOfJPs, string sNumberOfObs, string sNumParams, string sDegreeFreedom,
                                                 string sSumSquaredErrors, string sBayesianInfo, string sSelectedMode, string sFootnote) {
            m_modelselmeth_list.Add(new ModelSelectionMethodItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sModel, 
                sNumberOfJPs, 
                sNumberOfObs, 
                sNumParams, 
                sDegreeFreedom,
                sSumSquaredErrors, 
                sBayesianInfo, 
                sSelectedMode, 
                sFootnote
            ));
            // Holds this wrapper reachable until this call, the same as in the other Add methods;
            // the row has already been appended by then.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands out the wrapper's own list, so edits a caller makes to it are not isolated from
        /// this wrapper.
        /// </summary>
        public List<ModelSelectionMethodItem> GetModelSelectionMethodItems ( ) {
            return m_modelselmeth_list;
        }
    }



    /// <summary>
    /// A row for a second kind of result, with the five shared keys and ten strings including
    /// Segment1, Segment2, APCDifferences, PSI and MADWDResult. All are fixed at construction.
    /// </summary>
    public class MADWDTestNumJPItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// As in every row type here, this key is only stored and returned; nothing in the class
        /// uses it to compare, sort or find rows.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        private string m_Model;
        private string m_NumberOfJPs;
        /// <summary>
        /// The two segment values are kept as separate strings. APCDifferences is stored as passed
        /// rather than worked out from them, so changing a segment value never updates the
        /// difference.
        /// </summary>
        private string m_Segment1;
	    private string m_Segment2;
	    private string m_APCDifferences;
	    private string m_PSI;
	    /// <summary>
	    /// MADWDResult is supplied whole by the caller. The class does not derive it from PSI or
	    /// the segment values, so these fields agree only if the caller made them agree.
	    /// </summary>
	    private string m_MADWDResult;
	    private string m_SelectedMode;

        private string m_Footnote;

        /// <summary>
        /// Fifteen positional arguments: five ints, then ten strings ending with SelectedMode and
        /// Footnote. Any reordering must be mirrored in AddMADWDTestNumJPItem, which passes them
        /// through in this exact sequence.
        /// </summary>
        public MADWDTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                   string sCohort, string sModel, string sNumberOfJPs, string sSegment1, string sSegment2, string sAPCDifferences,
                                   string sPSI, string sMADWDResult, string sSelectedMode, string sFootnote) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Model = sModel;
            m_NumberOfJPs = sNumberOfJPs;
            m_Segment1 = sSegment1;
            m_Segment2 = sSegment2;
            // APCDifferences is the sixth string argument, right after the two segments; swapping
            // it with a neighbouring string would compile and store the wrong text.
            m_APCDifferences = sAPCDifferences;
            m_PSI = sPSI;
            m_MADWDResult = sMADWDResult;
            m_SelectedMode = sSelectedMode;
            // Footnote is last, as in the other row types, so callers can add a footnote without
            // shifting the other argument positions.
            m_Footnote = sFootnote;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string Model {
              get { return m_Model; }
        }
        public string NumberOfJPs {
            get { return m_NumberOfJPs; }
        }
        public string Segment1 {
            get { return m_Segment1; }
        }
        public string Segment2 {
            get { return m_Segment2; }
        }
        public string APCDifferences {
            get { return m_APCDifferences; }
        }
        public string PSI {
            get { return m_PSI; }
        }
        public string MADWDResult {
            get { return m_MADWDResult; }
        }
        public string SelectedMode {
            get { return m_SelectedMode; }
        }
        public string Footnote {
            get { return m_Footnote; }
        }
    }

    /// <summary>
    /// Wrapper for MADWDTestNumJPItem rows, kept in insertion order with duplicates allowed.
    /// </summary>
    public class MADWD_TestNumJP_List
    {
        /// <summary>
        /// Created in the constructor, so reading it before any Add gives an empty list rather than
        /// null.
        /// </summary>
        private List<MADWDTestNumJPItem> m_madwd_testnumjp_list;

        public MADWD_TestNumJP_List ( ) {
            m_madwd_testnumjp_list = new List<MADWDTestNumJPItem>();
        }

        /// <summary>
        /// Passes its arguments straight through to the MADWDTestNumJPItem constructor and appends
        /// the new row at the end, so rows come back in the order this method was called.
        /// </summary>
        public void AddMADWDTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                           string sCohort, string sModel, string sNumberOfJPs, string sSegment1, string sSegment2, string sAPCDifferences,
                                           string sPSI, string sMADWDResult, string sSelectedMode, string sFootnote) {
            m_madwd_testnumjp_list.Add(new MADWDTestNumJPItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sModel, 
                sNumberOfJPs, 
                sSegment1, 
                sSegment2, 
                sAPCDifferences,
                sPSI, 
                sMADWDResult, 
                sSelectedMode, 
                sFootnote
            ));
            // Keeps the wrapper reachable to this point; the list already holds the new row.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the same list object on every call, so two callers holding it see each other's
        /// changes.
        /// </summary>
        public List<MADWDTestNumJPItem> GetMADWDTestNumJPItems ( ) {
            return m_madwd_testnumjp_list;
        }
    }



    /// <summary>
    /// A row for selection results. It keeps the five shared keys plus eleven strings, including
    /// two per-criterion selected models, their deltas, and the chosen method and final model. Its
    /// string fields carry an extra s in their names but otherwise behave like the other rows.
    /// </summary>
    public class DDSSelResultsItem
    {
        /// <summary>
        /// Key fields match those of the other row types in name and order, so one set of key
        /// values can label rows of every type.
        /// </summary>
        private int m_Cohort_ID;            /// Key
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        private string m_sCohort;
        private string m_sBICSelectedModel;
	    private string m_sBIC3SelectedModel;
	    /// <summary>
	    /// The delta values are stored as given; nothing here subtracts one model's value from
	    /// another's.
	    /// </summary>
	    private string m_sDeltaBIC;
	    private string m_sDeltaBIC3;
	    /// <summary>
	    /// MaxDelta and DiffDelta are not derived from the two delta strings in this class, so all
	    /// four must be supplied consistently by the caller.
	    /// </summary>
	    private string m_sMaxDelta;
	    private string m_sDiffDelta;
	    private string m_sChosenMethod;
	    /// <summary>
	    /// FinalSelectedModel is passed in explicitly and is not picked here from ChosenMethod and
	    /// the two selected models. If those three change, this field does not follow.
	    /// </summary>
	    private string m_sFinalSelectedModel;
	    private string m_sSelectedMode;

        private string m_sFootnote;

        /// <summary>
        /// Sixteen positional arguments: five ints, then eleven strings ending with SelectedMode
        /// and Footnote. The string order here must match AddDDSSelResultsItem exactly.
        /// </summary>
        public DDSSelResultsItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort, string sBICSelectedModel,
                                  string sBIC3SelectedModel, string sDeltaBIC, string sDeltaBIC3, string sMaxDelta, string sDiffDelta,
                                  string sChosenMethod, string sFinalSelectedModel, string sSelectedMode, string sFootnote) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_sCohort = sCohort;
            // The BIC and BIC3 selected models are the second and third string arguments. Swapping
            // them compiles without complaint and reverses the two properties.
            m_sBICSelectedModel = sBICSelectedModel;
            m_sBIC3SelectedModel = sBIC3SelectedModel;
            m_sDeltaBIC = sDeltaBIC;
            m_sDeltaBIC3 = sDeltaBIC3;
            m_sMaxDelta = sMaxDelta;
            m_sDiffDelta = sDiffDelta;
            m_sChosenMethod = sChosenMethod;
            // The final model is the ninth string argument, just before SelectedMode and Footnote.
            m_sFinalSelectedModel = sFinalSelectedModel;
            m_sSelectedMode = sSelectedMode;
            m_sFootnote = sFootnote;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_sCohort; }
        }
        public string BICSelectedModel {
            get { return m_sBICSelectedModel; }
        }
        public string BIC3SelectedModel {
            get { return m_sBIC3SelectedModel; }
        }
        public string DeltaBIC {
            get { return m_sDeltaBIC; }
        }
        public string DeltaBIC3 {
            get { return m_sDeltaBIC3; }
        }
	    /// <summary>
	    /// Returns the stored text with no conversion; comparing it as a number is left to the
	    /// reader of the property.
	    /// </summary>
	    public string MaxDelta {
            get { return m_sMaxDelta; }
        }
        public string DiffDelta {
            get { return m_sDiffDelta; }
        }
        public string ChosenMethod {
            get { return m_sChosenMethod; }
        }
        public string FinalSelectedModel {
            get { return m_sFinalSelectedModel; }
        }
        public string SelectedMode {
            get { return m_sSelectedMode; }
        }
        public string Footnote {
            get { return m_sFootnote; }
        }
    }

    /// <summary>
    /// Wrapper for DDSSelResultsItem rows, appended in call order and exposed as the live list.
    /// </summary>
    public class DDS_SelResults_List
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced.
        /// </summary>
        private List<DDSSelResultsItem> m_dds_sel_res_list;
        public DDS_SelResults_List ( ) {
            m_dds_sel_res_list = new List<DDSSelResultsItem>();
        }
        /// <summary>
        /// Forwards all sixteen arguments in declaration order to the DDSSelResultsItem constructor
        /// and appends the row, with no check for an existing row with the same keys.
        /// </summary>
        public void AddDDSSelResultsItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, string sCohort, string sBICSelectedModel,
                                          string sBIC3SelectedModel, string sDeltaBIC, string sDeltaBIC3, string sMaxDelta, string sDiffDelta,
                                          string sChosenMethod, string sFinalSelectedModel, string sSelectedMode, string sFootnote) {
            m_dds_sel_res_list.Add(new DDSSelResultsItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sBICSelectedModel, 
                sBIC3SelectedModel, 
                sDeltaBIC, 
                sDeltaBIC3, 
                sMaxDelta,
                sDiffDelta, 
                sChosenMethod, 
                sFinalSelectedModel, 
                sSelectedMode, 
                sFootnote
            ));
            // Keeps this wrapper reachable up to this point; the list is already updated.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the wrapper's own list, so callers share it rather than getting a copy.
        /// </summary>
        public List<DDSSelResultsItem> GetDDSSelResultsItems ( ) {
            return m_dds_sel_res_list;
        }
    }



    /// <summary>
    /// A row describing one test: its number, the null and alternative hypotheses, two
    /// degrees-of-freedom values, a permutation count, a p-value and a significance level, all as
    /// text.
    /// </summary>
    public class PermTestNumJPItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// Stored and returned unchanged, like the other four keys.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        /// <summary>
        /// TestNumber is text, so sorting rows by this property would order them as strings: for
        /// example "10" before "9".
        /// </summary>
        private string m_TestNumber;
        private string m_NULLHypothesis;
        private string m_AltHypothesis;
        private string m_NumDegreesFreedom;
	    private string m_DenomDegreesFreedom;
	    private string m_NumPerms;
        /// <summary>
        /// PValue and SigLevel are kept as independent strings. No comparison between them happens
        /// here, so any significance decision has to be made where the values are read.
        /// </summary>
        private string m_PValue;
	    private string m_SigLevel;

        private string m_Footnote;

        /// <summary>
        /// Fifteen positional arguments: five ints, then ten strings from Cohort through Footnote.
        /// Numerator and denominator degrees of freedom are adjacent, so swapping them compiles
        /// silently.
        /// </summary>
        public PermTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                  string sCohort, string sTestNumber, string sNULLHypothesis, string sAltHypothesis, string sNumDegreesFreedom,
                                  string sDenomDegreesFreedom, string sNumPerms, string sPValue, string sSigLevel, string sFootnote) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_TestNumber = sTestNumber;
            m_NULLHypothesis = sNULLHypothesis;
            m_AltHypothesis = sAltHypothesis;
            m_NumDegreesFreedom = sNumDegreesFreedom;
            m_DenomDegreesFreedom = sDenomDegreesFreedom;
            // NumPerms is stored exactly as passed, with no check that it is a positive count.
            m_NumPerms = sNumPerms;
            m_PValue = sPValue;
            m_SigLevel = sSigLevel;
            m_Footnote = sFootnote;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string TestNumber {
              get { return m_TestNumber; }
        }
        public string NULLHypothesis {
            get { return m_NULLHypothesis; }
        }
        public string AltHypothesis {
            get { return m_AltHypothesis; }
        }
        public string NumDegreesFreedom {
            get { return m_NumDegreesFreedom; }
        }
        public string DenomDegreesFreedom {
            get { return m_DenomDegreesFreedom; }
        }
        public string NumPerms {
            get { return m_NumPerms; }
        }
        public string PValue {
            get { return m_PValue; }
        }
        public string SigLevel {
            get { return m_SigLevel; }
        }
        public string Footnote {
            get { return m_Footnote; }
        }
    }

    /// <summary>
    /// Wrapper for PermTestNumJPItem rows. It only accepts this exact row type, not the look-alike
    /// PermTestNumJPCompItem.
    /// </summary>
    public class Perm_TestNumJP_List
    {
        /// <summary>
        /// Initialised once in the constructor, so it is never null.
        /// </summary>
        private List<PermTestNumJPItem> m_perm_testnumjp_list;

        public Perm_TestNumJP_List ( ) {
            m_perm_testnumjp_list = new List<PermTestNumJPItem>();
        }

        /// <summary>
        /// Constructs a PermTestNumJPItem from the arguments in the same order and appends it.
        /// Repeated calls with equal keys add separate rows.
        /// </summary>
        public void AddPermTestNumJPItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                          string sCohort, string sTestNumber, string sNULLHypothesis, string sAltHypothesis, string sNumDegreesFreedom,
                                          string sDenomDegreesFreedom, string sNumPerms, string sPValue, string sSigLevel, string sFootnote) {
            m_perm_testnumjp_list.Add(new PermTestNumJPItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sTestNumber, 
                sNULLHypothesis, 
                sAltHypothesis, 
                sNumDegreesFreedom, 
                sDenomDegreesFreedom,
                sNumPerms, 
                sPValue, 
                sSigLevel, 
                sFootnote
            ));
            // Keeps this wrapper reachable until here; the row is already in the list.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live list, so a caller that clears it also empties this wrapper.
        /// </summary>
        public List<PermTestNumJPItem> GetPermTestNumJPItems ( ) {
            return m_perm_testnumjp_list;
        }
    }



    /// <summary>
    /// Has the same fields, constructor order and properties as PermTestNumJPItem, but is a
    /// separate type. Rows of one cannot go into the other's list, and a change to one shape is not
    /// carried over to the other.
    /// </summary>
    public class PermTestNumJPCompItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// Key fields follow the same order as in every row type here.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        private string m_TestNumber;
        private string m_NULLHypothesis;
        private string m_AltHypothesis;
        private string m_NumDegreesFreedom;
	    private string m_DenomDegreesFreedom;
	    private string m_NumPerms;
        private string m_PValue;
	    private string m_SigLevel;

        private string m_Footnote;

        /// <summary>
        /// Same fifteen-argument order as PermTestNumJPItem. Keeping the two in step lets a caller
        /// fill either type from the same sequence of values.
        /// </summary>
        public PermTestNumJPCompItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                      string sCohort, string sTestNumber, string sNULLHypothesis, string sAltHypothesis, string sNumDegreesFreedom,
                                      string sDenomDegreesFreedom, string sNumPerms, string sPValue, string sSigLevel, string sFootnote) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_TestNumber = sTestNumber;
            m_NULLHypothesis = sNULLHypothesis;
            m_AltHypothesis = sAltHypothesis;
            m_NumDegreesFreedom = sNumDegreesFreedom;
            m_DenomDegreesFreedom = sDenomDegreesFreedom;
            m_NumPerms = sNumPerms;
            m_PValue = sPValue;
            // The significance level is stored as text next to the p-value, and nothing here
            // compares the two.
            m_SigLevel = sSigLevel;
            m_Footnote = sFootnote;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string TestNumber {
              get { return m_TestNumber; }
        }
        public string NULLHypothesis {
            get { return m_NULLHypothesis; }
        }
        public string AltHypothesis {
            get { return m_AltHypothesis; }
        }
        public string NumDegreesFreedom {
            get { return m_NumDegreesFreedom; }
        }
        public string DenomDegreesFreedom {
            get { return m_DenomDegreesFreedom; }
        }
        public string NumPerms {
            get { return m_NumPerms; }
        }
        public string PValue {
            get { return m_PValue; }
        }
        public string SigLevel {
            get { return m_SigLevel; }
        }
        public string Footnote {
            get { return m_Footnote; }
        }
    }

    /// <summary>
    /// Wrapper for PermTestNumJPCompItem rows, with the same append-only, insertion-ordered
    /// behaviour as the other wrappers.
    /// </summary>
    public class Perm_TestNumJP_Comp_List
    {
        /// <summary>
        /// Created in the constructor and never reassigned.
        /// </summary>
        private List<PermTestNumJPCompItem> m_perm_testnumjp_comp_list;

        public Perm_TestNumJP_Comp_List ( ) {
            m_perm_testnumjp_comp_list = new List<PermTestNumJPCompItem>();
        }

        /// <summary>
        /// Passes the fifteen arguments through unchanged and appends the new row at the end.
        /// </summary>
        public void AddPermTestNumJPCompItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                              string sCohort, string sTestNumber, string sNULLHypothesis, string sAltHypothesis, string sNumDegreesFreedom,
                                              string sDenomDegreesFreedom, string sNumPerms, string sPValue, string sSigLevel, string sFootnote) {
            m_perm_testnumjp_comp_list.Add(new PermTestNumJPCompItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort, 
                sTestNumber, 
                sNULLHypothesis, 
                sAltHypothesis, 
                sNumDegreesFreedom, 
                sDenomDegreesFreedom,
                sNumPerms, 
                sPValue, 
                sSigLevel, 
                sFootnote
            ));
            // Keeps this wrapper reachable through the end of Add.
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Returns the same list object each time, not a copy.
        /// </summary>
        public List<PermTestNumJPCompItem> GetPermTestNumJPCompItems ( ) {
            return m_perm_testnumjp_comp_list;
        }
    }

    /// <summary>
    /// A row for a comparison test, with one count of JPs, two degrees-of-freedom values marked A
    /// and B, a permutation count, a p-value, a significance level and two footnotes.
    /// </summary>
    public class ComparisonTestItem
    {
        /// Variables
        private int m_Cohort_ID;            /// Key
        /// <summary>
        /// Stored and returned unchanged, like the other four keys.
        /// </summary>
        private int m_Cohort_JP_Model;      /// Key
        private int m_Comparison_Cohort_ID; /// Key
        private int m_Comparison_JP;        /// Key
        private int m_Relationship;         /// Key

        /// Computable Items
        private string m_Cohort;
        private string m_Num_JPs;
        /// <summary>
        /// The A and B degrees-of-freedom values are separate adjacent strings, so swapping them at
        /// the call site compiles and reverses the two properties.
        /// </summary>
        private string m_DegreesFreedom_A;
	    private string m_DegreesFreedom_B;
	    private string m_NumPerms;
        private string m_PValue;
	    private string m_SigLevel;

        /// <summary>
        /// Two independent footnote slots. Either may hold null or empty text, and nothing here
        /// links one to the other.
        /// </summary>
        private string m_Footnote1;
        private string m_Footnote2;

        /// <summary>
        /// Fourteen positional arguments: five ints, then nine strings ending with the two
        /// footnotes. The order must match AddComparisonTestItem, which forwards them as is.
        /// </summary>
        public ComparisonTestItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                  string sCohort, string sNum_JPs, string sDegreesFreedom_A, string sDegreesFreedom_B, string sNumPerms,
                                  string sPValue, string sSigLevel, string sFootnote1, string sFootnote2) {
            m_Cohort_ID = iCohortID;
            m_Cohort_JP_Model = iCohortJPModel;
            m_Comparison_Cohort_ID = iComparison_Cohort_ID;
            m_Comparison_JP = iComparison_JP;
            m_Relationship = iRelationship;
            m_Cohort = sCohort;
            m_Num_JPs = sNum_JPs;
            m_DegreesFreedom_A = sDegreesFreedom_A;
            m_DegreesFreedom_B = sDegreesFreedom_B;
            m_NumPerms = sNumPerms;
            m_PValue = sPValue;
            m_SigLevel = sSigLevel;
            m_Footnote1 = sFootnote1;
            // Footnote2 is the final argument; leaving it out is not possible because there is no
            // overload with fewer parameters.
            m_Footnote2 = sFootnote2;
        }

        /// Properties
        public int Cohort_ID {
            get { return m_Cohort_ID; }
        }
        public int Cohort_JP_Model {
            get { return m_Cohort_JP_Model; }
        }
        public int Comparison_Cohort_ID {
            get { return m_Comparison_Cohort_ID; }
        }
        public int Comparison_JP {
            get { return m_Comparison_JP; }
        }
        public int Relationship {
            get { return m_Relationship; }
        }
        public string Cohort {
            get { return m_Cohort; }
        }
        public string Num_JPs {
              get { return m_Num_JPs; }
        }
        public string DegreesFreedom_A {
            get { return m_DegreesFreedom_A; }
        }
        public string DegreesFreedom_B {
            get { return m_DegreesFreedom_B; }
        }
        public string NumPerms {
            get { return m_NumPerms; }
        }
        public string PValue {
            get { return m_PValue; }
        }
        public string SigLevel {
            get { return m_SigLevel; }
        }
        public string Footnote1 {
            get { return m_Footnote1; }
        }
        public string Footnote2 {
            get { return m_Footnote2; }
        }
    }
    
    /// <summary>
    /// Wrapper for ComparisonTestItem rows. The list starts empty, grows only through
    /// AddComparisonTestItem and is exposed live by GetComparisonTestItems.
    /// </summary>
    public class Comparison_Test_List
    {
        /// <summary>
        /// The single backing list, assigned once in the constructor.
        /// </summary>
        private List<ComparisonTestItem> m_comp_test_list;

        public Comparison_Test_List ( ) {
            m_comp_test_list = new List<ComparisonTestItem>();
        }

        /// <summary>
        /// Builds a ComparisonTestItem from the fourteen arguments in order and appends it, without
        /// checking keys or values.
        /// </summary>
        public void AddComparisonTestItem (int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship,
                                           string sCohort, string sNum_JPs, string sDegreesFreedom_A, string sDegreesFreedom_B, string sNumPerms,
                                           string sPValue, string sSigLevel, string sFootnote1, string sFootnote2) {
            m_comp_test_list.Add(new ComparisonTestItem(
                iCohortID,
                iCohortJPModel,
                iComparison_Cohort_ID,
                iComparison_JP,
                iRelationship,
                sCohort,
                sNum_JPs, 
                sDegreesFreedom_A, 
                sDegreesFreedom_B, 
                sNumPerms, 
                sPValue, 
                sSigLevel, 
                sFootnote1, 
                sFootnote2
            ));
            // Keeps this wrapper reachable until this point in the method.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the wrapper's own list. Later Add calls show up in a list already returned, and
        /// changes a caller makes to it affect this wrapper too.
        /// </summary>
        public List<ComparisonTestItem> GetComparisonTestItems ( ) {
            return m_comp_test_list;
        }
    }
}
