/*
 * Drives the import form through its controls and toolbar, then checks the bound parameter row,
 * files under the temporary server folder, the log, and the text sent to message and exception
 * boxes. The constructor writes two data files, routes boxes into the messages and errors lists,
 * and shows the form. Dispose closes the form, resets all four static seams so no answer carries
 * into the next test, and deletes the folder. Input goes through Type so the form sees focus leave
 * the box, and Row reads the row the form binds to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Lib;
using Erp.UI.Proc.EInvStatusImport;
using Ice.Core;
using Ice.Lib.ExceptionProxy;
using Ice.Lib.Framework;
using Ice.Lib.ServerDialogs;
using Xunit;

// Each test opens the form on a new server folder as the example does, and answers its dialogs
// through the stand-ins' seams.
public class FormTests : IDisposable
{
    /// <summary>
    /// A new GUID-named folder per test instance, so tests never share server files or defaults.
    /// </summary>
    private readonly string server = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Every message box text in call order; tests compare the whole sequence, so an extra or
    /// missing message fails them.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    private readonly List<Exception> errors = new List<Exception>();
    private readonly Transaction trans;
    private readonly EInvStatusImportForm form;

    public FormTests()
    {
        // Always answering OK keeps message boxes from blocking the test thread.
        EpiMessageBox.Answer = (text, caption) => { messages.Add(text); return DialogResult.OK; };
        ExceptionBox.Answer = errors.Add;
        Directory.CreateDirectory(server);
        // Header line then two schedules; the schedule test expects the combo to list "Now" and
        // "Nightly" in this order, and number 0 is the default that runs at once.
        File.WriteAllText(Path.Combine(server, "AgentSchedules.txt"), "SchedNum|Description\n0|Now\n1|Nightly\n");
        // Only the type 21 row ("Status", B) is expected in the interface combo; the type 5 row
        // must be filtered out.
        File.WriteAllText(Path.Combine(server, "ElectronicInterfaces.txt"), "EFTHeadUID|Type|Name\nA|5|Payments\nB|21|Status\n");
        trans = new Transaction(new Session(server));
        form = new EInvStatusImportForm(trans);
        form.Show();
    }

    public void Dispose()
    {
        if (!form.IsDisposed)
            form.Close();
        EpiMessageBox.Answer = null;
        ExceptionBox.Answer = null;
        FolderDialog.Answer = null;
        ImportFileHelper.Answer = null;
        // Recursive delete also removes the special folders the Session made and any log or task
        // files.
        Directory.Delete(server, true);
    }

    /// <summary>
    /// Searches nested controls; indexing [0] throws when no control has the name, and the cast
    /// throws on a wrong type, so a renamed control fails loudly.
    /// </summary>
    private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    private DataRowView Row => trans.ReportParmsView.dataView[trans.ReportParmsView.Row];

    /// <summary>
    /// The CommonDesktopDirectory folder that Session creates under the server folder; with no name
    /// it gives the folder itself.
    /// </summary>
    private string Desktop(string name = "") => Path.Combine(server, "CommonDesktopDirectory", name);

    private string Log => File.ReadAllText(Path.Combine(server, "EInvStatusImport.log"));

    /// <summary>
    /// The box is made active before the text is set and the select button after, so whatever the
    /// form does when the box loses focus runs, as when a user tabs away.
    /// </summary>
    private void Type(string name, string text)
    {
        TextBox box = Find<TextBox>(name);
        form.ActiveControl = box;
        box.Text = text;
        form.ActiveControl = Find<Control>("btnSelectFileList");
    }

    /// <summary>
    /// Clicks a toolbar item by its exact text on the first ToolStrip among the form's direct
    /// children; First throws if no item matches.
    /// </summary>
    private void Tool(string text) => form.Controls.OfType<ToolStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();

    [Fact]
    public void Open_ShowsCaptionsAndNewRowWithRules()
    {
        Assert.Equal("Select Response Files...", Find<Button>("btnSelectFileList").Text);
        Assert.Equal("Files", Find<Label>("lblFiles").Text);
        Assert.True(Find<RadioButton>("radFiles").Checked);
        Assert.False(Find<CheckBox>("chkRecurring").Enabled);
        Assert.False(Find<ComboBox>("cboSchedule").Enabled);
        Assert.Empty(messages);
    }

    [Fact]
    public void Typing_ValidatesFileListAndPutsRejectedBack()
    {
        Type("txtSelectFileList", string.Empty);
        Assert.Empty(messages);
        string a = Path.Combine(server, "a.xml"), b = Path.Combine(server, "b.xml");
        File.WriteAllText(a, "");
        File.WriteAllText(b, "");
        // Stored as a;b: the space after the separator and the trailing empty entry are dropped.
        Type("txtSelectFileList", a + "; " + b + ";");
        Assert.Equal(a + ";" + b, Row["ResponseFilePathList"]);
        Type("txtSelectFileList", a + ";missing.xml");
        // Two rejections: a missing file gives the first message and a list of only separators the
        // second; the box then shows the last accepted text exactly as typed, spaces included.
        Type("txtSelectFileList", ";;");
        Assert.Equal(new[] { "The file does not exist.", "At least one response file must be selected." }, messages);
        Assert.Equal(a + "; " + b + ";", Find<TextBox>("txtSelectFileList").Text);
    }

    [Fact]
    public void Typing_FolderModeChecksServerFolder()
    {
        Directory.CreateDirectory(Desktop("in"));
        Find<RadioButton>("radFolder").PerformClick();
        Type("txtSelectFileList", "nowhere");
        Assert.Equal(new[] { "The folder does not exist on the server." }, messages);
        // Nothing was accepted in folder mode yet, so the rejected text gives way to an empty box.
        Assert.Equal("", Find<TextBox>("txtSelectFileList").Text);
        Type("txtSelectFileList", "in");
        Assert.Equal("in", Row["ResponseFileList"]);
    }

    [Fact]
    public void SelectFiles_FolderModeTakesServerSubPath_SwitchingModeClears()
    {
        Directory.CreateDirectory(Desktop("in"));
        FolderDialog.Answer = d => { d.SelectedSubPath = "in"; return DialogResult.OK; };
        Find<RadioButton>("radFolder").PerformClick();
        Assert.Equal("D", Row["SelectionMethod"]);
        Find<Button>("btnSelectFileList").PerformClick();
        Assert.Equal("in", Find<TextBox>("txtSelectFileList").Text);
        Assert.Equal("in", Row["ResponseFileList"]);
        Find<RadioButton>("radFiles").PerformClick();
        Assert.Equal("", Find<TextBox>("txtSelectFileList").Text);
        Assert.Equal("", Row["ResponseFileList"]);
    }

    [Fact]
    public void SelectFiles_FilesModeUploadsAndRunsOnBareNames()
    {
        string local = Path.Combine(server, "r2.xml");
        File.WriteAllText(local, "");
        // A cancelled file dialog must change nothing and report no error.
        ImportFileHelper.Answer = d => DialogResult.Cancel;
        Find<Button>("btnSelectFileList").PerformClick();
        Assert.Empty(errors);
        ImportFileHelper.Answer = d => { Assert.StartsWith("Response Files", d.Filter); d.FileName = local; return DialogResult.OK; };
        Find<Button>("btnSelectFileList").PerformClick();
        Assert.Equal(local, Find<TextBox>("txtSelectFileList").Text);
        Assert.Equal(local, Row["ResponseFilePathList"]);
        Tool("Generate");
        // Generate turns the local path into a bare file name and copies the file into the desktop
        // folder; the panel is enabled again afterwards.
        Assert.Equal("r2.xml", Row["ResponseFileList"]);
        Assert.True(File.Exists(Desktop("r2.xml")));
        Assert.True(Find<MainPanel>("mainPanel1").Enabled);
        Assert.Equal("The import was submitted.", form.StatusText);
    }

    [Fact]
    public void Generate_FolderModeArchivesTheFolder()
    {
        Directory.CreateDirectory(Desktop("in"));
        Directory.CreateDirectory(Desktop("done"));
        File.WriteAllText(Desktop("in/r1.xml"), "");
        Find<RadioButton>("radFolder").PerformClick();
        FolderDialog.Answer = d => { d.SelectedSubPath = "done"; return DialogResult.OK; };
        Find<Button>("btnArchiveFileLocation").PerformClick();
        Assert.Equal("done", Find<TextBox>("txtArchivePath").Text);
        Type("txtSelectFileList", "in");
        Tool("Generate");
        Assert.True(File.Exists(Desktop("done/r1.xml")));
        // Folder mode runs at once, which writes RunDirect to the log, and the response file ends
        // up in the archive folder.
        Assert.Contains("RunDirect", Log);
    }

    [Fact]
    public void Generate_StopsOnMissingArchiveFolderOrEmptyList()
    {
        // Set without Type, so no focus handling checks it; Generate itself must catch the missing
        // archive folder.
        Find<TextBox>("txtArchivePath").Text = "nowhere";
        Tool("Generate");
        // With the archive path now empty, Generate stops on the empty file list instead.
        Type("txtArchivePath", "");
        Tool("Generate");
        Assert.Equal(new[] { "The archive folder does not exist on the server.", "At least one response file must be selected." }, messages);
    }

    [Fact]
    public void Schedule_RulesAndSubmitKeepsTask()
    {
        Find<RadioButton>("radFolder").PerformClick();
        ComboBox schedule = Find<ComboBox>("cboSchedule");
        CheckBox recurring = Find<CheckBox>("chkRecurring");
        Assert.Equal(new object[] { "Now", "Nightly" }, schedule.Items.Cast<object>());
        schedule.SelectedIndex = 1;
        Assert.True(recurring.Enabled);
        recurring.Checked = true;
        schedule.SelectedIndex = 0;
        Assert.False(recurring.Enabled);
        // Going back to schedule 0 both disables the check box and resets RecurringTask to false.
        Assert.Equal(false, Row["RecurringTask"]);
        schedule.SelectedIndex = 1;
        Tool("Submit");
        // A scheduled submit writes the agent task file with its schedule number and writes no
        // log, so nothing runs directly.
        Assert.Contains("AgentSchedNum=1", File.ReadAllText(Path.Combine(server, "AgentTask1.txt")));
        Assert.False(File.Exists(Path.Combine(server, "EInvStatusImport.log")));
    }

    [Fact]
    public void SubmitNow_RunsAtOnceAndReportsFileTheServerLacks()
    {
        Row["ResponseFileList"] = "gone.xml";
        Tool("Submit");
        // Schedule 0 runs at once; a bare name with no file behind it on the server must reach the
        // exception box exactly once.
        Assert.IsType<FileNotFoundException>(Assert.Single(errors));
    }

    [Fact]
    public void HostCalls_SaveProcessTaskGetParamsFromAgentAndTaskDef()
    {
        Find<RadioButton>("radFolder").PerformClick();
        Type("txtArchivePath", "done");
        trans.SaveProcessTask();
        Tool("Clear");
        trans.GetParamsFromAgent("SystemTaskAgent", 0, 1);
        Assert.Equal("done", Find<TextBox>("txtArchivePath").Text);
        // Parameters restored from the agent bring back the archive path but leave the schedule
        // combo disabled.
        Assert.False(Find<ComboBox>("cboSchedule").Enabled);
        trans.GetParamTaskDef();
        Assert.Contains("GetParamTaskDef", Log);
    }

    [Fact]
    public void Defaults_SaveClearGetRemove()
    {
        Find<RadioButton>("radFolder").PerformClick();
        Type("txtArchivePath", "done");
        Tool("Save Defaults");
        Tool("Clear");
        Assert.Equal("", Find<TextBox>("txtArchivePath").Text);
        Assert.True(Find<RadioButton>("radFiles").Checked);
        Tool("Get Defaults");
        Assert.Equal("done", Find<TextBox>("txtArchivePath").Text);
        Assert.True(Find<RadioButton>("radFolder").Checked);
        Tool("Remove Defaults");
        // After removal GetDefaults reports that no defaults exist.
        Assert.False(trans.GetDefaults());
    }

    [Fact]
    public void ElectronicInterface_ListsFilteredTypeAndReachesRun()
    {
        ComboBox combo = Find<ComboBox>("cboEFTHeadUID");
        Assert.Equal(new object[] { "Status" }, combo.Items.Cast<object>());
        combo.SelectedIndex = 0;
        Find<RadioButton>("radFolder").PerformClick();
        Tool("Generate");
        // The selected interface's key B, not its name, is what the run logs.
        Assert.Contains("EFTHeadUID=B", Log);
    }

    [Fact]
    public void Close_DetachesHandlers()
    {
        // Taken before Close so the table can still be changed once the form is gone; a handler
        // left attached would validate missing.xml and add a message.
        DataTable param = trans.ReportParmsView.dataView.Table;
        form.Close();
        param.Rows[0]["ResponseFileListDisplay"] = "missing.xml";
        Assert.Empty(messages);
    }
}
