/*
 * Checks printing from end to end: dlgPrintOptions writes its choices into an unmanaged
 * jpPrintOptions, and the output and session forms open frmReportCohort modally with their results
 * bound as named report data sources. Because these windows block the test thread, WinForms timers
 * firing on the modal message loop click through the options dialog, copy the report's data
 * sources and close the report; ReportDataSets wraps that pattern. The assertions then compare the
 * copied rows with the cohorts and models in jpCalcHandler, redoing the text formatting such as
 * two decimals with a significance star.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using joinpoint_MS;
using Microsoft.Reporting.WinForms;
using ReportDataSources;
using Xunit;
using static TestSupport;

// Print: the print options dialog fills jpPrintOptions; a session or an output goes to the report
// window (frmReportCohort) as its data sets.
public unsafe class PrintTests
{
    private static string WriteData()
    {
        // Six yearly rates as tab-separated text, one header row and then one row per year.
        return WriteTempFile("Year\tRate\n2000\t10.5\n2001\t11.0\n2002\t11.9\n2003\t12.2\n2004\t13.8\n2005\t14.1\n");
    }

    /// <summary>Runs show (which opens the report window modally) and returns the window's data sets.</summary>
    private static Dictionary<string, object> ReportDataSets(Action show)
    {
        Dictionary<string, object> dataSets = new Dictionary<string, object>();
        // The tick runs on the message loop that the modal report keeps pumping, so it can read
        // and close the window while show() is still blocked.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            frmReportCohort report = Application.OpenForms.OfType<frmReportCohort>().FirstOrDefault();
            // Requiring Visible delays the read until the report is shown; until then the timer
            // keeps ticking.
            if (report != null && report.Visible)
            {
                timer.Stop();
                // Unnamed sources are skipped because the dictionary is keyed by name.
                foreach (ReportDataSource source in ((ReportViewer)Field(report, "reportViewer1")).LocalReport.DataSources.Where(s => s.Name != null))
                {
                    // Indexer assignment means a repeated name keeps the last source's value.
                    dataSets[source.Name] = source.Value;
                }
                // Closing the report is what lets show() return.
                report.Close();
            }
        };
        timer.Start();
        show();
        // If no report ever appeared the timer is still running and the dictionary is empty;
        // disposing stops any later ticks.
        timer.Dispose();
        return dataSets;
    }

    [Fact]
    public void PrintOfAnOutputFillsTheChosenSectionsFromTheResults()
    {
        // Two cohorts, each with a best model of one joinpoint, as the loop below asserts.
        jpCalcHandler* h = TwoCohortResults();
        frmOutput output = new frmOutput(0, null, h, "rates.jpo", true, 1.0);
        try
        {
            Dictionary<string, object> dataSets = null;
            // A second timer answers the options dialog that PrintOutput shows before the report,
            // choosing all cohorts with trends, model estimates and permutation tests;
            // ReportDataSets' own timer then catches the report.
            Timer options = new Timer { Interval = 100 };
            options.Tick += delegate
            {
                dlgPrintOptions dlg = Application.OpenForms.OfType<dlgPrintOptions>().FirstOrDefault();
                if (dlg != null && dlg.Visible)
                {
                    options.Stop();
                    ((RadioButton)Field(dlg, "rdPrintAllCohorts")).Checked = true;
                    ((CheckBox)Field(dlg, "chkPrintTrends")).Checked = true;
                    ((CheckBox)Field(dlg, "chkPrintModelEstimates")).Checked = true;
                    ((CheckBox)Field(dlg, "chkPrintPermTests")).Checked = true;
                    ((Button)Field(dlg, "btnPrint")).PerformClick();
                }
            };
            options.Start();
            // PrintOutput must return true once the report has been shown and closed.
            dataSets = ReportDataSets(() => Assert.True(output.PrintOutput()));
            options.Dispose();

            // Every cohort with its final selected model; Data was not chosen.
            List<Cohort_Main_ID> cohorts = (List<Cohort_Main_ID>)dataSets["CohortMainIDs"];
            Assert.Equal(new[] { 0, 1 }, cohorts.Select(c => c.Cohort_ID));
            Assert.Null(dataSets["DataPoints"]);
            for (int iCohort = 0; iCohort < 2; iCohort++)
            {
                jpCalcData.Cohort c = h->GetCohort(iCohort);
                jpTable.Model m = c.BestModel;
                Assert.Equal(1, c.BestFitJoinpoints);
                Assert.Equal(c.BestFitJoinpoints, cohorts[iCohort].Cohort_JP_Model);
                List<TrendAPCItem> apcs = ((List<TrendAPCItem>)dataSets["TrendAPC"]).Where(r => r.Cohort_ID == iCohort).ToList();
                // APC text is the estimate to two decimals plus an asterisk when significant, e.g.
                // an estimate of 1.234 that is significant gives 1.23*.
                Assert.Equal(m.Segments.Select(seg => seg.APC.Estimate.ToString("0.00") + (seg.APC.bSignificant ? "*" : "")), apcs.Select(r => r.APC));
                // Joinpoint text uses the format 0.###, e.g. 1995.0 prints as 1995 and 1995.25 as
                // 1995.25.
                Assert.Equal(m.Joinpoints[0].Estimate.ToString("0.###"), ((List<EstimatedJoinpoints>)dataSets["ModelEstEstimatedJPs"]).Single(r => r.Cohort_ID == iCohort).Estimate);
                // One standard-parameterization row per coefficient of the best model.
                Assert.Equal(m.Coefficients.Length, ((List<StandardParameterization>)dataSets["ModelEstStandardParam"]).Count(r => r.Cohort_ID == iCohort));
                List<BICTestNumJPItem> criteria = ((List<BICTestNumJPItem>)dataSets["BICTestNumJPs"]).Where(r => r.Cohort_ID == iCohort).ToList();
                // BIC and BIC3 rows follow the models in order, each value printed with six
                // decimals.
                Assert.Equal(c.Models.Select(model => model.BIC.ToString("0.000000")), criteria.Select(r => r.BayesianInfo));
                Assert.Equal(c.Selection.BIC3.Select(d => d.ToString("0.000000")), criteria.Select(r => r.BIC3));
            }
            // The general parameterization's intercept of segment 2 is the first one less
            // slope change times joinpoint, so both segments meet at the joinpoint.
            jpTable.Model best = h->GetCohort(0).BestModel;
            GeneralParameterization intercept2 = ((List<GeneralParameterization>)dataSets["ModelEstGeneralParam"]).Single(r => r.Cohort_ID == 0 && r.Parameter == "Intercept 2");
            // The tolerance of 1e-5 allows for the rounding of the printed estimate text.
            Assert.InRange(double.Parse(intercept2.ParamEstimate) - (best.Coefficients[0].Estimate - best.Coefficients[2].Estimate * best.Joinpoints[0].Estimate), -1e-5, 1e-5);
        }
        finally
        {
            // The output form is disposed even when an assertion fails.
            output.Dispose();
        }
    }

    [Fact]
    public void TheChoicesOfThePrintOptionsDialogReachThePrintOptionsAndCancelLeavesThePrintCancelled()
    {
        string file = WriteData();
        jpSession* pSession = jpSession.Create(file);
        // calloc returns zeroed memory, so the options start with every field zero before the
        // dialog touches them.
        jpPrintOptions* pOptions = (jpPrintOptions*)Module1.calloc(1u, (uint)sizeof(jpPrintOptions));
        try
        {
            using (dlgPrintOptions dlg = new dlgPrintOptions(pOptions, pSession))
            {
                // Printing reads as cancelled from the moment the dialog is built, before any
                // button is clicked.
                Assert.True(Module1.GetCancelPrinting(pOptions));
                ((CheckBox)Field(dlg, "chkPrintSession")).Checked = true;
                ((CheckBox)Field(dlg, "chkPrintData")).Checked = true;
                ((RadioButton)Field(dlg, "rbCurrentModel")).Checked = true;
                ((CheckBox)Field(dlg, "chkUseHighRes")).Checked = true;
                ((TextBox)Field(dlg, "edtHighResWidth")).Text = "1000";
                ((TextBox)Field(dlg, "edtHighResHeight")).Text = "800";
                // The Click handler is called directly, so no modal loop is needed for this
                // dialog.
                CallEventHandler(dlg, "btnPrint_Click");
            }
            Assert.False(Module1.GetCancelPrinting(pOptions));
            Assert.Equal(jpPrintOptions.CohortSelection.csCurrentCohort, Module1.GetPrintCohortSelection(pOptions));
            Assert.Equal(jpPrintOptions.Models.mCurrentModel, Module1.GetPrintModels(pOptions));
            Assert.True(Module1.GetPrintSessionInfo(pOptions));
            Assert.True(Module1.GetPrintGraph(pOptions));
            Assert.True(Module1.GetPrintData(pOptions));
            Assert.False(Module1.GetPrintModelEstimates(pOptions));
            Assert.False(Module1.GetPrintTrends(pOptions));
            // Ticking high resolution sets the size flag along with the 1000 by 800 size typed
            // above.
            Assert.True(Module1.GetPrintGraphSizeSet(pOptions));
            Assert.Equal(1000, Module1.GetPrintGraphWidth(pOptions));
            Assert.Equal(800, Module1.GetPrintGraphHeight(pOptions));

            // A size that Print refuses gives its warning, and the dialog stays open for the choice.
            using (dlgPrintOptions dlg = new dlgPrintOptions(pOptions, pSession))
            {
                ((CheckBox)Field(dlg, "chkPrintGraph")).Checked = true;
                ((CheckBox)Field(dlg, "chkUseHighRes")).Checked = true;
                ((TextBox)Field(dlg, "edtHighResWidth")).Text = "0";
                // Starting from None lets the next assertion show that ShowDialog really returned
                // Cancel.
                DialogResult result = DialogResult.None;
                Assert.Equal(new[] { "High Resolution Graphs must have a width and height greater than zero and less than or equal to 10000." },
                    WithModals(() => result = dlg.ShowDialog(), shown => shown.BeginInvoke((Action)((Button)Field(shown, "btnPrint")).PerformClick)));
                Assert.Equal(DialogResult.Cancel, result);
            }
            using (dlgPrintOptions dlg = new dlgPrintOptions(pOptions, pSession))
            {
                // Cancel on a fresh dialog sets the cancelled flag again, over the choices printed
                // earlier.
                CallEventHandler(dlg, "btnCancel_Click");
            }
            Assert.True(Module1.GetCancelPrinting(pOptions));
        }
        finally
        {
            // Count 1 matches the single element given by calloc; the session and the temp file
            // are removed as well.
            Module1.DeletePrintOptions(pOptions, 1u);
            jpSession.Delete(pSession);
            File.Delete(file);
        }
    }

    [Fact]
    public void PrintSessionShowsTheSettingsOnTheSessionForm()
    {
        string file = WriteData();
        frmSession form = NewSessionForm(file);
        try
        {
            ((TextBox)Field(form, "edtMaxJP")).Text = "3";
            // PrintSession is the show action that opens the report modally.
            Dictionary<string, object> dataSets = ReportDataSets(form.PrintSession);

            SessionPrintInfo info = Assert.Single((List<SessionPrintInfo>)dataSets["SessionInfo"]);
            Assert.Equal(file, info.Input_Data_File);
            Assert.Equal(3, info.Max_Num_JPs);
            // The session was never run, so the report lists no cohorts.
            Assert.Empty((List<Cohort_Main_ID>)dataSets["CohortMainIDs"]);
        }
        finally
        {
            form.Dispose();
            File.Delete(file);
        }
    }
}
