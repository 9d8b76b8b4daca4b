/*
 * Draws joinpoint regression results on a Windows Forms chart and then styles the chart from saved
 * graph options. For each cohort in a multi-view list, DisplayGraph draws the observed points and
 * the chosen model's fitted line as a block of series, one series per segment. ApplyDisplayOptions
 * then colours, marks, scales and labels those series. Both methods count on every block holding
 * maximum joinpoints + 2 series, laid out in list order. Callers set the chart and the calc
 * handler, fill the list, draw, and then apply the options. The first list entry feeds a second
 * legend of AAPCs, and helpers map a combined index to delay or non-delay model-variant names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using MultiView_Cohort_Storage = joinpoint_MS.jpOutputDisplayManager.MultiView_Cohort_Storage;

namespace joinpoint_MS
{
    unsafe partial class jpOutputGraphManager : IDisposable
    {
        /// <summary>
        /// Title texts that GetJCRName and GetJCRDelayNonDelayName read through new string(sbyte*).
        /// The static constructor leaves them unset, so they have to point at null-terminated text
        /// before those methods run.
        /// </summary>
        public static sbyte* OUTPUT_GRAPH_MGR_TITLE_JUMP_MODEL;
        public static sbyte* OUTPUT_GRAPH_MGR_TITLE_CR_MODEL;
        public static sbyte* OUTPUT_GRAPH_MGR_TITLE_STANDARDMODEL;
        public static sbyte* OUTPUT_GRAPH_MGR_TITLE_DELAY;
        public static sbyte* OUTPUT_GRAPH_MGR_TITLE_NONDELAY;

        public static int MAX_JOINPOINT_INDICES;

        /// <summary>
        /// Sizes in points that UpdateSpecificFontSizes multiplies by the Font_Size option divided
        /// by 10.
        /// </summary>
        public static float FONT_AXIS_X_TITLE_BASE_SIZE;
        public static float FONT_AXIS_Y_TITLE_BASE_SIZE;
        public static float FONT_TITLE_0_BASE_SIZE;
        public static float FONT_TITLE_1_BASE_SIZE;
        public static float FONT_LEGENDS_0_BASE_SIZE;
        public static float FONT_SERIES_BASE_SIZE;

        /// <summary>
        /// Sets the base font sizes once, before any instance of the class is used.
        /// </summary>
        static jpOutputGraphManager()
        {
            MAX_JOINPOINT_INDICES = 10;
            FONT_AXIS_X_TITLE_BASE_SIZE = 8.25f;
            FONT_AXIS_Y_TITLE_BASE_SIZE = 8.25f;
            FONT_TITLE_0_BASE_SIZE = 9.75f;
            FONT_TITLE_1_BASE_SIZE = 8.25f;
            FONT_LEGENDS_0_BASE_SIZE = 8.25f;
            FONT_SERIES_BASE_SIZE = 8.25f;
        }

        /// <summary>
        /// Starts with empty lists and no chart or handler. SetGraph and SetCalcHandler have to run
        /// before the drawing, option and font methods, because those dereference gpGraph and
        /// gpHandler.
        /// </summary>
        public jpOutputGraphManager()
        {
            glstColors = new List<Color>();
            glstMarkers = new List<MarkerStyle>();
            glstMultiViewCohorts = new List<MultiView_Cohort_Storage>();
            gsCustomAgeName = "";
        }

        /// <summary>
        /// The chart that all drawing and styling methods write to; it belongs to the output form
        /// (see ReleaseResources).
        /// </summary>
        Chart gpGraph;
        /// <summary>
        /// Native handler that supplies session variables, graph and output options, calc data and
        /// cohorts. It is held as a raw pointer, so the object behind it has to outlive every call
        /// made here.
        /// </summary>
        jpCalcHandler* gpHandler;
        List<Color> glstColors;
        List<MarkerStyle> glstMarkers;

        /// <summary>
        /// Flags cached by SetCalcHandler from the session; ApplyDisplayOptions passes gbComparison
        /// to SetSeriesColors as its parallel flag.
        /// </summary>
        bool gbJCR;
        bool gbDelay;
        bool gbComparison;

        String gsCustomAgeName;

        /// <summary>
        /// Cohorts to draw, in order: entry n owns series block n in DisplayGraph, and entry 0
        /// feeds the AAPC legend. GetMultiViewCohortList returns this same list object, so changes
        /// made through it show up on the next draw.
        /// </summary>
        List<MultiView_Cohort_Storage> glstMultiViewCohorts;

        public List<MultiView_Cohort_Storage> GetMultiViewCohortList()
        {
            return glstMultiViewCohorts;
        }

        /// <summary>
        /// Turns a joinpoint count into the position of its table in the calc data, with tables
        /// counted from the session's minimum joinpoints. For example, a minimum of 1 and a count
        /// of 3 give table 2. A negative count, or one below the minimum, falls back to table 0.
        /// </summary>
        int GetModelIndexFromJoinpointIndex(int iJPIndex)
        {
            int iTempJP_Model_Index = iJPIndex - gpHandler->getNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS);

            if (iJPIndex < 0 || iTempJP_Model_Index < 0)
            {
                iTempJP_Model_Index = 0;
            }

            // GC.KeepAlive(this), here and in most methods, keeps the manager reachable until this
            // point, after the native calls above have returned.
            GC.KeepAlive(this);
            return iTempJP_Model_Index;
        }

        /// <summary>
        /// Reads the engine's best-fit joinpoint count for the calc data. DisplayGraph uses it to
        /// name the final selected model when the shown set has no sub-cohort.
        /// </summary>
        int GetCalcDataBestFitJoinpointIndex(jpCalcData* ptheCalcData)
        {
            int iTemp;

            iTemp = ptheCalcData->getBestFitJoinpoints();
            GC.KeepAlive(this);
            return iTemp;
        }

        /// <summary>
        /// Sets an observed series' marker from a symbol option: values 1 to 9 pick square, circle,
        /// diamond, triangle, cross or one of four star shapes. Any other value, 0 included,
        /// switches the series off and drops it from the legend. pObsSeries receives the marker,
        /// while gpGraph.Series[iSeriesIndex] is the one switched on or off; ApplyDisplayOptions
        /// passes the same series as both.
        /// </summary>
        void SetObservedLineSymbolMarker(GraphDisplayOptions* theGraphDisplayOptions, Series pObsSeries, int iSeriesIndex, [MarshalAs(UnmanagedType.U1)] bool bRegularObsLine, double dVersion)
        {
            int val;

            // Reads Join_Fitted_Points here and enables the series up front. The default branch
            // below can still switch it off.
            if (bRegularObsLine == false)
            {
                val = theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Join_Fitted_Points);
                gpGraph.Series[iSeriesIndex].Enabled = true;
            }
            else
            {
                val = theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Hide_Observed_Points);
            }

            switch (val)
            {
                case 1:
                    pObsSeries.MarkerStyle = MarkerStyle.Square;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 2:
                    pObsSeries.MarkerStyle = MarkerStyle.Circle;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 3:
                    pObsSeries.MarkerStyle = MarkerStyle.Diamond;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 4:
                    pObsSeries.MarkerStyle = MarkerStyle.Triangle;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 5:
                    pObsSeries.MarkerStyle = MarkerStyle.Cross;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 6:
                    pObsSeries.MarkerStyle = MarkerStyle.Star4;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 7:
                    pObsSeries.MarkerStyle = MarkerStyle.Star5;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 8:
                    pObsSeries.MarkerStyle = MarkerStyle.Star6;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                case 9:
                    pObsSeries.MarkerStyle = MarkerStyle.Star10;
                    gpGraph.Series[iSeriesIndex].Enabled = true;
                    break;
                default:
                    gpGraph.Series[iSeriesIndex].Enabled = false;
                    gpGraph.Series[iSeriesIndex].IsVisibleInLegend = false;
                    break;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Colours every series by the Color_Scheme option: 0 uses a palette, 2 uses option-given
        /// colours, and any other value makes everything black. Under schemes 0 and 2, series 0
        /// (the first cohort's observed points) is dark red. When the session performs a
        /// comparison, series (maximum joinpoints + 2) is singled out. With a maximum of 3 that is
        /// series 5, which in DisplayGraph's layout is the second cohort's observed series.
        /// </summary>
        void SetSeriesColors(jpSession* pSession, GraphDisplayOptions* theGraphDisplayOptions, [MarshalAs(UnmanagedType.U1)] bool bParallel)
        {
            int iOption;

            int iCount = gpGraph.Series.Count;

            int iParallelLinesOffset;
            int iLOFOffset;
            bool bLOF;
            // One past the maximum joinpoints. For example, a maximum of 3 gives 4, so the
            // comparison series sits at 5 and a parallel run restarts the palette at 6.
            iParallelLinesOffset = pSession->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS) + 1;

            // bLOF and iLOFOffset move together: the offset is 1 exactly when a comparison is run.
            bLOF = pSession->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) == 1;

            iLOFOffset = bLOF ? 1 : 0;
            if (theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Color_Scheme) == 0)
            {
                // iOption counts palette steps only for series other than series 0 and the
                // comparison series, so those two do not use up a colour.
                iOption = 0;
                for (int a = 0; a < iCount; a++)
                {
                    if (a == 0)
                    {
                        gpGraph.Series[a].MarkerColor = Color.DarkRed;
                        gpGraph.Series[a].Color = Color.DarkRed;
                    }
                    else if (bLOF == true && a == iParallelLinesOffset + iLOFOffset)
                    {
                        // The comparison series gets indigo markers on a dark red line.
                        gpGraph.Series[a].MarkerColor = Color.Indigo;
                        gpGraph.Series[a].Color = Color.DarkRed;
                    }
                    else
                    {
                        // Restarting here gives the series from this index on the same colour
                        // order as series 1, 2 and so on.
                        if (bParallel == true && a == iParallelLinesOffset + 2)
                        {
                            iOption = 0;
                        }
                        // Past the sixteen palette entries the step wraps to a % 15. With no
                        // restart and no comparison, series 17 arrives with iOption 16 and takes
                        // entry 2 (Red), and series 18 continues at entry 3.
                        if (iOption > 15)
                        {
                            iOption = a % 15;
                        }
                        switch (iOption)
                        {
                            case 0:
                                gpGraph.Series[a].MarkerColor = Color.Blue;
                                gpGraph.Series[a].Color = Color.Blue;
                                break;
                            case 1:
                                gpGraph.Series[a].MarkerColor = Color.DarkGreen;
                                gpGraph.Series[a].Color = Color.DarkGreen;
                                break;
                            case 2:
                                gpGraph.Series[a].MarkerColor = Color.Red;
                                gpGraph.Series[a].Color = Color.Red;
                                break;
                            case 3:
                                gpGraph.Series[a].MarkerColor = Color.Turquoise;
                                gpGraph.Series[a].Color = Color.Turquoise;
                                break;
                            case 4:
                                gpGraph.Series[a].MarkerColor = Color.Violet;
                                gpGraph.Series[a].Color = Color.Violet;
                                break;
                            case 5:
                                gpGraph.Series[a].MarkerColor = Color.Aqua;
                                gpGraph.Series[a].Color = Color.Aqua;
                                break;
                            case 6:
                                gpGraph.Series[a].MarkerColor = Color.DarkOrange;
                                gpGraph.Series[a].Color = Color.DarkOrange;
                                break;
                            case 7:
                                gpGraph.Series[a].MarkerColor = Color.Lime;
                                gpGraph.Series[a].Color = Color.Lime;
                                break;
                            case 8:
                                gpGraph.Series[a].MarkerColor = Color.CadetBlue;
                                gpGraph.Series[a].Color = Color.CadetBlue;
                                break;
                            case 9:
                                gpGraph.Series[a].MarkerColor = Color.Yellow;
                                gpGraph.Series[a].Color = Color.Yellow;
                                break;
                            case 10:
                                gpGraph.Series[a].MarkerColor = Color.Gray;
                                gpGraph.Series[a].Color = Color.Gray;
                                break;
                            case 11:
                                gpGraph.Series[a].MarkerColor = Color.Blue;
                                gpGraph.Series[a].Color = Color.Blue;
                                break;
                            case 12:
                                gpGraph.Series[a].MarkerColor = Color.DarkGreen;
                                gpGraph.Series[a].Color = Color.DarkGreen;
                                break;
                            case 13:
                                gpGraph.Series[a].MarkerColor = Color.Brown;
                                gpGraph.Series[a].Color = Color.Brown;
                                break;
                            case 14:
                                gpGraph.Series[a].MarkerColor = Color.DeepPink;
                                gpGraph.Series[a].Color = Color.DeepPink;
                                break;
                            case 15:
                                gpGraph.Series[a].MarkerColor = Color.Magenta;
                                gpGraph.Series[a].Color = Color.Magenta;
                                break;
                            default:
                                gpGraph.Series[a].MarkerColor = Color.Olive;
                                gpGraph.Series[a].Color = Color.Olive;
                                break;
                        }
                        iOption++;
                    }
                }
            }
            else if (theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Color_Scheme) == 2)
            {
                // Scheme 2: the comparison series, and each series before it other than series 0,
                // take the Parallel_Lines_Marker_Color option, read as a packed ARGB integer.
                // Every series after the comparison series is dark green. Without a comparison,
                // every series except series 0 takes the option colour.
                for (int a = 0; a < iCount; a++)
                {
                    if (a == 0)
                    {
                        gpGraph.Series[a].MarkerColor = Color.DarkRed;
                        gpGraph.Series[a].Color = Color.DarkRed;
                    }
                    else if (bLOF == true && a == iParallelLinesOffset + iLOFOffset)
                    {
                        gpGraph.Series[a].MarkerColor = Color.FromArgb(theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Parallel_Lines_Marker_Color));
                        gpGraph.Series[a].Color = Color.FromArgb(theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Parallel_Lines_Marker_Color));
                    }
                    else if (bLOF == true && a >= iParallelLinesOffset + iLOFOffset)
                    {
                        gpGraph.Series[a].MarkerColor = Color.DarkGreen;
                        gpGraph.Series[a].Color = Color.DarkGreen;
                    }
                    else
                    {
                        gpGraph.Series[a].MarkerColor = Color.FromArgb(theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Parallel_Lines_Marker_Color));
                        gpGraph.Series[a].Color = Color.FromArgb(theGraphDisplayOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Parallel_Lines_Marker_Color));
                    }
                }
            }
            else
            {
                // Any other scheme value draws every series, series 0 included, in black.
                for (int a = 0; a < iCount; a++)
                {
                    gpGraph.Series[a].MarkerColor = Color.Black;
                    gpGraph.Series[a].Color = Color.Black;
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rewrites a formatted number to match the Decimal_Separator output option. Option 0 turns
        /// every comma into a period, option 1 turns every period into a comma, and other values
        /// leave the text alone. It works on the whole string, so "1990.5-2000.5 APC = 1.25*"
        /// becomes "1990,5-2000,5 APC = 1,25*" under option 1.
        /// </summary>
        void RegionFormatValue(ref string sValue)
        {
            int iOption;
            iOption = gpHandler->getOutputOption(OutputDisplayOptions.OutputOption.Decimal_Separator);
            switch (iOption)
            {
                case 0:
                    sValue = sValue.Replace(',', '.');
                    break;
                case 1:
                    sValue = sValue.Replace('.', ',');
                    break;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Places and styles the AAPC legend based on the first legend, then fills it through
        /// SetAAPCLegendText. The font uses the handler's Font_Face text and Font_Size with the
        /// first legend's style. Font's constructor throws for a size at or below zero, and
        /// ApplyDisplayOptions calls this only after checking that its own Font_Size option is
        /// above zero.
        /// </summary>
        void UpdateAAPCLegend(int iNumJPIndex, int iNumDelayJPIndex, int iSetIndex, jpCalcData* ptheCalcData)
        {
            string sFontString;
            ElementPosition initPos = null;

            sFontString = "";
            int iFontSize;

            // Element positions are percentages of the chart, so y lands one percent below the
            // first legend's bottom. For example, a legend at Y 10 with height 30 puts the AAPC
            // legend at Y 41, with the same X, width and height.
            float x = gpGraph.Legends[0].Position.X;
            float y = (float)((double)gpGraph.Legends[0].Position.Y + (double)gpGraph.Legends[0].Position.Height + 1.0);
            int iLegendSize = (int)gpGraph.Legends[0].Position.Height;
            initPos = new ElementPosition(x, y, gpGraph.Legends[0].Position.Width, gpGraph.Legends[0].Position.Height);

            // Below a legend at a position of the user's; beside a docked legend, which is laid
            // out anew with each graph (its last position would no longer fit).
            if (gpGraph.Legends[0].Position.Auto)
            {
                gpGraph.Legends["LegendAAPC"].Position.Auto = true;
                gpGraph.Legends["LegendAAPC"].Docking = gpGraph.Legends[0].Docking;
            }
            else
            {
                gpGraph.Legends["LegendAAPC"].Position = initPos;
                gpGraph.Legends["LegendAAPC"].Docking = Docking.Right;
            }
            gpGraph.Legends["LegendAAPC"].IsDockedInsideChartArea = false;
            gpGraph.Legends["LegendAAPC"].Enabled = true;

            // new string(sbyte*) reads the face name up to its terminating zero byte.
            sFontString = new string(gpHandler->getString(GraphDisplayOptions.StringOptions.Font_Face));
            iFontSize = gpHandler->getGraphOption(GraphDisplayOptions.Option.Font_Size);

            gpGraph.Legends["LegendAAPC"].Font = new Font(sFontString, (float)iFontSize, gpGraph.Legends[0].Font.Style);

            SetAAPCLegendText(iNumJPIndex, iNumDelayJPIndex, iSetIndex, ptheCalcData);
        }

        /// <summary>
        /// Lists in the AAPC legend the engine's AAPCs of the model shown for set iSetIndex (its
        /// calc data when ptheCalcData is null): one entry per AAPC range, with the range when
        /// Show_AAPC_Ranges is on, the value to AAPC_Precision decimals and "*" when significant
        /// (AAC, the average change, for the linear model).
        /// </summary>
        void SetAAPCLegendText(int iNumJPIndex, int iNumDelayJPIndex, int iSetIndex, jpCalcData* ptheCalcData)
        {
            Legend legend = gpGraph.Legends["LegendAAPC"];
            bool bLog = gpHandler->getNumVar(jpSession.NumericVar.nvLogTransform) != 0;
            // Precision options become numeric format strings, with a negative option counted as
            // 0. Precision 2 gives "F2", so 3.14159 prints as 3.14, and precision 0 prints whole
            // numbers.
            string sFormat = "F" + Math.Max(0, gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.AAPC_Precision));
            string sRangeFormat = "F" + Math.Max(0, gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.AAPC_Ranges_Precision));
            bool bShowRanges = gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.Show_AAPC_Ranges) != 0;
            jpTable* ptheTable;
            jpTable.Model theModel;

            // When called with null (as ApplyDisplayOptions does), the calc data is taken from the
            // cohort entry at iSetIndex. An index past the end of the list leaves it null, and the
            // legend stays empty.
            if (ptheCalcData == null && iSetIndex < glstMultiViewCohorts.Count)
            {
                ptheCalcData = gpHandler->GetCalcData(glstMultiViewCohorts[iSetIndex].iTrueCohortIndex);
            }
            // Uses the same model choice as DisplayGraph: the engine table for the joinpoint
            // count, replaced by the sub-cohort's own model with that many joinpoints when the
            // entry shows a sub-cohort.
            ptheTable = ptheCalcData == null ? null : ptheCalcData->GetTable(GetModelIndexFromJoinpointIndex(iNumJPIndex));
            theModel = ptheTable == null ? null : ptheTable->GetModel();
            if (ptheCalcData != null && iSetIndex < glstMultiViewCohorts.Count && glstMultiViewCohorts[iSetIndex].iSubCohortOffset > 0)
            {
                theModel = GetShownCohort(glstMultiViewCohorts[iSetIndex]).GetModelWithJoinpoints(iNumJPIndex);
            }
            // Clearing first stops a redraw or a change of model from leaving the previous model's
            // entries behind.
            legend.CustomItems.Clear();
            if (theModel != null)
            {
                foreach (jpAAPCValue theAAPC in theModel.AAPCs)
                {
                    // bLog picks the label: AAPC for a log-transformed run, AAC otherwise. For
                    // example, estimate 1.234 at precision 1, when significant, gives "AAPC =
                    // 1.2*".
                    string sText = (bLog ? "AAPC" : "AAC") + " = " + theAAPC.AAPC.Estimate.ToString(sFormat) + (theAAPC.AAPC.bSignificant ? "*" : "");
                    if (bShowRanges)
                    {
                        // With ranges on, at range precision 0, the entry reads "2000-2010 AAPC =
                        // 1.2*".
                        sText = theAAPC.Range.Start.ToString(sRangeFormat) + "-" + theAAPC.Range.End.ToString(sRangeFormat) + " " + sText;
                    }
                    // Converted after the whole text is built, so the range bounds get the chosen
                    // separator too.
                    RegionFormatValue(ref sText);
                    // A transparent colour leaves no visible swatch, so the entry shows as text
                    // only.
                    legend.CustomItems.Add(Color.Transparent, sText);
                }
            }
            // With several cohorts shown, the AAPCs of one would be taken for all.
            legend.Enabled = gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.Show_AAPC_Legend) != 0 && legend.CustomItems.Count > 0 && glstMultiViewCohorts.Count < 2;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Draws the chosen cohorts (the multi-view list) with the chosen model. Each cohort has a
        /// block of (maximum joinpoints + 2) series: its observed values, then one series for each
        /// segment of the model's fitted line (a model with k joinpoints has k + 1 segments; the
        /// rest of the block stays empty). A segment runs from joinpoint to joinpoint through the
        /// modelled values of its observations, and the joinpoints are marked on the line. The
        /// observed series is named by the cohort, each segment by its APC (the APC legend). The
        /// footnote tells the significance mark and the final selected model.
        /// </summary>
        public void DisplayGraph()
        {
            // Session values come from the handler's session pointer; the series count per cohort
            // is read from the handler itself.
            jpSession* pSession = jpCalcHandler.GetValuesPtr(gpHandler);
            // Block size per cohort is maximum joinpoints + 2. For a maximum of 3 that is 5
            // series: the observed series plus 4 segment series, enough for a 3-joinpoint model.
            // ApplyDisplayOptions steps through the series by this same amount.
            int iSeriesPerCohort = gpHandler->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS) + 2;
            bool bLog = pSession->getNumVar(jpSession.NumericVar.nvLogTransform) != 0;
            // With more than one cohort, legend entries carry the cohort names and no final-model
            // footnote is written.
            bool bMulti = glstMultiViewCohorts.Count > 1;
            string sFootnote = "";

            // Clearing first makes the blocks start at series 0, which SetSeriesColors and
            // ApplyDisplayOptions count on.
            gpGraph.Series.Clear();
            for (int iSet = 0; iSet < glstMultiViewCohorts.Count; iSet++)
            {
                MultiView_Cohort_Storage theCohortView = glstMultiViewCohorts[iSet];
                jpCalcData.Cohort theCohort = GetShownCohort(theCohortView);
                jpCalcData* ptheCalcData = gpHandler->GetCalcData(theCohortView.iTrueCohortIndex);
                jpTable* ptheTable = ptheCalcData == null ? null : ptheCalcData->GetTable(GetModelIndexFromJoinpointIndex(theCohortView.iJoinpointIndex));
                // The model is null when there is no calc data or no table; the cohort may still
                // supply observed points.
                jpTable.Model theModel = ptheTable == null ? null : theCohortView.iSubCohortOffset > 0 ? theCohort.GetModelWithJoinpoints(theCohortView.iJoinpointIndex) : ptheTable->GetModel();

                Series pObsSeries = new Series(theCohortView.sCohortName);
                pObsSeries.ChartType = SeriesChartType.Point;
                pObsSeries.MarkerStyle = MarkerStyle.Square;
                pObsSeries.MarkerSize = 7;
                // A lone cohort's observed series shows as "Observed" in the legend.
                pObsSeries.LegendText = bMulti ? theCohortView.sCohortName : "Observed";
                // A null cohort, or one with no X array, yields an empty observed series that
                // still keeps its place in the block. Y is read with X's index, so it has to hold
                // at least as many values.
                if (theCohort != null && theCohort.X != null)
                {
                    for (int i = 0; i < theCohort.X.Length; i++)
                    {
                        pObsSeries.Points.AddXY(theCohort.X[i], theCohort.Y[i]);
                    }
                }
                gpGraph.Series.Add(pObsSeries);

                // Each block gets all of its segment series even when the model has fewer
                // segments, so every block has the same size. The spare series stay empty and out
                // of the legend.
                for (int iSeg = 0; iSeg < iSeriesPerCohort - 1; iSeg++)
                {
                    Series pSegment = new Series(theCohortView.sCohortName + " - Segment " + (iSeg + 1));
                    pSegment.ChartType = SeriesChartType.Line;
                    pSegment.BorderWidth = 2;
                    pSegment.MarkerSize = 9;
                    pSegment.IsVisibleInLegend = false;
                    // Only segments the model actually has get points and a legend entry; with no
                    // model, every segment series stays empty.
                    if (theModel != null && iSeg < theModel.Segments.Length)
                    {
                        AddSegmentPoints(pSegment, theCohort, theModel, iSeg, bLog);
                        pSegment.LegendText = (bMulti ? theCohortView.sCohortName + " " : "") + GetAPCLegendText(theModel.Segments[iSeg], bLog);
                        pSegment.IsVisibleInLegend = true;
                    }
                    gpGraph.Series.Add(pSegment);
                }

                // For a single cohort, the footnote names the final selected model: the
                // sub-cohort's own best fit when a sub-cohort is shown, otherwise the engine's. In
                // the other cases, each cohort's error is appended on its own line.
                if (ptheCalcData != null && !bMulti)
                {
                    sFootnote = "\nFinal Selected Model: " + jpOutputDisplayManager.GetJoinpointsName(theCohortView.iSubCohortOffset > 0 ? theCohort.BestFitJoinpoints : GetCalcDataBestFitJoinpointIndex(ptheCalcData)) + ".";
                }
                else if (theCohort != null && theCohort.Error != null)
                {
                    sFootnote += "\n" + theCohortView.sCohortName + ": " + theCohort.Error;
                }
            }
            // Titles[1] serves as the footnote. An alpha outside (0, 1) is shown as 0.05: a stored
            // 0.01 prints "alpha = 0.01 level." and a stored 0 prints "alpha = 0.05 level."
            if (gpGraph.Titles.Count > 1)
            {
                double dAlpha = pSession->GetNumVarValue(jpSession.NumericVar.nvAPCSigLevel);
                gpGraph.Titles[1].Text = "* Indicates that the " + (bLog ? "Annual Percent Change (APC)" : "slope") + " is significantly different from zero at the alpha = " + (dAlpha > 0 && dAlpha < 1 ? dAlpha : 0.05) + " level." + sFootnote;
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The results shown for a set: the session's cohort, or its analysis iSubCohortOffset in
        /// runs of several analyses per cohort (GetJCRDelayNonDelayName's order); null when it did not run.
        /// </summary>
        jpCalcData.Cohort GetShownCohort(MultiView_Cohort_Storage theCohortView)
        {
            // A cohort with an error is returned as is, so DisplayGraph can still print the error;
            // otherwise the sub-cohort at the entry's offset is returned.
            jpCalcData.Cohort theCohort = gpHandler->GetCohort(theCohortView.iTrueCohortIndex);
            return theCohort == null || theCohort.Error != null ? theCohort : theCohort.GetSubCohort(theCohortView.iSubCohortOffset);
        }

        /// <summary>
        /// The points of one segment: its start and end (joinpoints, or the first and last
        /// observation) and the observations between, at their modelled values. A bound that is
        /// no observation takes the model's value there; the end of a segment that is a joinpoint
        /// gets a marker, and with Show_Joinpoint_Labels its x value as label.
        /// </summary>
        void AddSegmentPoints(Series pSegment, jpCalcData.Cohort theCohort, jpTable.Model theModel, int iSeg, bool bLog)
        {
            // Observed X values come from the cohort and modelled values from theModel.Fitted;
            // both are indexed by observation, so the two arrays have to line up.
            jpLineSegment theSegment = theModel.Segments[iSeg];
            double dStart = theSegment.Range.Start, dEnd = theSegment.Range.End;
            // Array.IndexOf compares the doubles exactly. A bound equal to an observation's X
            // takes that observation's fitted value. A result of -1, such as a joinpoint at 2003.5
            // between yearly points, sends the bound to GetModelValue instead.
            int iFirst = Array.IndexOf(theCohort.X, dStart), iLast = Array.IndexOf(theCohort.X, dEnd);
            string sFormat = "F" + Math.Max(0, gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.X_Label_Precision));

            pSegment.Points.AddXY(dStart, iFirst >= 0 ? theModel.Fitted[iFirst] : GetModelValue(theModel, dStart, bLog));
            // The strict comparisons keep the two bounds, which are added separately, from being
            // added twice.
            for (int i = 0; i < theCohort.X.Length; i++)
            {
                if (theCohort.X[i] > dStart && theCohort.X[i] < dEnd)
                {
                    pSegment.Points.AddXY(theCohort.X[i], theModel.Fitted[i]);
                }
            }
            pSegment.Points.AddXY(dEnd, iLast >= 0 ? theModel.Fitted[iLast] : GetModelValue(theModel, dEnd, bLog));
            // For example, a model with 2 joinpoints has 3 segments: segments 0 and 1 end at a
            // joinpoint and get the marker, while segment 2 ends at the last observation and does
            // not.
            if (iSeg < theModel.Joinpoints.Length)
            {
                DataPoint theJoinpoint = pSegment.Points[pSegment.Points.Count - 1];
                theJoinpoint.MarkerStyle = MarkerStyle.Circle;
                if (gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.Show_Joinpoint_Labels) != 0)
                {
                    // The label uses X_Label_Precision and the decimal separator option; for
                    // example, 2003.5 at precision 1 with separator option 1 shows "2003,5".
                    string sLabel = dEnd.ToString(sFormat);
                    RegionFormatValue(ref sLabel);
                    theJoinpoint.Label = sLabel;
                }
            }
        }

        /// <summary>
        /// The model's value at x: b0 + b1 x + the sum of the slope changes times (x - tau)+,
        /// exponentiated for the log-linear model.
        /// </summary>
        static double GetModelValue(jpTable.Model theModel, double x, bool bLog)
        {
            // Coefficients hold the intercept, then the slope, then one slope change per joinpoint
            // in joinpoint order, so there must be at least 2 + Joinpoints.Length of them. For
            // example, intercept 1, slope 0.5 and one joinpoint at 5 with change -0.3 give, at x =
            // 7, 1 + 3.5 - 0.6 = 3.9.
            double dValue = theModel.Coefficients[0].Estimate + theModel.Coefficients[1].Estimate * x;
            for (int j = 0; j < theModel.Joinpoints.Length; j++)
            {
                dValue += theModel.Coefficients[2 + j].Estimate * Math.Max(0.0, x - theModel.Joinpoints[j].Estimate);
            }
            // For the log model the sum is on the log scale, and Math.Exp returns it to the data
            // scale; the example above becomes exp(3.9).
            return bLog ? Math.Exp(dValue) : dValue;
        }

        /// <summary>
        /// A segment's entry in the APC legend: its range when Show_APC_Ranges is on, its APC
        /// (the slope for the linear model) to APC_Precision decimals, and "*" when significant.
        /// </summary>
        string GetAPCLegendText(jpLineSegment theSegment, bool bLog)
        {
            // Formats mirror the AAPC legend. For example, APC 2.347 at precision 2, significant,
            // with ranges 1990 to 2000 at precision 0, gives "1990-2000 APC = 2.35*".
            string sRangeFormat = "F" + Math.Max(0, gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.APC_Ranges_Precision));
            string sText = (bLog ? "APC" : "Slope") + " = " + theSegment.APC.Estimate.ToString("F" + Math.Max(0, gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.APC_Precision))) + (theSegment.APC.bSignificant ? "*" : "");
            if (gpHandler->getGraphOption(GraphDisplayOptions.RegistryOption.Show_APC_Ranges) != 0)
            {
                sText = theSegment.Range.Start.ToString(sRangeFormat) + "-" + theSegment.Range.End.ToString(sRangeFormat) + " " + sText;
            }
            RegionFormatValue(ref sText);
            return sText;
        }


        /// <summary>
        /// Counts the distinct cohorts in the list by counting index changes from one entry to the
        /// next. A cohort's entries therefore count once only when they are adjacent: indices 0, 0,
        /// 1, 0 count as 3. JCR and delay runs compare giTrueCohortIndex, since one cohort then has
        /// an entry per analysis; other runs compare giCohortIndex.
        /// </summary>
        int GetNumberOfMultiViewCohortsSelected([MarshalAs(UnmanagedType.U1)] bool bJCR, [MarshalAs(UnmanagedType.U1)] bool bDelay)
        {
            int iCount = 0;
            // Starting at -1 makes the first entry count unless its own index is -1.
            int iIndex = -1;
            int iTempIndex = -1;

            if (glstMultiViewCohorts.Count > 0)
            {
                for (int a = 0; a < glstMultiViewCohorts.Count; a++)
                {
                    iTempIndex = glstMultiViewCohorts[a].giCohortIndex;
                    if (bJCR || bDelay)
                    {
                        iTempIndex = glstMultiViewCohorts[a].giTrueCohortIndex;
                    }
                    if (iIndex != iTempIndex)
                    {
                        iIndex = iTempIndex;
                        iCount++;
                    }
                }
            }

            GC.KeepAlive(this);
            return iCount;
        }

        /// <summary>
        /// Stores the handler and caches the comparison, delay and model flags from its session as
        /// they are at that moment; calling this again refreshes them. Delay counts only when
        /// VAR_DELAY is 1 and VAR_DELAY_TYPE is 2, and any non-zero model type counts as JCR.
        /// </summary>
        public void SetCalcHandler(jpCalcHandler* pCalcHandler)
        {
            gpHandler = pCalcHandler;

            gbComparison = gpHandler->getNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON) == 1;
            gbDelay = gpHandler->getNumVar(jpSession.NumericVar.VAR_DELAY) == 1 && gpHandler->getNumVar(jpSession.NumericVar.VAR_DELAY_TYPE) == 2;
            gbJCR = gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) != 0;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Has to run before the drawing, option and font methods, which use gpGraph without a null
        /// check.
        /// </summary>
        public void SetGraph(Chart pGraph)
        {
            gpGraph = pGraph;
        }

        /// <summary>
        /// Empties the cohort list; the chart keeps its series until the next DisplayGraph.
        /// </summary>
        public void ClearMultiViewCohorts()
        {
            glstMultiViewCohorts.Clear();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The order of calls sets the order of the series blocks and legend entries, and the first
        /// entry added drives the AAPC legend. iJoinpointIndex picks the model's joinpoint count,
        /// and an iSubCohortOffset above 0 selects a sub-cohort of iTrueCohortIndex.
        /// </summary>
        public void AddMultiViewCohort(int iCohortIndex, int iJoinpointIndex, string sCohortName, string sFullCohortName, string sItemName, string sNameWithoutJoinpoint, int iTrueCohortIndex, int iSubCohortOffset)
        {
            glstMultiViewCohorts.Add(new MultiView_Cohort_Storage(iCohortIndex, iJoinpointIndex, sCohortName, sFullCohortName, sItemName, sNameWithoutJoinpoint, iTrueCohortIndex, iSubCohortOffset));

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Puts the graph options on the drawn graph: series colours and symbols, line width,
        /// grid lines, axis scales and label decimals, the legends and the fonts. A graph whose
        /// options were never set (the option set is empty) keeps the chart's own look.
        /// </summary>
        public void ApplyDisplayOptions()
        {
            // Options are read here through pOptions, while the AAPC helpers called below read
            // theirs through gpHandler.
            GraphDisplayOptions* pOptions = Module1.GetGraphOptions(gpHandler);
            jpSession* pSession = jpCalcHandler.GetValuesPtr(gpHandler);
            int iSeriesPerCohort = gpHandler->getNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS) + 2;
            ChartArea area = gpGraph.ChartAreas[0];
            bool bAllPositive = true;

            if (pOptions->vRegistryOptions._Vec._Myfirst == null)
            {
                return;
            }
            // The marker loop steps by the block size, visiting series 0, maximum joinpoints + 2,
            // twice that, and so on: the observed series of each block.
            if (gpGraph.Series.Count > 0)
            {
                SetSeriesColors(pSession, pOptions, gbComparison);
                for (int i = 0; i < gpGraph.Series.Count; i += iSeriesPerCohort)
                {
                    SetObservedLineSymbolMarker(pOptions, gpGraph.Series[i], i, true, 0);
                }
            }
            foreach (Series series in gpGraph.Series)
            {
                // Zero or negative width and size options keep the values DisplayGraph set: border
                // 2 and marker 9 for segments, marker 7 for observed points.
                if (pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Line_Width) > 0)
                {
                    series.BorderWidth = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Line_Width);
                }
                if (pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Symbol_Size) > 0)
                {
                    series.MarkerSize = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Symbol_Size);
                }
                // bAllPositive ends true only if every point of every series, observed and fitted,
                // is above zero; a single zero or negative value keeps the axis linear.
                foreach (DataPoint point in series.Points)
                {
                    bAllPositive &= point.YValues[0] > 0;
                }
            }
            // One option drives both grids.
            area.AxisX.MajorGrid.Enabled = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Show_Grid_Lines) != 0;
            area.AxisY.MajorGrid.Enabled = area.AxisX.MajorGrid.Enabled;
            // A logarithmic axis cannot show values at or below zero.
            area.AxisY.IsLogarithmic = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Use_Log_Scale) != 0 && bAllPositive;
            area.AxisX.LabelStyle.Format = "F" + Math.Max(0, pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.X_Label_Precision));
            area.AxisY.LabelStyle.Format = "F" + Math.Max(0, pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Y_Label_Precision));
            // The angle applies only with Use_Custom_Labels; otherwise labels are reset to
            // horizontal so an earlier angle does not linger.
            area.AxisX.LabelStyle.Angle = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Use_Custom_Labels) != 0 ? pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Label_Angle) : 0;
            // Manual scaling takes the minimum, maximum and step from the options. Otherwise NaN
            // and 0 hand the range and interval back to the chart's automatic scaling, undoing any
            // earlier manual scale.
            if (pOptions->getGraphOption(GraphDisplayOptions.Option.X_Manual_Scale) != 0)
            {
                area.AxisX.Minimum = pOptions->getGraphValue(GraphDisplayOptions.Option.X_Min);
                area.AxisX.Maximum = pOptions->getGraphValue(GraphDisplayOptions.Option.X_Max);
                area.AxisX.Interval = pOptions->getGraphValue(GraphDisplayOptions.Option.X_Step);
            }
            else
            {
                area.AxisX.Minimum = double.NaN;
                area.AxisX.Maximum = double.NaN;
                area.AxisX.Interval = 0;
            }
            if (pOptions->getGraphOption(GraphDisplayOptions.Option.Y_Manual_Scale) != 0)
            {
                area.AxisY.Minimum = pOptions->getGraphValue(GraphDisplayOptions.Option.Y_Min);
                area.AxisY.Maximum = pOptions->getGraphValue(GraphDisplayOptions.Option.Y_Max);
                area.AxisY.Interval = pOptions->getGraphValue(GraphDisplayOptions.Option.Y_Step);
            }
            else
            {
                // Y_Min_Zero is ignored when the axis was made logarithmic above.
                area.AxisY.Minimum = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Y_Min_Zero) != 0 && !area.AxisY.IsLogarithmic ? 0 : double.NaN;
                area.AxisY.Maximum = double.NaN;
                area.AxisY.Interval = 0;
            }

            // Legend locations: 0 right, 1 left, 2 top, 3 bottom, 4 at the given percent position.
            Legend legend = gpGraph.Legends[0];
            legend.Enabled = pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Show_APC_Legend) != 0;
            switch (pOptions->getGraphOption(GraphDisplayOptions.RegistryOption.Legend_Location))
            {
                case 1: legend.Docking = Docking.Left; legend.Position.Auto = true; break;
                case 2: legend.Docking = Docking.Top; legend.Position.Auto = true; break;
                case 3: legend.Docking = Docking.Bottom; legend.Position.Auto = true; break;
                case 4:
                    // The position comes from Legend_X and Legend_Y as percentages. Width and
                    // height keep the legend's current values, or 20 percent each when those are
                    // not positive. UpdateAAPCLegend later reads Position.Auto to decide where the
                    // AAPC legend goes.
                    legend.Position = new ElementPosition((float)pOptions->getGraphValue(GraphDisplayOptions.Option.Legend_X), (float)pOptions->getGraphValue(GraphDisplayOptions.Option.Legend_Y), legend.Position.Width > 0 ? legend.Position.Width : 20, legend.Position.Height > 0 ? legend.Position.Height : 20);
                    break;
                default: legend.Docking = Docking.Right; legend.Position.Auto = true; break;
            }

            // Titles[0] uses the title font options and Titles[1] (the footnote) uses the footnote
            // options. An absent title is passed as null and skipped by SetFont.
            SetFont(gpGraph.Titles.Count > 0 ? gpGraph.Titles[0] : null, pOptions, GraphDisplayOptions.StringOptions.Titles_Font_Face, GraphDisplayOptions.Option.Titles_Font_Size, GraphDisplayOptions.Option.Titles_Font_Style);
            SetFont(gpGraph.Titles.Count > 1 ? gpGraph.Titles[1] : null, pOptions, GraphDisplayOptions.StringOptions.Footnotes_Font_Face, GraphDisplayOptions.Option.Footnotes_Font_Size, GraphDisplayOptions.Option.Footnotes_Font_Style);
            // The AAPC legend is repositioned and given a font only when a legend font is set;
            // otherwise only its entries are rebuilt. Both paths use entry 0's joinpoint count and
            // set index 0, since the AAPC legend shows only with a single cohort.
            if (pOptions->getGraphOption(GraphDisplayOptions.Option.Font_Size) > 0 && pOptions->getString(GraphDisplayOptions.StringOptions.Font_Face) != null)
            {
                legend.Font = new Font(new string(pOptions->getString(GraphDisplayOptions.StringOptions.Font_Face)), pOptions->getGraphOption(GraphDisplayOptions.Option.Font_Size), (FontStyle)pOptions->getGraphOption(GraphDisplayOptions.Option.Font_Style));
                if (glstMultiViewCohorts.Count > 0)
                {
                    UpdateAAPCLegend(glstMultiViewCohorts[0].iJoinpointIndex, glstMultiViewCohorts[0].iJoinpointIndex, 0, null);
                }
            }
            else if (glstMultiViewCohorts.Count > 0)
            {
                SetAAPCLegendText(glstMultiViewCohorts[0].iJoinpointIndex, glstMultiViewCohorts[0].iJoinpointIndex, 0, null);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gives a title the font from three options. An absent title, a null or empty face name
        /// (first byte zero), or a size not above zero leaves its font unchanged. The style option
        /// is cast straight to FontStyle, so its bits follow that enum: 1 bold, 2 italic, 4
        /// underline, 8 strikeout.
        /// </summary>
        void SetFont(Title title, GraphDisplayOptions* pOptions, GraphDisplayOptions.StringOptions eFace, GraphDisplayOptions.Option eSize, GraphDisplayOptions.Option eStyle)
        {
            sbyte* sFace = pOptions->getString(eFace);
            if (title != null && sFace != null && *sFace != 0 && pOptions->getGraphValue(eSize) > 0)
            {
                title.Font = new Font(new string(sFace), (float)pOptions->getGraphValue(eSize), (FontStyle)pOptions->getGraphOption(eStyle));
            }
        }

        /// <summary>
        /// Rescales the chart's fonts after the Font_Size option changes.
        /// </summary>
        public void UpdateFontSizes()
        {
            UpdateSpecificFontSizes(gpGraph);
        }

        /// <summary>
        /// Sets the titles, axis titles, first legend and series labels to their base sizes
        /// scaled by the graph's font size option (the base sizes are for a 10 point setting),
        /// keeping each font's face and style.
        /// </summary>
        void UpdateSpecificFontSizes(Chart pGraph)
        {
            float fScale = 1.0f;

            // A null handler, or a size option not above zero, keeps a scale of 1, meaning the
            // base sizes.
            if (gpHandler != null && gpHandler->getGraphOption(GraphDisplayOptions.Option.Font_Size) > 0)
            {
                // For example, size 12 gives a scale of 1.2, so the main title becomes 9.75 times
                // 1.2 = 11.7 points and the axis titles 8.25 times 1.2 = 9.9 points.
                fScale = gpHandler->getGraphOption(GraphDisplayOptions.Option.Font_Size) / 10.0f;
            }
            if (pGraph.ChartAreas.Count > 0)
            {
                pGraph.ChartAreas[0].AxisX.TitleFont = new Font(pGraph.ChartAreas[0].AxisX.TitleFont.FontFamily, FONT_AXIS_X_TITLE_BASE_SIZE * fScale, pGraph.ChartAreas[0].AxisX.TitleFont.Style);
                pGraph.ChartAreas[0].AxisY.TitleFont = new Font(pGraph.ChartAreas[0].AxisY.TitleFont.FontFamily, FONT_AXIS_Y_TITLE_BASE_SIZE * fScale, pGraph.ChartAreas[0].AxisY.TitleFont.Style);
            }
            if (pGraph.Titles.Count > 0)
            {
                pGraph.Titles[0].Font = new Font(pGraph.Titles[0].Font.FontFamily, FONT_TITLE_0_BASE_SIZE * fScale, pGraph.Titles[0].Font.Style);
            }
            if (pGraph.Titles.Count > 1)
            {
                pGraph.Titles[1].Font = new Font(pGraph.Titles[1].Font.FontFamily, FONT_TITLE_1_BASE_SIZE * fScale, pGraph.Titles[1].Font.Style);
            }
            if (pGraph.Legends.Count > 0)
            {
                pGraph.Legends[0].Font = new Font(pGraph.Legends[0].Font.FontFamily, FONT_LEGENDS_0_BASE_SIZE * fScale, pGraph.Legends[0].Font.Style);
            }
            // Series fonts size the data point labels, such as the joinpoint labels
            // AddSegmentPoints sets.
            foreach (Series s in pGraph.Series)
            {
                s.Font = new Font(s.Font.FontFamily, FONT_SERIES_BASE_SIZE * fScale, s.Font.Style);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The graph and the handler belong to the output form, so they are only let go here.
        /// </summary>
        void ReleaseResources()
        {
            glstColors.Clear();
            glstMarkers.Clear();
            glstMultiViewCohorts.Clear();
            // After this, SetGraph and SetCalcHandler have to run again before any method that
            // uses the chart or the handler.
            gpGraph = null;
            gpHandler = null;
        }

        /// <summary>
        /// Number of model variants per delay group: 3 for model type 6, 2 for types 3, 4 and 5,
        /// and 1 otherwise. GetJCRDelayNonDelayName and GetJCRDelayNonDelayValues subtract 1 from
        /// it and branch on the result.
        /// </summary>
        public int GetCohortOffsetForJCR()
        {
            int iOffset = 1;
            if (gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 6)
            {
                iOffset = 3;
            }
            else if (gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 5 ||
                    gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 4 ||
                    gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 3)
            {
                iOffset = 2;
            }

            GC.KeepAlive(this);
            return iOffset;
        }

        /// <summary>
        /// Maps a variant index to its title. Index 0 gives the jump title (the CR title for model
        /// types 2 and 5), index 1 the CR title (the standard-model title for types 4 and 5), and
        /// index 2 the standard-model title; any other index gives an empty string. For example,
        /// for type 5, indices 0 and 1 give the CR and standard titles.
        /// </summary>
        public string GetJCRName(int iJCRIndex)
        {
            string sName = "";
            switch (iJCRIndex)
            {
                case 0:  //jump
                    sName = new string(OUTPUT_GRAPH_MGR_TITLE_JUMP_MODEL);
                    if (gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 2 || gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 5) //Continuous regression: add no jumps models
                    {
                        sName = new string(OUTPUT_GRAPH_MGR_TITLE_CR_MODEL);
                    }
                    break;
                case 1:  //cr (continuous regression)
                    sName = new string(OUTPUT_GRAPH_MGR_TITLE_CR_MODEL);

                    if (gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 4 || gpHandler->getNumVar(jpSession.NumericVar.VAR_MODEL_TYPE) == 5)
                    {
                        sName = new string(OUTPUT_GRAPH_MGR_TITLE_STANDARDMODEL);
                    }

                    break;
                case 2:  //3rd indx - standard
                    sName = new string(OUTPUT_GRAPH_MGR_TITLE_STANDARDMODEL);
                    break;
            }
            GC.KeepAlive(this);
            return sName;
        }

        /// <summary>
        /// Names a combined index: the first group of indices are delay variants and the next group
        /// are non-delay ones, each group as large as GetCohortOffsetForJCR. For model type 4 (2
        /// per group), the indices give 0 delay jump, 1 delay standard, 2 non-delay jump and 3
        /// non-delay standard. An index past both groups, or a negative one, gives an empty string.
        /// </summary>
        public string GetJCRDelayNonDelayName(int iJCRDelayIndex)
        {
            string sName = "";

            int iSubCohortOffset = GetCohortOffsetForJCR() - 1;
            switch (iSubCohortOffset)
            {
                case 0:
                    switch (iJCRDelayIndex)
                    {
                        case 0:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(0);
                            break;
                        case 1:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(0);
                            break;
                    }
                    break;
                case 1:
                    switch (iJCRDelayIndex)
                    {
                        case 0:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(0);
                            break;
                        case 1:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(1);
                            break;
                        case 2:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(0);
                            break;
                        case 3:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(1);
                            break;
                    }
                    break;
                case 2:
                    switch (iJCRDelayIndex)
                    {
                        case 0:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(0);
                            break;
                        case 1:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(1);
                            break;
                        case 2:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_DELAY) + " ") + GetJCRName(2);
                            break;
                        case 3:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(0);
                            break;
                        case 4:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(1);
                            break;
                        case 5:
                            sName = (new string(OUTPUT_GRAPH_MGR_TITLE_NONDELAY) + " ") + GetJCRName(2);
                            break;
                    }
                    break;
            }

            GC.KeepAlive(this);
            return sName;
        }

        /// <summary>
        /// Decodes the same combined index as GetJCRDelayNonDelayName into a delay or non-delay
        /// flag plus the variant index for GetJCRName, so the two methods stay in step. For
        /// example, with 3 variants per group, index 4 gives non-delay, variant 1. The outputs are
        /// reset first (false, false, -1), so on a false return, such as index 2 with one variant,
        /// the caller sees those defaults. All three pointers have to be valid.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetJCRDelayNonDelayValues(int iJCRDelayIndex, bool* bDelay, bool* bNonDelay, int* iJCRIndex)
        {
            bool bOut = false;
            int iSubCohortOffset = GetCohortOffsetForJCR() - 1;

            *bDelay = false;
            *bNonDelay = false;
            *iJCRIndex = -1;
            switch (iJCRDelayIndex)
            {
                case 0:
                    if (iSubCohortOffset == 0)
                    {
                        *bDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 1)
                    {
                        *bDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 2)
                    {
                        *bDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    break;
                case 1:
                    if (iSubCohortOffset == 0)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 1)
                    {
                        *bDelay = true;
                        *iJCRIndex = 1;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 2)
                    {
                        *bDelay = true;
                        *iJCRIndex = 1;
                        bOut = true;
                    }
                    break;
                case 2:
                    if (iSubCohortOffset == 1)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 2)
                    {
                        *bDelay = true;
                        *iJCRIndex = 2;
                        bOut = true;
                    }
                    break;
                case 3:
                    if (iSubCohortOffset == 1)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 1;
                        bOut = true;
                    }
                    else if (iSubCohortOffset == 2)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 0;
                        bOut = true;
                    }
                    break;
                case 4:
                    if (iSubCohortOffset == 2)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 1;
                        bOut = true;
                    }
                    break;
                case 5:
                    if (iSubCohortOffset == 2)
                    {
                        *bNonDelay = true;
                        *iJCRIndex = 2;
                        bOut = true;
                    }
                    break;
            }

            return bOut;
        }

        /// <summary>
        /// Dispose pattern: a true argument releases the lists and references, while false does
        /// nothing here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// SuppressFinalize tells the runtime that no finalization is needed once the object is
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
