using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static TestSupport;

// Model selection by the BIC-type criteria (BIC3, modified BIC, weighted BIC, data dependent
// selection) and Hudson's continuous fitting: each rule on data made in code.
public unsafe class SelectionMethodTests
{
    /// <summary>The settings of a linear run (LinearRunInput) with the joinpoint method iMethod.</summary>
    private static JPRegModelPreparation.Input Input(jpSession.ModelSelection eSelection, int nMax, int iMethod = 0)
    {
        JPRegModelPreparation.Input input = LinearRunInput(eSelection, nMax);
        input.NumVars[(int)jpSession.NumericVar.nvMethod] = iMethod;
        return input;
    }

    /// <summary>Hand computation: the squared correlation of y and (x - tau)+ after both are regressed on 1 and x (all observations, equal weights).</summary>
    private static double PartialR2(double[] x, double[] y, double tau)
    {
        Func<double[], double[]> residuals = v =>
        {
            double mx = x.Average(), mv = v.Average();
            double b = x.Select((xi, i) => (xi - mx) * (v[i] - mv)).Sum() / x.Sum(xi => (xi - mx) * (xi - mx));
            return v.Select((vi, i) => vi - mv - b * (x[i] - mx)).ToArray();
        };
        double[] ey = residuals(y), ez = residuals(x.Select(xi => Math.Max(0, xi - tau)).ToArray());
        double yz = ey.Select((e, i) => e * ez[i]).Sum();
        return yz * yz / (ey.Sum(e => e * e) * ez.Sum(e => e * e));
    }

    [Fact]
    public void EachCriterionSelectsTheOneJoinpointOfAClearSeriesWithItsHandComputedValue()
    {
        JPRegModelPreparation.CohortData d = NoisyCohortData(25, x => 10 + 0.5 * x - 1.5 * Math.Max(0, x - 12), 0.3, 3);
        double n = 25, ln = Math.Log(n);
        foreach (jpSession.ModelSelection e in new[] { jpSession.ModelSelection.BIC, jpSession.ModelSelection.BIC3, jpSession.ModelSelection.ModifiedBIC, jpSession.ModelSelection.WeightedBIC, jpSession.ModelSelection.WeightedBICAlt, jpSession.ModelSelection.DataDependent })
        {
            jpCalcData.Cohort c = Calculate(Input(e, 3), d);
            Assert.Equal(1, c.BestFitJoinpoints);
            Assert.Equal(12.0, c.BestModel.Joinpoints[0].Estimate);
            BasicJoinPTResults.Selection sel = c.Selection;
            jpTable.Model m1 = c.Models[1];
            double dFit = Math.Log(m1.SSE / n);
            Assert.Equal(dFit + 4 * ln / n, sel.BIC[1], 12);
            Assert.Equal(m1.BIC, sel.BIC[1], 12);
            Assert.Equal(dFit + 5 * ln / n, sel.BIC3[1], 12);
            // Two segments of 12 and 13 observations.
            Assert.Equal(dFit + (3 * ln - Math.Log(12 / n) - Math.Log(13 / n)) / n, sel.MBIC[1], 12);
            // One joinpoint: the partial R2 is over all observations; the alternative is t^2 / (t^2 + DF).
            double t = m1.Coefficients[2].TStatistic;
            double w = e == jpSession.ModelSelection.WeightedBICAlt ? t * t / (t * t + m1.DF) : PartialR2(d.X, d.Response, 12);
            Assert.Equal(w, sel.Weight[1], 9);
            Assert.Equal((1 - w) * sel.BIC[1] + w * sel.BIC3[1], sel.WBIC[1], 9);
            Assert.True(double.IsNaN(sel.Weight[0]));
            Assert.Equal(sel.BIC[0], sel.WBIC[0], 12);
        }
    }

