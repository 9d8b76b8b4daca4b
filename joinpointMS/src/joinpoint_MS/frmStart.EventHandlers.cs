/*
 * Handles the user events of the start window, which hosts either a session (regular or polar) or
 * an output (new or historical) document, chosen by gWindowType, and passes each document action
 * to gSessionForm or gOutputForm. Tab buttons set geCurrentTab and call SetMenuTabs. The File tab
 * also stores the previous tab in geTabBeforeFileClick, so Back, Save, Save As and a print that
 * returns true can go back to it. Numbered pairs of recent-file and recent-folder labels map
 * clicks and hovers to a row number and shared helpers. Option controls set
 * gbFileOptionsHaveChanged, which Cancel checks, and closing goes through OnClose before the
 * window's open-file index is removed from gMainForm.
 */
using System;
using System.Windows.Forms;

namespace joinpoint_MS
{
    public partial class frmStart : Form
    {
        #region User/MyCode

        //====================================================
        private void pnlTitleBar_MouseDown(Object sender, MouseEventArgs e)
        {
            // The title bar, the title label and the main panel all pass their mouse arguments to
            // the same CheckForWindowMove check, so a drag behaves the same from any of them. A
            // new surface that should drag the window needs its MouseDown wired the same way.
            CheckForWindowMove(e);
        }

        //====================================================
        private void lblMainTitle_MouseDown(Object sender, MouseEventArgs e)
        {
            // The title label covers part of the title bar, so it repeats the title bar's drag
            // check; otherwise a press on the title text would not start a move.
            CheckForWindowMove(e);
        }

        //====================================================
        private void toolButtonTitleBarClose_Click(Object sender, EventArgs e)
        {
            // Close raises FormClosing, so the OnClose check in frmStart_FormClosing still runs
            // and can cancel the close from this button.
            Close();
        }

        //====================================================
        private void btnTabFile_Click(Object sender, EventArgs e)
        {
            // The current tab is recorded before it is overwritten with eFile. Back, Save, Save As
            // and print read geTabBeforeFileClick to return the user to where they were, so
            // swapping these two lines would send them back to the File tab itself.
            geTabBeforeFileClick = geCurrentTab;
            geCurrentTab = Menu_Tabs.eFile;
            // SetMenuTabs gets the same value just stored in geCurrentTab, keeping the stored tab
            // and the displayed tab in step.
            SetMenuTabs(Menu_Tabs.eFile);
        }

        //====================================================
        private void btnTabStart_Click(Object sender, EventArgs e)
        {
            // The non-File tab handlers set geCurrentTab and the displayed tab but leave
            // geTabBeforeFileClick alone; in this file it is written only when File is entered.
            geCurrentTab = Menu_Tabs.eStart;
            SetMenuTabs(Menu_Tabs.eStart);
        }

        //====================================================
        private void btnTabHelp_Click(Object sender, EventArgs e)
        {
            // Same two-step pattern as the other tabs: store the tab, then let SetMenuTabs redraw
            // for it.
            geCurrentTab = Menu_Tabs.eHelp;
            SetMenuTabs(Menu_Tabs.eHelp);
        }

        //====================================================
        private void toolButtonTitleBarMaximize_Click(Object sender, EventArgs e)
        {
            // The maximize button and a double-click on the title label both call MaximizeWindow,
            // so window sizing behaviour is changed in one place.
            MaximizeWindow();
        }

