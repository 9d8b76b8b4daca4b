/*
 * Holds the settings of analysis sessions as plain values that report code can read back through
 * properties. SessionPrintInfo copies its constructor arguments into private fields and exposes
 * each one through a get-only property. It also replaces an empty by-variable list with a single
 * placeholder entry. Session_Info_Main builds SessionPrintInfo objects from AddSessionInfo
 * arguments and appends them to a list that GetSessionInfo returns by reference.
 * Session_ByVars_Main does the same for single by-variable names wrapped in Session_ByVar. No
 * member here parses or validates a value, so most settings stay as the strings the caller
 * supplied.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace ReportDataSources
{
    /// <summary>
    /// One session's settings, fixed at construction. There are no setters, and every field is
    /// written only in the constructor. The exception is the list behind ByVars, whose contents can
    /// still be changed through the reference that property returns.
    /// </summary>
    public class SessionPrintInfo
    {

        /// <summary>
        /// Parameters are positional, and many adjacent ones are strings, so a caller that swaps
        /// two of them still compiles and silently stores each value under the other's property.
        /// Session_Info_Main.AddSessionInfo forwards its arguments in this same order, so a change
        /// to this signature must be made there too. i_Min_Num_JPs and i_Max_Num_JPs are stored as
        /// given, with no check that the minimum is not above the maximum.
        /// </summary>
        public SessionPrintInfo(string s_Program_Version,
                                string s_File_Version,
                                string s_Input_Data_File,
                                string s_Heterosc_Error_Option,
                                string s_Rate_Obtained_From,
                                string s_Type,
                                string s_Dependent_Var,
                                string s_Count_Var,
                                string s_Pop_Var,
                                string s_Rate_Prop_Var,
                                string s_Standard_Error,
                                string s_Group_Var,
                                string s_Stand_Pop_Var,
                                string s_Independent_Var,
                                string s_Exclude_Last_Data_Pt,
                                string s_Shift_Data_Pts_By,
                                string s_Model,
                                int i_Min_Num_JPs,
                                int i_Max_Num_JPs,
                                string s_Method,
                                string s_Autocorr_Error_Option,
                                string s_MinNumObs_JP_to_End,
                                string s_MinNumObs_Between_JPs,
                                string s_MinPoints_Between_Xs,
                                string s_Model_Selection_Method,
                                string s_Overall_Sig_Level,
                                string s_MaxNum_Rand_Perm_Data,
                                string s_Early_Stopping_Option,
                                bool bComparison,
                                string s_ComparisonType,
                                string s_PairwiseComparison,
                                List<string> ls_By_Vars,
                                bool bDelayAdjustedData,
                                string s_Delay_Adj_Type,
                                string s_AAPC_Type,
                                string s_Number_Resamples,
                                string s_Rates_Per_N,
                                string s_File_Delimiter,
                                string s_Missing_Character,
                                string s_File_Contains_Col_Headers,
                                bool bFullAAPCRange,
                                string s_Last_N_AAPC_Range_One,
                                string s_Last_N_AAPC_Range_Two,
                                string s_Delay_Var,
                                string s_Delay_SE_Var,
                                string s_AAPC_Additional_Range_One,
                                string s_AAPC_Additional_Range_Two,
                                string s_AAPC_Additional_Range_Three,
                                string s_Jump_Model_Comp_Ratio,
                                string s_Jump_Location,
                                string s_Comparability_Ratio,
                                string s_Variance_Of_CR,
                                string sPairwise_Significance_Level,
                                string sPairwise_Max_Permutations,
                                string sMADWD,
                                string s_ThousandsSeparator,
                                string s_DecimalSeparator,
                                string s_IntervalType)
        {
            // The assignment order below differs from the parameter order. Each parameter is still
            // stored in exactly one field, so reordering these lines has no effect.
            m_Program_Version = s_Program_Version;
            m_File_Version = s_File_Version;
            m_Input_Data_File = s_Input_Data_File;
            m_Heterosc_Error_Option = s_Heterosc_Error_Option;

            m_Rate_Obtained_From = s_Rate_Obtained_From;
            m_Type = s_Type;
            m_Dependent_Var = s_Dependent_Var;
            m_Count_Var = s_Count_Var;
            m_Pop_Var = s_Pop_Var;
            m_Rate_Prop_Var = s_Rate_Prop_Var;
            m_Standard_Error = s_Standard_Error;
            m_Group_Var = s_Group_Var;
            m_Stand_Pop_Var = s_Stand_Pop_Var;
            m_Independent_Var = s_Independent_Var;
            m_Exclude_Last_Data_Pt = s_Exclude_Last_Data_Pt;
            m_Shift_Data_Pts_By = s_Shift_Data_Pts_By;

            m_Model = s_Model;
            m_Min_Num_JPs = i_Min_Num_JPs;
            m_Max_Num_JPs = i_Max_Num_JPs;
            // The delay-adjustment flag and its type string are stored independently. Nothing here
            // clears the type string when the flag is false.
            m_bDelayAdjustedData = bDelayAdjustedData;
            m_Delay_Adj_Type = s_Delay_Adj_Type;

            m_Rates_Per_N = s_Rates_Per_N;
            m_File_Delimiter = s_File_Delimiter;
            m_Missing_Character = s_Missing_Character;
            m_File_Contains_Col_Headers = s_File_Contains_Col_Headers;
            m_Delay_Var = s_Delay_Var;
            m_Delay_Standard_Error_Var = s_Delay_SE_Var;

            // The separator strings are only kept for the report to display or use. This class
            // applies neither of them to any value it stores.
            m_ThousandsSeparator = s_ThousandsSeparator;
            m_DecimalSeparator = s_DecimalSeparator;

            m_IntervalType = s_IntervalType;

            m_Method = s_Method;
            m_Autocorr_Error_Option = s_Autocorr_Error_Option;
            m_MinNumObs_JP_to_End = s_MinNumObs_JP_to_End;
            m_MinNumObs_Between_JPs = s_MinNumObs_Between_JPs;
            m_MinPoints_Between_Xs = s_MinPoints_Between_Xs;
            m_Model_Selection_Method = s_Model_Selection_Method;
            m_Overall_Sig_Level = s_Overall_Sig_Level;
            m_MaxNum_Rand_Perm_Data = s_MaxNum_Rand_Perm_Data;
            m_Early_Stopping_Option = s_Early_Stopping_Option;

            // The stored list is always a new list rather than the caller's list. Later changes to
            // ls_By_Vars therefore do not reach this object. The name strings themselves are
            // shared, which is harmless because strings cannot change.
            m_By_Vars = new List<string>();

            // If ls_By_Vars is null, reading Count throws a NullReferenceException before anything
            // is added. Callers must therefore pass a list, even an empty one.
            if (0 == ls_By_Vars.Count)
            {
                // An empty input becomes the single entry "No by variables". This guarantees that
                // m_By_Vars always holds at least one item after construction. It also means
                // ByVars never reports a count of zero, so the count cannot be used to detect "no
                // by variables".
                m_By_Vars.Add("No by variables");
            }
            else
            {
                // Entries are copied in their input order, duplicates and null elements included.
                // For example, the input ["A", "B", "A"] is stored as three entries in that same
                // order.
                foreach (string sByVar in ls_By_Vars)
                {
                    m_By_Vars.Add(sByVar);
                }
            }

            m_AAPC_Type = s_AAPC_Type;
            m_Number_Resamples = s_Number_Resamples;

            m_bFullAAPCRange = bFullAAPCRange;
            m_Last_N_AAPC_Range_One = s_Last_N_AAPC_Range_One;
            m_Last_N_AAPC_Range_Two = s_Last_N_AAPC_Range_Two;
            m_AAPC_Additional_Range_One = s_AAPC_Additional_Range_One;
            m_AAPC_Additional_Range_Two = s_AAPC_Additional_Range_Two;
            m_AAPC_Additional_Range_Three = s_AAPC_Additional_Range_Three;
            m_Jump_Model_Comp_Ratio = s_Jump_Model_Comp_Ratio;
            m_Jump_Location = s_Jump_Location;
            m_Comparability_Ratio = s_Comparability_Ratio;
            m_Variance_Of_CR = s_Variance_Of_CR;
            m_MADWD = sMADWD;

            m_Comparison = bComparison;
            m_ComparisonType = s_ComparisonType;
            m_PairwiseComparison = s_PairwiseComparison;

            m_Pairwise_Significance_Level = sPairwise_Significance_Level;
            m_Pairwise_Max_Permutations = sPairwise_Max_Permutations;

            // GC.KeepAlive only keeps this instance reachable until this call. It does not read or
            // change any field, so it has no effect on the values stored above.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the internal list itself, not a copy. Adding, removing or editing entries
        /// through this reference changes what ByVarsAsDelimString later returns.
        /// </summary>
        public List<string> ByVars
        {
            get { return m_By_Vars; }
        }

        public string ByVarsAsDelimString
        {
            get
            {
                // Joins the entries with " // " between them and no separator at the ends. For
                // example, ["A", "B"] gives "A // B", and a single entry gives just that entry
                // with no separator. A session built with no by-variables yields "No by
                // variables". Null entries become empty text, so ["A", null] gives "A // ".
                string returnString = string.Join(" // ", m_By_Vars.ToArray());
                GC.KeepAlive(this);
                return returnString;
            }
        }
        /// <summary>
        /// The properties from here on each return the field stored from the constructor parameter
        /// of matching name, with no conversion.
        /// </summary>
        public string Program_Version
        {
            get { return m_Program_Version; }
        }

        public string File_Version
        {
            get { return m_File_Version; }
        }

        public string Input_Data_File
        {
            get { return m_Input_Data_File; }
        }

        public string Heterosc_Error_Option
        {
            get { return m_Heterosc_Error_Option; }
        }

        public string Rate_Obtained_From
        {
            get { return m_Rate_Obtained_From; }
        }

        public string Type
        {
            get { return m_Type; }
        }

        public string Dependent_Var
        {
            get { return m_Dependent_Var; }
        }

        public string Count_Var
        {
            get { return m_Count_Var; }
        }

        public string Pop_Var
        {
            get { return m_Pop_Var; }
        }

        public string Rate_Prop_Var
        {
            get { return m_Rate_Prop_Var; }
        }

        public string Standard_Error
        {
            get { return m_Standard_Error; }
        }

        public string Group_Var
        {
            get { return m_Group_Var; }
        }

        public string Stand_Pop_Var
        {
            get { return m_Stand_Pop_Var; }
        }

        public string Independent_Var
        {
            get { return m_Independent_Var; }
        }

        public string Exclude_Last_Data_Pt
        {
            get { return m_Exclude_Last_Data_Pt; }
        }

        public string Shift_Data_Pts_By
        {
            get { return m_Shift_Data_Pts_By; }
        }

        public string Model
        {
            get { return m_Model; }
        }

        /// <summary>
        /// Min_Num_JPs and Max_Num_JPs are the only integer settings. The other numeric-looking
        /// settings, such as significance levels, resample counts and permutation limits, are kept
        /// as text.
        /// </summary>
        public int Min_Num_JPs
        {
            get { return m_Min_Num_JPs; }
        }

        public int Max_Num_JPs
        {
            get { return m_Max_Num_JPs; }
        }

        public bool DelayAdjustedData
        {
            get { return m_bDelayAdjustedData; }
        }

        public string Delay_Adj_Type
        {
            get { return m_Delay_Adj_Type; }
        }

        public string Rates_Per_N
        {
            get { return m_Rates_Per_N; }
        }

        public string File_Delimiter
        {
            get { return m_File_Delimiter; }
        }

        public string Missing_Character
        {
            get { return m_Missing_Character; }
        }

        /// <summary>
        /// Returns the value passed as s_File_Contains_Col_Headers. The property name drops the
        /// "File" part, so it is the one to search for when tracing that parameter.
        /// </summary>
        public string Contains_Col_Headers
        {
            get { return m_File_Contains_Col_Headers; }
        }

        public string Delay_Var
        {
            get { return m_Delay_Var; }
        }

        /// <summary>
        /// Returns the value passed as s_Delay_SE_Var, stored in m_Delay_Standard_Error_Var.
        /// </summary>
        public string Delay_SE_Var
        {
            get { return m_Delay_Standard_Error_Var; }
        }

        public string ThousandsSeparator
        {
            get { return m_ThousandsSeparator; }
        }

        public string DecimalSeparator
        {
            get { return m_DecimalSeparator; }
        }

        public string IntervalType
        {
            get { return m_IntervalType; }
        }

        public string Method
        {
            get { return m_Method; }
        }

        public string Autocorr_Error_Option
        {
            get { return m_Autocorr_Error_Option; }
        }

        public string MinNumObs_JP_to_End
        {
            get { return m_MinNumObs_JP_to_End; }
        }

        public string MinNumObs_Between_JPs
        {
            get { return m_MinNumObs_Between_JPs; }
        }

        public string MinPoints_Between_Xs
        {
            get { return m_MinPoints_Between_Xs; }
        }

        public string Model_Selection_Method
        {
            get { return m_Model_Selection_Method; }
        }

        public string Overall_Sig_Level
        {
            get { return m_Overall_Sig_Level; }
        }

        public string MaxNum_Rand_Perm_Data
        {
            get { return m_MaxNum_Rand_Perm_Data; }
        }

        public string Early_Stopping_Option
        {
            get { return m_Early_Stopping_Option; }
        }

        public string AAPC_Type
        {
            get { return m_AAPC_Type; }
        }

        public string Number_Resamples
        {
            get { return m_Number_Resamples; }
        }

        /// <summary>
        /// Returns the flag passed as bFullAAPCRange. The Last_N and additional range strings below
        /// are stored whatever this flag's value is.
        /// </summary>
        public bool EntireAAPCRange
        {
            get { return m_bFullAAPCRange; }
        }

        public string Last_N_AAPC_Range_One
        {
            get { return m_Last_N_AAPC_Range_One; }
        }

        /// <summary>
        /// Returns the value passed as s_Last_N_AAPC_Range_Two. Callers must use this property name
        /// exactly as it is spelled.
        /// </summary>
        public string Last_N_AAPC_Range_Twp
        {
            get { return m_Last_N_AAPC_Range_Two; }
        }

        /// <summary>
        /// Returns the value passed as s_AAPC_Additional_Range_One. Callers must use this property
        /// name exactly as it is spelled.
        /// </summary>
        public string AAPC_Additonal_Range_One
        {
            get { return m_AAPC_Additional_Range_One; }
        }

        public string AAPC_Additional_Range_Two
        {
            get { return m_AAPC_Additional_Range_Two; }
        }

        public string AAPC_Additional_Range_Three
        {
            get { return m_AAPC_Additional_Range_Three; }
        }

        public string Jump_Model_Comp_Ratio
        {
            get { return m_Jump_Model_Comp_Ratio; }
        }

        public string Jump_Location
        {
            get { return m_Jump_Location; }
        }

        public string Comparability_Ratio
        {
            get { return m_Comparability_Ratio; }
        }

        public string Variance_Of_CR
        {
            get { return m_Variance_Of_CR; }
        }

        public string MADWD
        {
            get { return m_MADWD; }
        }

        /// <summary>
        /// Returns the flag passed as bComparison. ComparisonType and PairwiseComparison are stored
        /// independently of this flag.
        /// </summary>
        public bool ComparisonRun
        {
            get { return m_Comparison; }
        }

        public string ComparisonType
        {
            get { return m_ComparisonType; }
        }

        public string PairwiseComparison
        {
            get { return m_PairwiseComparison; }
        }

        public string Pairwise_Significance_Level
        {
            get { return m_Pairwise_Significance_Level; }
        }

        public string Pairwise_Max_Permutations
        {
            get { return m_Pairwise_Max_Permutations; }
        }

        /// <summary>
        /// Text settings kept exactly as passed, including null or empty strings. Nothing in this
        /// class interprets their contents.
        /// </summary>
        private string m_Program_Version;
        private string m_File_Version;
        private string m_Input_Data_File;
        private string m_Heterosc_Error_Option;
        private string m_Type;
        private string m_Rate_Obtained_From;
        private string m_Dependent_Var;
        private string m_Count_Var;
        private string m_Pop_Var;
        private string m_Rate_Prop_Var;
        private string m_Standard_Error;
        private string m_Group_Var;
        private string m_Stand_Pop_Var;
        private string m_Independent_Var;
        private string m_Exclude_Last_Data_Pt;
        private string m_Shift_Data_Pts_By;
        private string m_Model;

        private int m_Min_Num_JPs;
        private int m_Max_Num_JPs;

        /// <summary>
        /// Always created in the constructor and never reassigned, so it is non-null. It holds at
        /// least one entry, either the copied names or the placeholder.
        /// </summary>
        private List<string> m_By_Vars;
        private bool m_bDelayAdjustedData;
        private string m_Delay_Adj_Type;
        private string m_Rates_Per_N;
        private string m_File_Delimiter;
        private string m_Missing_Character;
        private string m_File_Contains_Col_Headers;
        private string m_Delay_Standard_Error_Var;
        private string m_Delay_Var;

        /// <summary>
        /// Separator text kept for report output only. No value in this class is formatted with it.
        /// </summary>
        private string m_ThousandsSeparator;
        private string m_DecimalSeparator;

        private string m_IntervalType;

        private string m_Method;
        private string m_Autocorr_Error_Option;
        private string m_MinNumObs_JP_to_End;
        private string m_MinNumObs_Between_JPs;
        private string m_MinPoints_Between_Xs;
        private string m_Model_Selection_Method;
        private string m_Overall_Sig_Level;
        private string m_MaxNum_Rand_Perm_Data;
        private string m_Early_Stopping_Option;
        private string m_AAPC_Type;
        private string m_Number_Resamples;

        /// <summary>
        /// The boolean settings are m_bDelayAdjustedData, m_bFullAAPCRange and m_Comparison. Each
        /// one is exposed under a property name that differs from its field name.
        /// </summary>
        private bool m_bFullAAPCRange;
        private string m_Last_N_AAPC_Range_One;
        private string m_Last_N_AAPC_Range_Two;
        private string m_AAPC_Additional_Range_One;
        private string m_AAPC_Additional_Range_Two;
        private string m_AAPC_Additional_Range_Three;
        private string m_Jump_Model_Comp_Ratio;
        private string m_Jump_Location;

        private string m_Comparability_Ratio;
        private string m_Variance_Of_CR;
        private string m_MADWD;

        private bool m_Comparison;
        private string m_ComparisonType;
        private string m_PairwiseComparison;

        private string m_Pairwise_Significance_Level;
        private string m_Pairwise_Max_Permutations;
    }
    /// <summary>
    /// Collects SessionPrintInfo objects in the order they are added, for a report to read as one
    /// list. Duplicate settings produce separate entries, because nothing is compared or merged.
    /// </summary>
    public class Session_Info_Main
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every list returned by
        /// GetSessionInfo is this same object.
        /// </summary>
        private List<SessionPrintInfo> m_Session_Info_List;

        public Session_Info_Main()
        {
            m_Session_Info_List = new List<SessionPrintInfo>();
        }

        /// <summary>
        /// Takes the same arguments, in the same order, as the SessionPrintInfo constructor and
        /// passes them straight through. Any argument-order mistake here reaches the stored object
        /// unchanged. A null ls_By_Vars throws inside the SessionPrintInfo constructor, and in that
        /// case nothing is appended.
        /// </summary>
        public void AddSessionInfo(string s_Program_Version,
                                   string s_File_Version,
                                   string s_Input_Data_File,
                                   string s_Heterosc_Error_Option,
                                   string s_Rate_Obtained_From,
                                   string s_Type,
                                   string s_Dependent_Var,
                                   string s_Count_Var,
                                   string s_Pop_Var,
                                   string s_Rate_Prop_Var,
                                   string s_Standard_Error,
                                   string s_Group_Var,
                                   string s_Stand_Pop_Var,
                                   string s_Independent_Var,
                                   string s_Exclude_Last_Data_Pt,
                                   string s_Shift_Data_Pts_By,
                                   string s_Model,
                                   int i_Min_Num_JPs,
                                   int i_Max_Num_JPs,
                                   string s_Method,
                                   string s_Autocorr_Error_Option,
                                   string s_MinNumObs_JP_to_End,
                                   string s_MinNumObs_Between_JPs,
                                   string s_MinPoints_Between_Xs,
                                   string s_Model_Selection_Method,
                                   string s_Overall_Sig_Level,
                                   string s_MaxNum_Rand_Perm_Data,
                                   string s_Early_Stopping_Option,
                                   bool bComparison,
                                   string s_ComparisonType,
                                   string s_PairwiseComparison,
                                   List<string> ls_By_Vars,
                                   bool bDelayAdjustedData,
                                   string s_Delay_Adj_Type,
                                   string s_AAPC_Type,
                                   string s_Number_Resamples,
                                   string s_Rates_Per_N,
                                   string s_File_Delimiter,
                                   string s_Missing_Character,
                                   string s_File_Contains_Col_Headers,
                                   bool bFullAAPCRange,
                                   string s_Last_N_AAPC_Range_One,
                                   string s_Last_N_AAPC_Range_Two,
                                   string s_Delay_Var,
                                   string s_Delay_SE_Var,
                                   string s_AAPC_Additional_Range_One,
                                   string s_AAPC_Additional_Range_Two,
                                   string s_AAPC_Additional_Range_Three,
                                   string s_Jump_Model_Comp_Ratio,
                                   string s_Jump_Location,
                                   string s_Comparability_Ratio,
                                   string s_Variance_Of_CR,
                                   string sPairwise_Significance_Level,
                                   string sPairwise_Max_Permutations,
                                   string sMADWD,
                                   string s_ThousandsSeparator,
                                   string s_DecimalSeparator,
                                   string s_IntervalType)
        {
            // The new object is appended only after its constructor finishes. A throwing
            // constructor therefore leaves the list exactly as it was.
            m_Session_Info_List.Add(new SessionPrintInfo(s_Program_Version,
                                                         s_File_Version,
                                                         s_Input_Data_File,
                                                         s_Heterosc_Error_Option,
                                                         s_Rate_Obtained_From,
                                                         s_Type,
                                                         s_Dependent_Var,
                                                         s_Count_Var,
                                                         s_Pop_Var,
                                                         s_Rate_Prop_Var,
                                                         s_Standard_Error,
                                                         s_Group_Var,
                                                         s_Stand_Pop_Var,
                                                         s_Independent_Var,
                                                         s_Exclude_Last_Data_Pt,
                                                         s_Shift_Data_Pts_By,
                                                         s_Model,
                                                         i_Min_Num_JPs,
                                                         i_Max_Num_JPs,
                                                         s_Method,
                                                         s_Autocorr_Error_Option,
                                                         s_MinNumObs_JP_to_End,
                                                         s_MinNumObs_Between_JPs,
                                                         s_MinPoints_Between_Xs,
                                                         s_Model_Selection_Method,
                                                         s_Overall_Sig_Level,
                                                         s_MaxNum_Rand_Perm_Data,
                                                         s_Early_Stopping_Option,
                                                         bComparison,
                                                         s_ComparisonType,
                                                         s_PairwiseComparison,
                                                         ls_By_Vars,
                                                         bDelayAdjustedData,
                                                         s_Delay_Adj_Type,
                                                         s_AAPC_Type,
                                                         s_Number_Resamples,
                                                         s_Rates_Per_N,
                                                         s_File_Delimiter,
                                                         s_Missing_Character,
                                                         s_File_Contains_Col_Headers,
                                                         bFullAAPCRange,
                                                         s_Last_N_AAPC_Range_One,
                                                         s_Last_N_AAPC_Range_Two,
                                                         s_Delay_Var,
                                                         s_Delay_SE_Var,
                                                         s_AAPC_Additional_Range_One,
                                                         s_AAPC_Additional_Range_Two,
                                                         s_AAPC_Additional_Range_Three,
                                                         s_Jump_Model_Comp_Ratio,
                                                         s_Jump_Location,
                                                         s_Comparability_Ratio,
                                                         s_Variance_Of_CR,
                                                         sPairwise_Significance_Level,
                                                         sPairwise_Max_Permutations,
                                                         sMADWD,
                                                         s_ThousandsSeparator,
                                                         s_DecimalSeparator,
                                                         s_IntervalType));
            // Only keeps this collector reachable until this point. The list was already updated
            // on the line above.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live list, not a copy. Sessions added after this call also appear in the
        /// list the caller already holds. Changes the caller makes to the list change this
        /// collector's contents.
        /// </summary>
        public List<SessionPrintInfo> GetSessionInfo()
        {
            return m_Session_Info_List;
        }
    }

    /// <summary>
    /// Wraps one by-variable name so it can be listed as an object with a ByVar property. The name
    /// is stored as given, including null or empty.
    /// </summary>
    public class Session_ByVar
    {
        public Session_ByVar(string s_ByVar)
        {
            m_ByVar = s_ByVar;
        }

        public string ByVar
        {
            get { return m_ByVar; }
        }

        private string m_ByVar;
    }

    /// <summary>
    /// Collects Session_ByVar entries in the order they are added, without removing duplicates or
    /// skipping empty names.
    /// </summary>
    public class Session_ByVars_Main
    {
        /// <summary>
        /// Created once in the constructor and never replaced. GetByVars always hands out this same
        /// list.
        /// </summary>
        private List<Session_ByVar> m_Session_By_Vars;

        public Session_ByVars_Main()
        {
            m_Session_By_Vars = new List<Session_ByVar>();
        }

        /// <summary>
        /// Each call adds exactly one entry, even when the same name was added before. For example,
        /// adding "A" twice leaves two entries that both read "A".
        /// </summary>
        public void AddSessionByVar(string s_ByVar)
        {
            m_Session_By_Vars.Add(new Session_ByVar(s_ByVar));
            // Only keeps this collector reachable until this point. It does not change the list.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live list rather than a copy. Later AddSessionByVar calls, and any edits the
        /// caller makes to the list, are visible through every reference to it.
        /// </summary>
        public List<Session_ByVar> GetByVars()
        {
            return m_Session_By_Vars;
        }
    }
}
