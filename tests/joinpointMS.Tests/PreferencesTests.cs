/*
 * Tests that the options, the session preference defaults and the hidden-warning flags persist
 * through jpRegistry's settings file by driving the real forms. Each test writes values through
 * one form instance, closes it, then opens a fresh one and checks what that one loaded. The
 * constructor copies the settings file's text before the test, and Dispose puts it back after
 * closing the forms, so the machine's prior settings survive. OpenOptionsPage is the shared way to
 * reach the start form's Options panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using joinpoint_MS;
using Xunit;
using static TestSupport;

// Preferences: the application options and the session preference defaults are kept in the
// program's settings file (jpRegistry) between runs; "turn on all warnings" shows hidden warnings
// again. The settings file (the test runner's own, under the user's application data) is restored
// after each test.
public unsafe class PreferencesTests : IDisposable
{
    /// <summary>
    /// The path is captured once, so Dispose restores the same file the snapshot was read from.
    /// </summary>
    private readonly string gsSettingsFile = jpRegistry.SettingsFile();
    private readonly string gsSavedSettings;

    public PreferencesTests()
    {
        // Null records that no settings file existed, and Dispose then deletes the file instead of
        // writing text back.
        gsSavedSettings = File.Exists(gsSettingsFile) ? File.ReadAllText(gsSettingsFile) : null;
    }

    public void Dispose()
    {
        // Forms are closed first, so the restore is the last step, after anything the forms do on
        // closing.
        DisposeOpenForms();
        if (gsSavedSettings == null)
        {
            File.Delete(gsSettingsFile);
        }
        else
        {
            File.WriteAllText(gsSettingsFile, gsSavedSettings);
        }
    }

    private static frmStart OpenOptionsPage(frmMain main)
    {
        // The start form must already be open, one and only one, before Preferences is clicked;
        // Single throws otherwise.
        frmStart start = Application.OpenForms.OfType<frmStart>().Single();
        main.OnPreferencesClick();
        Assert.True(Field<Panel>(start, "pnlOptions").Visible);
        return start;
    }

    [Fact]
    public void OptionsSavedWithOkAreThereAndUsedAfterTheNextStart()
    {
        // TrimEnd drops the trailing separator of the temp path, because the saved folder is later
        // compared as a plain string.
        string sDataDir = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
        // Deleting the four stored values makes the starting state independent of options saved on
        // this machine; Dispose restores them afterwards.
        foreach (string sOption in new[] { frmMain.OPTION_NUM_THREADS, frmMain.OPTION_SPLASH_SCREEN, frmMain.OPTION_USER_DATA_DIR, frmMain.OPTION_EMPQ_FSMO })
        {
            jpRegistry.DeleteValues(sOption);
        }
        frmStart start = OpenOptionsPage(new frmMain(new string[0]));
        Field<ComboBox>(start, "cmbNumThreads").SelectedIndex = 0;
        Field<CheckBox>(start, "chkSplashScreen").Checked = true;
        Field<TextBox>(start, "edtUserDataDir").Text = sDataDir;
        Field<CheckBox>(start, "chkEmpQFSMO").Checked = true;
        // The control edits alone must set the changed flag before OK is pressed.
        Assert.True(Field<bool>(start, "gbFileOptionsHaveChanged"));
        Field<Button>(start, "btnOk").PerformClick();
        Assert.False(Field<Panel>(start, "pnlOptions").Visible);
        // Closing every form ends this run, so the next frmMain can only get the options from the
        // settings file.
        DisposeOpenForms();

        // The next start: the splash shows, the run uses one thread, the file dialogs open in the
        // data folder, and the Options page shows what was saved.
        frmMain main = new frmMain(new string[0]);
        Assert.Single(Application.OpenForms.OfType<frmSplashScreen>());
        // Thread list index 0, chosen above, comes back as one thread.
        Assert.Equal(1, main.GetNumThreads());
        Assert.Equal(sDataDir, main.GetLastOpenDirectory());
        start = OpenOptionsPage(main);
        Assert.Equal(0, Field<ComboBox>(start, "cmbNumThreads").SelectedIndex);
        Assert.True(Field<CheckBox>(start, "chkSplashScreen").Checked);
        Assert.Equal(sDataDir, Field<TextBox>(start, "edtUserDataDir").Text);
        Assert.True(Field<CheckBox>(start, "chkEmpQFSMO").Checked);
        // Values loaded at start must not count as a change.
        Assert.False(Field<bool>(start, "gbFileOptionsHaveChanged"));
    }

    [Fact]
    public void ASessionPreferenceSetAsDefaultIsWhatLoadDefaultsBringsBackInALaterDialog()
    {
        // Both dialogs get the same constructor values, so only the saved default can explain what
        // Load Default brings back.
        dlgSessionPreferences first = new dlgSessionPreferences(0.05, 0.05, 0.05, 0.05, 123, 456, true);
        first.Show();
        Field<TextBox>(first, "edtJPSigLevel").Text = "0.01";
        Field<TextBox>(first, "edtSeed").Text = "777";
        // The random seed choice is what makes GetConstantEmpQSeed false below and
        // nvEmpQRandomSeed 1 in the new session.
        Field<RadioButton>(first, "rdoRandomSeed").Checked = true;
        Field<Button>(first, "btnSetAsDefault").PerformClick();
        first.Dispose();

        dlgSessionPreferences later = new dlgSessionPreferences(0.05, 0.05, 0.05, 0.05, 123, 456, true);
        later.Show();
        // This edit is made after the defaults were saved, and Load Default must replace it with
        // the saved 0.05.
        Field<TextBox>(later, "edtAPCSigLevel").Text = "0.02";
        Field<Button>(later, "btnLoadDefault").PerformClick();
        Assert.Equal(0.01, later.GetJPSigLevel());
        Assert.Equal(777, later.GetSeed());
        Assert.False(later.GetConstantEmpQSeed());
        Assert.Equal(0.05, later.GetAPCSigLevel());

        // A new session starts with the defaults.
        jpSession* s = SessionFromLines(new[] { "Year\tCount", "2000\t1" });
        Assert.Equal(0.01, s->GetNumVarValue(jpSession.NumericVar.nvJPSigLevel));
        Assert.Equal(777, s->getNumVar(jpSession.NumericVar.nvSeed));
        Assert.Equal(1, s->getNumVar(jpSession.NumericVar.nvEmpQRandomSeed));
        Assert.Equal(0.05, s->GetNumVarValue(jpSession.NumericVar.nvAPCSigLevel));
    }

    [Fact]
    public void TurnOnAllWarningsShowsAWarningHiddenByDoNotShowAgain()
    {
        bool bContinue = false;
        // 5 is also the index under which the hide flag is read back; bContinue is passed by
        // pointer and becomes true when OK is clicked.
        dlgNagWarning nag = new dlgNagWarning(Module1.StringToChars("Warning"), Module1.StringToChars("A warning"), 5, true, &bContinue, 1.0);
        nag.Show();
        Field<CheckBox>(nag, "chkNoShowInFuture").Checked = true;
        Field<Button>(nag, "btnOK").PerformClick();
        Assert.True(bContinue);
        Assert.Equal("1", jpRegistry.ReadValue(dlgNagWarning.HIDE_NAG_WARNING, 5));

        // The session form's empirical-quantile question, hidden the same way.
        frmSession form = NewSessionForm(WriteTempFile(YearsBySexText("1")));
        // Clearing nvEmpQFSMOnly puts the form where CheckEmpiricalQuantile shows its question on
        // the first call, as the next assertion needs.
        SessionOf(form)->SetNumVar(jpSession.NumericVar.nvEmpQFSMOnly, 0);
        // checkEmpQ calls CheckEmpiricalQuantile, hands each modal dialog it opens to onDialog,
        // and returns the method's bool result.
        Func<Action<Form>, bool> checkEmpQ = onDialog => { bool bGoOn = false; WithModals(() => bGoOn = (bool)Call(form, "CheckEmpiricalQuantile"), onDialog); return bGoOn; };
        Assert.True(checkEmpQ(dialog => { Field<CheckBox>(dialog, "chkNoShowInFuture").Checked = true; Field<Button>(dialog, "btnExecuteWithoutFSMO").PerformClick(); }));
        // The second call must answer true without a dialog; showing one fails the test.
        Assert.True(checkEmpQ(dialog => Assert.Fail("asked again")));

        frmStart start = OpenOptionsPage(new frmMain(new string[0]));
        // Turning the nags on clears the stored flag of the nag and brings the empirical-quantile
        // question back, where Cancel makes the check return false.
        Field<Button>(start, "btnTurnOnNags").PerformClick();
        Assert.Null(jpRegistry.ReadValue(dlgNagWarning.HIDE_NAG_WARNING, 5));
        Assert.False(checkEmpQ(dialog => Field<Button>(dialog, "btnCancel").PerformClick()));
    }
}
