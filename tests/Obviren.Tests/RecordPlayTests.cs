using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Obviren.Tests.TestApp;
using static Obviren.Tests.ProjectTests;

namespace Obviren.Tests
{
    public class RecordPlayTests
    {
        /// <summary>
        /// Each line plays back as the AutoItX call at the same place in Played, except "sleep",
        /// which prints nothing. That is why Actions has ten lines and Played has nine.
        /// </summary>
        const string Actions = "mousemove 10 20\nclickleft down\nclickleft up\nclickright down\nclickright up\nkeydown A 1\nkeydown LShiftKey 2\nkeyup LShiftKey 2\nsleep 10\nkeyup A 1";
        const string Played = "AutoItX.MouseMove 10 20 0\nAutoItX.MouseDown LEFT\nAutoItX.MouseUp LEFT\nAutoItX.MouseDown RIGHT\nAutoItX.MouseUp RIGHT\n" +
            "AutoItX.Send {a DOWN} 0\nAutoItX.Send {SHIFTDOWN} 0\nAutoItX.Send {SHIFTUP} 0\nAutoItX.Send {a UP} 0\n";

        /// <summary>
        /// Returns the lines of the project's first script, so callers need a project with no other
        /// script. NewProject gives them one.
        /// </summary>
        static string[] Record(System.Action during, System.Action countdown = null)
        {
            ShowTab(AppState.TabKeyScript);
            Ui(() => Main.buttonRecordStart.PerformClick());
            if (countdown != null)
            {
                WaitFor(() => AppState.RecordIsRecording);
                countdown();
            }
            WaitFor(() => Ui(() => Main.buttonRecordStart.Text) == "Recording");
            during();
            // Gives the input sent by the action time to arrive before Stop is clicked.
            Thread.Sleep(100);
            // Marks the console so the wait below matches only output from this stop.
            MarkConsole();
            Ui(() => Main.buttonRecordStop.PerformClick());
            // the recording thread's last line: nothing is left to draw when a test goes on
            WaitFor(() => ConsoleText.Contains("Scripts: 1."));
            return File.ReadAllLines(AppState.CurrentProject.Scripts[0].FullPath);
        }

