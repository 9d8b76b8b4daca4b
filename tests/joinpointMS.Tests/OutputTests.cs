/*
 * Makes engine results in process and shows them in frmOutput. Run builds a session from generated
 * crude rates by sex, executes it to a temporary output file as the progress window would, deletes
 * the session and reads the file back into a calc handler. The tests then change the cohort, the
 * model or the options and compare the chart and grid columns with the handler's cohorts and
 * models, with AssertGraphShows as the shared chart check. Dialogs opened from the window are
 * filled in and closed by a timer or by WithModals. Each test disposes its windows and deletes its
 * temporary files in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using joinpoint_MS;
using Xunit;
using static TestSupport;

// The output window: each cohort's graph and tables from the engine's results, the choice of
// cohort and model, the display options.
public unsafe class OutputTests
{
    /// <summary>
    /// A crude rate run by sex (1975-2015, 1% noise), ln(rate) changing slope once at the sex's
    /// year, executed as frmProgress's worker does and read back as the output window is given it.
    /// </summary>
    private static jpCalcHandler* Run(out string sOutput, jpSession.ModelSelection eSelection, params double[][] vCohorts)
    {
        // The version with no setup step.
        return Run(out sOutput, eSelection, null, vCohorts);
    }

    /// <summary>
    /// A setup step lets a test change the session after the crude-rate settings are applied and
    /// before the run.
    /// </summary>
    private delegate void Setup(jpSession* s);

    private static jpCalcHandler* Run(out string sOutput, jpSession.ModelSelection eSelection, Setup setup, params double[][] vCohorts)
    {
        // The first number of each cohort array is the year where the slope changes; the tests
        // expect joinpoint estimates at 1990 and 2002 from arrays that start with those years.
        jpSession* s = SessionFromLines(CrudeRatesBySex(11, vCohorts));
        SetCrudeRatesBySex(s, eSelection, 2, 49);
        if (setup != null)
        {
            setup(s);
        }
        sOutput = TempFileName(".jpo");
        // Must succeed, or there is no output file to read.
        Assert.True(ExecuteAsProgressDoes(s, sOutput, 2, out _, out _));
        // The session is deleted once the run is done, so everything the window shows comes from
        // the output file alone.
        jpSession.Delete(s);
        // The handler is read from the output file, as the output window receives it.
        return jpCalcHandler.ReadOutputFile(Module1.StringToChars(sOutput), null);
    }

    private static T Find<T>(Control form, string sName) where T : Control
    {
        // Controls.Find with true searches nested containers too; Single throws when the name
        // matches no control or more than one.
        return (T)form.Controls.Find(sName, true).Single();
    }

    /// <summary>The observed series and the fitted line's segments of the cohort shown.</summary>
    private static void AssertGraphShows(frmOutput output, jpCalcData.Cohort c, jpTable.Model m)
    {
        Chart graph = Field<Chart>(output, "jpGraph");
        // Series 0 holds the observed points; the later series that have points are the fitted
        // segments.
        Assert.Equal(c.X, graph.Series[0].Points.Select(p => p.XValue));
        Assert.Equal(c.Y, graph.Series[0].Points.Select(p => p.YValues[0]));
        List<Series> segments = graph.Series.Skip(1).Where(sr => sr.Points.Count > 0).ToList();
        // A model with k joinpoints has k + 1 segments: 1 joinpoint gives 2 segments, and 2
        // joinpoints give 3.
        Assert.Equal(m.NumJoinpoints + 1, segments.Count);
        for (int j = 0; j < m.NumJoinpoints; j++)
        {
            // Each segment ends at its joinpoint, marked with a circle, and the next segment
            // starts at the same x, so the fitted line has no gap.
            DataPoint joinpoint = segments[j].Points.Last();
            Assert.Equal(m.Joinpoints[j].Estimate, joinpoint.XValue);
            Assert.Equal(MarkerStyle.Circle, joinpoint.MarkerStyle);
            Assert.Equal(joinpoint.XValue, segments[j + 1].Points[0].XValue);
        }
        // Only points at observed x values are compared with the fitted values; a joinpoint point
        // at a year with no observation is skipped.
        foreach (DataPoint p in segments.SelectMany(sr => sr.Points).Where(p => c.X.Contains(p.XValue)))
        {
            Assert.Equal(m.Fitted[Array.IndexOf(c.X, p.XValue)], p.YValues[0]);
        }
        // The first segment's legend, cut at "APC", begins with the estimate at one decimal, for
        // example "APC = 2.9" for 2.93.
        Assert.StartsWith("APC = " + m.Segments[0].APC.Estimate.ToString("F1"), segments[0].LegendText.Substring(segments[0].LegendText.IndexOf("APC")));
    }

    /// <summary>Closes the first form of the given title that is not the dialog itself, and returns its text.</summary>
    private static string CloseMessage(string sTitle)
    {
        // Form.ActiveForm is added because a message box need not be listed in
        // Application.OpenForms, and dlgDisplayOptions is excluded because the title filter could
        // otherwise match it.
        Form message = Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).FirstOrDefault(f => f != null && f.Text == sTitle && !(f is dlgDisplayOptions));
        // Mono's message box draws its text, which it keeps in a field of its own.
        string sText = message == null ? null : string.Join(" ", message.Controls.Cast<Control>().Select(ctl => ctl.Text)
            .Concat(message.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(message))));
        if (message != null)
        {
            message.Close();
        }
        return sText;
    }

    [Fact]
    public void TheOutputWindowShowsTheEnginesResultsForTheCohortAndModelChosen()
    {
        string sOutput;
        jpCalcHandler* h = Run(out sOutput, jpSession.ModelSelection.PermutationTest, new[] { 1990.0, 0.03, -0.02 }, new[] { 2002.0, 0.01, 0.04 });
        frmMain main = new frmMain(new string[0]);
        frmOutput output = new frmOutput(main.GetNextFileIndex(), main, h, sOutput, true, 1.0);
        try
        {
            output.Show();
            // DoEvents handles the pending messages, so the shown window has filled its lists
            // before they are read.
            Application.DoEvents();
            ListBox lstCohorts = Find<ListBox>(output, "lstCohorts");
            ListBox lstModels = Find<ListBox>(output, "lstModels");
            // One cohort per sex value, listed in order.
            Assert.Equal(new[] { "1", "2" }, lstCohorts.Items.Cast<string>());

            // The first cohort with its final selected model (1 joinpoint at 1990).
            jpCalcData.Cohort c = h->GetCohort(0);
            jpTable.Model m = c.BestModel;
            Assert.Equal(1990.0, m.Joinpoints[0].Estimate);
            // The best model is selected first, and its list item carries the label "Final
            // Selected Model".
            Assert.Equal("1 JP (Final Selected Model)", lstModels.SelectedItem);
            AssertGraphShows(output, c, m);
            // X values are shown with no decimals and fitted values with three, for example 1975
            // as "1975" and 0.01234 as "0.012".
            Assert.Equal(c.X.Select(x => x.ToString("F0")), Column(output, "dgvDataGrid", (int)jpOutputDisplayManager.DataGridCols.DGC_XValue));
            Assert.Equal(m.Fitted.Select(y => y.ToString("F3")), Column(output, "dgvDataGrid", (int)jpOutputDisplayManager.DataGridCols.DGC_ModelYValue));
            // Each APC is shown with one decimal, followed by "*" when it is significant: 3.04
            // significant shows as "3.0*".
            Assert.Equal(m.Segments.Select(sg => sg.APC.Estimate.ToString("F1") + (sg.APC.bSignificant ? "*" : "")), Column(output, "dgvTrdAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_APC));
            Assert.Equal(m.AAPCs.Select(a => a.AAPC.Lower.ToString("F1")), Column(output, "dgvTrdAAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_CILow));
            Assert.Equal(new[] { "1990" }, Column(output, "dgvMEEstimatedJoinpointsGrid", (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_JPEst));
            Assert.Equal(m.SSE.ToString("F6"), Column(output, "dgvMEModelStatGrid", (int)jpOutputDisplayManager.MEstTabStatCols.MStatCol_SSE).Single());
            // One row per permutation test, showing the number of permutations.
            Assert.Equal(c.PermutationTests.Select(t => t.iNumPermutations.ToString()), Column(output, "dgvPermTestGrid", (int)jpOutputDisplayManager.BFGridPermTestCols.PTC_NumPerms));

            // The other cohort: its own data, its final model (1 joinpoint at 2002) and numbers.
            lstCohorts.SelectedIndex = 1;
            c = h->GetCohort(1);
            m = c.BestModel;
            Assert.Equal(2002.0, m.Joinpoints[0].Estimate);
            AssertGraphShows(output, c, m);
            Assert.Equal(m.Segments.Select(sg => sg.APC.Estimate.ToString("F1") + (sg.APC.bSignificant ? "*" : "")), Column(output, "dgvTrdAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_APC));

            // Another model of that cohort: two joinpoints, in the graph and the tables.
            lstModels.SelectedIndex = 2;
            // Item 2 of the model list is the model with two joinpoints, so index and joinpoint
            // count match here.
            m = c.GetModelWithJoinpoints(2);
            AssertGraphShows(output, c, m);
            Assert.Equal(m.Joinpoints.Select(j => j.Upper.ToString("F0")), Column(output, "dgvMEEstimatedJoinpointsGrid", (int)jpOutputDisplayManager.MEstTabJPCols.JPCol_CIHigh));
            // Three APC rows: two joinpoints make three segments.
            Assert.Equal(3, Column(output, "dgvTrdAPCGrid", 0).Count);

            // Display options: a bad number of decimal places gets the dialog's message and
            // changes nothing; 3 decimal places then apply to the APC table.
            // The clicks are posted, so that the timer goes on while the message is shown.
            string sMessage = null;
            int iTicks = 0;
            // This timer also ticks on the UI thread, inside the modal loop that
            // OnDisplayOptionsClick runs until the dialog closes.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                dlgDisplayOptions dlg = Application.OpenForms.OfType<dlgDisplayOptions>().FirstOrDefault();
                if (dlg == null)
                {
                    // Ticks before the dialog opens are not counted.
                    return;
                }
                iTicks++;
                if (iTicks == 1)
                {
                    Find<TextBox>(dlg, "txtAPCDPlaces").Text = "x";
                    // The click is posted rather than made, so the tick returns before the
                    // validation message starts its own modal loop and later ticks can still find
                    // that message.
                    dlg.BeginInvoke((Action)(() => Find<Button>(dlg, "btnOk").PerformClick()));
                }
                else if (sMessage == null && iTicks < 50)
                {
                    // Polls for the message until it is found or 49 ticks have passed, about five
                    // seconds at 100 ms.
                    sMessage = CloseMessage("Display Options");
                }
                else
                {
                    // The last tick enters a valid value and clicks OK again, which closes the
                    // dialog and lets OnDisplayOptionsClick return.
                    timer.Stop();
                    Find<TextBox>(dlg, "txtAPCDPlaces").Text = "3";
                    dlg.BeginInvoke((Action)(() => Find<Button>(dlg, "btnOk").PerformClick()));
                }
            };
            timer.Start();
            output.OnDisplayOptionsClick();
            // Stopped again in case the dialog closed before the last branch ran.
            timer.Stop();
            Assert.Contains("whole number from 0 to 10", sMessage);
            // With 3 decimal places, 3.0412 significant shows as "3.041*".
            Assert.Equal(m.Segments.Select(sg => sg.APC.Estimate.ToString("F3") + (sg.APC.bSignificant ? "*" : "")), Column(output, "dgvTrdAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_APC));
        }
        finally
        {
            // Disposed in this order: the output window, any forms still open, then the main
            // window; the output file is deleted last.
            output.Dispose();
            DisposeOpenForms();
            main.Dispose();
            File.Delete(sOutput);
        }
    }

    [Fact]
    public void AFailedCohortShowsWhyAndTheAAPCsFollowNewRanges()
    {
        string sOutput;
        // The second cohort has a zero count, which the log-linear model cannot take.
        jpCalcHandler* h = Run(out sOutput, jpSession.ModelSelection.BIC,
            new[] { 1990.0, 0.03, -0.02 }, new[] { 2002.0, 0.0, -1000.0 });
        string sSaved = TempFileName(".jpo");
        frmMain main = new frmMain(new string[0]);
        frmOutput output = new frmOutput(main.GetNextFileIndex(), main, h, sOutput, true, 1.0);
        try
        {
            // The second cohort failed in the engine, so choosing it must show the reason and no
            // numbers.
            Find<ListBox>(output, "lstCohorts").SelectedIndex = 1;
            string sError = h->GetCohort(1).Error;
            Assert.False(string.IsNullOrEmpty(sError));
            // No series of the chart has points for a failed cohort.
            Assert.Empty(Field<Chart>(output, "jpGraph").Series.Where(sr => sr.Points.Count > 0));
            Assert.Contains(sError, Find<Label>(output, "lblDataTabBadCohortFootnote").Text);
            Assert.Equal(0, Find<DataGridView>(output, "dgvTrdAPCGrid").RowCount);

            // A custom AAPC range inside one segment: its AAPC is that segment's APC. The AAPC
            // legend of the graph lists the engine's AAPCs.
            jpSession* pSession = jpCalcHandler.GetValuesPtr(h);
            // These ranges belong to the session held inside the handler, so the change is seen by
            // later AAPC calculations that read this session.
            jpAAPCRanges* pRanges = pSession->GetAAPCRanges();
            pRanges->iNumCustomRanges = 1;
            pRanges->adCustomStart[0] = 1995;
            // With the joinpoint at 1990, the range 1995 to 2005 lies inside the second segment,
            // which is why Segments[1] is compared below.
            pRanges->adCustomEnd[0] = 2005;
            jpCalcData.Cohort c = h->GetCohort(0);
            jpTable.Model m = c.BestModel;
            // Computes the AAPCs directly from the model, the cohort's x values and the session,
            // and takes the single custom one.
            jpAAPCValue aapc = BestJPRegModel_ModelOutput.AAPCs(m, c.X, pSession).Single(a => a.eRangeType == jpAAPCValue.RangeType.Custom);
            Assert.True(aapc.bWithinOneSegment);
            // The two values are compared to 9 decimal places.
            Assert.Equal(m.Segments[1].APC.Estimate, aapc.AAPC.Estimate, 9);
            Assert.Equal(m.Segments[1].APC.Lower, aapc.AAPC.Lower, 9);
            // Choosing cohort 0 again redraws the graph and its AAPC legend.
            Find<ListBox>(output, "lstCohorts").SelectedIndex = 0;
            Legend legendAAPC = Field<Chart>(output, "jpGraph").Legends["LegendAAPC"];
            // Each legend item reads "start-end AAPC = estimate", with "*" when significant: 2000
            // to 2010 with 1.24 not significant reads "2000-2010 AAPC = 1.2".
            Assert.Equal(m.AAPCs.Select(a => a.Range.Start.ToString("F0") + "-" + a.Range.End.ToString("F0") + " AAPC = " + a.AAPC.Estimate.ToString("F1") + (a.AAPC.bSignificant ? "*" : "")),
                legendAAPC.CustomItems.Select(item => item.Name));

            // The range made 1999-2003 in the output's AAPC dialog, then Save As and reopen: its row stays.
            WithModals(() => output.OnDefineAAPCsClick(), dlg =>
            {
                Field<TextBox>(dlg, "txtCRStart1").Text = "1999";
                Field<TextBox>(dlg, "txtCREnd1").Text = "2003";
                Field<Button>(dlg, "btnOK").PerformClick();
            });
            List<string> vsRows = Column(output, "dgvTrdAAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_LowerEnd);
            Assert.Contains("1999", vsRows);
            // WriteOutputFile is private, so it is reached through Call; it must report success.
            Assert.True((bool)Call(output, "WriteOutputFile", sSaved));
            // The reopened window is built from the saved file alone, and the using block disposes
            // it.
            using (frmOutput reopened = new frmOutput(main.GetNextFileIndex(), main, jpCalcHandler.ReadOutputFile(Module1.StringToChars(sSaved), null), sSaved, false, 1.0))
            {
                // The AAPC rows, custom range included, come back the same from the saved file.
                Assert.Equal(vsRows, Column(reopened, "dgvTrdAAPCGrid", (int)jpOutputDisplayManager.TrdAPCCols.APCCol_LowerEnd));
            }
        }
        finally
        {
            output.Dispose();
            DisposeOpenForms();
            main.Dispose();
            File.Delete(sOutput);
            File.Delete(sSaved);
        }
    }

    [Fact]
    public void AComparisonRunOfJumpModelsShowsEachAnalysisTheJumpAndTheParallelismTest()
    {
        string sOutput;
        // Jump model with the standard analysis (model type 4), cohorts compared pairwise.
        jpCalcHandler* h = Run(out sOutput, jpSession.ModelSelection.BIC, s =>
        {
            s->SetNumVar(jpSession.NumericVar.VAR_MODEL_TYPE, 4);
            s->SetNumVar(jpSession.NumericVar.nvJumpLocation, 1998);
            s->SetNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON, 1);
        }, new[] { 1990.0, 0.03, -0.02 }, new[] { 1990.0, 0.03, 0.02 });
        frmMain main = new frmMain(new string[0]);
        frmOutput output = new frmOutput(main.GetNextFileIndex(), main, h, sOutput, true, 1.0);
        try
        {
            ListBox lstCohorts = Find<ListBox>(output, "lstCohorts");
            // Each cohort appears twice, first as the jump variant and then as the standard
            // variant, and the first item is selected.
            Assert.Equal(new[] { "1 - Jump Model", "1 - Standard Model", "2 - Jump Model", "2 - Standard Model" }, lstCohorts.Items.Cast<string>());
            jpTable.Model m = h->GetCohort(0).BestModel;
            Assert.Equal(new[] { "1998" }, Column(output, "dgvMEJumpGrid", (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_JumpPoint));
            // The jump value and the CompRatio value are shown with four decimals, followed by "*"
            // when significant.
            Assert.Equal(new[] { m.Jump.Value.Estimate.ToString("F4") + (m.Jump.Value.bSignificant ? "*" : "") }, Column(output, "dgvMEJumpGrid", (int)jpOutputDisplayManager.MEstTabJumpCols.JumpCol_JumpVal));
            Assert.Equal(new[] { m.CompRatio.Value.Estimate.ToString("F4") + (m.CompRatio.Value.bSignificant ? "*" : "") }, Column(output, "dgvMECompRatioGrid", (int)jpOutputDisplayManager.MEstTabCompRCols.CompRCol_Ratio));

            // The standard analysis of the same cohort: its own model, no jump.
            lstCohorts.SelectedIndex = 1;
            // Sub-cohort 1 is the standard variant, which is list item 1.
            jpCalcData.Cohort std = h->GetCohort(0).GetSubCohort(1);
            Assert.Equal("Standard Model", std.Variant);
            AssertGraphShows(output, std, std.BestModel);
            Assert.Equal(std.BestModel.SSE.ToString("F6"), Column(output, "dgvMEModelStatGrid", (int)jpOutputDisplayManager.MEstTabStatCols.MStatCol_SSE).Single());
            // The standard variant has no jump, so its jump grid is empty.
            Assert.Equal(0, Find<DataGridView>(output, "dgvMEJumpGrid").RowCount);

            // The Comparison tab: the engine's parallelism and coincidence tests of the pair.
            object[] parallel = h->GetResults().Tables["Comparison"].Single(r => (string)r[2] == "Parallel");
            DataGridView grid = Find<DataGridView>(output, "dgvComparisonTestGrid");
            // The column after CTCCol_Count + 1 holds the test's name, and the row whose name is
            // "Parallel" is the one checked.
            int iRow = Column(output, "dgvComparisonTestGrid", (int)jpOutputDisplayManager.BFGridComparisonTestCols.CTCCol_Count + 2).IndexOf("Parallel");
            Assert.Equal(2, grid.RowCount);
            // Element 7 of the engine row is shown with four decimals and gets "*" when element 9
            // is "Rejected".
            Assert.Equal(((double)parallel[7]).ToString("F4") + ((string)parallel[9] == "Rejected" ? "*" : ""), grid[(int)jpOutputDisplayManager.BFGridComparisonTestCols.CTC_PVal, iRow].Value);
            Assert.Equal(parallel[4].ToString(), grid[(int)jpOutputDisplayManager.BFGridComparisonTestCols.CTC_NumerDF, iRow].Value);
            // The decision column, after CTCCol_Count + 2, shows the engine's decision for the
            // parallelism test.
            Assert.Equal("Rejected", grid[(int)jpOutputDisplayManager.BFGridComparisonTestCols.CTCCol_Count + 3, iRow].Value);
        }
        finally
        {
            output.Dispose();
            DisposeOpenForms();
            main.Dispose();
            File.Delete(sOutput);
        }
    }
}
