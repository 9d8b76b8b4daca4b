using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One cohort's results (648 bytes in the layout Module1 reaches by offset): the native handle of
/// a jpCalcData.Cohort, held through a GCHandle at +0, with the selected number of joinpoints at
/// +24. Its handler (jpCalcHandler) makes and frees it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 648)]
public unsafe struct jpCalcData
{
    [FieldOffset(0)] public IntPtr hCohort;
    [FieldOffset(24)] public int iBestFitJoinpoints;

    public Cohort GetCohort()
    {
        return (Cohort)GCHandle.FromIntPtr(hCohort).Target;
    }

    /// <summary>The number of joinpoints of the selected (final) model; GetDataBestFitJoinpointIndex is the same value.</summary>
    public int getBestFitJoinpoints()
    {
        return iBestFitJoinpoints;
    }

    public int GetDataBestFitJoinpointIndex()
    {
        return getBestFitJoinpoints();
    }

    public int GetNumModels()
    {
        return GetCohort().Models.Count;
    }

    /// <summary>The model of index iModel (its number of joinpoints less the minimum); null outside the models.</summary>
    public jpTable* GetTable(int iModel)
    {
        Cohort c = GetCohort();
        return iModel >= 0 && iModel < c.Tables.Count ? (jpTable*)c.Tables[iModel] : null;
    }

    /// <summary>
    /// A cohort's data and results: its observations, every model from the minimum to the
    /// maximum number of joinpoints, how the final model was selected and, for the permutation
    /// test, the tests of its sequence.
    /// </summary>
    public sealed class Cohort
    {
        /// <summary>The index of the cohort among the session's cohorts (jpSession.GetCohorts).</summary>
        public int Index;
        /// <summary>The cohort's value of each by-variable, as in the data file.</summary>
        public string[] ByVarValues = new string[0];
        /// <summary>The values' labels joined by " - "; "All Data" without by-variables.</summary>
        public string Name = "";
        /// <summary>The observations: independent value, dependent value and its standard error (NaN when none).</summary>
        public double[] X, Y, SE;
        /// <summary>Models[i] has MinJoinpoints + i joinpoints.</summary>
        public int MinJoinpoints;
        public List<jpTable.Model> Models = new List<jpTable.Model>();
        /// <summary>The number of joinpoints of the selected (final) model.</summary>
        public int BestFitJoinpoints;
        public jpSession.ModelSelection SelectionMethod;
        /// <summary>The permutation tests in the order they were made (empty for other methods).</summary>
        public List<jpFTest> PermutationTests = new List<jpFTest>();
        /// <summary>The information criteria of the models and how the BIC-type methods selected (null for the permutation test).</summary>
        public BasicJoinPTResults.Selection Selection;
        /// <summary>The MADWD check of the models (null when the session did not ask for it).</summary>
        public MDWDInfo.Check MADWD;
        /// <summary>Why the cohort has no results; null when it has.</summary>
        public string Error;
        /// <summary>
        /// The analysis this result is of when the run type gives several per cohort ("Jump Model",
        /// "Comparability Ratio Model", "Standard Model", each after "Delay-Adjusted " or "Non-Delay "
        /// in delay runs; "" for a standard run), and the cohort's other analyses in the output's
        /// order (jpOutputGraphManager.GetJCRDelayNonDelayName): this one is the first.
        /// </summary>
        public string Variant = "";
        public List<Cohort> SubCohorts = new List<Cohort>();

        /// <summary>Analysis i of the cohort: 0 itself, then its SubCohorts; null outside.</summary>
        public Cohort GetSubCohort(int i)
        {
            return i == 0 ? this : i > 0 && i <= SubCohorts.Count ? SubCohorts[i - 1] : null;
        }

        /// <summary>The native jpTable of each model (made by the handler that reads the results).</summary>
        internal List<IntPtr> Tables = new List<IntPtr>();

        public jpTable.Model GetModelWithJoinpoints(int k)
        {
            int i = k - MinJoinpoints;
            return i >= 0 && i < Models.Count ? Models[i] : null;
        }

        public jpTable.Model BestModel
        {
            get { return GetModelWithJoinpoints(BestFitJoinpoints); }
        }

        internal void Write(jpCalcHandler.JpoWriter w)
        {
            List<string> f = new List<string> { "cohort", Index.ToString(), Name, MinJoinpoints.ToString(), BestFitJoinpoints.ToString(), ((int)SelectionMethod).ToString(), Error ?? "" };
            f.AddRange(ByVarValues);
            w.Line(f.ToArray());
            if (Error != null)
            {
                return;
            }
            w.Values("x", X);
            w.Values("y", Y);
            w.Values("se", SE);
            foreach (jpFTest t in PermutationTests)
            {
                w.Record("permtest", t.Write);
            }
            if (Selection != null)
            {
                Selection.Write(w);
            }
            if (MADWD != null)
            {
                MADWD.Write(w);
            }
            foreach (jpTable.Model m in Models)
            {
                m.Write(w);
            }
            if (Variant.Length > 0)
            {
                w.Line("variant", Variant);
            }
            if (SubCohorts.Count > 0)
            {
                w.Line("subcohorts", SubCohorts.Count.ToString());
                foreach (Cohort sub in SubCohorts)
                {
                    sub.Write(w);
                }
            }
        }

        internal static Cohort Read(string[] f, jpCalcHandler.JpoReader r)
        {
            Cohort c = new Cohort { Index = int.Parse(f[1]), Name = f[2], MinJoinpoints = int.Parse(f[3]), BestFitJoinpoints = int.Parse(f[4]), SelectionMethod = (jpSession.ModelSelection)int.Parse(f[5]) };
            c.Error = f[6].Length == 0 ? null : f[6];
            c.ByVarValues = new string[f.Length - 7];
            Array.Copy(f, 7, c.ByVarValues, 0, c.ByVarValues.Length);
            string[] g;
            while ((g = r.NextIf("x", "y", "se", "permtest", "selection", "madwd", "model", "variant", "subcohorts")) != null)
            {
                int i = 1;
                switch (g[0])
                {
                    case "x": c.X = jpCalcHandler.JpoReader.Doubles(g); break;
                    case "y": c.Y = jpCalcHandler.JpoReader.Doubles(g); break;
                    case "se": c.SE = jpCalcHandler.JpoReader.Doubles(g); break;
                    case "permtest": c.PermutationTests.Add(jpFTest.Read(g, ref i)); break;
                    case "variant": c.Variant = g[1]; break;
                    case "subcohorts": for (int iSub = int.Parse(g[1]); iSub > 0; iSub--) c.SubCohorts.Add(Read(r.Expect("cohort"), r)); break;
                    case "selection": c.Selection = BasicJoinPTResults.Selection.Read(g, r); break;
                    case "madwd": c.MADWD = MDWDInfo.Check.Read(g); break;
                    default: c.Models.Add(jpTable.Model.Read(g, r)); break;
                }
            }
            return c;
        }
    }
}
