/*
 * Holds report data in memory as fixed records and holder classes that collect them. Each holder
 * creates an empty List in its constructor, builds one record per Add call from its arguments in
 * the same order, appends it, and returns that same list from its Get method. Records take every
 * value in their constructor and expose only getters, so a record cannot change after creation.
 * Seven of the record types share five integer keys (cohort ID, cohort JP model, comparison cohort
 * ID, comparison JP, relationship) ahead of their string values. Callers create a holder, add
 * items, then read the list.
 */
using System;
using System.Collections.Generic;


namespace ReportDataSources
{
	/// <summary>
	/// Collects GraphImageItem entries in the order AddImage is called; before any add,
	/// GetImageList returns an empty list, not null.
	/// </summary>
	public class GraphImageList
	{
		private List<GraphImageItem> m_imagelist;

		/// <summary>
		/// The list is created here so that AddImage and GetImageList never see a null field.
		/// </summary>
		public GraphImageList()
		{
			m_imagelist = new List<GraphImageItem>();
		}

		/// <summary>
		/// Passes its eight arguments unchanged and in the same order to the GraphImageItem
		/// constructor and appends the result; no argument is checked, and two calls with the same
		/// values store two entries.
		/// </summary>
		public void AddImage(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship, byte[] iImage, string s_Footnote, string s_Parallel)
		{
			m_imagelist.Add(new GraphImageItem(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship, iImage, s_Footnote, s_Parallel));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the holder's own list rather than a copy, so a caller that adds, removes or
		/// clears items changes what every later call returns.
		/// </summary>
		public List<GraphImageItem> GetImageList()
		{
			return m_imagelist;
		}
	}


	/// <summary>
	/// One numeric point for a cohort and JP model: X, Y, modeled Y and AAPC as doubles, with the
	/// JP location kept as text; values are set once in the constructor and only read afterwards.
	/// </summary>
	public class DataPoint
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		double m_x_value;
		double m_y_value;
		double m_modeled_y_value;
		string m_jp_location;
		double m_d_aapc;

		public DataPoint(int iCohortID, int iCohortJPModel, double x_value, double y_value, double modeled_y_value, string jp_location, double d_aapc)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_x_value = x_value;
			m_y_value = y_value;
			m_modeled_y_value = modeled_y_value;
			m_jp_location = jp_location;
			m_d_aapc = d_aapc;
		}

		public int CohortID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public double X_Value
		{
			get { return m_x_value; }
		}

		public double Y_Value
		{
			get { return m_y_value; }
		}

		/// <summary>
		/// Returns the modeled Y passed to the constructor, which is separate from the observed
		/// Y_Value.
		/// </summary>
		public double Modeleded_Y_Value
		{
			get { return m_modeled_y_value; }
		}

		public string JP_Location
		{
			get { return m_jp_location; }
		}

