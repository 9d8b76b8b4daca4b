using System;
using System.Collections.Generic;

/// <summary>
/// MADWD: the minimum absolute difference of the APCs of consecutive segments (the session's
/// "Difference of AAPCs" choice, nvMADWD, with its threshold psi, nvPsi). A model passes when
/// every two consecutive segments' APCs differ by at least psi; a model that fails gives way to
/// the model with one joinpoint fewer, from the selected model down to the minimum, and the
/// first that passes (or the minimum) is the final model.
/// </summary>
public unsafe struct MDWDInfo
{
    /// <summary>One model's check: the consecutive segments (1-based) whose APCs differ least, that difference and psi.</summary>
    public sealed class Row
    {
        public int Model, Joinpoints, Segment1, Segment2;
        public double APCDifference, Psi;
        public bool bPassed;

        public string Result
        {
            get { return bPassed ? "Pass" : "Fail"; }
        }
    }

    /// <summary>The rows of the models checked, in order, and the final number of joinpoints.</summary>
    public sealed class Check
    {
        public List<Row> Rows = new List<Row>();
        public int FinalModel;

        internal void Write(jpCalcHandler.JpoWriter w)
        {
            List<string> f = new List<string> { "madwd", FinalModel.ToString() };
            foreach (Row row in Rows)
            {
                f.AddRange(new[] { row.Model.ToString(), row.Joinpoints.ToString(), row.Segment2.ToString(), row.Segment1.ToString(), jpCalcHandler.D(row.APCDifference), jpCalcHandler.D(row.Psi), row.bPassed ? "1" : "0" });
            }
            w.Line(f.ToArray());
        }

        internal static Check Read(string[] f)
        {
            Check check = new Check { FinalModel = int.Parse(f[1]) };
            for (int i = 2; i + 6 < f.Length; i += 7)
            {
                check.Rows.Add(new Row { Model = int.Parse(f[i]), Joinpoints = int.Parse(f[i + 1]), Segment2 = int.Parse(f[i + 2]), Segment1 = int.Parse(f[i + 3]), APCDifference = jpCalcHandler.D(f[i + 4]), Psi = jpCalcHandler.D(f[i + 5]), bPassed = f[i + 6] == "1" });
            }
            return check;
        }
    }

    /// <summary>The smallest |APC(j + 1) - APC(j)| over the model's consecutive segments (1-based j returned in iSegment1); NaN without joinpoints.</summary>
    public static double MinAPCDifference(jpTable.Model model, out int iSegment1)
    {
        double dMin = double.NaN;
        iSegment1 = 0;
        for (int j = 0; j + 1 < model.Segments.Length; j++)
        {
            double d = Math.Abs(model.Segments[j + 1].APC.Estimate - model.Segments[j].APC.Estimate);
            if (double.IsNaN(dMin) || d < dMin)
            {
                dMin = d;
                iSegment1 = j + 1;
            }
        }
        return dMin;
    }

    /// <summary>The check of the cohort's models from its selected model down; sets BestFitJoinpoints to the final model.</summary>
    public static Check Apply(jpCalcData.Cohort c, double dPsi)
    {
        Check check = new Check { FinalModel = c.BestFitJoinpoints };
        for (int k = c.BestFitJoinpoints; k >= Math.Max(1, c.MinJoinpoints); k--)
        {
            jpTable.Model model = c.GetModelWithJoinpoints(k);
            int iSegment1;
            double d = MinAPCDifference(model, out iSegment1);
            Row row = new Row { Model = k - c.MinJoinpoints + 1, Joinpoints = k, Segment1 = iSegment1, Segment2 = iSegment1 + 1, APCDifference = d, Psi = dPsi, bPassed = !(d < dPsi) };
            check.Rows.Add(row);
            check.FinalModel = k;
            if (row.bPassed)
            {
                break;
            }
            check.FinalModel = Math.Max(c.MinJoinpoints, k - 1);
        }
        c.BestFitJoinpoints = check.FinalModel;
        return check;
    }

    /// <summary>The "MADWD.Results" table of the results: one row per model checked of each cohort that has its check.</summary>
    public static void AddTables(jpCalcHandler.Results results)
    {
        List<object[]> vRows = new List<object[]> { new object[] { "Model", "Joinpoints", "Segment 2", "Segment 1", "APC Difference", "Psi", "Result" } };
        foreach (jpCalcData.Cohort c in results.Cohorts)
        {
            if (c != null && c.Error == null && c.MADWD != null)
            {
                foreach (Row row in c.MADWD.Rows)
                {
                    vRows.Add(new object[] { c.Index, row.Model, row.Joinpoints, row.Segment2, row.Segment1, row.APCDifference, row.Psi, row.Result });
                }
            }
        }
        if (vRows.Count > 1)
        {
            results.Tables["MADWD.Results"] = vRows;
        }
    }
}
