/*
 * Drives the program's save and open paths end to end through frmMain, frmStart and frmSession,
 * reaching private members with the reflection helpers Field and Call. The constructor gives each
 * test its own temporary directory and remembers the recent-files file; Dispose closes the forms
 * left open, removes the directory and puts that file back. ChangeSettings and AssertSettings are
 * a pair: what the first sets must be read back by the second after a save and reopen, or after a
 * template is loaded. The bad-file tests first call jpSession.ReadSessionFile directly, then go
 * through OpenFiles, where the message box that appears is read and closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using joinpoint_MS;
using Xunit;
using static TestSupport;
using Label = System.Windows.Forms.Label;

// Save and open: a session file keeps the session form's settings, a template starts a new session
// with them, the recent files outlive the run and lose files that are gone, and a file that is not
// the program's gives its message. The recent-files list (the test runner's own, under the user's
// application data) is restored after each test.
public unsafe class FileTests : IDisposable
{
    /// <summary>
    /// The GUID in "N" format is 32 hex digits with no hyphens, so each test instance gets a
    /// directory no other run shares.
    /// </summary>
    private readonly string gsDir = Path.Combine(Path.GetTempPath(), "FileTests" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// GetMRUFileName is private and static, so it is invoked through reflection with no target and
    /// no arguments; if the method is not found, GetMethod returns null and this initialiser
    /// throws.
    /// </summary>
    private readonly string gsMRUFile = (string)typeof(frmMain).GetMethod("GetMRUFileName", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    /// <summary>
    /// Null means the recent-files file did not exist before the test, and Dispose then deletes it
    /// rather than rewriting it.
    /// </summary>
    private readonly string gsSavedMRU;

    public FileTests()
    {
        Directory.CreateDirectory(gsDir);
        // Read before any test code runs, because opening and saving files rewrites this file.
        gsSavedMRU = File.Exists(gsMRUFile) ? File.ReadAllText(gsMRUFile) : null;
    }

    public void Dispose()
    {
        // Forms are disposed before the directory is deleted and before the recent-files file is
        // restored.
        DisposeOpenForms();
        // A recursive delete removes everything the test wrote, including saved sessions and
        // templates.
        Directory.Delete(gsDir, true);
        if (gsSavedMRU == null)
        {
            File.Delete(gsMRUFile);
        }
        else
        {
            File.WriteAllText(gsMRUFile, gsSavedMRU);
        }
    }

    /// <summary>
    /// Writes a small two-value years-by-sex data file under the test directory and returns its
    /// full path; calling it again with the same name overwrites the file.
    /// </summary>
    private string DataFile(string sName)
    {
        string file = Path.Combine(gsDir, sName);
        File.WriteAllText(file, YearsBySexText("1", "2"));
        return file;
    }

    /// <summary>Settings chosen on the tabs, and some the session holds from the dialogs.</summary>
    private static void ChangeSettings(frmSession form)
    {
        // Each value differs from a new form's default, so AssertSettings can tell that the value
        // travelled through the file. AssertSettings checks these values one by one.
        Field<ComboBox>(form, "ddlIndependentVariable").SelectedIndex = 0;
        Field<ComboBox>(form, "ddlCountVariable").SelectedIndex = 2;
        Field<ComboBox>(form, "ddlPopVariable").SelectedIndex = 3;
        Field<RadioButton>(form, "rdoModelLinear").Checked = true;
        Field<TextBox>(form, "edtMaxJP").Text = "1";
        Field<RadioButton>(form, "rdoBICTest").Checked = true;
        Field<RadioButton>(form, "rdoNA").Checked = true;
        // AssertSettings reads this back from the session's AAPC ranges as bEndRange1, not from
        // the check box.
        Field<CheckBox>(form, "chkEndRanges1").Checked = true;
        Field<ComboBox>(form, "cmbEndRanges2").SelectedIndex = 3;
        // The rest is set directly on the native session and in a form list, beyond what the tab
        // controls hold.
        jpSession* s = SessionOf(form);
        // Variable 1 becomes the first by-variable, which AssertSettings reads back through
        // GetByVar(0) and expects to be named Sex.
        s->AddByVar(1);
        s->GetVariable(1)->AddFormat("1", 1, "Male");
        // The value is added to the form's list, but AssertSettings reads it from the session's
        // GetExcludedPoints, so it must reach the session through save and load.
        Field<List<string>>(form, "gvsExcludedValuesFromVariableDefine").Add("2003");
    }

    /// <summary>
    /// Some checks read controls and some read the native session, so a setting kept in only one of
    /// the two places fails here.
    /// </summary>
    private static void AssertSettings(frmSession form)
    {
        Assert.Equal(0, Field<ComboBox>(form, "ddlIndependentVariable").SelectedIndex);
        Assert.Equal(2, Field<ComboBox>(form, "ddlCountVariable").SelectedIndex);
        Assert.Equal(3, Field<ComboBox>(form, "ddlPopVariable").SelectedIndex);
        Assert.True(Field<RadioButton>(form, "rdoModelLinear").Checked, "linear");
        Assert.Equal("1", Field<TextBox>(form, "edtMaxJP").Text);
        Assert.True(Field<RadioButton>(form, "rdoBICTest").Checked, "BIC");
        Assert.True(Field<RadioButton>(form, "rdoNA").Checked, "NA");
        jpSession* s = SessionOf(form);
        Assert.Equal("Sex", s->GetByVar(0)->GetNameString());
        Assert.Equal("Male", s->GetVariable(1)->GetLabelOfValue("1"));
        Assert.True(s->GetAAPCRanges()->bEndRange1, "end range");
        Assert.Equal(new[] { "2003" }, s->GetExcludedPoints());
    }

    [Fact]
    public void ASessionSavedClosedAndOpenedAgainHasTheSameSettings()
    {
        string data = DataFile("data.txt");
        string saved = Path.Combine(gsDir, "saved.jps");
        string again = Path.Combine(gsDir, "again.jps");
        frmMain main = new frmMain(new string[0]);
        // Opening a data file opens a session window of type eSession; StartWindows(...).Last()
        // takes the newest one.
        Assert.True(main.OpenFiles(new[] { data }, Point.Empty));
        frmStart start = StartWindows(StartType.eSession).Last();
        frmSession form = start.GetFrmSession();
        ChangeSettings(form);

        // Save under the session's file name (Save As gave it), then close the window.
        typeof(frmSession).GetField("gsSessionFilename", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, saved);
        // Save writes to the name in gsSessionFilename and puts that file at the front of the
        // recent list, which the next line checks.
        Assert.True(form.Save());
        Assert.Equal(saved, main.gvsMRUFiles[0]);
        start.Close();
        // Closing the start window must also dispose it, so no window of the first session is left
        // when the file is reopened.
        Assert.True(start.IsDisposed);

        Assert.True(main.OpenFiles(new[] { saved }, Point.Empty));
        // A reopened session file shows up as a window of StartType.ePolarSession.
        frmStart opened = StartWindows(StartType.ePolarSession).Last();
        Assert.Equal("Joinpoint Session - " + saved, Field<Label>(opened, "lblMainTitle").Text);
        AssertSettings(opened.GetFrmSession());

        // Saved again unchanged, the opened session writes the same file.
        typeof(frmSession).GetField("gsSessionFilename", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(opened.GetFrmSession(), again);
        Assert.True(opened.GetFrmSession().Save());
        // Comparing line by line shows that a load followed by a save loses and reorders nothing.
        Assert.Equal(File.ReadAllLines(saved), File.ReadAllLines(again));
    }

    [Fact]
    public void ATemplateOpensAsANewSessionWithItsSettingsOnTheChosenDataFile()
    {
        string data = DataFile("data.txt");
        string other = DataFile("other.txt");
        string template = Path.Combine(gsDir, "t.jpt");
        frmMain main = new frmMain(new string[0]);
        Assert.True(main.OpenFiles(new[] { data }, Point.Empty));
        frmSession form = StartWindows(StartType.eSession).Last().GetFrmSession();
        ChangeSettings(form);
        // What Save As does with the template file the dialog gives.
        Assert.True((bool)Call(form, "WriteSessionFile", template, true));
        // The first line is the tab-separated kind "JPT" and version 1; a header with version 2 is
        // rejected in AFileThatIsNotTheProgramsGivesItsMessageAndOpensNothing.
        Assert.Equal("JPT\t1", File.ReadLines(template).First());
        // A template carries no data file, neither as a datafile line nor as the path anywhere in
        // its text.
        Assert.DoesNotContain(File.ReadLines(template), l => l.StartsWith("datafile") || l.Contains(data));
        // Writing a template leaves the form's session file name empty, so it still has no file of
        // its own to save to.
        Assert.Equal("", Field<string>(form, "gsSessionFilename"));

        // What Open does with the data file its dialog gives for the template.
        Assert.True((bool)Call(main, "OpenSessionFile", template, other, Point.Empty));
        frmSession opened = StartWindows(StartType.eSession).Last().GetFrmSession();
        Assert.NotSame(form, opened);
        // The new session reads the data file passed to OpenSessionFile, not the one the template
        // was made from.
        Assert.Equal(other, Field<TextBox>(opened, "edtInputFile").Text);
        // A session started from a template has no session file name until it is saved.
        Assert.Equal("", Field<string>(opened, "gsSessionFilename"));
        // A tab switch keeps the template's maximum number of joinpoints.
        Field<TabControl>(opened, "tbcSession").SelectedIndex = 1;
        AssertSettings(opened);
    }

    [Fact]
    public void TheRecentFilesOutliveTheRunAndLoseAFileThatIsGone()
    {
        string data = DataFile("data.txt");
        string gone = DataFile("gone.txt");
        frmMain first = new frmMain(new string[0]);
        // The file that will be deleted is opened first, so data.txt ends up at index 0 of the
        // recent list.
        Assert.True(first.OpenFiles(new[] { gone }, Point.Empty));
        Assert.True(first.OpenFiles(new[] { data }, Point.Empty));
        // Disposing every form, then the main window, ends the first run before the second frmMain
        // is made.
        DisposeOpenForms();
        first.Dispose();
        File.Delete(gone);

        frmMain second = new frmMain(new string[0]);
        // The second frmMain loads the list from the file: data.txt is still first, and the
        // deleted file is dropped while loading.
        Assert.Equal(data, second.gvsMRUFiles[0]);
        Assert.DoesNotContain(gone, second.gvsMRUFiles);
        frmStart start = StartWindows(StartType.eStart).Last();
        // The file tab of the start window shows the recent entries split into file name and
        // directory.
        Field<Button>(start, "btnTabFile").PerformClick();
        Assert.Equal("data.txt", Field<Label>(start, "lblRecentFile1Name").Text);
        // The directory keeps a trailing separator, for example "/tmp/FileTestsabc…/" on a Unix
        // system.
        Assert.Equal(gsDir + Path.DirectorySeparatorChar, Field<Label>(start, "lblRecentFile1Path").Text);
    }

    [Fact]
    public void AFileThatIsNotTheProgramsGivesItsMessageAndOpensNothing()
    {
        string notOurs = Path.Combine(gsDir, "notours.jps");
        File.WriteAllText(notOurs, "Year\tRate\n2000\t1.5\n");
        string damaged = Path.Combine(gsDir, "damaged.jps");
        // This file has a valid header and data file, but its read line is cut short.
        File.WriteAllText(damaged, "JPS\t1\ndatafile\t" + DataFile("data.txt") + "\nread\t0\t1\n");
        string newer = Path.Combine(gsDir, "newer.jpt");
        File.WriteAllText(newer, "JPT\t2\n");

        // The direct reader throws JpExceptionError for a file whose first line is not the
        // program's header.
        JpExceptionError x = Assert.Throws<JpExceptionError>(() => jpSession.ReadSessionFile(notOurs, null));
        Assert.Contains("is not a session file or template of this program", x.Message);
        // The second argument is the data file used with a template; a template with version 2
        // gets the same message as a foreign file.
        Assert.Contains("is not a session file or template of this program", Assert.Throws<JpExceptionError>(() => jpSession.ReadSessionFile(newer, notOurs)).Message);
        Assert.Contains("is damaged", Assert.Throws<JpExceptionError>(() => jpSession.ReadSessionFile(damaged, null)).Message);

        // Through Open: the program's message box shows it, and no window opens.
        frmMain main = new frmMain(new string[0]);
        string sShown = null;
        // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal loop
        // of the exception dialog that OpenFiles shows.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Ticks before the dialog appears do nothing; the first tick that finds it reads its
            // text and closes it, which ends the modal loop.
            dlgException dialog = Application.OpenForms.OfType<dlgException>().FirstOrDefault();
            if (dialog != null)
            {
                sShown = Field<RichTextBox>(dialog, "rteUserInfo").Text;
                dialog.Close();
            }
        };
        timer.Start();
        try
        {
            Assert.False(main.OpenFiles(new[] { notOurs }, Point.Empty));
        }
        finally
        {
            // Disposed in finally, so a failing assertion cannot leave the timer firing into later
            // tests.
            timer.Dispose();
        }
        Assert.Contains("is not a session file or template of this program", sShown);
        // Only the program's start window may remain; no session window was opened.
        Assert.Empty(Application.OpenForms.OfType<frmStart>().Where(f => f.GetStartType() != StartType.eStart));
    }

    [Fact]
    public void ADataFileWithNoDataGivesItsMessageAndOpensNothing()
    {
        string empty = Path.Combine(gsDir, "empty.txt");
        File.WriteAllText(empty, "");
        frmMain main = new frmMain(new string[0]);
        // Starts as true, so a false result proves that OpenFiles itself returned false.
        bool bOpened = true;
        // WithModals runs the action and gathers the text of the modal messages shown meanwhile.
        List<string> vsMessages = WithModals(() => bOpened = main.OpenFiles(new[] { empty }, Point.Empty));
        Assert.False(bOpened);
        // Assert.Single also requires that exactly one message was shown.
        Assert.Contains("could not be read, or it holds no data", Assert.Single(vsMessages));
        Assert.Empty(Application.OpenForms.OfType<frmStart>().Where(f => f.GetStartType() != StartType.eStart));
    }
}
