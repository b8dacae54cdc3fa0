using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Obviren.Tests.TestApp;

namespace Obviren.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// One uniquely named temporary folder per test run holds every file the tests write.
        /// </summary>
        static readonly string folder = Path.Combine(Path.GetTempPath(), "obviren-tests-" + Guid.NewGuid().ToString("N"));

        static string ScriptFile(string text)
        {
            Directory.CreateDirectory(folder);
            // Each file gets a fresh name, so imports never overwrite each other.
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>File > New Project; with a project open, answers No to saving it first.</summary>
        public static void NewProject()
        {
            // With no project open, the menu asks nothing. With one open, it asks to save first;
            // the answer is No, and the wait covers the switch to a new project object.
            if (AppState.CurrentProject == null)
            {
                Ui(() => Main.newProjectToolStripMenuItem.PerformClick());
                return;
            }
            Project open = AppState.CurrentProject;
            Answer(() => Main.newProjectToolStripMenuItem.PerformClick(), Choose(DialogResult.No));
            WaitFor(() => AppState.CurrentProject != open);
        }

        /// <summary>Imports a script file through the Import button's file dialog.</summary>
        public static Script Import(string text)
        {
            // Imports append, so the earlier count shows when the new script has arrived, and Last
            // is that script.
            int count = AppState.CurrentProject.Scripts.Count;
            Answer(() => Main.buttonScriptImport.PerformClick(), FileName(ScriptFile(text)));
            WaitFor(() => AppState.CurrentProject.Scripts.Count == count + 1);
            Ui(() => { }); // the import is over and has closed the file
            return AppState.CurrentProject.Scripts.Last();
        }

        static string Cell(int row, int column)
        {
            // Value.ToString throws on an empty cell.
            return Ui(() => Main.dataGridViewProject.Rows[row].Cells[column].Value.ToString());
        }

        [Fact]
        public void NewProjectMakesAFileBesideTheExeAndEnablesTheOptions()
        {
            Start();
            NewProject();
            Project project = AppState.CurrentProject;
            // A new project's Filepath is the exe's base directory, which ends in a separator.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, project.Filepath);
            Assert.True(File.Exists(project.Fullpath));
            Assert.Contains("NewProject-", Ui(() => Main.labelTopStatus.Text));
            Assert.True(Ui(() => Main.checkBoxAutoSaveProj.Enabled && Main.checkBoxMinOnRec.Enabled && Main.checkBoxMinOnPlay.Enabled));

            // Cancel on the save prompt keeps the open project.
            Answer(() => Main.newProjectToolStripMenuItem.PerformClick(), Choose(DialogResult.Cancel));
            Assert.Same(project, AppState.CurrentProject);
        }

        [Fact]
        public void ImportWithNoProjectOffersANewOne()
        {
            Start();
            Answer(() => Main.buttonScriptImport.PerformClick(), Choose(DialogResult.Yes));
            WaitFor(() => AppState.CurrentProject != null);
        }

        /// <summary>
        /// The header is "#name#hotkey#loops". CRLF is read like LF, and a non-numeric loop count
        /// becomes 1. 5000000 is capped at 999999. A file with no header gets tempName, no hotkey
        /// and 1 loop. The duration comes from the sleeps: 2000 ms shows as 00:00:02.
        /// </summary>
        [Theory]
        [InlineData("#Typed#F5#7\nsleep 2000\nkeydown A 1\n", "Typed", "F5", "7")]
        [InlineData("#Typed#F5#7\r\nsleep 2000\r\n", "Typed", "F5", "7")]
        [InlineData("#Typed##abc\nsleep 2000\n", "Typed", "", "1")]
        [InlineData("#Typed##5000000\nsleep 2000\n", "Typed", "", "999999")]
        [InlineData("sleep 2000\n", "tempName", "", "1")]
        public void ImportReadsTheHeader(string text, string name, string hotkey, string loops)
        {
            Start();
            NewProject();
            Script script = Import(text);
            Assert.Equal(new[] { hotkey, name, "00:00:02", loops }, new[] { Cell(0, 0), Cell(0, 1), Cell(0, 2), Cell(0, 3) });
            // A script's Filepath has no trailing separator, unlike a project's.
            Assert.Equal(Path.GetDirectoryName(script.FullPath), script.Filepath);
            // There is no space between the file name and "totalPlayRuntime".
            Assert.Contains("Script Loaded: " + script.Filename + "totalPlayRuntime: 0:02 ", ConsoleText);
        }

        [Fact]
        public void SaveProjectWritesEveryScriptAndSaysSoWhenThereIsNone()
        {
            Start();
            NewProject();
            Ui(() => Main.toolStripMenuItemSaveProject.PerformClick());
            Assert.Contains("No scripts exist", ConsoleText);

            Import("#First#F6#3\nsleep 10\nkeydown A 1\n");
            Import("#Second##1\nsleep 20\n");
            // The script imported last is the selected row.
            Assert.Equal(new[] { "Second" }, Ui(() => Main.dataGridViewProject.SelectedRows.Cast<DataGridViewRow>().Select(r => ((Script)r.Tag).Name).ToArray()));
            Ui(() => Main.toolStripMenuItemSaveProject.PerformClick());
            Project saved = (Project)new System.Xml.Serialization.XmlSerializer(typeof(Project)).Deserialize(new StringReader(File.ReadAllText(AppState.CurrentProject.Fullpath)));
            Assert.Equal(new[] { "First", "Second" }, saved.Scripts.Select(s => s.Name));
            Assert.Equal("F6", saved.Scripts[0].Hotkey);
            Assert.Equal(3, saved.Scripts[0].LoopCount);
            Assert.Contains("keydown A 1", saved.Scripts[0].CodeTxt);
            // IDs follow list order from "0".
            Assert.Equal(new[] { "0", "1" }, saved.Scripts.Select(s => s.ID));
        }

        [Fact]
        public void SaveProjectAsThenOpenProjectListsItsScripts()
        {
            Start();
            NewProject();
            Import("#First##1\nsleep 3000\n");
            Ui(() => Main.checkBoxAutoSaveProj.Checked = Main.checkBoxMinOnPlay.Checked = Main.checkBoxMinOnRec.Checked = true);
            string path = Path.Combine(folder, "saved.ATA");
            Answer(() => Main.toolStripMenuItemSaveProjectAs.PerformClick(), FileName(path));
            WaitFor(() => File.Exists(path) && AppState.CurrentProject.Fullpath == path);
            Assert.Equal(folder + Path.DirectorySeparatorChar, AppState.CurrentProject.Filepath);

            NewProject();
            // These options belong to the project: a new project has them off, and opening the
            // saved file turns them back on.
            Func<bool[]> options = () => Ui(() => new[] { Main.checkBoxAutoSaveProj.Checked, Main.checkBoxMinOnPlay.Checked, Main.checkBoxMinOnRec.Checked });
            Assert.Equal(new[] { false, false, false }, options());
            Answer(() => Main.openProjectToolStripMenuItem.PerformClick(), FileName(path));
            WaitFor(() => AppState.CurrentProject.Fullpath == path);
            Assert.Equal(new[] { true, true, true }, options());
            Assert.Equal("First", Cell(0, 1));
            Assert.Equal("00:00:03", Cell(0, 2));

            // A plain script file is not a project file, so opening it reports an error.
            Answer(() => Main.openProjectToolStripMenuItem.PerformClick(), FileName(ScriptFile("sleep 1\n")));
            WaitFor(() => ConsoleText.Contains("Error opening file"));
        }

        [Fact]
        public void SaveSelectedScriptAsWritesTheScriptsText()
        {
            Start();
            NewProject();
            Script script = Import("#First##1\nsleep 10\nkeydown A 1\n");
            ClickCell(0, 1, MouseButtons.Left);
            string path = Path.Combine(folder, "exported.txt");
            Answer(() => Main.saveScriptToolStripMenuItemSaveSelectedScriptAs.PerformClick(), FileName(path));
            WaitFor(() => File.Exists(path) && File.ReadAllText(path) == script.CodeTxt);
        }

        [Fact]
        public void AClickSelectsAScriptAndFillsTheSelectedScriptBoxes()
        {
            Start();
            NewProject();
            Import("#First##1\nsleep 10\n");
            Script second = Import("#Second#F7#2\nsleep 1000\n");
            ClickCell(1, 1, MouseButtons.Left);
            Assert.Same(second, AppState.CurrentScript);
            string info = Ui(() => Main.textBoxSelecedScriptInfo2.Text);
            Assert.Contains("Name: Second", info);
            Assert.Contains("Hotkey: F7", info);
            Assert.Contains("Loops: 2", info);
            Assert.Contains("Duration: 00:00:01", info);
            Assert.Equal("Filename: " + second.Filename, Ui(() => Main.textboxSelectedScriptInfo1.Text));
        }

        /// <summary>
        /// Right-clicking a cell opens the edit panel. Enter commits the text and closes it.
        /// </summary>
        static void EditCell(int column, string text)
        {
            ClickCell(0, column, MouseButtons.Right);
            Assert.True(Ui(() => Main.panelCellEdit.Visible));
            Ui(() => Main.textBoxCellEdit.Text = text);
            Raise(Main.textBoxCellEdit, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.False(Ui(() => Main.panelCellEdit.Visible));
        }

        [Fact]
        public void EditingNameAndLoopsRewritesTheHeader()
        {
            Start();
            NewProject();
            Script script = Import("#First##1\nsleep 10\n");
            // Thirty characters is the longest name accepted.
            EditCell(1, new string('n', 30));
            EditCell(3, "4");
            Assert.Equal("#" + new string('n', 30) + "##4", File.ReadAllLines(script.FullPath)[0]);
            Assert.Equal("4", Cell(0, 3));

            EditCell(1, "");
            // The empty name is refused, and the header keeps the old name.
            Assert.Contains("must be between 1-30", ConsoleText);
            EditCell(3, "-2");
            // A negative loop count is stored as 1.
            Assert.Equal("#" + new string('n', 30) + "##1", File.ReadAllLines(script.FullPath)[0]);
        }

        [Fact]
        public void UpDownReorderAndRemoveAsksThenRemoves()
        {
            Start();
            NewProject();
            Script first = Import("#First##1\nsleep 10\n");
            Script second = Import("#Second##1\nsleep 10\n");
            ClickCell(1, 1, MouseButtons.Left);
            Ui(() => Main.buttonScriptMoveUp.PerformClick());
            Assert.Equal(new[] { second, first }, AppState.CurrentProject.Scripts);
            Assert.Equal("Second", Cell(0, 1));
            Ui(() => Main.buttonScriptMoveDown.PerformClick());
            Assert.Equal(new[] { first, second }, AppState.CurrentProject.Scripts);

            // No leaves both scripts. Yes removes the selected one, the second.
            Answer(() => Main.buttonRemoveScript.PerformClick(), Choose(DialogResult.No));
            Assert.Equal(2, AppState.CurrentProject.Scripts.Count);
            Answer(() => Main.buttonRemoveScript.PerformClick(), Choose(DialogResult.Yes));
            WaitFor(() => AppState.CurrentProject.Scripts.Count == 1);
            Assert.Equal(new[] { first }, AppState.CurrentProject.Scripts);
            Assert.Equal(1, Ui(() => Main.dataGridViewProject.Rows.Count));
        }

        [Fact]
        public void ProjectOptionsAreSetAndAutosaveSavesOnItsTimer()
        {
            Start();
            NewProject();
            Import("#First##1\nsleep 10\n");
            Ui(() =>
            {
                Main.checkBoxMinOnRec.Checked = true;
                Main.checkBoxMinOnPlay.Checked = true;
                // A 100 ms interval makes autosave fire within the wait. The options and interval
                // are set back afterwards because they outlive the test.
                Main.timerAutoSave.Interval = 100;
                Main.checkBoxAutoSaveProj.Checked = true;
            });
            Assert.True(AppState.CurrentProject.MinOnRecord && AppState.CurrentProject.MinOnPlay);
            WaitFor(() => File.ReadAllText(AppState.CurrentProject.Fullpath).Contains("<Name>First</Name>"));
            Ui(() =>
            {
                Main.checkBoxMinOnRec.Checked = false;
                Main.checkBoxMinOnPlay.Checked = false;
                Main.checkBoxAutoSaveProj.Checked = false;
                Main.timerAutoSave.Interval = 60000;
            });
        }

        [Fact]
        public void FolderAndEditButtonsSayWhenNothingIsSelected()
        {
            Start();
            ShowTab(0);
            Ui(() => Main.buttonScriptInfoOpenFolder2.PerformClick());
            Ui(() => Main.buttonScriptExternalEdit.PerformClick());
            ShowTab(AppState.TabKeyScript);
            Ui(() => Main.buttonOpenScriptFolder1.PerformClick());
            Ui(() => Main.buttonExternalEdit1.PerformClick());
            // Each button reports in its own wording and case, so all four strings differ.
            WaitFor(() => ConsoleText.Contains("Can't Edit Script. None selected."));
            Assert.Contains("No script is selected.", ConsoleText);
            Assert.Contains("Can't open folder. No script selected.", ConsoleText);
            Assert.Contains("Can't edit script. None selected.", ConsoleText);
        }

        [Fact]
        public void SettingsChangedInTheWindowAreThereAfterARestart()
        {
            Start();
            Ui(() =>
            {
                // These settings persist in the settings file across tests, so the defaults are
                // put back at the end.
                Main.textBoxRecordCountdown.Text = "7";
                Main.checkBoxRecordKeystrokes.Checked = false;
                Main.checkBoxPlayMouseActivity.Checked = false;
                Main.checkBoxShowPlayRecordStatusBar.Checked = false;
            });
            Ui(() => Main.exitToolStripMenuItem.PerformClick());
            WaitFor(() => Main.IsDisposed);
            Start();
            Assert.Equal("7", Ui(() => Main.textBoxRecordCountdown.Text));
            Assert.False(Ui(() => Main.checkBoxRecordKeystrokes.Checked || Main.checkBoxPlayMouseActivity.Checked || Main.checkBoxShowPlayRecordStatusBar.Checked));
            Ui(() =>
            {
                Main.textBoxRecordCountdown.Text = "3";
                Main.checkBoxRecordKeystrokes.Checked = true;
                Main.checkBoxPlayMouseActivity.Checked = true;
                Main.checkBoxShowPlayRecordStatusBar.Checked = true;
            });
        }

        [Fact]
        public void TheHeaderIsRewrittenAndNeighbouringSleepsCombined()
        {
            Start();
            NewProject();
            Script script = Import("#First##1\nsleep 10\n");
            // Neighbouring plain sleeps are added: 10 + 20 becomes sleep 30. sleep 0 and the blank
            // line vanish, leaving sleep 5. sleep random keeps sleep 5 and sleep 7 apart. The loop
            // count in the header is kept.
            script.CodeTxt = "sleep 10\nsleep 20\nkeydown A 1\nsleep 0\n\nsleep 5\nsleep random 1 2\nsleep 7\nclickleft 2";
            Assert.True(Utilities.SetScriptHeaderAndConcatenateAndSave(script, "Named", "F2"));
            Assert.Equal(new[] { "#Named#F2#1", "sleep 30", "keydown A 1", "sleep 5", "sleep random 1 2", "sleep 7", "clickleft 2" }, File.ReadAllLines(script.FullPath));
        }

        [Fact]
        public void AProjectSurvivesTheXmlRoundTrip()
        {
            Start();
            NewProject();
            Script script = Import("#First#F3#5\nsleep 10\nmousemove 1 2\n");
            AppState.CurrentProject.AutoSave = true;
            string path = Path.Combine(folder, "roundtrip.ATA");
            // Saves and reloads through the window itself. The loaded script is a new object with
            // equal fields, and AutoSave survives the round trip.
            Assert.True(Ui(() => Main.SaveFile(AppState.TypeFileProject, path, folder, "roundtrip.ATA", AppState.CurrentProject, null, false)));
            Assert.True(Ui(() => Main.XMLLoadFile(AppState.TypeFileProject, path)));
            Script loaded = AppState.CurrentProject.Scripts.Single();
            Assert.NotSame(script, loaded);
            Assert.Equal(new object[] { script.Name, script.Hotkey, script.LoopCount, script.CodeTxt, script.UID, script.FullPath },
                new object[] { loaded.Name, loaded.Hotkey, loaded.LoopCount, loaded.CodeTxt, loaded.UID, loaded.FullPath });
            Assert.True(AppState.CurrentProject.AutoSave);
        }
    }
}