        //====================================================
        private void toolButtonTitleBarMinimize_Click(Object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        //====================================================
        private void pnlJPFile_Resize(Object sender, EventArgs e)
        {
            // gOutputForm is checked for null before use because this handler can fire when no
            // output form has been assigned; when one is set, its width follows the panel's width
            // on every resize.
            if (gOutputForm != null)
                gOutputForm.Width = pnlJPFile.Width;
        }

        //====================================================
        private void lblMainTitle_TextChanged(Object sender, EventArgs e)
        {
            int piSpacesFound;
            string sMainTitle;

            sMainTitle = lblMainTitle.Text;

            piSpacesFound = 0;
        }

        //====================================================
        private void frmStart_Shown(Object sender, EventArgs e)
        {
            // Width syncing happens only while the panel is visible and only for the two session
            // types. The panel first takes the session form's width, then the window takes the
            // panel's width; setting the window Width first would size it to the panel's old
            // width.
            if (pnlJPFile.Visible)
            {
                if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
                {
                    pnlJPFile.Width = (int)gSessionForm.Width;
                    Width = (int)pnlJPFile.Width;
                }
            }

            // The minimum size depends on the window type: output windows get 1114 by 741 pixels,
            // and every other type, including both session types, gets 949 by 741. It is set on
            // Shown, so it applies once the window is displayed, and later resizes are held at or
            // above it.
            if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
            {
                System.Drawing.Size outputSize = new System.Drawing.Size(1114, 741);
                this.MinimumSize = outputSize;
            }
            else
            {
                System.Drawing.Size sessionSize = new System.Drawing.Size(949, 741);
                this.MinimumSize = sessionSize;
            }
        }

        //====================================================
        private void pnlMain_MouseDown(Object sender, MouseEventArgs e)
        {
            // A press on the main panel's background also goes to the drag check, so the window
            // can be moved from there as well as from the title bar.
            CheckForWindowMove(e);
        }

        //====================================================
        private void btnTabSampleSession_Click(Object sender, EventArgs e)
        {
            // The sample tab follows the same store-then-redraw pattern as the other tabs.
            geCurrentTab = Menu_Tabs.eSample;
            SetMenuTabs(Menu_Tabs.eSample);
        }

        //====================================================
        private void pnlMenu_MouseMove(Object sender, MouseEventArgs e)
        {
        }

        //====================================================
        private void frmStart_Load(Object sender, EventArgs e)
        {
            // Runs at Load, before the form is first shown, and gives MouseFilter the form and its
            // direct child controls. Whatever it applies to them is therefore in place before the
            // user can interact.
            MouseFilter.SubClassChildren(this, this.Controls);
        }

        //====================================================
        private void btnFileBack_Click(Object sender, EventArgs e)
        {
            // Back hides the file menu, restores the tab saved when File was clicked, and clears
            // the file sub-panels by showing only pnlBlank. SetMenuTabs runs last so that it sees
            // the restored geCurrentTab.
            pnlFileMenu.Visible = false;
            geCurrentTab = geTabBeforeFileClick;
            HideFilePanelsExceptThis(pnlBlank);
            SetMenuTabs(geCurrentTab);
        }

        //====================================================
        private void btnFileNew_Click(Object sender, EventArgs e)
        {
            // FileButtonShadeClick marks the chosen file-menu button before the action runs. Each
            // file-menu handler calls it first with its own File_Buttons value.
            FileButtonShadeClick(File_Buttons.eNew);
            OnFileNewClick();
        }

        //====================================================
        private void btnFileOpen_Click(Object sender, EventArgs e)
        {
            // Open does no file work itself. It only shows pnlOpen, and the recent-file,
            // recent-folder and browse handlers further down act on the user's choice.
            FileButtonShadeClick(File_Buttons.eOpen);
            HideFilePanelsExceptThis(pnlOpen);
        }

        //====================================================
        private void btnFileSave_Click(Object sender, EventArgs e)
        {
            FileButtonShadeClick(File_Buttons.eSave);

            // Session and polar session windows save through gSessionForm, and new and historical
            // output windows save through gOutputForm. A window type that matches neither branch
            // falls through both, and nothing is saved.
            if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
            {
                // The title and menus change only when Save returns true. When it returns false
                // the file menu stays open and the title is unchanged, so the screen stays as it
                // was.
                if (gSessionForm.Save())
                {
                    // The title is rebuilt from the name gMainForm holds for this window's
                    // open-file index, with the document kind as a prefix, so it shows whatever
                    // name gMainForm now records for that index.
                    SetTitle("Joinpoint Session - " + gMainForm.GetOpenFileTitle(GetOpenFileIndex()));
                    SetMenuTabs(geTabBeforeFileClick);
                    pnlFileMenu.Visible = false;
                }
            }
            else if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
            {
                // The output branch mirrors the session branch, hiding the file menu and restoring
                // the earlier tab only after Save returns true.
                if (gOutputForm.Save())
                {
                    SetTitle("Joinpoint Output - " + gMainForm.GetOpenFileTitle(GetOpenFileIndex()));
                    pnlFileMenu.Visible = false;
                    SetMenuTabs(geTabBeforeFileClick);
                }
            }
        }

        //====================================================
        private unsafe void btnFileSaveAs_Click(Object sender, EventArgs e)
        {
            string MRUName, currentTitle;
            bool fileWasSaved;
            FileButtonShadeClick(File_Buttons.eSaveAs);
            // fileWasSaved starts false, so a window type that matches neither branch skips the
            // follow-up block below.
            fileWasSaved = false;

            // MRUName holds a title prefix for the window type, not a file name. It stays null
            // only when no branch matches, and in that case it is never used because fileWasSaved
            // stays false.
            MRUName = null;

            if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
            {
                // Sessions call SaveAs with SaveAsTypeNormal, while output windows call their
                // SaveAs with no arguments.
                fileWasSaved = gSessionForm.SaveAs(SaveAsType.SaveAsTypeNormal);
                MRUName = "Joinpoint Session - ";
            }
            else if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
            {
                fileWasSaved = gOutputForm.SaveAs();
                MRUName = "Joinpoint Output - ";
            }

            // After a successful Save As, the new title is read back from gMainForm by open-file
            // index, passed to UpdateMRUList and written out with SaveMRUList. Then the window
            // title, tab and file menu are reset.
            if (fileWasSaved)
            {
                currentTitle = gMainForm.GetOpenFileTitle(GetOpenFileIndex());
                // The title string goes through Module1.StringToChars before UpdateMRUList
                // receives it.
                gMainForm.UpdateMRUList(Module1.StringToChars(currentTitle), -1);
                gMainForm.SaveMRUList();

                // The prefix chosen above, for example "Joinpoint Output - " for an output window,
                // is joined to the stored name to form the window title.
                SetTitle(MRUName + gMainForm.GetOpenFileTitle(GetOpenFileIndex()));
                pnlFileMenu.Visible = false;
                SetMenuTabs(geTabBeforeFileClick);
                // Unlike Save, Save As finishes by clearing the file-button shading with eNone.
                FileButtonShadeClick(File_Buttons.eNone);
            }
        }

        //====================================================
        private void btnFileOptions_Click(Object sender, EventArgs e)
        {
            // The Options button is shaded before OnOptionsClick runs, the same order every
            // file-menu button uses.
            FileButtonShadeClick(File_Buttons.eOptions);
            OnOptionsClick();
        }

        //====================================================
        private void lblRecentFile1Path_MouseEnter(Object sender, EventArgs e)
        {
            // Each recent-file row has a name label and a path label, and both pass the same row
            // number, 1 through 10, to RecentFileHighlight, so hovering either label of a row
            // gives the same result.
            RecentFileHighlight(1);
        }

        //====================================================
        private void lblRecentFile1Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(1);
        }

