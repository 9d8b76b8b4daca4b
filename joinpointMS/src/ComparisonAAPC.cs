using System;
using System.Collections.Generic;

/// <summary>
/// The comparison of two cohorts' AAPCs over the same range (their final models): the
/// difference, its standard error sqrt(SE1^2 + SE2^2) from the AAPCs' delta-method SEs (the
/// cohorts are independent), z = difference / SE with a two-sided normal p-value and the
/// (1 - alpha) interval difference -/+ z(1 - alpha/2) SE.
/// </summary>
public unsafe struct ComparisonAAPC
{
    /// <summary>The columns of the "AAPC.Comparison" table after the cohort (TrendAAPCCOMP).</summary>
    public static object[] Header()
    {
        return new object[] { "Compared With", "Range", "Lower Endpoint", "Upper Endpoint", "AAPC Difference", "Lower CI", "Upper CI", "Test Statistic", "P-Value" };
    }

    /// <summary>The difference of two AAPCs: Estimate, Lower, Upper, StdError, PValue; bSignificant at dAlpha.</summary>
    public static jpEstValue Difference(jpEstValue a1, jpEstValue a2, double dAlpha, out double dZ)
    {
        double dDiff = a1.Estimate - a2.Estimate, dSE = Math.Sqrt(a1.StdError * a1.StdError + a2.StdError * a2.StdError);
        double z = CommonMath.NormalQuantile(1.0 - dAlpha / 2.0);
        dZ = dDiff / dSE;
        double p = 2.0 * (1.0 - CommonMath.NormalDistribution(Math.Abs(dZ)));
        return new jpEstValue { Estimate = dDiff, StdError = dSE, Lower = dDiff - z * dSE, Upper = dDiff + z * dSE, PValue = p, bSignificant = p < dAlpha };
    }

    /// <summary>One row per AAPC range both final models hold.</summary>
    public static List<object[]> Rows(jpCalcData.Cohort c1, jpCalcData.Cohort c2, double dAlpha)
    {
        List<object[]> vRows = new List<object[]>();
        foreach (jpAAPCValue a1 in c1.BestModel.AAPCs)
        {
            foreach (jpAAPCValue a2 in c2.BestModel.AAPCs)
            {
                if (a1.eRangeType == a2.eRangeType && a1.Range.Start == a2.Range.Start && a1.Range.End == a2.Range.End)
                {
                    double dZ;
                    jpEstValue v = Difference(a1.AAPC, a2.AAPC, dAlpha, out dZ);
                    vRows.Add(new object[] { c1.Index, c2.Name, a1.eRangeType.ToString(), a1.Range.Start, a1.Range.End, v.Estimate, v.Lower, v.Upper, dZ, v.PValue });
                }
            }
        }
        return vRows;
    }
}
