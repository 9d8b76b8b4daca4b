using System;
using System.Collections.Generic;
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
    }
}
