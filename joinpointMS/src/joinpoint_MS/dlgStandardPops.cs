using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace joinpoint_MS {
    public partial class dlgStandardPops : Form {

        private List<string> gvsColumns;

        public dlgStandardPops(List<string> vsColumns) {

            gvsColumns = vsColumns;
            try {
                
                InitializeComponent();
                Init();
            }
            catch {
                // Runs when InitializeComponent or Init throws, including a failed download
                // started from Init.
                Dispose();
                // Rethrow so the caller still sees the original failure; Dispose first because the
                // half-built form would otherwise be left holding its handles and child controls.
                throw;
            }

        }

        /// <summary>
        /// Standard Populations Combo Box Index, used for setting the static standard Populations Column in Setup
        /// </summary>
        public int GetStandardPopsColumn() {

            // Returns -1 when no column was chosen, since nothing in this class forces a
            // selection.
            return cmbStandardPops.SelectedIndex;
        }

        /// <summary>
        /// The chosen standard populations file (its full path); "" when a column or nothing was chosen.
        /// </summary>
        public string GetStandardPopsFile() {

            return lstStandardPopFiles.SelectedIndex >= 0 ? Path.Combine(StandardPopsFolder(), lstStandardPopFiles.SelectedItem.ToString()) : "";
        }

        private void Init() {

            string sMsg = null;
            bool bNetworkAvailable = NetworkInterface.GetIsNetworkAvailable();

            // The download is offered only when the network reports available; offline the user is
            // just warned, and the list keeps whatever files were found.
            if (!LoadAvailableStandardPops()) {

                if (bNetworkAvailable) {

                    sMsg = "Some of the Standard Populations files were not found.  " +
                            "Would you like to re-download them?";

                    if (MessageBox.Show(sMsg, "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes) {

                        DownloadStandardPopsFiles();
                    }
                }
                else {

                    sMsg = "Some of the Standard Populations files were not found.  " +
                            "You can re-download them next time you are connected to the internet.";

                    MessageBox.Show(sMsg, "Warning!");
                }
            }

            // See if there are any standard Populations Columns
            LoadStdPopsDropDown();
        }


        /// <summary>
        /// The standard populations files sit in this folder beside the program; its index.txt
        /// names one file a line.
        /// </summary>
        private static string StandardPopsFolder() {
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "StandardPops");
        }

        /// <summary>
        /// Lists the standard populations files the index names; false when the index or any of
        /// its files is missing.
        /// </summary>
        private bool LoadAvailableStandardPops() {

            bool bAllFound = true;
            string sIndex = Path.Combine(StandardPopsFolder(), "index.txt");
            lstStandardPopFiles.Items.Clear();
            if (!File.Exists(sIndex)) {
                return false;
            }
            foreach (string sLine in File.ReadAllLines(sIndex)) {
                string sName = sLine.Trim();
                if (sName.Length == 0) {
                    continue;
                }
                if (File.Exists(Path.Combine(StandardPopsFolder(), sName))) {
                    lstStandardPopFiles.Items.Add(sName);
                }
                else {
                    bAllFound = false;
                }
            }
            return bAllFound;
        }

        /// <summary>
        /// Downloads the index and the files it names into the standard populations folder, then
        /// lists them again. The address comes from the setting Option.StandardPopsUrl (none is
        /// set by default). A failed download says so and keeps the files found before.
        /// </summary>
        private void DownloadStandardPopsFiles() {

            string sBaseUrl = jpRegistry.ReadValue("Option.StandardPopsUrl", 0);
            try {
                if (string.IsNullOrEmpty(sBaseUrl)) {
                    throw new WebException("no download address is set");
                }
                Directory.CreateDirectory(StandardPopsFolder());
                using (WebClient client = new WebClient()) {
                    string sIndex = Path.Combine(StandardPopsFolder(), "index.txt");
                    client.DownloadFile(sBaseUrl + "index.txt", sIndex);
                    foreach (string sLine in File.ReadAllLines(sIndex)) {
                        if (sLine.Trim().Length > 0) {
                            client.DownloadFile(sBaseUrl + sLine.Trim(), Path.Combine(StandardPopsFolder(), sLine.Trim()));
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is WebException || ex is IOException || ex is UnauthorizedAccessException) {
                MessageBox.Show("The Standard Populations files could not be downloaded (" + ex.Message + ").  " +
                                "You can re-download them next time you are connected to the internet.", "Warning!");
            }
            LoadAvailableStandardPops();
        }

        /// <summary>
        /// Offers the data file's columns as the standard populations column.
        /// </summary>
        private void LoadStdPopsDropDown() {

            cmbStandardPops.Items.Clear();
            if (gvsColumns != null) {
                foreach (string sColumn in gvsColumns) {
                    cmbStandardPops.Items.Add(sColumn);
                }
            }
            cmbStandardPops.Enabled = cmbStandardPops.Items.Count > 0;
        }

        /// <summary>
        /// Shows the chosen file in the preview: each line an age group and its standard
        /// population, separated by a tab, comma or semicolon. Choosing a file clears the column.
        /// </summary>
        private void OnStandardPopFilesIndexChange() {

            string sFile = Path.Combine(StandardPopsFolder(), lstStandardPopFiles.SelectedItem.ToString());
            cmbStandardPops.SelectedIndex = -1;
            dgvStdPop.Rows.Clear();
            if (!File.Exists(sFile)) {
                return;
            }
            foreach (string sLine in File.ReadAllLines(sFile)) {
                string[] vsFields = sLine.Split(new char[] { '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (vsFields.Length >= 2) {
                    dgvStdPop.Rows.Add(vsFields[0].Trim(), vsFields[vsFields.Length - 1].Trim());
                }
            }
        }

        /// <summary>
        /// Choosing a column of the data file clears the file choice and its preview.
        /// </summary>
        private void OnStandardPopsIndexChange() {

            lstStandardPopFiles.ClearSelected();
            dgvStdPop.Rows.Clear();
        }

        private void lstStandardPopFiles_SelectedIndexChanged(object sender, EventArgs e) {

            // SelectedIndexChanged also fires with -1 when the selection is cleared, so the
            // preview is refreshed only for a real selection.
            if (lstStandardPopFiles.SelectedIndex != -1) {
                OnStandardPopFilesIndexChange();
            }
        }

        private void cmbStandardPops_SelectedIndexChanged(object sender, EventArgs e) {

            if (cmbStandardPops.SelectedIndex != -1) {
                OnStandardPopsIndexChange();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {

            Module1.LoadHelpPage(HelpPages.AgeAdjustedRates);
        }
    }
}
