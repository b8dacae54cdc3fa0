using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Obviren.Tests.TestApp;

namespace Obviren.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Closes through Exit and waits for disposal before starting again. The second window then
        /// loads the settings file afresh, and Main refers to it.
        /// </summary>
        static void Restart()
        {
            Start();
            Ui(() => Main.exitToolStripMenuItem.PerformClick());
            WaitFor(() => Main.IsDisposed);
            Start();
        }

        [Fact]
        public void AFirstStartWritesSettingsAndALaterOneLoadsThem()
        {
            Start();
            Ui(() => Main.exitToolStripMenuItem.PerformClick());
            WaitFor(() => Main.IsDisposed);
            // With the file gone, the next start takes the create-new path.
            File.Delete(SettingsPath);
            Start();
            Assert.True(File.Exists(SettingsPath));
            Assert.Contains("creating new one", TakeOutput());
            Assert.Equal(5, Main.tabControl1.TabPages.Count);

            Restart();
            Assert.Contains("Settings loaded", TakeOutput());
        }

        [Fact]
        public void ACorruptedSettingsFileIsReplaced()
        {
            Start();
            Ui(() => Main.exitToolStripMenuItem.PerformClick());
            WaitFor(() => Main.IsDisposed);
            // Truncated XML is reported as corrupted and replaced by a default file, where
            // ShowConsole is true.
            File.WriteAllText(SettingsPath, "<Settings><broken");
            Start();
            Assert.Contains("corrupted", TakeOutput());
            Assert.Contains("<ShowConsole>true</ShowConsole>", File.ReadAllText(SettingsPath));
        }

        [Fact]
        public void MenusOpenTheirTabs()
        {
            Start();
            Ui(() => Main.newScriptToolStripMenuItem.PerformClick());
            Assert.Equal(AppState.TabKeyScript, Ui(() => Main.tabControl1.SelectedIndex));
            Ui(() => Main.settingsToolStripMenuItem1.PerformClick());
            // Settings and About open tabs 2 and 4.
            Assert.Equal(2, Ui(() => Main.tabControl1.SelectedIndex));
            Ui(() => Main.aboutToolStripMenuItem.PerformClick());
            Assert.Equal(4, Ui(() => Main.tabControl1.SelectedIndex));
            Assert.Contains("keydown", Ui(() => Main.textBox1.Text));
        }

        /// <summary>
        /// Sets the input line and raises a carriage-return key press, which submits it.
        /// </summary>
        static void Type(string text)
        {
            Ui(() => Main.textBoxInput.Text = text);
            Raise(Main.textBoxInput, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        [Fact]
        public void TheInputLineAnswersHelpClearsOtherTextAndQuits()
        {
            Start();
            Type("help");
            WaitFor(() => ConsoleText.Contains("List of available commands"));
            MarkConsole();
            // Text that is not a command empties both the input line and the console.
            Type("something else");
            Assert.Equal("", Ui(() => Main.textBoxInput.Text));
            Assert.Equal("", ConsoleText);
            Type("quit");
            WaitFor(() => Main.IsDisposed);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            Start();
            Ui(() => Main.exitToolStripMenuItem.PerformClick());
            WaitFor(() => Main.IsDisposed);
        }

        [Fact]
        public void ShowConsoleHidesAndShowsTheConsole()
        {
            Start();
            Ui(() => Main.checkBoxShowConsole.Checked = false);
            Assert.False(Ui(() => Main.textBoxMain.Visible || Main.textBoxInput.Visible));
            Assert.Contains("<ShowConsole>false</ShowConsole>", File.ReadAllText(SettingsPath));
            Ui(() => Main.checkBoxShowConsole.Checked = true);
            Assert.True(Ui(() => Main.textBoxMain.Visible && Main.textBoxInput.Visible));
        }

        [Fact]
        public void TheThemeRecoloursTheWindowAndTheNextStartAppliesIt()
        {
            Start();
            // Single fails once the general settings panel holds a second ComboBox.
            ComboBox themes = Ui(() => Main.panelGeneralSettings.Controls.OfType<ComboBox>().Single());
            Ui(() => themes.SelectedItem = "Dark");
            Assert.Equal(Theme.Dark.FormBackcolor, Ui(() => Main.BackColor));
            Restart();
            // Main is a new window after Restart, so the box is looked up again. The theme goes
            // back to Default for later tests.
            Assert.Equal(Theme.Dark.FormBackcolor, Ui(() => Main.BackColor));
            themes = Ui(() => Main.panelGeneralSettings.Controls.OfType<ComboBox>().Single());
            Ui(() => themes.SelectedItem = "Default");
            Assert.Equal(Theme.Default.FormBackcolor, Ui(() => Main.BackColor));
            Assert.Contains("<Name>Default</Name>", File.ReadAllText(SettingsPath));
        }

        [Fact]
        public void AboutAndDonateOpenTheirWindowsAndASecondClickClosesThem()
        {
            Start();
            Ui(() => Main.autoTAAboutToolStripMenuItem.PerformClick());
            Assert.True(Ui(() => Forms.FormAbout.Visible));
            Ui(() => Main.autoTAAboutToolStripMenuItem.PerformClick());
            Assert.False(Ui(() => Forms.FormAbout.Visible));
            Ui(() => Main.donateToolStripMenuItem.PerformClick());
            Assert.True(Ui(() => Forms.FormDonations.Visible));
            Ui(() => Main.donateToolStripMenuItem.PerformClick());
            Assert.False(Ui(() => Forms.FormDonations.Visible));
        }
    }
}
