using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The clustering run (nvClustering): the cohorts (age groups, in the session's order) are
/// grouped by their trends. A cohort's trend is its response (ln y for the log-linear model, y
/// otherwise; the final model's fitted value where ln y is undefined) less its mean, so that
/// cohorts of different levels but alike changes are near; the distance of two groups is the
/// root mean square difference of their mean trends over the observations they share.
/// - Initial compression (nvCompression > 0, fewer than the cohorts): the two neighbouring groups
///   nearest each other merge until that many groups remain.
/// - Hierarchical clustering (average linkage) of those groups gives a partition for each number
///   of clusters; the largest shown is nvNumClusters.
/// - Custom groups (nvCustomGroups, Input.CustomGroups): the user's groups replace the compression
///   and are the clusters (the largest partition); MADWD merges them hierarchically as above.
/// - Each cluster is fitted with one joinpoint model (BIC selection over the session's range of
///   joinpoints) to the mean response of its cohorts: common slopes and joinpoints, each cohort
///   with its own intercept (the model's intercept plus its mean difference from the cluster).
/// - With MADWD (nvClusterMADWD), from nvNumClusters down: a partition passes when every two of
///   its clusters have APCs that differ by at least eta (nvEta) at some observation (the maximum
///   absolute difference of their APCs over the observations); the first that passes is the best
///   (1 when none does). Without it the best is nvNumClusters.
/// - Q* is the share of the trends' variation between the best clusters (1 - within / total).
/// The tables go to the run's tables ("Cluster.Compression", "Cluster.Clusters", "Cluster.MADWD",
/// "Cluster.Summary"), the first cell of a row being the index of the first cohort of its group.
/// </summary>
public unsafe struct jpClusterCompression
{
    /// <summary>Cohorts taken together, with their mean trend over the shared observations.</summary>
    public sealed class Group
    {
        public List<jpCalcData.Cohort> Members = new List<jpCalcData.Cohort>();
        public double[] Trend;

        public string Label
        {
            get { return string.Join(", ", Members.Select(c => c.Name).ToArray()); }
        }
    }

    /// <summary>The clusters of one partition: the groups, and each cluster's fitted model and its cohorts' intercepts.</summary>
    public sealed class Cluster
    {
        public Group Group;
        public jpTable.Model Model;
        public double[] Intercepts;
    }

    /// <summary>The root mean square difference of two trends.</summary>
    public static double Distance(double[] a, double[] b)
    {
        double s = 0;
        for (int i = 0; i < a.Length; i++)
        {
            s += (a[i] - b[i]) * (a[i] - b[i]);
        }
        return Math.Sqrt(s / Math.Max(1, a.Length));
    }

    private static Group Merge(Group a, Group b)
    {
        Group g = new Group { Trend = new double[a.Trend.Length] };
        g.Members.AddRange(a.Members);
        g.Members.AddRange(b.Members);
        for (int i = 0; i < g.Trend.Length; i++)
        {
            g.Trend[i] = (a.Trend[i] * a.Members.Count + b.Trend[i] * b.Members.Count) / g.Members.Count;
        }
        return g;
    }

    /// <summary>The response of a cohort at the shared observations vX.</summary>
    private static double[] Response(jpCalcData.Cohort c, double[] vX, bool bLog)
    {
        double[] v = new double[vX.Length];
        for (int i = 0; i < vX.Length; i++)
        {
            int j = Array.IndexOf(c.X, vX[i]);
            double y = c.Y[j];
            v[i] = !bLog ? y : y > 0 ? Math.Log(y) : Math.Log(c.BestModel.Fitted[j]);
        }
        return v;
    }

    /// <summary>
    /// The hierarchical clustering (average linkage between the initial groups) of the groups:
    /// vPartitions[m - 1] is the partition into m clusters.
    /// </summary>
    public static List<List<Group>> Partitions(List<Group> vInitial)
    {
        List<List<Group>> vParts = new List<List<Group>>();
        List<List<Group>> vClusters = vInitial.Select(g => new List<Group> { g }).ToList();
        while (true)
        {
            vParts.Insert(0, vClusters.Select(l => l.Skip(1).Aggregate(l[0], Merge)).ToList());
            if (vClusters.Count == 1)
            {
                return vParts;
            }
            int iA = 0, iB = 1;
            double dBest = double.PositiveInfinity;
            for (int a = 0; a < vClusters.Count; a++)
            {
                for (int b = a + 1; b < vClusters.Count; b++)
                {
                    double d = vClusters[a].SelectMany(g => vClusters[b].Select(h => Distance(g.Trend, h.Trend))).Average();
                    if (d < dBest)
                    {
                        dBest = d;
                        iA = a;
                        iB = b;
                    }
                }
            }
            vClusters[iA].AddRange(vClusters[iB]);
            vClusters.RemoveAt(iB);
        }
    }

    /// <summary>The cluster's joinpoint model fitted to its cohorts' mean response, and each cohort's intercept.</summary>
    public static Cluster Fit(Group g, double[] vX, JPRegModelPreparation.Input input, BasicJoinPTResults.Context ctx)
    {
        bool bLog = input.GetInt(jpSession.NumericVar.nvLogTransform) != 0;
        List<double[]> vResponses = g.Members.Select(c => Response(c, vX, bLog)).ToList();
        JPRegModelPreparation.CohortData d = new JPRegModelPreparation.CohortData { X = vX, bLog = bLog, Response = new double[vX.Length], Y = new double[vX.Length], SE = new double[vX.Length], Weights = new double[vX.Length] };
        for (int i = 0; i < vX.Length; i++)
        {
            d.Response[i] = vResponses.Average(v => v[i]);
            d.Y[i] = bLog ? Math.Exp(d.Response[i]) : d.Response[i];
            d.SE[i] = double.NaN;
            d.Weights[i] = 1.0;
        }
        JPRegModelPreparation.Input fit = new JPRegModelPreparation.Input { Roles = input.Roles, AAPCRanges = input.AAPCRanges, IndependentFormats = input.IndependentFormats, SessionData = input.SessionData };
        Array.Copy(input.NumVars, fit.NumVars, fit.NumVars.Length);
        fit.NumVars[(int)jpSession.NumericVar.nvModelSelection] = (int)jpSession.ModelSelection.BIC;
        fit.NumVars[(int)jpSession.NumericVar.nvMADWD] = 0;
        fit.NumVars[(int)jpSession.NumericVar.nvCIMethod] = 0;
        fit.NumVars[(int)jpSession.NumericVar.nvAutoCorr] = 0;
        fit.NumVars[(int)jpSession.NumericVar.nvMethod] = 0;
        jpCalcData.Cohort c = BasicJoinPTResults.Calculate(fit, d, ctx, null);
        Cluster cluster = new Cluster { Group = g, Model = c.BestModel, Intercepts = new double[g.Members.Count] };
        for (int m = 0; m < g.Members.Count; m++)
        {
            cluster.Intercepts[m] = cluster.Model.Coefficients[0].Estimate + vResponses[m].Select((r, i) => r - d.Response[i]).Average();
        }
        return cluster;
    }

    /// <summary>The APC of the model's segment that holds x (the first that does).</summary>
    public static double APCAt(jpTable.Model model, double x)
    {
        foreach (jpLineSegment seg in model.Segments)
        {
            if (x >= seg.Range.Start && x <= seg.Range.End)
            {
                return seg.APC.Estimate;
            }
        }
        return model.Segments[model.Segments.Length - 1].APC.Estimate;
    }

    /// <summary>The maximum absolute difference of two clusters' APCs over the observations.</summary>
    public static double MaxAPCDifference(Cluster a, Cluster b, double[] vX)
    {
        return vX.Max(x => Math.Abs(APCAt(a.Model, x) - APCAt(b.Model, x)));
    }

    /// <summary>The clustering of the run's cohorts (those with results) into the run's tables.</summary>
    public static void AddTables(JPRegModelPreparation.Input input, IList<jpCalcData.Cohort> vResults, Dictionary<string, List<object[]>> tables, BasicJoinPTResults.Context ctx)
    {
        List<jpCalcData.Cohort> vCohorts = vResults.Where(c => c != null && c.Error == null && c.BestModel != null).ToList();
        if (vCohorts.Count == 0)
        {
            return;
        }
        bool bLog = input.GetInt(jpSession.NumericVar.nvLogTransform) != 0;
        double[] vX = vCohorts[0].X.Where(x => vCohorts.All(c => Array.IndexOf(c.X, x) >= 0)).ToArray();
        List<Group> vGroups = vCohorts.Select(c => { double[] r = Response(c, vX, bLog); double dMean = r.Average(); return new Group { Members = { c }, Trend = r.Select(v => v - dMean).ToArray() }; }).ToList();
        int nCompression = input.GetInt(jpSession.NumericVar.nvCompression);
        if (input.CustomGroups != null)
        {
            // The user's groups (in the order of their first cohorts) take the place of the compression and are the clusters.
            vGroups = vGroups.GroupBy(g => input.CustomGroups[g.Members[0].Index]).Select(l => l.Skip(1).Aggregate(l.First(), Merge)).ToList();
            nCompression = 0;
        }
        Compress(vGroups, nCompression);
        List<object[]> vCompression = new List<object[]> { new object[] { "Label", "Min Count", "Ave Count", "Max Count" } };
        foreach (Group g in vGroups)
        {
            double[] vSums = vX.Select(x => g.Members.Sum(c => c.Y[Array.IndexOf(c.X, x)])).ToArray();
            vCompression.Add(new object[] { g.Members[0].Index, g.Label, vSums.Min(), vSums.Average(), vSums.Max() });
        }
        List<List<Group>> vParts = Partitions(vGroups);
        int nMax = input.CustomGroups != null ? vGroups.Count : Math.Max(1, Math.Min(input.GetInt(jpSession.NumericVar.nvNumClusters), vGroups.Count)), nBest = nMax;
        Dictionary<int, List<Cluster>> vFits = new Dictionary<int, List<Cluster>>();
        Func<int, List<Cluster>> fits = m => vFits.ContainsKey(m) ? vFits[m] : (vFits[m] = vParts[m - 1].Select(g => Fit(g, vX, input, ctx)).ToList());
        List<object[]> vMADWD = new List<object[]> { new object[] { "Clusters", "Age Groups", "Difference", "MADWD", "Result" } };
        if (input.GetInt(jpSession.NumericVar.nvClusterMADWD) != 0)
        {
            double dEta = input.Get(jpSession.NumericVar.nvEta);
            for (nBest = nMax; nBest > 1; nBest--)
            {
                ctx.CheckCancel();
                List<Cluster> vClusters = fits(nBest);
                List<object[]> vPairs = new List<object[]>();
                double dMin = double.PositiveInfinity;
                for (int a = 0; a < vClusters.Count; a++)
                {
                    for (int b = a + 1; b < vClusters.Count; b++)
                    {
                        double d = MaxAPCDifference(vClusters[a], vClusters[b], vX);
                        dMin = Math.Min(dMin, d);
                        vPairs.Add(new object[] { vClusters[a].Group.Members[0].Index, nBest, vClusters[a].Group.Label + " | " + vClusters[b].Group.Label, d });
                    }
                }
                string sResult = dMin >= dEta ? "Pass" : "Fail";
                vMADWD.AddRange(vPairs.Select(p => p.Concat(new object[] { dMin, sResult }).ToArray()));
                if (dMin >= dEta)
                {
                    break;
                }
            }
        }
        List<object[]> vClusterRows = new List<object[]> { new object[] { "Clusters", "Cluster", "Age Groups", "Intercepts", "Lower Endpoint", "Upper Endpoint", "APC", "Cohorts" } };
        foreach (int m in nBest == nMax ? new[] { nMax } : new[] { nMax, nBest })
        {
            List<Cluster> vClusters = fits(m);
            for (int i = 0; i < vClusters.Count; i++)
            {
                Cluster cl = vClusters[i];
                string sIntercepts = string.Join("; ", cl.Intercepts.Select(v => v.ToString("G6", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
                string sCohorts = string.Join(" ", cl.Group.Members.Select(c => c.Index.ToString()).ToArray());
                foreach (jpLineSegment seg in cl.Model.Segments)
                {
                    vClusterRows.Add(new object[] { cl.Group.Members[0].Index, m, i + 1, cl.Group.Label, sIntercepts, seg.Range.Start, seg.Range.End, seg.APC.Estimate, sCohorts });
                }
            }
        }
        double dTotal = vGroups.SelectMany(g => g.Members.Select(c => Trend(c, vX, bLog))).Sum(t => t.Sum(v => v * v));
        double dWithin = fits(nBest).Sum(cl => cl.Group.Members.Sum(c => Trend(c, vX, bLog).Select((v, i) => (v - cl.Group.Trend[i]) * (v - cl.Group.Trend[i])).Sum()));
        tables["Cluster.Compression"] = vCompression;
        tables["Cluster.Clusters"] = vClusterRows;
        if (vMADWD.Count > 1)
        {
            tables["Cluster.MADWD"] = vMADWD;
        }
        tables["Cluster.Summary"] = new List<object[]> { new object[] { "Method", "Max Clusters", "Best Clusters", "Q*" },
            new object[] { vCohorts[0].Index, (input.CustomGroups != null ? "Custom groups" : "Hierarchical (average linkage)") + (input.GetInt(jpSession.NumericVar.nvClusterMADWD) != 0 ? ", MADWD" : ""), nMax, nBest, dTotal > 0 ? 1.0 - dWithin / dTotal : double.NaN } };
    }

    /// <summary>
    /// The initial compression: the two neighbouring groups nearest each other merge until
    /// nCompression remain (none when 0); vDistances, when given, gets each merge's distance.
    /// </summary>
    private static void Compress(List<Group> vGroups, int nCompression, List<double> vDistances = null)
    {
        while (nCompression > 0 && vGroups.Count > nCompression)
        {
            int iBest = 0;
            for (int i = 1; i + 1 < vGroups.Count; i++)
            {
                iBest = Distance(vGroups[i].Trend, vGroups[i + 1].Trend) < Distance(vGroups[iBest].Trend, vGroups[iBest + 1].Trend) ? i : iBest;
            }
            if (vDistances != null)
            {
                vDistances.Add(Distance(vGroups[iBest].Trend, vGroups[iBest + 1].Trend));
            }
            vGroups[iBest] = Merge(vGroups[iBest], vGroups[iBest + 1]);
            vGroups.RemoveAt(iBest + 1);
        }
    }

    /// <summary>
    /// The compression number that the session form's Auto gives: the session's cohorts (their
    /// data as a run reads them) are compressed down to one group, and the number kept is the
    /// number of groups before the merge whose distance rises most over the merge before it.
    /// </summary>
    public static int AutoCompression(jpSession* s)
    {
        jpCalculationHandler handler = new jpCalculationHandler { pSession = s };
        try
        {
            handler.ReadData(false);
            jpCalculationHandler.Run run = handler.GetRun();
            List<JPRegModelPreparation.CohortData> vData = run.vRows.Select(vRows => JPRegModelPreparation.ReadCohort(run.Input, vRows)).ToList();
            double[] vX = vData[0].X.Where(x => vData.All(d => { int j = Array.IndexOf(d.X, x); return j >= 0 && !double.IsNaN(d.Response[j]) && !double.IsInfinity(d.Response[j]); })).ToArray();
            List<Group> vGroups = vData.Select(d => { double[] r = vX.Select(x => d.Response[Array.IndexOf(d.X, x)]).ToArray(); double dMean = r.DefaultIfEmpty(0).Average(); return new Group { Members = { new jpCalcData.Cohort() }, Trend = r.Select(v => v - dMean).ToArray() }; }).ToList();
            List<double> vDistances = new List<double> { 0 };
            Compress(vGroups, 1, vDistances);
            int iMerge = Enumerable.Range(1, vDistances.Count - 1).OrderByDescending(k => vDistances[k] - vDistances[k - 1]).DefaultIfEmpty(1).First();
            return vData.Count - iMerge + 1;
        }
        finally
        {
            handler.Release();
        }
    }

    /// <summary>A cohort's trend: its response less its mean.</summary>
    private static double[] Trend(jpCalcData.Cohort c, double[] vX, bool bLog)
    {
        double[] r = Response(c, vX, bLog);
        double dMean = r.Average();
        return r.Select(v => v - dMean).ToArray();
    }

    /// <summary>
    /// The best partition's clusters as frmClusterGraph shows them (from the "Cluster.Clusters"
    /// table): for each cluster, in order, the session's indices of its cohorts; empty without clusters.
    /// </summary>
    public static List<int[]> GetBestClusters(jpCalcHandler* h)
    {
        List<int[]> vClusters = new List<int[]>();
        List<object[]> vRows, vSummary;
        if (!h->GetResults().Tables.TryGetValue("Cluster.Clusters", out vRows) || !h->GetResults().Tables.TryGetValue("Cluster.Summary", out vSummary))
        {
            return vClusters;
        }
        int nBest = Convert.ToInt32(vSummary[1][3]);
        foreach (object[] row in vRows.Skip(1).Where(r => Convert.ToInt32(r[1]) == nBest))
        {
            if (Convert.ToInt32(row[2]) > vClusters.Count)
            {
                vClusters.Add(Convert.ToString(row[8]).Split(' ').Select(int.Parse).ToArray());
            }
        }
        return vClusters;
    }
}