		public double AAPC_Value
		{
			get { return m_d_aapc; }
		}
	}

	/// <summary>
	/// Holder for DataPoint records, kept in insertion order; it starts empty and never sorts or
	/// removes entries.
	/// </summary>
	public class DataPoints
	{
		private List<DataPoint> m_datapoints;

		public DataPoints()
		{
			m_datapoints = new List<DataPoint>();
		}

		/// <summary>
		/// Appends a new DataPoint built from the seven arguments in the same order; nothing
		/// compares X values with earlier points, so order and duplicates are exactly what the
		/// caller supplies.
		/// </summary>
		public void AddDataPoint(int iCohortID, int iCohortJPModel, double x_value, double y_value, double modeled_y_value, string jp_location, double d_aapc)
		{
			m_datapoints.Add(new DataPoint(iCohortID, iCohortJPModel, x_value, y_value, modeled_y_value, jp_location, d_aapc));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list, so changes made through it show up in later calls.
		/// </summary>
		public List<DataPoint> GetDataPoints()
		{
			return m_datapoints;
		}
	}


	/// <summary>
	/// A labeled point in a series, carrying a color code and integer X and Y bounds on every point
	/// rather than once per series.
	/// </summary>
	public class Series_DataPoint
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		string m_Series;
		double m_x_value;
		double m_y_value;
		int m_iColor;
		/// <summary>
		/// Bounds are ints while X and Y values are doubles; nothing checks that Min is at most Max
		/// or that the point lies inside them, so X_Value 2.5 with Min_X 3 and Max_X 1 is stored as
		/// given.
		/// </summary>
		int m_iMin_X;
		int m_iMax_X;
		int m_iMin_Y;
		int m_iMax_Y;

		public Series_DataPoint(int iCohortID, int iCohortJPModel, string series, double x_value, double y_value, int iColor
															, int iMin_X, int iMax_X, int iMin_Y, int iMax_Y)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Series = series;
			m_x_value = x_value;
			m_y_value = y_value;
			m_iColor = iColor;
			m_iMin_X = iMin_X;
			m_iMax_X = iMax_X;
			m_iMin_Y = iMin_Y;
			m_iMax_Y = iMax_Y;
		}

		public int CohortID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public string Series_Label
		{
			get { return m_Series; }
		}

		public double X_Value
		{
			get { return m_x_value; }
		}

		public double Y_Value
		{
			get { return m_y_value; }
		}

		public int Color
		{
			get { return m_iColor; }
		}

		public int Min_X
		{
			get { return m_iMin_X; }
		}

		public int Max_X
		{
			get { return m_iMax_X; }
		}

		public int Min_Y
		{
			get { return m_iMin_Y; }
		}

		public int Max_Y
		{
			get { return m_iMax_Y; }
		}
	}

	/// <summary>
	/// Holder for Series_DataPoint records in insertion order; points of different series labels
	/// share this one list, so a reader groups them by Series_Label itself.
	/// </summary>
	public class Series_DataPoints
	{
		private List<Series_DataPoint> m_series_datapoints;

		public Series_DataPoints()
		{
			m_series_datapoints = new List<Series_DataPoint>();
		}

		/// <summary>
		/// Argument order matches the Series_DataPoint constructor exactly; x_value and y_value are
		/// doubles but the four bounds are ints, so a caller with double bounds must convert them
		/// first.
		/// </summary>
		public void AddSeriesDataPoint(int iCohortID, int iCohortJPModel, string series, double x_value, double y_value, int iColor
															, int iMin_X, int iMax_X, int iMin_Y, int iMax_Y)
		{
			m_series_datapoints.Add(new Series_DataPoint(iCohortID, iCohortJPModel, series, x_value, y_value, iColor
															, iMin_X, iMax_X, iMin_Y, iMax_Y));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<Series_DataPoint> GetSeriesDataPoints()
		{
			return m_series_datapoints;
		}
	}

	/// <summary>
	/// Text form of a point: every measured value is a string, so formatting is fixed by whoever
	/// builds it and no parsing happens here. Besides the five integer keys it holds three cohort
	/// labels, a row label and three parallel groups of Y, Y SE, modeled Y, JP location and AAPC:
	/// the unsuffixed group plus _2 and _3.
	/// </summary>
	public class DataPoint_S
	{
		string m_cohort_1;
		string m_cohort_2;
		string m_cohort_3; 
		string m_cohort_row_label;
		string m_jp_location;
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		/// <summary>
		/// X is stored once and shared by all three groups; only the Y-side values repeat per
		/// group.
		/// </summary>
		string m_x_value;
		string m_y_value;
		string m_y_se;
		string m_modeled_y_value;
		string m_d_aapc;

		string m_y_value_2;
		string m_y_se_2;
		string m_modeled_y_value_2;
		string m_jp_location_2;
		string m_d_aapc_2;

		string m_y_value_3;
		string m_y_se_3;
		string m_modeled_y_value_3;
		string m_jp_location_3;
		string m_d_aapc_3;

		/// <summary>
		/// Twenty of these parameters are strings, so swapping two of them still compiles and puts
		/// a value in the wrong property; keep calls in the order declared here, which differs from
		/// the field order above (jp_location comes after modeled_y_value here).
		/// </summary>
		public DataPoint_S(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
															, string s_cohort_1, string s_cohort_2, string s_cohort_3, string s_cohort_row_label
															, string x_value, string y_value, string y_se, string modeled_y_value, string jp_location, string d_aapc
															, string y_value_2, string y_se_2, string modeled_y_value_2, string jp_location_2, string d_aapc_2
															, string y_value_3, string y_se_3, string modeled_y_value_3, string jp_location_3, string d_aapc_3)
		{
			m_cohort_1 = s_cohort_1;
			m_cohort_2 = s_cohort_2;
			m_cohort_3 = s_cohort_3;
			m_cohort_row_label = s_cohort_row_label;
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_jp_location = jp_location;
			m_x_value = x_value;
			m_y_value = y_value;
			m_y_se = y_se;
			m_modeled_y_value = modeled_y_value;
			m_d_aapc = d_aapc;

			m_y_value_2 = y_value_2;
			m_y_se_2 = y_se_2;
			m_modeled_y_value_2 = modeled_y_value_2;
			m_jp_location_2 = jp_location_2;
			m_d_aapc_2 = d_aapc_2;

			m_y_value_3 = y_value_3;
			m_y_se_3 = y_se_3;
			m_modeled_y_value_3 = modeled_y_value_3;
			m_jp_location_3 = jp_location_3;
			m_d_aapc_3 = d_aapc_3;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort_Label_1
		{
			get { return m_cohort_1; }
		}
		public string Cohort_Label_2
		{
			get { return m_cohort_2; }
		}

		public string Cohort_Label_3
		{
			get { return m_cohort_3; }
		}
		public string Cohort_Row_Label
		{
			get { return m_cohort_row_label; }
		}
		
		public string JP_Location
		{
			get { return m_jp_location; }
		}

		public string Y_Value
		{
			get { return m_y_value; }
		}


		public string Y_SE_Value
		{
			get { return m_y_se; }
		}

		public string Modeleded_Y_Value
		{
			get { return m_modeled_y_value; }
		}


		public string X_Value
		{
			get { return m_x_value; }
		}

		public string AAPC_Value
		{
			get { return m_d_aapc; }
		}

		/// <summary>
		/// The _2 and _3 getters return the second and third groups exactly as passed; a null or
		/// empty string is returned unchanged because nothing is substituted.
		/// </summary>
		public string Y_Value_2
		{
			get { return m_y_value_2; }
		}

		public string Y_SE_Value_2
		{
			get { return m_y_se_2; }
		}

		public string Modeleded_Y_Value_2
		{
			get { return m_modeled_y_value_2; }
		}

		public string JP_Location_2
		{
			get { return m_jp_location_2; }
		}

		public string AAPC_Value_2
		{
			get { return m_d_aapc_2; }
		}

		public string Y_Value_3
		{
			get { return m_y_value_3; }
		}

		public string Y_SE_Value_3
		{
			get { return m_y_se_3; }
		}

		public string Modeleded_Y_Value_3
		{
			get { return m_modeled_y_value_3; }
		}

		public string JP_Location_3
		{
			get { return m_jp_location_3; }
		}

		public string AAPC_Value_3
		{
			get { return m_d_aapc_3; }
		}
	}

	/// <summary>
	/// Holder for DataPoint_S records in insertion order; it starts empty and does no
	/// de-duplication on any key.
	/// </summary>
	public class DataPoints_String
	{
		private List<DataPoint_S> m_datapoints;

		public DataPoints_String()
		{
			m_datapoints = new List<DataPoint_S>();
		}

		/// <summary>
		/// Forwards all twenty-five arguments to DataPoint_S in the same order; the two signatures
		/// must stay in step, since reordering two string parameters in one but not the other still
		/// compiles.
		/// </summary>
		public void AddDataPoint(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
															, string s_cohort_1, string s_cohort_2, string s_cohort_3, string s_cohort_row_label
															, string x_value, string y_value, string y_se, string modeled_y_value, string jp_location, string d_aapc
															, string y_value_2, string y_se_2, string modeled_y_value_2, string jp_location_2, string d_aapc_2
															, string y_value_3, string y_se_3, string modeled_y_value_3, string jp_location_3, string d_aapc_3)
		{
			m_datapoints.Add(new DataPoint_S(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																				, s_cohort_1, s_cohort_2, s_cohort_3, s_cohort_row_label
																				, x_value, y_value, y_se, modeled_y_value, jp_location, d_aapc
																				, y_value_2, y_se_2, modeled_y_value_2, jp_location_2, d_aapc_2
																				, y_value_3, y_se_3, modeled_y_value_3, jp_location_3, d_aapc_3));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<DataPoint_S> GetDataPoints()
		{
			return m_datapoints;
		}
	}

	/// <summary>
	/// Summary statistics for one fitted model; counts such as observations, parameters and degrees
	/// of freedom are strings, so no arithmetic is done on them and nothing checks that they agree.
	/// </summary>
	public class ModelStatistics
	{
		/// <summary>
		/// These five integer keys are the record's only non-text fields, so grouping or filtering
		/// rows by them needs no parsing.
		/// </summary>
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_NumJoinpoints;
		string m_NumObservations;
		string m_NumParameters;
		string m_NumDegFreedom;
		string m_SumSquaredErrors;
		string m_MeanSquaredError;
		string m_AutoCorrelation;

		public ModelStatistics(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
														, string sCohort, string sNumJoinpoints, string sNumObservations, string sNumParameters
														, string sNumDegFreedom, string sSumSquaredErrors, string sMeanSquaredErrors, string sAutoCorrelation)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_NumJoinpoints = sNumJoinpoints;
			m_NumObservations = sNumObservations;
			m_NumParameters = sNumParameters;
			m_NumDegFreedom = sNumDegFreedom;
			m_SumSquaredErrors = sSumSquaredErrors;
			// The parameter is named sMeanSquaredErrors but fills m_MeanSquaredError, which is
			// read back through MeanSquaredError.
			m_MeanSquaredError = sMeanSquaredErrors;
			m_AutoCorrelation = sAutoCorrelation;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}

		public string NumberOfJoinpoints
		{
			get { return m_NumJoinpoints; }
		}

		public string NumberOfObservations
		{
			get { return m_NumObservations; }
		}

		public string NumberParameters
		{
			get { return m_NumParameters; }
		}

		public string DegreesFreedom
		{
			get { return m_NumDegFreedom; }
		}

		public string SumSquaredErrors
		{
			get { return m_SumSquaredErrors; }
		}

		public string MeanSquaredError
		{
			get { return m_MeanSquaredError; }
		}

		public string AutoCorrelation
		{
			get { return m_AutoCorrelation; }
		}
	}

	/// <summary>
	/// Holder for ModelStatistics rows in insertion order; rows for different cohorts or models
	/// share this one list.
	/// </summary>
	public class ModelEst_ModelStatistics_List
	{
		private List<ModelStatistics> m_model_stats_list;

		public ModelEst_ModelStatistics_List()
		{
			m_model_stats_list = new List<ModelStatistics>();
		}

		/// <summary>
		/// Argument order matches the ModelStatistics constructor; the eight string values are
		/// positional, so a swap between them compiles unnoticed.
		/// </summary>
		public void AddModelStatisticItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
														, string sCohort, string sNumJoinpoints, string sNumObservations, string sNumParameters
														, string sNumDegFreedom, string sSumSquaredErrors, string sMeanSquaredErrors, string sAutoCorrelation)
		{
			m_model_stats_list.Add(new ModelStatistics(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																								, sCohort, sNumJoinpoints, sNumObservations, sNumParameters
																								, sNumDegFreedom, sSumSquaredErrors, sMeanSquaredErrors, sAutoCorrelation));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<ModelStatistics> GetModelStatPoints()
		{
			return m_model_stats_list;
		}
	}


	/// <summary>
	/// One jump row: the jump point and value with SE, test statistic, ProbT, LowerCI and UpperCI,
	/// all as strings next to the five integer keys.
	/// </summary>
	public class JumpModel
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_JumpPoint;
		string m_JumpValue;
		string m_SE;
		string m_TestStatistic;
		string m_ProbT;
		string m_LowerCI;
		string m_UpperCI;

		public JumpModel(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
			                                , string sCohort, string sJumpPoint, string sJumpValue, string sSE, string sTestStatistic, string sProbT, string sLowerCI, string sUpperCI)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_JumpPoint = sJumpPoint;
			m_JumpValue = sJumpValue;
			m_SE = sSE;
			m_TestStatistic = sTestStatistic;
			m_ProbT = sProbT;
			m_LowerCI = sLowerCI;
			m_UpperCI = sUpperCI;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}
		
		public string JumpPoint
		{
			get { return m_JumpPoint; }
		}

		public string JumpValue
		{
			get { return m_JumpValue; }
		}

		/// <summary>
		/// The getters add a JumpModel prefix that the fields lack, so callers read JumpModelSE,
		/// JumpModelTestStat and so on, not names matching the fields.
		/// </summary>
		public string JumpModelSE
		{
			get { return m_SE; }
		}

		public string JumpModelTestStat
		{
			get { return m_TestStatistic; }
		}

		public string JumpModelProbT
		{
			get { return m_ProbT; }
		}

		public string JumpModelLowerCI
		{
			get { return m_LowerCI; }
		}

		public string JumpModelUpperCI
		{
			get { return m_UpperCI; }
		}

	}


	/// <summary>
	/// Holder for JumpModel rows in insertion order.
	/// </summary>
	public class ModelEst_JumpModel_List
	{
		private List<JumpModel> m_jump_model_list;

		public ModelEst_JumpModel_List()
		{
			m_jump_model_list = new List<JumpModel>();
		}

		/// <summary>
		/// Builds one JumpModel from the thirteen arguments in the same order and appends it; no
		/// argument is checked.
		/// </summary>
		public void AddJumpModelItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
			                                        , string sCohort, string sJumpPoint, string sJumpValue, string sSE, string sTestStatistic, string sProbT, string sLowerCI, string sUpperCI)
		{
			m_jump_model_list.Add(new JumpModel(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																					, sCohort, sJumpPoint, sJumpValue, sSE, sTestStatistic, sProbT, sLowerCI, sUpperCI));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<JumpModel> GetJumpModelPoints()
		{
			return m_jump_model_list;
		}
	}

	/// <summary>
	/// One comparability ratio row with jump location, ratio, its variance, test statistic, ProbT
	/// and CI bounds as strings; its getters carry a CR prefix instead of the field names.
	/// </summary>
	public class CompRatio
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_JumpLocation;
		string m_ComparabilityRatio;
		string m_VarianceOfCR;
		string m_TestStatistic;
		string m_ProbT;
		string m_LowerCI;
		string m_UpperCI;

		public CompRatio(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																		, string sCohort, string sJumpLocation, string sComparabilityRatio, string sVarianceOfCR
																		, string sTestStatistic, string sProbT, string sLowerCI, string sUpperCI)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_JumpLocation = sJumpLocation;
			m_ComparabilityRatio = sComparabilityRatio;
			m_VarianceOfCR = sVarianceOfCR;
			m_TestStatistic = sTestStatistic;
			m_ProbT = sProbT;
			m_LowerCI = sLowerCI;
			m_UpperCI = sUpperCI;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}

		public string CRJumpLocation
		{
			get { return m_JumpLocation; }
		}

		public string CRCompRatio
		{
			get { return m_ComparabilityRatio; }
		}

		public string CRVarianceOfCR
		{
			get { return m_VarianceOfCR; }
		}

		public string CRTestStat
		{
			get { return m_TestStatistic; }
		}

		public string CRProbT
		{
			get { return m_ProbT; }
		}

		public string CRLowerCI
		{
			get { return m_LowerCI; }
		}

		public string CRUpperCI
		{
			get { return m_UpperCI; }
		}
	}

	/// <summary>
	/// Holder for CompRatio rows in insertion order.
	/// </summary>
	public class ModelEst_CompRatio_List
	{
		private List<CompRatio> m_comp_ratio_list;

		public ModelEst_CompRatio_List()
		{
			m_comp_ratio_list = new List<CompRatio>();
		}

		/// <summary>
		/// Builds one CompRatio from the thirteen arguments in the same order and appends it; no
		/// argument is checked.
		/// </summary>
		public void AddCompRatioItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																, string sCohort, string sJumpLocation, string sComparabilityRatio, string sVarianceOfCR
																, string sTestStatistic, string sProbT, string sLowerCI, string sUpperCI)
		{
			m_comp_ratio_list.Add(new CompRatio(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																						, sCohort, sJumpLocation, sComparabilityRatio, sVarianceOfCR
																						, sTestStatistic, sProbT, sLowerCI, sUpperCI));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<CompRatio> GetCompRatioPoints()
		{
			return m_comp_ratio_list;
		}
	}

	/// <summary>
	/// One estimated joinpoint row with its estimate and LowerCI and UpperCI; since the bounds are
	/// strings, nothing checks that LowerCI is below UpperCI.
	/// </summary>
	public class EstimatedJoinpoints
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_Joinpoint;
		string m_Estimate;
		string m_Lower_CI;
		string m_Upper_CI;

		public EstimatedJoinpoints(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																	, string sCohort, string sJoinPoint, string sEstimate, string sLowerCI, string sUpperCI)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_Joinpoint = sJoinPoint;
			m_Estimate = sEstimate;
			m_Lower_CI = sLowerCI;
			m_Upper_CI = sUpperCI;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}

		public string JoinPoint
		{
			get { return m_Joinpoint; }
		}

		public string Estimate
		{
			get { return m_Estimate; }
		}

		public string LowerCI
		{
			get { return m_Lower_CI; }
		}

		public string UpperCI
		{
			get { return m_Upper_CI; }
		}
	}

	/// <summary>
	/// Holder for EstimatedJoinpoints rows in insertion order.
	/// </summary>
	public class ModelEst_EstimatedJP_List
	{
		private List<EstimatedJoinpoints> m_est_jp_list;

		public ModelEst_EstimatedJP_List()
		{
			m_est_jp_list = new List<EstimatedJoinpoints>();
		}

		/// <summary>
		/// Builds one EstimatedJoinpoints from the ten arguments in the same order and appends it;
		/// no argument is checked.
		/// </summary>
		public void AddEstJPItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																	, string sCohort, string sJoinPoint, string sEstimate, string sLowerCI, string sUpperCI)
		{
			m_est_jp_list.Add(new EstimatedJoinpoints(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																						, sCohort, sJoinPoint, sEstimate, sLowerCI, sUpperCI));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy.
		/// </summary>
		public List<EstimatedJoinpoints> GetEstJPPoints()
		{
			return m_est_jp_list;
		}
	}

	/// <summary>
	/// One parameter row: parameter name, estimate, standard error, Z value and probability, all as
	/// strings beside the five integer keys.
	/// </summary>
	public class StandardParameterization
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_Parameter;
		string m_ParamEstimate;
		string m_StandardError;
		string m_Z_Value;
		string m_Prob;

		public StandardParameterization(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																, string sCohort, string sParameter, string sParamEst, string sStndError, string sZValue, string sProb)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_Parameter = sParameter;
			m_ParamEstimate = sParamEst;
			m_StandardError = sStndError;
			m_Z_Value = sZValue;
			m_Prob = sProb;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}

		public string Parameter
		{
			get { return m_Parameter; }
		}

		public string ParamEstimate
		{
			get { return m_ParamEstimate; }
		}

		public string StandardError
		{
			get { return m_StandardError; }
		}

		public string Z_Value
		{
			get { return m_Z_Value; }
		}

		public string Prob
		{
			get { return m_Prob; }
		}
	}

	/// <summary>
	/// Holder for StandardParameterization rows in insertion order.
	/// </summary>
	public class ModelEst_StndParam_List
	{
		private List<StandardParameterization> m_standard_param_list;

		public ModelEst_StndParam_List()
		{
			m_standard_param_list = new List<StandardParameterization>();
		}

		/// <summary>
		/// Builds one StandardParameterization from the eleven arguments in the same order and
		/// appends it; no argument is checked.
		/// </summary>
		public void AddStndParamItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																		, string sCohort, string sParameter, string sParamEst, string sStndError, string sZValue, string sProb)
		{
			m_standard_param_list.Add(new StandardParameterization(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																															, sCohort, sParameter, sParamEst, sStndError, sZValue, sProb));

			GC.KeepAlive(this);
		}

		public List<StandardParameterization> GetStndParameterPoints()
		{
			return m_standard_param_list;
		}
	}

	/// <summary>
	/// Same fields, constructor and getters as StandardParameterization but a separate type, so
	/// neither list holder accepts the other's rows and a change to one shape does not carry over
	/// to the other.
	/// </summary>
	public class GeneralParameterization
	{
		int m_Cohort_ID;
		int m_Cohort_JP_Model;
		int m_Comparison_Cohort_ID;
		int m_Comparison_JP;
		int m_Relationship;
		string m_Cohort;
		string m_Parameter;
		string m_ParamEstimate;
		string m_StandardError;
		string m_Z_Value;
		string m_Prob;

		public GeneralParameterization(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																		, string sCohort, string sParameter, string sParamEst, string sStndError, string sZValue, string sProb)
		{
			m_Cohort_ID = iCohortID;
			m_Cohort_JP_Model = iCohortJPModel;
			m_Comparison_Cohort_ID = iComparison_Cohort_ID;
			m_Comparison_JP = iComparison_JP;
			m_Relationship = iRelationship;
			m_Cohort = sCohort;
			m_Parameter = sParameter;
			m_ParamEstimate = sParamEst;
			m_StandardError = sStndError;
			m_Z_Value = sZValue;
			m_Prob = sProb;
		}

		public int Cohort_ID
		{
			get { return m_Cohort_ID; }
		}

		public int Cohort_JP_Model
		{
			get { return m_Cohort_JP_Model; }
		}

		public int Comparison_Cohort_ID
		{
			get { return m_Comparison_Cohort_ID; }
		}

		public int Comparison_JP
		{
			get { return m_Comparison_JP; }
		}

		public int Relationship
		{
			get { return m_Relationship; }
		}

		public string Cohort
		{
			get { return m_Cohort; }
		}

		public string Parameter
		{
			get { return m_Parameter; }
		}

		public string ParamEstimate
		{
			get { return m_ParamEstimate; }
		}

		public string StandardError
		{
			get { return m_StandardError; }
		}

		public string Z_Value
		{
			get { return m_Z_Value; }
		}

		public string Prob
		{
			get { return m_Prob; }
		}
	}

	/// <summary>
	/// Holder for GeneralParameterization rows in insertion order, kept apart from the
	/// StandardParameterization holder.
	/// </summary>
	public class ModelEst_GenParam_List
	{
		private List<GeneralParameterization> m_general_param_list;

		public ModelEst_GenParam_List()
		{
			m_general_param_list = new List<GeneralParameterization>();
		}

		/// <summary>
		/// Builds one GeneralParameterization from the eleven arguments in the same order and
		/// appends it; no argument is checked.
		/// </summary>
		public void AddGenParamItem(int iCohortID, int iCohortJPModel, int iComparison_Cohort_ID, int iComparison_JP, int iRelationship
																		, string sCohort, string sParameter, string sParamEst, string sStndError, string sZValue, string sProb)
		{
			m_general_param_list.Add(new GeneralParameterization(iCohortID, iCohortJPModel, iComparison_Cohort_ID, iComparison_JP, iRelationship
																											, sCohort, sParameter, sParamEst, sStndError, sZValue, sProb));

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the live list rather than a copy, like every other Get method here.
		/// </summary>
		public List<GeneralParameterization> GetGenParameterPoints()
		{
			return m_general_param_list;
		}
	}
}
