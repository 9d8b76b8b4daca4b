using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using joinpoint_MS;
using Xunit;
using static TestSupport;

// Run types: pairwise comparison of cohorts, the jump model and delay-adjusted data, each run
// as frmProgress's worker runs it and read back from the output file.
public unsafe class RunTypeTests
{
    /// <summary>
    /// Rates of 1975-2010 by sex (columns year, sex, rate, se, delay rate, delay se): ln(rate) of
    /// sex 1 has slopes 0.03 then -0.02 from 1995; sex 2 is 1.5 times it, or with dSlope2 as its
    /// second slope; dStep multiplies the rates after 1998; 1% noise. Delay columns are 1.1 times.
    /// </summary>
    private static jpSession* Session(double dSlope2, double dStep, bool bTwoSexes)
    {
        List<string> vsLines = new List<string> { "year\tsex\trate\tse\tdrate\tdse" };
        Random noise = new Random(5);
        for (int iSex = 0; iSex < (bTwoSexes ? 2 : 1); iSex++)
        {
            for (int year = 1975; year <= 2010; year++)
            {
                double dSlope = iSex == 0 ? -0.02 : dSlope2;
                double dRate = Math.Exp(Math.Log(50) + 0.03 * (Math.Min(year, 1995) - 1975) + dSlope * Math.Max(0, year - 1995)) * (iSex == 0 ? 1 : 1.5) * (year > 1998 ? dStep : 1) * (1 + 0.01 * (noise.NextDouble() * 2 - 1));
                vsLines.Add(year + "\t" + (iSex + 1) + "\t" + dRate.ToString("R") + "\t" + (0.02 * dRate).ToString("R") + "\t" + (1.1 * dRate).ToString("R") + "\t" + (0.03 * dRate).ToString("R"));
            }
        }
        jpSession* s = SessionFromLines(vsLines);
        s->SetVarIndex(jpSession.jpVars.IndepIndex, 1);
        s->SetVarIndex(jpSession.jpVars.RateIndex, 3);
        s->SetVarIndex(jpSession.jpVars.StdErrIndex, 4);
        s->SetVarIndex(jpSession.jpVars.DelayIndex, 5);
        s->SetVarIndex(jpSession.jpVars.DelayStdErrIndex, 6);
        if (bTwoSexes)
        {
            s->AddByVar(1);
        }
        s->SetNumVar(jpSession.NumericVar.DependentVariableType, (int)jpSession.DepVarType.Rate);
        s->SetNumVar(jpSession.NumericVar.nvLogTransform, 1);
        s->SetNumVar(jpSession.NumericVar.nvModelSelection, (int)jpSession.ModelSelection.BIC);
        s->SetNumVar(jpSession.NumericVar.VAR_MIN_JOINPOINTS, 0);
        s->SetNumVar(jpSession.NumericVar.VAR_MAX_JOINPOINTS, 1);
        s->SetNumVar(jpSession.NumericVar.nvSeed, 7);
        return s;
    }

    private static Dictionary<string, string> Results(jpCalcHandler* h)
    {
        return h->GetResults().Tables["Comparison"].Skip(1).ToDictionary(r => (string)r[2], r => (string)r[9]);
    }

    [Fact]
    public void PairwiseComparisonFindsSameSlopesParallelAndOtherSlopesNot()
    {
        jpSession* s = Session(-0.02, 1, true);
        s->SetNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON, 1);
        s->SetNumVar(jpSession.NumericVar.nvPairwiseMaxPerm, 99);
        s->SetNumVar(jpSession.NumericVar.nvPairwiseOverallSig, 0.05);
        jpCalcHandler* h = RunAndReadResults(s, 2);
        Assert.Equal("Not Rejected", Results(h)["Parallel"]);
        Assert.Equal("Rejected", Results(h)["Coincident"]);
        Assert.Equal(0, h->GetResults().Tables["Comparison"][1][0]);
        // The AAPCs differ by the same percent only when the slopes are the same.
        object[] aapc = h->GetResults().Tables["AAPC.Comparison"][1];
        Assert.InRange((double)aapc[8], 0.05, 1.0);

