using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Obviren.Tests.TestApp;
using static Obviren.Tests.ProjectTests;

namespace Obviren.Tests
{
    public class HotkeyTests
    {
        /// <summary>
        /// Left-clicking a box arms it, shown as "[Press]", and the next key becomes that global
        /// hotkey. Every test here pauses 450 ms after a press to keep it apart from the next click
        /// or key.
        /// </summary>
        static void SetGlobal(TextBox box, Keys key)
        {
            Raise(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.Equal("[Press]", Ui(() => box.Text));
            Press(key);
            Thread.Sleep(450);
        }

        /// <summary>
        /// The settings are shared by every test in the process, so tests empty all four global
        /// hotkeys first, and those that set keys empty them again at the end.
        /// </summary>
        static void ClearGlobals()
        {
            Settings settings = AppState.MainSettings;
            settings.KeyRecord.HookKey = settings.KeyRecordPause.HookKey = settings.KeyRecordStop.HookKey = settings.KeyPlayPause.HookKey = "";
        }

        [Fact]
        public void AGlobalHotkeyIsCapturedSavedAndTakenFromItsOtherUsers()
        {
            Start();
            ClearGlobals();
            NewProject();
            // The script owns F9 before F9 is made global, so the check below shows a global
            // capture takes the key from the script.
            Script script = Import("#First#F9#1\nsleep 10\n");
            ShowTab(2);
            SetGlobal(Main.textBoxSetGlobalRecordKey, Keys.F9);
            Assert.Equal("F9", Ui(() => Main.textBoxSetGlobalRecordKey.Text));
            Assert.Equal("", script.Hotkey);
            // The capture is written to the settings file at once.
            Assert.Contains("<HookKey>F9</HookKey>", File.ReadAllText(SettingsPath));

            SetGlobal(Main.textBoxSetGlobalStopKey, Keys.F10);
            // F10 goes to stop, then to play/pause. A key belongs to one global action only, so
            // stop and its box lose it.
            SetGlobal(Main.textBoxSetGlobalPlayPauseKey, Keys.F10);
            Assert.Equal("", AppState.MainSettings.KeyRecordStop.HookKey);
            Assert.Equal("", Ui(() => Main.textBoxSetGlobalStopKey.Text));
            // a second click on a box that is already waiting still waits
            Raise(Main.textBoxSetGlobalPauseKey, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            // F9 moves from record to pause in the same way.
            SetGlobal(Main.textBoxSetGlobalPauseKey, Keys.F9);
            Assert.Equal("", AppState.MainSettings.KeyRecord.HookKey);
            Assert.Equal("F9", AppState.MainSettings.KeyRecordPause.HookKey);

            // Back clears the armed box instead of being captured.
            SetGlobal(Main.textBoxSetGlobalPauseKey, Keys.Back);
            Assert.Equal("", AppState.MainSettings.KeyRecordPause.HookKey);
            // A right click clears a box without arming it.
            Raise(Main.textBoxSetGlobalPlayPauseKey, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            Assert.Equal("", AppState.MainSettings.KeyPlayPause.HookKey);
            Assert.Equal("", Ui(() => Main.textBoxSetGlobalPlayPauseKey.Text));
        }

        [Fact]
        public void AScriptHotkeyIsCapturedIntoTheHeaderRefusedForAGlobalKeyAndClearedWithBack()
        {
            Start();
            ClearGlobals();
            // F9 is global before the script capture, so pressing it for the script is refused
            // below.
            AppState.MainSettings.KeyRecord.HookKey = "F9";
            NewProject();
            Script script = Import("#First##1\nsleep 10\n");
            // Right-clicking the hotkey cell arms the capture. The key is written into the header
            // line "#name#hotkey#loops" of the script file.
            ClickCell(0, 0, MouseButtons.Right);
            Press(Keys.F6);
            WaitFor(() => File.ReadAllLines(script.FullPath)[0] == "#First#F6#1");
            Assert.Equal("F6", Ui(() => Main.dataGridViewProject.Rows[0].Cells[0].Value));

            Thread.Sleep(450);
            ClickCell(0, 0, MouseButtons.Right);
            Press(Keys.F9);
            Assert.Contains("That key is set to a Global Settings Hotkey", ConsoleText);
            // The refused key leaves the earlier hotkey in place.
            Assert.Equal("F6", script.Hotkey);

            Thread.Sleep(450);
            ClickCell(0, 0, MouseButtons.Right);
            Press(Keys.Back);
            WaitFor(() => File.ReadAllLines(script.FullPath)[0] == "#First##1");
            ClearGlobals();
        }

        [Fact]
        public void GlobalHotkeysRecordPauseAndStop()
        {
            Start();
            ClearGlobals();
            Settings settings = AppState.MainSettings;
            settings.KeyRecord.HookKey = "F9";
            settings.KeyRecordPause.HookKey = "F10";
            settings.KeyRecordStop.HookKey = "F11";
            // A countdown of 0 lets recording begin as soon as F9 is pressed. It is set back to 3
            // at the end because settings outlive the test.
            Ui(() => Main.textBoxRecordCountdown.Text = "0");
            NewProject();
            Press(Keys.F9);
            WaitFor(() => Ui(() => Main.buttonRecordStart.Text) == "Recording");
            Thread.Sleep(450);
            Press(Keys.F10);
            Assert.True(AppState.RecordIsPaused);
            Thread.Sleep(450);
            Press(Keys.F10);
            Assert.False(AppState.RecordIsPaused);
            Thread.Sleep(450);
            Press(Keys.F11);
            WaitFor(() => AppState.CurrentProject.Scripts.Count == 1);
            // The hotkey presses themselves are not recorded as key lines.
            Assert.DoesNotContain("keydown F", File.ReadAllText(AppState.CurrentProject.Scripts[0].FullPath));
            ClearGlobals();
            Ui(() => Main.textBoxRecordCountdown.Text = "3");
        }

        [Fact]
        public void ScriptHotkeysPlayAndStopThePlayPauseKeyPausesAndSuspendSilencesThem()
        {
            Start();
            ClearGlobals();
            AppState.MainSettings.KeyPlayPause.HookKey = "F8";
            NewProject();
            // A hundred 50 ms sleeps keep each script playing for about five seconds.
            string sleeps = string.Concat(System.Linq.Enumerable.Repeat("sleep 50\n", 100));
            Script first = Import("#First#F6#1\n" + sleeps);
            Script second = Import("#Second#F7#1\n" + sleeps);

            // The first click suspends script hotkeys, so F6 starts nothing. The second click
            // restores them.
            Ui(() => Main.toolStripMenuItem1.PerformClick());
            Press(Keys.F6);
            Thread.Sleep(450);
            Assert.False(AppState.PlayerIsPlaying);
            Ui(() => Main.toolStripMenuItem1.PerformClick());

            Press(Keys.F6);
            WaitFor(() => AppState.PlayerIsPlaying && AppState.PlayingScript == first);
            Thread.Sleep(450);
            Press(Keys.F8);
            Assert.True(AppState.PlayerIsPaused);
            Thread.Sleep(450);
            Press(Keys.F8);
            Assert.False(AppState.PlayerIsPaused);
            Thread.Sleep(450);
            Press(Keys.F7);
            // Another script's hotkey stops the playing script and plays its own.
            WaitFor(() => AppState.PlayingScript == second && first.uthread.Stop);
            Thread.Sleep(450);
            Press(Keys.F7);
            WaitFor(() => !AppState.PlayerIsPlaying);
            ClearGlobals();
        }

        [Fact]
        public void ConvertWritesAutoItLinesAndClearAndCopyWork()
        {
            Start();
            NewProject();
            // The unknown key name gives no line in the expected text, and left and right shift
            // both become SHIFTDOWN and SHIFTUP.
            Import("#First##1\nsleep 10\nkeydown A 1\nkeyup A 1\nkeydown LShiftKey 2\nkeyup RShiftKey 2\nmousemove 5 6\nclickleft down\nclickleft up\nclickright down\nclickright up\nkeydown NoSuchKey 3\n");
            ShowTab(AppState.TabKeyTools);
            Ui(() => Main.buttonAutoitConvert.PerformClick());
            string n = System.Environment.NewLine;
            string expected = "sleep(10)" + n + "send(\"{a DOWN}\")" + n + "send(\"{a UP}\")" + n + "send(\"{SHIFTDOWN}\")" + n + "send(\"{SHIFTUP}\")" + n +
                "MouseMove(5, 6)" + n + "MouseDown(\"LEFT\")" + n + "MouseUp(\"LEFT\")" + n + "MouseDown(\"RIGHT\")" + n + "MouseUp(\"Right\")" + n;
            Assert.Equal(expected, Ui(() => Main.textBoxAutoItConvert.Text));
            Ui(() => Main.buttonAutoitCopy.PerformClick());
            Assert.Equal(expected, Ui(() => Clipboard.GetText()));
            Ui(() => Main.buttonAutoitClear.PerformClick());
            Assert.Equal("[Click Convert For AuoIt Code]", Ui(() => Main.textBoxAutoItConvert.Text));
        }

        [Fact]
        public void Au3KeyConverterSaysAu3InfoIsNotBesideTheExe()
        {
            Start();
            Ui(() => Main.au3KeyConverterToolStripMenuItem.PerformClick());
            // This passes only while Au3Info.exe is absent from the test output folder.
            WaitFor(() => ConsoleText.Contains("Au3Info.exe. No such file."));
        }
    }
}