        /// <summary>Starts playing and returns what the AutoItX stand-in printed until the script stopped.</summary>
        static string Play(System.Action start)
        {
            // Discards earlier output so the result covers this play only.
            TakeOutput();
            MarkConsole();
            Ui(start);
            // the play thread has ended, and the window has drawn what it queued: a message box
            // opened next from a worker thread would otherwise pump the window's X events too
            WaitFor(() => ConsoleText.Contains("Script stopped:") && AppState.CurrentProject.Scripts.All(s => !s.uthread.thread.IsAlive));
            // An empty call on the UI thread returns only after the messages queued ahead of it.
            Ui(() => { });
            string printed = TakeOutput();
            // Keeps only AutoItX lines, drops any trailing '\r' and ends each with "\n", as in
            // Played.
            return string.Concat(Regex.Matches(printed, "^AutoItX.*$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Value.TrimEnd('\r') + "\n"));
        }

        [Fact]
        public void RecordWritesKeysClicksMovesAndSleepsAfterTheCountdown()
        {
            Start();
            NewProject();
            Ui(() => Main.textBoxRecordCountdown.Text = "1");
            Click(MouseButtons.Left);
            string[] lines = Record(() =>
            {
                Assert.True(Ui(() => Forms.FormOverlay.Visible));
                KeyDown(Keys.A);
                KeyUp(Keys.A);
                Click(MouseButtons.Left);
                Click(MouseButtons.Right);
            }, () => { Click(MouseButtons.Left); Press(Keys.B); });
            // The header is "#name##loops". "#RecordedScript-" is 16 characters, so Substring(16,
            // 6) is the six hex digits that also name the file.
            Assert.Matches("^#RecordedScript-[0-9a-f]{6}##1$", lines[0]);
            string fullPath = AppState.CurrentProject.Scripts[0].FullPath;
            Assert.Equal(Path.Combine(AppState.CurrentProject.Filepath, "RecordedScript-" + lines[0].Substring(16, 6) + ".txt"), fullPath);
            // Skip(1) drops the header.
            string[] actions = lines.Where(l => !l.StartsWith("sleep") && !l.StartsWith("mousemove")).Skip(1).ToArray();
            Assert.Matches("^keydown A [0-9a-f]{6}$", actions[0]);
            Assert.Matches("^keyup A [0-9a-f]{6}$", actions[1]);
            Assert.Equal(new[] { "clickleft down", "clickleft up", "clickright down", "clickright up" }, actions.Skip(2));
            Assert.Contains(lines, l => l.StartsWith("mousemove "));
            // Consecutive sleeps must come out as one line.
            Assert.DoesNotContain(lines.Zip(lines.Skip(1), (a, b) => a.StartsWith("sleep") && b.StartsWith("sleep")), both => both);
            Assert.False(Ui(() => Forms.FormOverlay.Visible));
            // The loop count from "##1" is shown in column 3.
            Assert.Equal("1", Ui(() => Main.dataGridViewProject.Rows[0].Cells[3].Value));
            // Tests share one running app, so settings changed here are put back.
            Ui(() => Main.textBoxRecordCountdown.Text = "3");
        }

        [Fact]
        public void TheCountdownShowsInTheStatusTextAndTakesZeroToTen()
        {
            Start();
            NewProject();
            // 11 is outside 0 to 10 and is refused, so the box keeps 3.
            Ui(() => Main.textBoxRecordCountdown.Text = "11");
            Assert.Equal("3", Ui(() => Main.textBoxRecordCountdown.Text));
            Ui(() => Main.textBoxRecordCountdown.Text = "2");
            ShowTab(AppState.TabKeyScript);
            Ui(() => Main.buttonRecordStart.PerformClick());
            WaitFor(() => Ui(() => Main.StatusTSMI.Text) == "Recording in 2 seconds..");
            // The stop key cancels during the countdown. It is unbound afterwards so later key
            // presses don't trigger it.
            AppState.MainSettings.KeyRecordStop.HookKey = "F11";
            Press(Keys.F11);
            WaitFor(() => ConsoleText.Contains("Recording cancelled."));
            AppState.MainSettings.KeyRecordStop.HookKey = "";
            Ui(() => Main.textBoxRecordCountdown.Text = "0");
            Assert.Equal(0, AppState.MainSettings.RecordCountdownSeconds);
            Ui(() => Main.textBoxRecordCountdown.Text = "3");
        }

        [Fact]
        public void APauseIsNotRecorded()
        {
            Start();
            NewProject();
            Ui(() => Main.textBoxRecordCountdown.Text = "0");
            string[] lines = Record(() =>
            {
                Press(Keys.A);
                Ui(() => Main.buttonRecordPause.PerformClick());
                Assert.Equal("Resume", Ui(() => Main.buttonRecordPause.Text));
                WaitFor(() => ConsoleText.Contains("Recording paused."));
                Assert.DoesNotContain("Recording Resumed.", ConsoleText);
                Press(Keys.X);
                Click(MouseButtons.Left);
                // 1.5 s spent paused. The sleep total checked below must stay under 1 s.
                Thread.Sleep(1500);
                Ui(() => Main.buttonRecordPause.PerformClick());
                Assert.Equal("Pause", Ui(() => Main.buttonRecordPause.Text));
                Press(Keys.Q);
            });
            Assert.True(lines.Where(l => l.StartsWith("sleep ")).Sum(l => int.Parse(l.Split(' ')[1])) < 1000);
            // Cuts the last space-separated field (six hex digits) from each key line.
            Assert.Equal(new[] { "keydown A", "keyup A", "keydown Q", "keyup Q" }, lines.Where(l => !l.StartsWith("sleep") && !l.StartsWith("mousemove")).Skip(1).Select(l => l.Substring(0, l.LastIndexOf(' '))));
            Ui(() => Main.textBoxRecordCountdown.Text = "3");
        }

        [Fact]
        public void RecordKeystrokesOrMouseActivityOffLeavesThoseLinesOutAndBothOffRefuses()
        {
            Start();
            NewProject();
            Ui(() => { Main.textBoxRecordCountdown.Text = "0"; Main.checkBoxRecordKeystrokes.Checked = false; });
            string[] lines = Record(() => { Press(Keys.A); Click(MouseButtons.Left); });
            Assert.DoesNotContain(lines, l => l.StartsWith("key"));
            Assert.Contains("clickleft down", lines);

            NewProject();
            Ui(() => { Main.checkBoxRecordKeystrokes.Checked = true; Main.checkBoxRecordMouseActivity.Checked = false; });
            lines = Record(() => { Press(Keys.A); Click(MouseButtons.Left); });
            Assert.Contains(lines, l => l.StartsWith("keydown A"));
            Assert.DoesNotContain(lines, l => l.StartsWith("click") || l.StartsWith("mousemove"));

            Ui(() => Main.checkBoxRecordKeystrokes.Checked = false);
            // With both kinds off, recording is refused with a message box.
            Answer(() => Main.buttonRecordStart.PerformClick(), Choose(DialogResult.OK));
            Ui(() => { Main.checkBoxRecordKeystrokes.Checked = true; Main.checkBoxRecordMouseActivity.Checked = true; Main.textBoxRecordCountdown.Text = "3"; });
        }

        [Fact]
        public void RecordWithNoProjectOffersANewOne()
        {
            Start();
            ShowTab(AppState.TabKeyScript);
            Answer(() => Main.buttonRecordStart.PerformClick(), Choose(DialogResult.Yes));
            WaitFor(() => AppState.CurrentProject != null);
            Assert.False(AppState.RecordIsRecording);
        }

        [Fact]
        public void TheMouseLabelFollowsThePointer()
        {
            Start();
            foreach (Point point in new[] { new Point(123, 45), new Point(300, 200) })
            {
                MoveMouse(point);
                Assert.Equal("Mouse: X=" + point.X + ", y=" + point.Y, Ui(() => Main.labelScriptMouseLoc.Text));
            }
        }

        [Fact]
        public void PlaySendsEveryActionInOrderForEachLoop()
        {
            Start();
            NewProject();
            // "##2" plays the script twice. "sleep random" prints nothing.
            Import("#First##2\nsleep random 20 10\n" + Actions);
            ClickCell(0, 1, MouseButtons.Left);
            Assert.Equal(Played + Played, Play(() => Main.buttonScriptPlay.PerformClick()));
            // The last MouseMove of the script leaves the pointer at 10, 20.
            Assert.Equal(new Point(10, 20), Cursor.Position);
        }

        [Fact]
        public void ThePlayCellPlaysTheScript()
        {
            Start();
            NewProject();
            Import("#First##1\n" + Actions);
            Assert.Equal(Played, Play(() => ClickCell(0, AppState.DGVProjPlayIndex, MouseButtons.Left)));
        }

        [Fact]
        public void PlayKeystrokesOrMouseActivityOffLeavesThoseOutAndBothOffRefuses()
        {
            Start();
            NewProject();
            Import("#First##1\n" + Actions);
            ClickCell(0, 1, MouseButtons.Left);
            string[] played = Played.Split('\n');

            Ui(() => Main.checkBoxPlayKeystrokes.Checked = false);
            // The first five Played lines are the mouse calls. Played ends with "\n", so Split
            // leaves a trailing empty element, and Take(5) needs the "\n" added back.
            Assert.Equal(string.Join("\n", played.Take(5)) + "\n", Play(() => Main.buttonScriptPlay.PerformClick()));

            Ui(() => { Main.checkBoxPlayKeystrokes.Checked = true; Main.checkBoxPlayMouseActivity.Checked = false; });
            // The trailing empty element makes this join end with "\n".
            Assert.Equal(string.Join("\n", played.Skip(5)), Play(() => Main.buttonScriptPlay.PerformClick()));

            Ui(() => Main.checkBoxPlayKeystrokes.Checked = false);
            // With both kinds off, play is refused with a message box.
            Answer(() => Main.buttonScriptPlay.PerformClick(), Choose(DialogResult.OK));
            Ui(() => { Main.checkBoxPlayKeystrokes.Checked = true; Main.checkBoxPlayMouseActivity.Checked = true; });
        }

        [Fact]
        public void PauseResumeAndStopControlPlayback()
        {
            Start();
            NewProject();
            // 100 sleeps of 50 ms run for about 5 s, long enough to pause and stop mid-play.
            Import("#First##1\n" + string.Concat(Enumerable.Repeat("sleep 50\n", 100)));
            ClickCell(0, 1, MouseButtons.Left);
            Ui(() => Main.buttonScriptPlay.PerformClick());
            WaitFor(() => AppState.PlayerIsPlaying);
            Ui(() => Main.buttonScriptPause.PerformClick());
            WaitFor(() => Ui(() => Main.buttonScriptPause.Text) == "Resume");
            Assert.True(AppState.PlayerIsPaused);
            Ui(() => Main.buttonScriptPause.PerformClick());
            WaitFor(() => Ui(() => Main.StatusTSMI.Text).StartsWith("Playback Resumed"));
            Ui(() => Main.buttonScriptStop.PerformClick());
            WaitFor(() => !AppState.PlayerIsPlaying && Ui(() => Main.buttonScriptPlay.Enabled));
            Assert.Contains("Script stopped: First", ConsoleText);
        }

        [Fact]
        public void TheOverlayShowsWhilePlayingUncheckingClosesItAndNoneOpensWhileItIsOff()
        {
            Start();
            NewProject();
            Import("#First##1\n" + string.Concat(Enumerable.Repeat("sleep 50\n", 100)));
            ClickCell(0, 1, MouseButtons.Left);
            Ui(() => Main.buttonScriptPlay.PerformClick());
            WaitFor(() => AppState.PlayerIsPlaying && Ui(() => Forms.FormOverlay.Visible));
            ShowTab(2);
            Ui(() => Main.checkBoxShowPlayRecordStatusBar.Checked = false);
            Assert.False(Ui(() => Forms.FormOverlay.Visible));
            ShowTab(0);
            Ui(() => Main.buttonScriptStop.PerformClick());
            WaitFor(() => !AppState.PlayerIsPlaying && Ui(() => Main.buttonScriptPlay.Enabled));
            Ui(() => Main.buttonScriptPlay.PerformClick());
            WaitFor(() => AppState.PlayerIsPlaying);
            Assert.False(Ui(() => Forms.FormOverlay.Visible));
            Ui(() => Main.buttonScriptStop.PerformClick());
            WaitFor(() => !AppState.PlayerIsPlaying);
            Ui(() => Main.checkBoxShowPlayRecordStatusBar.Checked = true);
        }

        [Fact]
        public void CancellingExitKeepsTheHooksRunning()
        {
            Start();
            NewProject();
            Import("#First##1\nsleep 10\n");
            Answer(() => Main.exitToolStripMenuItem.PerformClick(), Choose(DialogResult.Cancel));
            // Gives the app time to act on the cancel before the checks below.
            Thread.Sleep(200);
            Assert.False(Main.IsDisposed);
            // The label only follows the pointer while the hooks still run.
            MoveMouse(new Point(77, 88));
            Assert.Equal("Mouse: X=77, y=88", Ui(() => Main.labelScriptMouseLoc.Text));
        }
    }
}