        //====================================================
        private void lblRecentFile2Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(2);
        }

        //====================================================
        private void lblRecentFile2Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(2);
        }

        //====================================================
        private void lblRecentFile3Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(3);
        }

        //====================================================
        private void lblRecentFile3Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(3);
        }

        //====================================================
        private void lblRecentFile4Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(4);
        }

        //====================================================
        private void lblRecentFile4Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(4);
        }

        //====================================================
        private void lblRecentFile5Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(5);
        }

        //====================================================
        private void lblRecentFile5Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(5);
        }

        //====================================================
        private void lblRecentPath5_MouseEnter(Object sender, EventArgs e)
        {
            // The recent-folder rows pair a directory label with a path label and reuse
            // RecentFileHighlight with the same row numbers as the file rows.
            RecentFileHighlight(5);
        }

        //====================================================
        private void lblRecentDirectory5_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(5);
        }

        //====================================================
        private void lblRecentPath4_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(4);
        }

        //====================================================
        private void lblRecentDirectory4_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(4);
        }

        //====================================================
        private void lblRecentPath3_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(3);
        }

        //====================================================
        private void lblRecentDirectory3_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(3);
        }

        //====================================================
        private void lblRecentPath2_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(2);
        }

        //====================================================
        private void lblRecentDirectory2_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(2);
        }

        //====================================================
        private void lblRecentPath1_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(1);
        }

        //====================================================
        private void lblRecentDirectory1_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(1);
        }

        //====================================================
        private void pnlRecentDirectories_MouseEnter(Object sender, EventArgs e)
        {
            // Entering the folder panel's background sets the directory and path labels of rows 1
            // to 5 back to gNormalButtonColor, removing any hover colour left from those rows.
            lblRecentDirectory1.BackColor = gNormalButtonColor;
            lblRecentDirectory2.BackColor = gNormalButtonColor;
            lblRecentDirectory3.BackColor = gNormalButtonColor;
            lblRecentDirectory4.BackColor = gNormalButtonColor;
            lblRecentDirectory5.BackColor = gNormalButtonColor;

            lblRecentPath1.BackColor = gNormalButtonColor;
            lblRecentPath2.BackColor = gNormalButtonColor;
            lblRecentPath3.BackColor = gNormalButtonColor;
            lblRecentPath4.BackColor = gNormalButtonColor;
            lblRecentPath5.BackColor = gNormalButtonColor;
        }

        //====================================================
        private void lblRecentPath1_Click(Object sender, EventArgs e)
        {
            // Clicking either label of a folder row opens browsing at the text of that row's path
            // label. The directory label's own text is not used, so the path label must hold the
            // folder.
            OnBrowseClick(lblRecentPath1.Text);
        }

        //====================================================
        private void lblRecentDirectory1_Click(Object sender, EventArgs e)
        {
            // The directory label of row 1 reads row 1's path label, the same as the click on the
            // path label itself.
            OnBrowseClick(lblRecentPath1.Text);
        }

        //====================================================
        private void lblRecentDirectory2_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath2.Text);
        }

        //====================================================
        private void lblRecentPath2_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath2.Text);
        }

        //====================================================
        private void lblRecentDirectory3_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath3.Text);
        }

        //====================================================
        private void lblRecentPath3_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath3.Text);
        }

        //====================================================
        private void lblRecentDirectory4_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath4.Text);
        }

        //====================================================
        private void lblRecentPath4_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath4.Text);
        }

        //====================================================
        private void lblRecentDirectory5_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath5.Text);
        }

        //====================================================
        private void lblRecentPath5_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath5.Text);
        }

        //====================================================
        private void lblRecentFile1Name_Click(Object sender, EventArgs e)
        {
            //Open file
            OnRecentFileClick(lblRecentFile1Path.Text.Trim() + lblRecentFile1Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile1Path_Click(Object sender, EventArgs e)
        {
            // The full file name is the trimmed path label text followed directly by the trimmed
            // name label text, with no separator added between them. The name label and path label
            // of one row build the same string.
            OnRecentFileClick(lblRecentFile1Path.Text.Trim() + lblRecentFile1Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile2Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile2Path.Text.Trim() + lblRecentFile2Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile2Path_Click(Object sender, EventArgs e)
        {
            // Every recent-file click handler builds its file name from its own row's path and
            // name labels, never from another row.
            OnRecentFileClick(lblRecentFile2Path.Text.Trim() + lblRecentFile2Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile3Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile3Path.Text.Trim() + lblRecentFile3Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile3Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile3Path.Text.Trim() + lblRecentFile3Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile4Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile4Path.Text.Trim() + lblRecentFile4Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile4Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile4Path.Text.Trim() + lblRecentFile4Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile5Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile5Path.Text.Trim() + lblRecentFile5Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile5Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile5Path.Text.Trim() + lblRecentFile5Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile6Name_Click(Object sender, EventArgs e)
        {
            // Rows 6 to 10 follow the same click pattern as rows 1 to 5.
            OnRecentFileClick(lblRecentFile6Path.Text.Trim() + lblRecentFile6Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile6Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile6Path.Text.Trim() + lblRecentFile6Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile7Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile7Path.Text.Trim() + lblRecentFile7Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile7Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile7Path.Text.Trim() + lblRecentFile7Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile8Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile8Path.Text.Trim() + lblRecentFile8Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile8Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile8Path.Text.Trim() + lblRecentFile8Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile9Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile9Path.Text.Trim() + lblRecentFile9Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile9Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile9Path.Text.Trim() + lblRecentFile9Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile10Name_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile10Path.Text.Trim() + lblRecentFile10Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile10Path_Click(Object sender, EventArgs e)
        {
            OnRecentFileClick(lblRecentFile10Path.Text.Trim() + lblRecentFile10Name.Text.Trim());
        }

        //====================================================
        private void lblRecentFile6Name_MouseEnter(Object sender, EventArgs e)
        {
            // Hover handling for rows 6 to 10 matches rows 1 to 5: both labels of a row pass that
            // row's number.
            RecentFileHighlight(6);
        }

        //====================================================
        private void lblRecentFile6Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(6);
        }

        //====================================================
        private void lblRecentFile7Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(7);
        }

        //====================================================
        private void lblRecentFile7Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(7);
        }

        //====================================================
        private void lblRecentFile8Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(8);
        }

        //====================================================
        private void lblRecentFile8Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(8);
        }

        //====================================================
        private void lblRecentFile9Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(9);
        }

        //====================================================
        private void lblRecentFile9Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(9);
        }

        //====================================================
        private void lblRecentFile10Name_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(10);
        }

        //====================================================
        private void lblRecentFile10Path_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(10);
        }

        //====================================================
        private void lblRecentDirectory6_Click(Object sender, EventArgs e)
        {
            // Folder rows 6 to 10 likewise browse from their path label's text.
            OnBrowseClick(lblRecentPath6.Text);
        }

        //====================================================
        private void lblRecentPath6_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath6.Text);
        }

        //====================================================
        private void lblRecentDirectory7_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath7.Text);
        }

        //====================================================
        private void lblRecentPath7_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath7.Text);
        }

        //====================================================
        private void lblRecentDirectory8_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath8.Text);
        }

        //====================================================
        private void lblRecentPath8_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath8.Text);
        }

        //====================================================
        private void lblRecentDirectory9_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath9.Text);
        }

        //====================================================
        private void lblRecentPath9_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath9.Text);
        }

        //====================================================
        private void lblRecentDirectory10_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath10.Text);
        }

        //====================================================
        private void lblRecentPath10_Click(Object sender, EventArgs e)
        {
            OnBrowseClick(lblRecentPath10.Text);
        }

        //====================================================
        private void lblRecentDirectory6_MouseEnter(Object sender, EventArgs e)
        {
            // Folder rows 6 to 10 share RecentFileHighlight with the file rows, using the same
            // numbers.
            RecentFileHighlight(6);
        }

        //====================================================
        private void lblRecentPath6_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(6);
        }

        //====================================================
        private void lblRecentDirectory7_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(7);
        }

        //====================================================
        private void lblRecentDirectory8_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(8);
        }

        //====================================================
        private void lblRecentPath7_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(7);
        }

        //====================================================
        private void lblRecentPath8_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(8);
        }

        //====================================================
        private void lblRecentPath9_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(9);
        }

        //====================================================
        private void lblRecentDirectory9_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(9);
        }

        //====================================================
        private void lblRecentDirectory10_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(10);
        }

        //====================================================
        private void lblRecentPath10_MouseEnter(Object sender, EventArgs e)
        {
            RecentFileHighlight(10);
        }

        //====================================================
        private void pnlRecentFiles_MouseEnter(Object sender, EventArgs e)
        {
            // Passes 0, outside the row numbers 1 to 10 used by the label handlers, when the
            // pointer is on the recent-files panel itself rather than on a row label.
            RecentFileHighlight(0);
        }

        //====================================================
        private void btnRecentFiles_Click(Object sender, EventArgs e)
        {
            // Both recent-list buttons go through OnRecentClick and differ only in the
            // Open_Buttons value passed.
            OnRecentClick(Open_Buttons.RecentFiles);
        }

        //====================================================
        private void btnRecentFolders_Click(Object sender, EventArgs e)
        {
            OnRecentClick(Open_Buttons.RecentFolders);
        }

        //====================================================
        private void btnBrowse_Click(Object sender, EventArgs e)
        {
            // Browse starts from the last directory gMainForm remembers and goes through the same
            // OnBrowseClick path the folder rows use.
            OnBrowseClick(gMainForm.GetLastOpenDirectory());
        }

        //====================================================
        private void btnFilePrint_Click(Object sender, EventArgs e)
        {
            // The print button is shaded first, and goodPrint then decides below whether the file
            // menu closes and the earlier tab returns.
            FileButtonShadeClick(File_Buttons.ePrint);
            bool goodPrint = false;
            if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
            {
                gSessionForm.PrintSession();
            }
            else
            {
                // For output windows goodPrint takes PrintOutput's result, so a call that returns
                // false leaves the file menu open.
                goodPrint = gOutputForm.PrintOutput();
            }

            if (goodPrint)
            {
                SetMenuTabs(geTabBeforeFileClick);
                pnlFileMenu.Visible = false;
            }
        }

        //====================================================
        private void btnFileClose_Click(Object sender, EventArgs e)
        {
            FileButtonShadeClick(File_Buttons.eClose);
            // Close goes through frmStart_FormClosing, where OnClose can still cancel it.
            Close();
        }

        //====================================================
        private void btnOk_Click(Object sender, EventArgs e)
        {
            // OK passes the options panel's state to OnFileOptionsSaveClick.
            OnFileOptionsSaveClick();
        }

        //====================================================
        private void btnCancel_Click(Object sender, EventArgs e)
        {
            dlgCustomMessageBox msgbox = null;
            // Cancel asks for confirmation only when an option control has set
            // gbFileOptionsHaveChanged. Otherwise it hides the options at once by showing
            // pnlBlank.
            if (gbFileOptionsHaveChanged)
            {
                msgbox = new dlgCustomMessageBox("Options have been changed, do you want to close without saving?", "Warning!", "Yes", "Do Not Close");

                // Only DialogResult.OK from the custom box discards the changes and hides the
                // panel. Any other result keeps the options panel open with the edits in place.
                if (msgbox.ShowDialog() == DialogResult.OK)
                {
                    HideFilePanelsExceptThis(pnlBlank);
                }
            }
            else
            {
                HideFilePanelsExceptThis(pnlBlank);
            }
        }

        //====================================================
        private void btnTurnOnNags_Click(Object sender, EventArgs e)
        {
            TurnOnAllNagWarnings();
        }

        //====================================================
        private void btnDefaultDirBrowse_Click(Object sender, EventArgs e)
        {
            // Choosing a default directory is handled entirely in OnDefaultDirectoryBrowseClick.
            OnDefaultDirectoryBrowseClick();
        }

        //====================================================
        private void chkSplashScreen_CheckedChanged(Object sender, EventArgs e)
        {
            // Each option control below only sets gbFileOptionsHaveChanged; none of them stores
            // its new value here, so Cancel can tell that an edit happened.
            gbFileOptionsHaveChanged = true;
        }

        //====================================================
        private void cmbNumThreads_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Changing the thread-count selection counts as an option change for the Cancel
            // prompt.
            gbFileOptionsHaveChanged = true;
        }

        //====================================================
        private void edtUserDataDir_TextChanged(Object sender, EventArgs e)
        {
            // Any text edit in the user data directory box sets the flag, even if the text is
            // typed back to what it was.
            gbFileOptionsHaveChanged = true;
        }

        //====================================================
        private void toolButtonTitleBarHelp_Click(Object sender, EventArgs e)
        {
            OnFileHelpClick();
        }

        //====================================================
        private void btnView_Click(Object sender, EventArgs e)
        {
            // The View tab uses the same store-then-redraw pattern as the other tabs.
            geCurrentTab = Menu_Tabs.eView;
            SetMenuTabs(Menu_Tabs.eView);
        }

        //====================================================
        private void lblWhatsNew_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            dlgUpdate frm = null;
            // The update dialog is built from gMainForm's update version and minimum update
            // version, with false as the third argument. ShowDialog blocks this window until it is
            // closed.
            frm = new dlgUpdate(gMainForm.GetUpdateVersion(), gMainForm.GetMinUpdateVersion(), false);
            frm.ShowDialog();
        }

        //===================================================
        private void lblUpdate_Click(Object sender, EventArgs e)
        {

        }

        //====================================================
        private void tsbClose_Click(Object sender, EventArgs e)
        {
            // The toolbar close takes the same path as the title-bar close, so OnClose still
            // decides the outcome.
            Close();
        }

        //====================================================
        private void tsbSave_Click(Object sender, EventArgs e)
        {
            // The toolbar save uses the same window-type dispatch as the file-menu Save but does
            // not update the title or the menus.
            if (gWindowType == StartType.eSession || gWindowType == StartType.ePolarSession)
            {
                gSessionForm.Save();
            }
            else if (gWindowType == StartType.eNewOutput || gWindowType == StartType.eHistoricalOutput)
            {
                gOutputForm.Save();
            }
            // The toolbar save button is disabled once the save call returns.
            tsbSave.Enabled = false;
        }

        //====================================================
        private void tsbSave_EnabledChanged(Object sender, EventArgs e)
        {
            int j = 0;
        }

        //====================================================
        private void chkEmpQFSMO_CheckedChanged(Object sender, EventArgs e)
        {
            // The option checkbox sets the same changed flag as the other option controls.
            gbFileOptionsHaveChanged = true;
        }

        //====================================================
        private void lblMainTitle_Click(Object sender, EventArgs e)
        {

        }

        //====================================================
        private void lblMainTitle_DoubleClick(Object sender, EventArgs e)
        {
            // Double-clicking the title label calls MaximizeWindow, the same as the maximize
            // button.
            MaximizeWindow();
        }

        //====================================================
        private void pnlTitleBar_DoubleClick(Object sender, EventArgs e)
        {
            int j = 0;
        }

        //====================================================
        private void ToolLabelTitleBarApp_Click(Object sender, EventArgs e)
        {

        }

        //====================================================
        private void frmStart_FormClosed(Object sender, FormClosedEventArgs e)
        {
        }

        //====================================================
        private void frmStart_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // OnClose decides whether the window may close. On true, this window's open-file index
            // is removed from gMainForm's list; on false, e.Cancel keeps the window open. Every
            // Close call in this file passes through this check.
            if (OnClose())
                gMainForm.RemoveOpenFileIndex(giOpenFileIndex);
            else
                e.Cancel = true;
        }

        //====================================================
        private void frmStart_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            // The title-bar help button and the form's help request share OnFileHelpClick, so both
            // open the same help.
            OnFileHelpClick();
        }

        //====================================================
        private void llblUpdateAvailable_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The update-available link opens the download help page through Module1.LoadHelpPage.
            Module1.LoadHelpPage(HelpPages.Download);
        }

        #endregion
    }
}