    [Fact]
    public void TheHarsherCriteriaAndTheDataDependentRuleDifferFromBICWhereTheyShould()
    {
        // Pure noise: the penalties order the selections BIC >= WBIC >= BIC3 on every series, and
        // the data dependent selection takes BIC3's model exactly when the D value reaches the threshold.
        int nDisagree = 0;
        for (int iSeed = 1; iSeed <= 30; iSeed++)
        {
            JPRegModelPreparation.CohortData d = NoisyCohortData(20, x => 5 + 0.1 * x, 1.0, iSeed);
            jpCalcData.Cohort c = Calculate(Input(jpSession.ModelSelection.DataDependent, 3), d);
            BasicJoinPTResults.Selection sel = c.Selection;
            int kW = Calculate(Input(jpSession.ModelSelection.WeightedBIC, 3), d).BestFitJoinpoints;
            Assert.True(sel.BICModel >= kW && kW >= sel.BIC3Model);
            if (sel.BICModel == sel.BIC3Model)
            {
                Assert.Equal("BIC = BIC3", sel.ChosenMethod);
                Assert.Equal(sel.BICModel, c.BestFitJoinpoints);
                continue;
            }
            nDisagree++;
            Assert.Equal(BasicJoinPTResults.Selection.MaxPartialR2(d, c.Models[sel.BICModel].Joinpoints.Select(v => v.Estimate).ToArray()), sel.DValue, 12);
            Assert.Equal(sel.DValue >= 0.5 ? sel.BIC3Model : sel.BICModel, c.BestFitJoinpoints);
            Assert.Equal(sel.DValue >= 0.5 ? "BIC3" : "BIC", sel.ChosenMethod);
            Assert.Equal((sel.BIC[sel.BIC3Model] - sel.BIC[sel.BICModel]) / Math.Abs(sel.BIC[sel.BICModel]), sel.DeltaBIC, 12);
            Assert.True(sel.DeltaBIC > 0 && sel.DeltaBIC3 > 0);
        }
        Assert.True(nDisagree > 0, "BIC and BIC3 agreed on every noise series");
    }

    [Fact]
    public void HudsonsMethodFindsAJoinpointBetweenTheObservations()
    {
        // The true change is at 10.4; without noise the continuous fit finds it exactly, the grid search an observation.
        JPRegModelPreparation.CohortData d = NoisyCohortData(20, x => 3 + 0.8 * x - 2.0 * Math.Max(0, x - 10.4), 0.0, 1);
        jpCalcData.Cohort grid = Calculate(Input(jpSession.ModelSelection.BIC, 1), d);
        jpCalcData.Cohort hudson = Calculate(Input(jpSession.ModelSelection.BIC, 1, 1), d);
        Assert.Equal(1, hudson.BestFitJoinpoints);
        Assert.Equal(10.0, grid.Models[1].Joinpoints[0].Estimate);
        Assert.Equal(10.4, hudson.Models[1].Joinpoints[0].Estimate, 9);
        Assert.True(hudson.Models[1].SSE < 1e-12 && grid.Models[1].SSE > 0.01);
        // With noise the continuous least squares joinpoint lies where the two separate lines of its interval meet.
        d = NoisyCohortData(20, x => 3 + 0.8 * x - 2.0 * Math.Max(0, x - 10.4), 0.2, 5);
        jpTable.Model m = Calculate(Input(jpSession.ModelSelection.BIC, 1, 1), d).Models[1];
        double tau = m.Joinpoints[0].Estimate;
        Assert.InRange(tau, 9.5, 11.5);
        Assert.True(m.SSE <= Calculate(Input(jpSession.ModelSelection.BIC, 1), d).Models[1].SSE);
        foreach (double dOther in new[] { tau - 0.05, tau + 0.05 })
        {
            Assert.True(BaseRegModel.WeightedLeastSquares(JPRegModelPreparation.Design(d.X, new[] { dOther }), d.Response, d.Weights).SSE > m.SSE);
        }
    }

    [Fact]
    public void ADataDependentRunKeepsItsSelectionTableInTheOutputFile()
    {
        jpSession* s = SessionFromLines(new[] { "x\ty" }.Concat(Enumerable.Range(1, 25).Select(x => x + "\t" + (10 + 0.5 * x - 1.5 * Math.Max(0, x - 12) + 0.3 * Math.Sin(7 * x)).ToString("R"))));
        SetUntransformedRates(s, jpSession.ModelSelection.DataDependent, 2);
        jpCalcHandler* pResults = RunAndReadResults(s, 1);
        jpCalcData.Cohort c = pResults->GetCohort(0);
        Assert.Equal(1, c.BestFitJoinpoints);
        Assert.Equal(3, c.Selection.BIC.Length);
        Assert.Equal(Math.Log(c.Models[2].SSE / 25) + 8 * Math.Log(25) / 25, c.Selection.BIC3[2], 9);
        List<object[]> vRows = pResults->GetResults().Tables["Selection.Results"];
        Assert.Equal(9, vRows[0].Length + 1);
        // The periodic error misleads BIC into a second joinpoint; its changes are large, so BIC3's model is taken.
        Assert.Equal(new object[] { 0, 2, 1 }, vRows[1].Take(3).ToArray());
        Assert.Equal(c.Selection.DValue, (double)vRows[1][6]);
        Assert.True(c.Selection.DValue >= 0.5);
        Assert.Equal("BIC3", vRows[1][7]);
        Assert.Equal(1, vRows[1][8]);
        Module1.DeleteCalcHandler(pResults, 1u);
        jpSession.Delete(s);
    }
}
