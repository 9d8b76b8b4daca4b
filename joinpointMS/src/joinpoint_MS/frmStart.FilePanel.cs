using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Resources;

namespace joinpoint_MS
{
	public partial class frmStart : System.Windows.Forms.Form
	{

		private void OnFileHelpClick()
		{
			// The controls help page applies only while the options panel is open. Otherwise the
			// general File panel page is shown.
			if (pnlOptions.Visible == true)
			{
				Module1.LoadHelpPage(HelpPages.UserPreferences);
			}
			else
			{
				Module1.LoadHelpPage(HelpPages.Contents);
			}
			// Keeps the form reachable until the end of the method. The same call closes the other
			// handlers.
			GC.KeepAlive(this);
		}
		private void OnRecentClick(Open_Buttons openButton)
		{
			if (openButton == Open_Buttons.RecentFiles)
			{
				btnRecentFiles.BackColor = gSelectedButtonColor;
			}
			else
			{
				btnRecentFiles.BackColor = gNormalButtonColor;
			}

			if (openButton == Open_Buttons.RecentFolders)
			{
				btnRecentFolders.BackColor = gSelectedButtonColor;
			}
			else
			{
				btnRecentFolders.BackColor = gNormalButtonColor;
			}

			// Any value other than RecentFiles gets the folders header.
			if (openButton == Open_Buttons.RecentFiles)
			{
				lblRecentHeader.Text = "  Recent Files";
			}
			else
			{
				lblRecentHeader.Text = "  Recent Folders";
			}

			// If openButton is neither RecentFiles nor RecentFolders, both panels end up hidden.
			pnlRecentFiles.Visible = (openButton == Open_Buttons.RecentFiles);
			pnlRecentDirectories.Visible = (openButton == Open_Buttons.RecentFolders);
			GC.KeepAlive(this);
		}
		private void OnTitleSaveClick()
		{

			if (this.gWindowType == StartType.eSession)
			{
				gSessionForm.Save();
			}
			else if (this.gWindowType == StartType.eNewOutput)
			{
				gOutputForm.Save();
			}
			else if (this.gWindowType == StartType.eHistoricalOutput)
			{
				gOutputForm.Save();
			}

			// This runs for every window type, including Start, which saves nothing but still
			// refreshes the title and disables Save.
			SetTitle(this.gMainForm.GetOpenFileTitle(this.giOpenFileIndex));
			tsbSave.Enabled = false;
			GC.KeepAlive(this);
		}
		private void CloseFilePanel()
		{
			// The Cancel shading resets the File panel buttons before the panel is hidden.
			FileButtonShadeClick(File_Buttons.eNone);
			pnlFileMenu.Visible = false;
			if (this.gWindowType == StartType.eStart)
			{
				gStartMenu.Visible = true;
			}
			else if (this.gWindowType == StartType.eSession)
			{
				gSessionMenu.Visible = true;
			}
			else
			{
				gOutputMenu.Visible = true;
			}
			// Restores the tab that was active before the File panel opened.
			SetMenuTabs(geTabBeforeFileClick);
		}
		/// <summary>
		/// Returns true when the close must be cancelled. The value comes straight from
		/// OnCloseAttempt, so the initial true is always overwritten.
		/// </summary>
		private bool CloseOutput()
		{
			bool bCancel;
			bCancel = true;
			if (gOutputForm.OnCloseAttempt() == true)
			{
				bCancel = true;
			}
			else
			{
				bCancel = false;
			}
			GC.KeepAlive(this);
			return bCancel;
		}
		/// <summary>
		/// Same contract as CloseOutput: true means cancel, taken directly from CloseAttempt.
		/// </summary>
		private bool CloseSession()
		{
			bool bCancel;
			bCancel = true;
			if (gSessionForm.CloseAttempt() == true)
			{
				bCancel = true;
			}
			else
			{
				bCancel = false;
			}
			GC.KeepAlive(this);
			return bCancel;
		}

