using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace joinpoint_MS
{
    /// <summary>
    /// The text labels the user put on the graph's data points: for each series (by name), one
    /// label per point index. An empty label means none. The output form owns one set and hands
    /// dlgDataPointLabels a pointer to it.
    /// </summary>
    public class JPTextLabel
    {
        private readonly Dictionary<string, List<string>> gLabels = new Dictionary<string, List<string>>();

        public string GetLabel(string sSeriesName, int iPoint)
        {
            List<string> lstLabels;
            string sLabel = "";
            if (gLabels.TryGetValue(sSeriesName, out lstLabels) && iPoint < lstLabels.Count)
            {
                sLabel = lstLabels[iPoint];
            }
            return sLabel;
        }

        public void SetLabel(string sSeriesName, int iPoint, string sLabel)
        {
            List<string> lstLabels;
            if (!gLabels.TryGetValue(sSeriesName, out lstLabels))
            {
                lstLabels = new List<string>();
                gLabels[sSeriesName] = lstLabels;
            }
            while (lstLabels.Count <= iPoint)
            {
                lstLabels.Add("");
            }
            lstLabels[iPoint] = sLabel ?? "";
        }

        /// <summary>
        /// Puts the labels on the points of the graph's series of the same names. Points past
        /// the stored labels get none; a series never labelled keeps its own labels (the
        /// joinpoints' labels of the fitted line).
        /// </summary>
        public void ApplyToGraph(Chart pGraph)
        {
            foreach (Series s in pGraph.Series)
            {
                if (!gLabels.ContainsKey(s.Name))
                {
                    continue;
                }
                for (int i = 0; i < s.Points.Count; i++)
                {
                    s.Points[i].Label = GetLabel(s.Name, i);
                }
            }
        }
    }
}