        s = Session(0.04, 1, true);
        s->SetNumVar(jpSession.NumericVar.VAR_PERFORM_COMPARISON, 1);
        s->SetNumVar(jpSession.NumericVar.nvPairwiseMaxPerm, 99);
        h = RunAndReadResults(s, 2);
        Assert.Equal("Rejected", Results(h)["Parallel"]);
        Assert.True((double)h->GetResults().Tables["AAPC.Comparison"][1][8] < 0.05);
    }

    [Fact]
    public void JumpModelEstimatesTheStepAtTheJumpLocation()
    {
        jpSession* s = Session(-0.02, 1.3, true);
        s->SetNumVar(jpSession.NumericVar.VAR_MODEL_TYPE, 4);
        s->SetNumVar(jpSession.NumericVar.nvJumpLocation, 1998);
        jpCalcHandler* h = RunAndReadResults(s, 2);
        jpCalcData.Cohort c = h->GetCohort(0);
        Assert.Equal("Jump Model", c.Variant);
        Assert.Equal(1998, c.BestModel.JumpLocation);
        Assert.InRange(c.BestModel.Jump.Value.Estimate, 25.0, 35.0);
        Assert.InRange(30.0, c.BestModel.Jump.Value.Lower, c.BestModel.Jump.Value.Upper);
        Assert.InRange(c.BestModel.CompRatio.Value.Estimate, 1.25, 1.35);
        // The APCs and AAPCs use the jump fit's covariance and degrees of freedom, as the coefficients do.
        Assert.Equal(c.BestModel.Coefficients[1].StdError, c.BestModel.Segments[0].Slope.StdError, 12);
        Assert.Equal(c.BestModel.Coefficients[1].PValue, c.BestModel.Segments[0].APC.PValue, 12);
        // The standard analysis beside it has no jump, and its fit is worse.
        jpCalcData.Cohort std = c.GetSubCohort(1);
        Assert.Equal("Standard Model", std.Variant);
        Assert.Null(std.BestModel.Jump);
        Assert.True(std.GetModelWithJoinpoints(1).SSE > c.GetModelWithJoinpoints(1).SSE);
        // The output's by-variable filter lists the run's by-variable.
        using (dlgByVarFilter dlg = new dlgByVarFilter(jpCalcHandler.GetValuesPtr(h)))
        {
            Assert.Equal(new[] { "sex" }, Field<ListBox>(dlg, "lstByVars").Items.Cast<string>());
        }
    }

    [Fact]
    public void DelayRunsReadTheDelayColumnsAndTheNonDelayOnesBeside()
    {
        jpSession* s = Session(-0.02, 1, false);
        s->SetNumVar(jpSession.NumericVar.VAR_DELAY, 1);
        s->SetNumVar(jpSession.NumericVar.VAR_DELAY_TYPE, (int)jpSession.RunType.Comparison);
        jpCalcData.Cohort c = RunAndReadResults(s, 2)->GetCohort(0);
        jpCalcData.Cohort nonDelay = c.GetSubCohort(1);
        Assert.Equal("Delay-Adjusted", c.Variant);
        Assert.Equal("Non-Delay", nonDelay.Variant);
        for (int i = 0; i < c.Y.Length; i++)
        {
            Assert.Equal(1.1 * nonDelay.Y[i], c.Y[i], 9);
            Assert.Equal(1.5 * nonDelay.SE[i], c.SE[i], 9);
        }

        s = Session(-0.02, 1, false);
        s->SetNumVar(jpSession.NumericVar.VAR_DELAY, 1);
        s->SetNumVar(jpSession.NumericVar.VAR_DELAY_TYPE, (int)jpSession.RunType.Delay);
        c = RunAndReadResults(s, 2)->GetCohort(0);
        Assert.Empty(c.SubCohorts);
        Assert.Equal(1.1 * nonDelay.Y[0], c.Y[0], 9);
    }
}