		private void SetColor()
		{
			Color clr;
			Color clr2;
			Color clr3;

			// Every bar uses the primary colour, so the title, toolbar edge and left bar always
			// match.
			clr = Module1.GetColor(ColorType.Primary);
			this.lblMainTitle.BackColor = clr;
			clr3 = Module1.GetColor(ColorType.Primary);
			this.pnlHideToolbarEdge.BackColor = clr3;
			clr2 = Module1.GetColor(ColorType.Primary);
			this.pnlTitleBar.BackColor = clr2;
			Color clr1 = Module1.GetColor(ColorType.Primary);
			this.pnlLeftBar.BackColor = clr1;
			GC.KeepAlive(this);
		}
		private void SetupOutputForm()
		{

			// TopLevel must be false before the form is added to the panel, because Windows Forms
			// rejects adding a top-level form as a child control.
			gOutputForm.TopLevel = false;
			pnlJPFile.Controls.Add(gOutputForm);
			// Anchoring to all four sides makes the hosted output form resize with pnlJPFile.
			gOutputForm.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			gOutputForm.Visible = true;

			btnTabStart.Text = "Output";
			lblMainTitle.Text = "Joinpoint Output - " + gsFilename;
			geCurrentTab = Menu_Tabs.eStart;
		}
		/// <summary>
		/// Shows or hides all ten recent-folder rows together: path, name, time and separator.
		/// </summary>
		private void SetRecentDirectoryControlsVisibility(bool bVisible)
		{
			lblRecentPath1.Visible = bVisible;
			lblRecentDirectory1.Visible = bVisible;
			lblRecentDirectoryTime1.Visible = bVisible;
			pnlRecentDirectorySep1.Visible = bVisible;
			lblRecentPath2.Visible = bVisible;
			lblRecentDirectory2.Visible = bVisible;
			lblRecentDirectoryTime2.Visible = bVisible;
			pnlRecentDirectorySep2.Visible = bVisible;
			lblRecentPath3.Visible = bVisible;
			lblRecentDirectory3.Visible = bVisible;
			lblRecentDirectoryTime3.Visible = bVisible;
			pnlRecentDirectorySep3.Visible = bVisible;
			lblRecentPath4.Visible = bVisible;
			lblRecentDirectory4.Visible = bVisible;
			lblRecentDirectoryTime4.Visible = bVisible;
			pnlRecentDirectorySep4.Visible = bVisible;
			lblRecentPath5.Visible = bVisible;
			lblRecentDirectory5.Visible = bVisible;
			lblRecentDirectoryTime5.Visible = bVisible;
			pnlRecentDirectorySep5.Visible = bVisible;
			lblRecentPath6.Visible = bVisible;
			lblRecentDirectory6.Visible = bVisible;
			lblRecentDirectoryTime6.Visible = bVisible;
			pnlRecentDirectorySep6.Visible = bVisible;
			lblRecentPath7.Visible = bVisible;
			lblRecentDirectory7.Visible = bVisible;
			lblRecentDirectoryTime7.Visible = bVisible;
			pnlRecentDirectorySep7.Visible = bVisible;
			lblRecentPath8.Visible = bVisible;
			lblRecentDirectory8.Visible = bVisible;
			lblRecentDirectoryTime8.Visible = bVisible;
			pnlRecentDirectorySep8.Visible = bVisible;
			lblRecentPath9.Visible = bVisible;
			lblRecentDirectory9.Visible = bVisible;
			lblRecentDirectoryTime9.Visible = bVisible;
			pnlRecentDirectorySep9.Visible = bVisible;
			lblRecentPath10.Visible = bVisible;
			lblRecentDirectory10.Visible = bVisible;
			lblRecentDirectoryTime10.Visible = bVisible;
			pnlRecentDirectorySep10.Visible = bVisible;
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Shows or hides all ten recent-file rows together with their icons.
		/// </summary>
		private void SetRecentFileControlVisibility(bool bVisible)
		{
			lblRecentFile1Name.Visible = bVisible;
			lblRecentFile1Path.Visible = bVisible;
			lblRecentFilesTime1.Visible = bVisible;
			pnlRecentFilesSep1.Visible = bVisible;
			lblRecentFile2Name.Visible = bVisible;
			lblRecentFile2Path.Visible = bVisible;
			lblRecentFilesTime2.Visible = bVisible;
			pnlRecentFilesSep2.Visible = bVisible;
			lblRecentFile3Name.Visible = bVisible;
			lblRecentFile3Path.Visible = bVisible;
			lblRecentFilesTime3.Visible = bVisible;
			pnlRecentFilesSep3.Visible = bVisible;
			lblRecentFile4Name.Visible = bVisible;
			lblRecentFile4Path.Visible = bVisible;
			lblRecentFilesTime4.Visible = bVisible;
			pnlRecentFilesSep4.Visible = bVisible;
			lblRecentFile5Name.Visible = bVisible;
			lblRecentFile5Path.Visible = bVisible;
			lblRecentFilesTime5.Visible = bVisible;
			pnlRecentFilesSep5.Visible = bVisible;
			lblRecentFile6Name.Visible = bVisible;
			lblRecentFile6Path.Visible = bVisible;
			lblRecentFilesTime6.Visible = bVisible;
			pnlRecentFilesSep6.Visible = bVisible;
			lblRecentFile7Name.Visible = bVisible;
			lblRecentFile7Path.Visible = bVisible;
			lblRecentFilesTime7.Visible = bVisible;
			pnlRecentFilesSep7.Visible = bVisible;
			lblRecentFile8Name.Visible = bVisible;
			lblRecentFile8Path.Visible = bVisible;
			lblRecentFilesTime8.Visible = bVisible;
			pnlRecentFilesSep8.Visible = bVisible;
			lblRecentFile9Name.Visible = bVisible;
			lblRecentFile9Path.Visible = bVisible;
			lblRecentFilesTime9.Visible = bVisible;
			pnlRecentFilesSep9.Visible = bVisible;
			lblRecentFile10Name.Visible = bVisible;
			lblRecentFile10Path.Visible = bVisible;
			lblRecentFilesTime10.Visible = bVisible;
			pnlRecentFilesSep10.Visible = bVisible;
			imgRecentFiles1.Visible = bVisible;
			imgRecentFiles2.Visible = bVisible;
			imgRecentFiles3.Visible = bVisible;
			imgRecentFiles4.Visible = bVisible;
			imgRecentFiles5.Visible = bVisible;
			imgRecentFiles6.Visible = bVisible;
			imgRecentFiles7.Visible = bVisible;
			imgRecentFiles8.Visible = bVisible;
			imgRecentFiles9.Visible = bVisible;
			imgRecentFiles10.Visible = bVisible;
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Starts a window drag from a mouse-down on a custom title area.
		/// </summary>
		private bool CheckForWindowMove(MouseEventArgs e)
		{
			if ((e.Button == System.Windows.Forms.MouseButtons.Left) && e.Clicks == 1)
			{
				Module1.ReleaseCapture();
				IntPtr hWnd = Handle;
				// Releasing capture first lets the message be taken as a press on the caption, so
				// the system drags the borderless window. Only a single left click starts a drag;
				// double clicks and other buttons do nothing here.
				Module1.SendMessage(hWnd.ToInt32(), Module1.BUTTONDOWN, Module1.CAPTION, 0);
			}
			GC.KeepAlive(this);
			// The result is always true, whether or not a drag started.
			return true;
		}

		/// <summary>
		/// Sets up a window without a session (the Start window): its tab bars (Start, Sample and
		/// Help; the View tab belongs to output windows), its title and the recent files of the File
		/// panel. Opens on the Start tab.
		/// </summary>
		private bool Init()
		{
			bool bSuccess = false;
			gvsRecentDirectories = new List<string>();
			if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
			{
				return InitOutput();
			}

			gStartMenu = new frmStartMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			gSampleSessionMenu = new frmSampleSessionMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			gHelpMenu = new frmHelpMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			foreach (Form theMenu in new Form[] { gStartMenu, gSampleSessionMenu, gHelpMenu })
			{
				theMenu.Dock = DockStyle.Fill;
				pnlMenu.Controls.Add(theMenu);
			}

			btnTabView.Visible = false;
			btnTabStart.Text = "Start";
			lblMainTitle.Text = gMainForm.Text.Trim();
			this.Text = lblMainTitle.Text;
			tsbSave.Enabled = false;

			OnRecentClick(Open_Buttons.RecentFiles);
			SetMenuTabs(Menu_Tabs.eStart);
			bSuccess = true;
			return bSuccess;
		}

		/// <summary>
		/// An output window: the output file (gsFilename; a new run's temporary file for
		/// eNewOutput) is read into a calculation handler, which the output form then owns, and
		/// the form is hosted with the tab bars. A file that cannot be read gives its message and
		/// no window.
		/// </summary>
		private unsafe bool InitOutput()
		{
			// Opening File reads it on a worker; a file that cannot be read shows why there.
			jpCalcHandler* pHandler = null;
			using (frmDisplayMessage theMessage = new frmDisplayMessage(gsFilename))
			{
				if (theMessage.ShowDialog() == DialogResult.OK)
				{
					pHandler = theMessage.GetCalcHandler();
				}
			}
			if (pHandler == null)
			{
				return false;
			}
			gOutputForm = new frmOutput(giOpenFileIndex, gMainForm, pHandler, gsFilename, gWindowType == StartType.eNewOutput, gdFontFactor);
			gOutputForm.TopLevel = false;
			gOutputForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlJPFile.Controls.Add(gOutputForm);
			gOutputForm.Top = 0;
			gOutputForm.Left = 0;
			gOutputForm.Visible = true;
			pnlJPFile.Width = gOutputForm.Width;
			this.Width = gOutputForm.Width + 2;
			// The anchored form grew with the panel: it is fitted to the panel again, so the
			// bottom of the graph and of the tables is not cut off.
			gOutputForm.Size = pnlJPFile.ClientSize;

			gHelpMenu = new frmHelpMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			gStartMenu = new frmStartMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			gOutputMenu = new frmOutputMenu(gOutputForm, gMainForm, lblMainTitle, this);
			gSampleSessionMenu = new frmSampleSessionMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			gViewMenu = new frmViewMenu(gMainForm, pnlJPFile, gdFontFactor, lblMainTitle, this);
			foreach (Form theMenu in new Form[] { gHelpMenu, gStartMenu, gOutputMenu, gSampleSessionMenu, gViewMenu })
			{
				pnlMenu.Controls.Add(theMenu);
			}
			gOutputMenu.Width = this.Width;
			gSampleSessionMenu.Width = this.Width;
			gViewMenu.Width = this.Width;

			btnTabStart.Text = "Output";
			string sTitle = gsSessionFilename.Length > 0 ? System.IO.Path.GetFileName(gsSessionFilename) : System.IO.Path.GetFileName(gsFilename);
			// A new run's output has not been saved under a name of the user's yet.
			lblMainTitle.Text = sTitle + (gWindowType == StartType.eNewOutput ? "*" : "");
			this.Text = lblMainTitle.Text;
			SetMenuTabs(Menu_Tabs.eStart);
			return true;
		}

		/// <summary>
		/// Shows the tab: the File panel, or the tab bar of the Start tab (start, session or output
		/// bar by window type), Sample, View or Help; the chosen tab button is shaded.
		/// </summary>
		private void SetMenuTabs(Menu_Tabs eTab)
		{
			Form startTabMenu = gOutputMenu;
			if (gWindowType == StartType.eStart)
				startTabMenu = gStartMenu;
			else if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
				startTabMenu = gSessionMenu;

			Form shownMenu = null;
			if (eTab == Menu_Tabs.eStart)
				shownMenu = startTabMenu;
			else if (eTab == Menu_Tabs.eSample)
				shownMenu = gSampleSessionMenu;
			else if (eTab == Menu_Tabs.eView)
				shownMenu = gViewMenu;
			else if (eTab == Menu_Tabs.eHelp)
				shownMenu = gHelpMenu;

			foreach (Form theMenu in new Form[] { gStartMenu, gSessionMenu, gOutputMenu, gSampleSessionMenu, gViewMenu, gHelpMenu })
			{
				if (theMenu != null)
					theMenu.Visible = theMenu == shownMenu;
			}

			if (eTab == Menu_Tabs.eFile)
			{
				// The recent rows are filled again each time, so files saved meanwhile show.
				SetRecentFileControlVisibility(false);
				SetRecentDirectoryControlsVisibility(false);
				RefreshFileMenuRecents();
				pnlFileMenu.BringToFront();
			}
			pnlFileMenu.Visible = eTab == Menu_Tabs.eFile;

			// The buttons are in Menu_Tabs order: File, Start, Sample, View, Help.
			Button[] tabButtons = { btnTabFile, btnTabStart, btnTabSampleSession, btnTabView, btnTabHelp };
			for (int i = 0; i < tabButtons.Length; i++)
			{
				tabButtons[i].BackColor = i == (int)eTab ? gSelectedButtonColor : gNormalButtonColor;
			}
			geCurrentTab = eTab;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Opens the File panel on its Options page, as File and then Options do.
		/// </summary>
		public void ShowFileOptions()
		{
			btnTabFile_Click(this, EventArgs.Empty);
			btnFileOptions_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Fills recent-file row iRow (1 to 10): the file name, its folder (ending with the
		/// separator, so path + name is the file) and when it was last written.
		/// </summary>
		private void SetRecentFiles(string sFile, int iRow)
		{
			Label[] names = { lblRecentFile1Name, lblRecentFile2Name, lblRecentFile3Name, lblRecentFile4Name, lblRecentFile5Name, lblRecentFile6Name, lblRecentFile7Name, lblRecentFile8Name, lblRecentFile9Name, lblRecentFile10Name };
			Label[] paths = { lblRecentFile1Path, lblRecentFile2Path, lblRecentFile3Path, lblRecentFile4Path, lblRecentFile5Path, lblRecentFile6Path, lblRecentFile7Path, lblRecentFile8Path, lblRecentFile9Path, lblRecentFile10Path };
			Label[] times = { lblRecentFilesTime1, lblRecentFilesTime2, lblRecentFilesTime3, lblRecentFilesTime4, lblRecentFilesTime5, lblRecentFilesTime6, lblRecentFilesTime7, lblRecentFilesTime8, lblRecentFilesTime9, lblRecentFilesTime10 };
			Control[] others = { imgRecentFiles1, imgRecentFiles2, imgRecentFiles3, imgRecentFiles4, imgRecentFiles5, imgRecentFiles6, imgRecentFiles7, imgRecentFiles8, imgRecentFiles9, imgRecentFiles10,
				pnlRecentFilesSep1, pnlRecentFilesSep2, pnlRecentFilesSep3, pnlRecentFilesSep4, pnlRecentFilesSep5, pnlRecentFilesSep6, pnlRecentFilesSep7, pnlRecentFilesSep8, pnlRecentFilesSep9, pnlRecentFilesSep10 };
			if (iRow >= 1 && iRow <= names.Length)
			{
				int i = iRow - 1;
				names[i].Text = Path.GetFileName(sFile);
				paths[i].Text = Path.GetDirectoryName(sFile) + Path.DirectorySeparatorChar;
				times[i].Text = File.GetLastWriteTime(sFile).ToString("g");
				names[i].Visible = paths[i].Visible = times[i].Visible = true;
				others[i].Visible = others[i + names.Length].Visible = true;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Adds the folder of the file to the recent folders, once, up to ten folders.
		/// </summary>
		private void UpdateRecentDirectories(string sFile)
		{
			string sDirectory = Path.GetDirectoryName(sFile);
			if (!gvsRecentDirectories.Contains(sDirectory) && gvsRecentDirectories.Count < 10)
				gvsRecentDirectories.Add(sDirectory);
		}

		/// <summary>
		/// Fills recent-folder row iRow (1 to 10): the folder's name, its path and when it was last
		/// written.
		/// </summary>
		private void SetRecentDirectories(string sDirectory, int iRow)
		{
			Label[] names = { lblRecentDirectory1, lblRecentDirectory2, lblRecentDirectory3, lblRecentDirectory4, lblRecentDirectory5, lblRecentDirectory6, lblRecentDirectory7, lblRecentDirectory8, lblRecentDirectory9, lblRecentDirectory10 };
			Label[] paths = { lblRecentPath1, lblRecentPath2, lblRecentPath3, lblRecentPath4, lblRecentPath5, lblRecentPath6, lblRecentPath7, lblRecentPath8, lblRecentPath9, lblRecentPath10 };
			Label[] times = { lblRecentDirectoryTime1, lblRecentDirectoryTime2, lblRecentDirectoryTime3, lblRecentDirectoryTime4, lblRecentDirectoryTime5, lblRecentDirectoryTime6, lblRecentDirectoryTime7, lblRecentDirectoryTime8, lblRecentDirectoryTime9, lblRecentDirectoryTime10 };
			Panel[] separators = { pnlRecentDirectorySep1, pnlRecentDirectorySep2, pnlRecentDirectorySep3, pnlRecentDirectorySep4, pnlRecentDirectorySep5, pnlRecentDirectorySep6, pnlRecentDirectorySep7, pnlRecentDirectorySep8, pnlRecentDirectorySep9, pnlRecentDirectorySep10 };
			if (iRow >= 1 && iRow <= names.Length)
			{
				int i = iRow - 1;
				names[i].Text = Path.GetFileName(sDirectory.TrimEnd(Path.DirectorySeparatorChar));
				paths[i].Text = sDirectory;
				times[i].Text = Directory.GetLastWriteTime(sDirectory).ToString("g");
				names[i].Visible = paths[i].Visible = times[i].Visible = separators[i].Visible = true;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Shades row iRow of the recent files and of the recent folders; 0 shades none.
		/// </summary>
		private void RecentFileHighlight(int iRow)
		{
			Label[] rows = { lblRecentFile1Name, lblRecentFile1Path, lblRecentFilesTime1, lblRecentDirectory1, lblRecentPath1, lblRecentDirectoryTime1,
				lblRecentFile2Name, lblRecentFile2Path, lblRecentFilesTime2, lblRecentDirectory2, lblRecentPath2, lblRecentDirectoryTime2,
				lblRecentFile3Name, lblRecentFile3Path, lblRecentFilesTime3, lblRecentDirectory3, lblRecentPath3, lblRecentDirectoryTime3,
				lblRecentFile4Name, lblRecentFile4Path, lblRecentFilesTime4, lblRecentDirectory4, lblRecentPath4, lblRecentDirectoryTime4,
				lblRecentFile5Name, lblRecentFile5Path, lblRecentFilesTime5, lblRecentDirectory5, lblRecentPath5, lblRecentDirectoryTime5,
				lblRecentFile6Name, lblRecentFile6Path, lblRecentFilesTime6, lblRecentDirectory6, lblRecentPath6, lblRecentDirectoryTime6,
				lblRecentFile7Name, lblRecentFile7Path, lblRecentFilesTime7, lblRecentDirectory7, lblRecentPath7, lblRecentDirectoryTime7,
				lblRecentFile8Name, lblRecentFile8Path, lblRecentFilesTime8, lblRecentDirectory8, lblRecentPath8, lblRecentDirectoryTime8,
				lblRecentFile9Name, lblRecentFile9Path, lblRecentFilesTime9, lblRecentDirectory9, lblRecentPath9, lblRecentDirectoryTime9,
				lblRecentFile10Name, lblRecentFile10Path, lblRecentFilesTime10, lblRecentDirectory10, lblRecentPath10, lblRecentDirectoryTime10 };
			// Six labels a row, rows 1 to 10 in order.
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].BackColor = i / 6 + 1 == iRow ? gSelectedButtonColor : gNormalButtonColor;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Lets the user pick files to open, starting in sDirectory.
		/// </summary>
		private void OnBrowseClick(string sDirectory)
		{
			dlgOpenFile.InitialDirectory = sDirectory;
			dlgOpenFile.FileName = "";
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				OpenFromFilePanel(dlgOpenFile.FileNames);
			}
		}

		private void OnRecentFileClick(string sFile)
		{
			OpenFromFilePanel(new string[] { sFile });
		}

		/// <summary>
		/// Opens the files in their own windows. A Start window then closes, as it does after New;
		/// any other window returns to its tab.
		/// </summary>
		private void OpenFromFilePanel(string[] vsFiles)
		{
			if (gMainForm.OpenFiles(vsFiles, new Point(Left, Top)))
			{
				if (gWindowType == StartType.eStart)
					Close();
				else
					CloseFilePanel();
			}
		}

		/// <summary>
		/// File > New: a new session from a data file, as the New button of the Start bar.
		/// </summary>
		private void OnFileNewClick()
		{
			Point start = new Point(Left, Top);
			if (gWindowType == StartType.eStart)
			{
				start.X -= Module1.LEFT_OFFSET;
				start.Y -= Module1.TOP_OFFSET;
			}
			if (gMainForm.OnNewSessionClickFromStart(lblMainTitle, start) && gWindowType == StartType.eStart)
				Close();
			else
				CloseFilePanel();
		}

		/// <summary>
		/// Shows the Options page with the saved options: the number of threads (1 to the
		/// processor count), the splash screen, the default data folder and the empirical-quantile
		/// default.
		/// </summary>
		private void OnOptionsClick()
		{
			HideFilePanelsExceptThis(pnlOptions);
			int iMaxThreads = Math.Max(Environment.ProcessorCount, gMainForm.GetNumThreads());
			cmbNumThreads.Items.Clear();
			for (int i = 1; i <= iMaxThreads; i++)
			{
				cmbNumThreads.Items.Add(i);
			}
			cmbNumThreads.SelectedIndex = Math.Max(1, gMainForm.GetNumThreads()) - 1;
			chkSplashScreen.Checked = jpRegistry.ReadValue(frmMain.OPTION_SPLASH_SCREEN, 0) == "1";
			edtUserDataDir.Text = jpRegistry.ReadValue(frmMain.OPTION_USER_DATA_DIR, 0) ?? gMainForm.GetLastOpenDirectory();
			chkEmpQFSMO.Checked = jpRegistry.ReadValue(frmMain.OPTION_EMPQ_FSMO, 0) == "1";
			// Filling the controls is not a change by the user.
			gbFileOptionsHaveChanged = false;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// OK on the Options page saves the options in the program's settings; the number of
		/// threads and the data folder apply from now on, the splash screen from the next start.
		/// </summary>
		private void OnFileOptionsSaveClick()
		{
			jpRegistry.WriteValue(frmMain.OPTION_NUM_THREADS, 0, (cmbNumThreads.SelectedIndex + 1).ToString());
			jpRegistry.WriteValue(frmMain.OPTION_SPLASH_SCREEN, 0, chkSplashScreen.Checked ? "1" : "0");
			jpRegistry.WriteValue(frmMain.OPTION_USER_DATA_DIR, 0, edtUserDataDir.Text.Trim());
			jpRegistry.WriteValue(frmMain.OPTION_EMPQ_FSMO, 0, chkEmpQFSMO.Checked ? "1" : "0");
			gMainForm.LoadOptions();
			gbFileOptionsHaveChanged = false;
			HideFilePanelsExceptThis(pnlBlank);
			FileButtonShadeClick(File_Buttons.eNone);
		}

		/// <summary>
		/// Shows every warning again: the "do not show this message in future" choice of each
		/// warning (dlgNagWarning's HIDE_NAG_WARNING) is removed from the settings at once.
		/// </summary>
		private void TurnOnAllNagWarnings()
		{
			jpRegistry.DeleteValues(dlgNagWarning.HIDE_NAG_WARNING);
		}
		
	}
}
