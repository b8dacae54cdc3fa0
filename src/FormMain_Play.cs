using AutoIt;
using Microsoft.Win32;
using Obviren.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obviren
{
    public partial class FormMain : Form
    {
        #region Play Functionality

        /// <summary>
        /// Plays a script.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="script"></param>
        public void PlayScriptThread(Project project, Script script)
        {
            // Refuses to start when both play settings are off, before any UI or shared state is
            // touched, so nothing needs undoing on this path.
            if (!AppState.MainSettings.PlayKeyActivity && !AppState.MainSettings.PlayMouseActivity)
            {
                MessageBox.Show("Both Keyactivity and Mouseactivity Playing is turned off. Nothing will play.");
                return;
            }

            // Global.
            Random rand = new Random();

            // Convert script code to list.
            var splitted = script.CodeTxt.Split(new[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
            var scriptToList = splitted.ToList();
            if (scriptToList.Count == 0)
            {
                ConsoleATA.WriteLine("Script is empty: " + script.Filename);
                return;
            }

            // Set before the UI update so the status text and overlay refer to the script that is
            // about to run.
            AppState.PlayingScript = script;
            PlayStartFormUpdate(script);

            // Stopwatches.
            Stopwatch mouseDelayStopwatch = new Stopwatch();
            Stopwatch sleepDelayStopwatch = new Stopwatch();
            Restart(mouseDelayStopwatch);
            Restart(sleepDelayStopwatch);

            // If project specifies to minimize on Play..
            if (AppState.CurrentProject.MinOnPlay)
            {
                Action actionMin = delegate
                {
                    WindowState = FormWindowState.Minimized;
                };
                Forms.FormMain.Invoke(actionMin);
            }

            // Set prime play variables.
            bool playMouseActivity = checkBoxPlayMouseActivity.Checked;
            bool playKeyActivity = checkBoxPlayKeystrokes.Checked;
            // PlayerStop is reset here so that a stop request left over from an earlier run does
            // not end this one at once.
            AppState.PlayerIsPlaying = true;
            bool stop = false;
            AppState.PlayerStop = false;

            // Main Loop.
            for (int loop = 0; loop < script.LoopCount; loop++)
            {
                if (stop)
                    break;

                int l = 0;

                // Begin Script Line Loop.
                while (l < scriptToList.Count)
                {
                    // BREAK conditions.
                    AppState.PlayingScript = script;

                    // A global stop leaves both loops through the stop flag and still reaches the
                    // end-of-play step below.
                    if (AppState.PlayerStop)
                    {
                        stop = true;
                        break;
                    }
                    else if (script.uthread.Stop)
                    {
                        return;
                    }

                    // Busy-waits in 1 ms steps while paused. A stop during the pause clears the
                    // pause and updates the form, then the next pass of the line loop sees
                    // PlayerStop and exits.
                    while (AppState.PlayerIsPaused)
                    {
                        Thread.Sleep(1);
                        if (AppState.PlayerStop)
                        {
                            AppState.PlayerIsPaused = false;
                            PlayStopFormUpdate(script);
                            break;
                        }
                    }

                    // Each line is split on single spaces, so tokens must be separated by exactly
                    // one space. Lines with fewer than two tokens are skipped.
                    var miniString = scriptToList[l].Split(' ').ToList();

                    if (miniString.Count > 1)
                    {
                        if (miniString[0] == "sleep")
                        {
                            if (miniString.Count == 2)
                            {
                                // A value that fails the integer check is ignored and the line
                                // does nothing. The call then blocks this thread for that many
                                // milliseconds.
                                if (Utilities.IsIntOverNegative(miniString[1]))
                                    Thread.Sleep(int.Parse(miniString[1]));
                            }
                            else if (miniString.Count == 4 && miniString[1] == "random")
                            {
                                if (Utilities.IsIntOverNegative(miniString[2]) && Utilities.IsIntOverNegative(miniString[3]))
                                {
                                    int a1 = int.Parse(miniString[2]);
                                    int a2 = int.Parse(miniString[3]);
                                    // The upper bound is exclusive: "sleep random 100 200" waits
                                    // between 100 and 199 ms; "sleep random 200 100" the same.
                                    Thread.Sleep(rand.Next(Math.Min(a1, a2), Math.Max(a1, a2)));
                                }
                            }
                        }
                        else if (playMouseActivity && miniString[0] == "mousemove" && miniString.Count == 3)
                        {
                            if (Utilities.IsIntOverNegative(miniString[1]) && Utilities.IsIntOverNegative(miniString[2]))
                            {
                                if (AppState.MainSettings.PlayMouseActivity)
                                {
                                    var a1 = int.Parse(miniString[1]);
                                    var a2 = int.Parse(miniString[2]);
                                    // The last argument 0 gives an instant move with no animated
                                    // travel.
                                    AutoItX.MouseMove(a1, a2, 0);
                                }
                            }
                        }
                        else if (playMouseActivity && miniString[0] == "clickleft" && miniString.Count == 2)
                        {
                            // Down and up are separate lines so a recorded drag (down, moves, up)
                            // plays back as a drag.
                            if (miniString[1] == "down")
                            {
                                if (AppState.MainSettings.PlayMouseActivity)
                                {
                                    AutoItX.MouseDown("LEFT");
                                }
                            }
                            else if (miniString[1] == "up")
                            {
                                if (AppState.MainSettings.PlayMouseActivity)
                                {
                                    AutoItX.MouseUp("LEFT");
                                }
                            }
                        }
                        else if (playMouseActivity && miniString[0] == "clickright" && miniString.Count == 2)
                        {
                            if (miniString[1] == "up")
                            {
                                if (AppState.MainSettings.PlayMouseActivity)
                                {
                                    AutoItX.MouseUp("RIGHT");
                                }
                            }
                            else if (miniString[1] == "down")
                            {
                                if (AppState.MainSettings.PlayMouseActivity)
                                {
                                    AutoItX.MouseDown("RIGHT");
                                }
                            }
                        }
                        else if (playKeyActivity && miniString[0] == "keydown" && miniString.Count == 3)
                        {
                            if (AppState.MainSettings.PlayKeyActivity)
                            {
                                string key1 = Key.HookKeyConvert(miniString[1], true);
                                // An unknown key name is logged and the line is skipped. l is
                                // advanced here because the continue jumps past the increment at
                                // the end of the loop.
                                if (key1 == "")
                                {
                                    ConsoleATA.WriteLine("error:debug: There doesn't seem to be a keycode found for [ " + miniString[1] + " ]. ");
                                    l += 1;
                                    continue;
                                }

                                string keySend = "";

                                // Modifiers take the AutoIt form with no space, e.g. "{SHIFT}"
                                // becomes "{SHIFTDOWN}". Other keys get a space, e.g. "{ENTER}"
                                // becomes "{ENTER DOWN}". The closing brace is removed and added
                                // back after the suffix.
                                if (key1 == "{SHIFT}" || key1 == "{CTRL}" || key1 == "{WIN}" || key1 == "{ALT}")
                                    keySend = key1.Remove(key1.Length - 1, 1) + "DOWN}";
                                else
                                    keySend = key1.Remove(key1.Length - 1, 1) + " DOWN}";

                                // Mode 0 makes AutoIt read the braces as special keys, not as
                                // literal text.
                                AutoItX.Send(keySend, 0);
                            }
                        }
                        else if (playKeyActivity && miniString[0] == "keyup" && miniString.Count == 3)
                        {
                            if (AppState.MainSettings.PlayKeyActivity)
                            {
                                string key1 = Key.HookKeyConvert(miniString[1], true);
                                if (key1 == "")
                                {
                                    ConsoleATA.WriteLine("error:debug: There doesn't seem to be a keycode found for [ " + miniString[1] + " ]");
                                    l += 1;
                                    continue;
                                }

                                string keySend = "";

                                // Same transformation as for keydown: "{CTRL}" becomes "{CTRLUP}"
                                // and "{A}" becomes "{A UP}".
                                if (key1 == "{SHIFT}" || key1 == "{CTRL}" || key1 == "{WIN}" || key1 == "{ALT}")
                                    keySend = key1.Remove(key1.Length - 1, 1) + "UP}";
                                else
                                    keySend = key1.Remove(key1.Length - 1, 1) + " UP}";

                                AutoItX.Send(keySend, 0);
                            }
                        }
                    }

                    // Every path that reaches the end of an iteration moves to the next line here.
                    // The skip paths above advance l themselves.
                    l += 1;
                }
            }


            // Clears any pause left over so the next run does not start paused.
            AppState.PlayerIsPaused = false;
            ScriptMethod(script, AppState.MethodPlayStop);
        }

        /// <summary>
        /// Does a KeyDown or KeyUp for a key in a script, in a worker thread.
        /// </summary>
        /// <param name="au3key"></param>
        /// <param name="scriptKey"></param>
        /// <param name="uid"></param>
        /// <param name="down"></param>
        private void KeyDownUpStart(string au3key, string scriptKey, string uid, bool down)
        {
            Uthread keyThread = Uthread.New(new Thread(() => KeyDownUpDelayThread(au3key, down)), false);
            keyThread.thread.IsBackground = true;
            keyThread.thread.Start();
        }

        /// <summary>
        /// Performs a KeyDown or KeyUp for a key.
        /// </summary>
        private void KeyDownUpDelayThread(string au3key, bool down)
        {
            string keyPopped = au3key;
            string keyDownOrUp = down ? "DOWN" : "UP";

            // Uses the same brace rule as playback: "{ALT}" with down becomes "{ALTDOWN}", "{F1}"
            // with up becomes "{F1 UP}".
            if (au3key == "{SHIFT}" || au3key == "{CTRL}" || au3key == "{WIN}" || au3key == "{ALT}")
                keyPopped = au3key.Remove(au3key.Length - 1, 1) + keyDownOrUp + "}";
            else
                keyPopped = au3key.Remove(au3key.Length - 1, 1) + " " + keyDownOrUp + "}";

            AutoItX.Send(keyPopped, 0);
        }

        /// <summary>
        /// Script playback start UI update.
        /// </summary>
        /// <param name="script"></param>
        private void PlayStartFormUpdate(Script script)
        {
            Forms.FormMain.Invoke(new MethodInvoker(() =>
            {
                buttonScriptPlay.Enabled = false;
                buttonScriptStop.Enabled = true;
                buttonScriptPause.Enabled = true;
                buttonRecordStart.Enabled = false;
                buttonScriptPlay.Text = "Pause";

                // Each hint is added only when a hotkey is set. An empty key gives no hint text.
                string pauseKeyText = AppState.MainSettings.KeyPlayPause.HookKey != "" ? "[ " + Key.HookKeyConvert(AppState.MainSettings.KeyPlayPause.HookKey, false) + " ] to Pause. " : "";
                string stopKeyText = script.Hotkey != "" ? "[ " + Key.HookKeyConvert(script.Hotkey, false) + " ] to Stop. " : "";
                StatusTSMI.Text = "Playing.. " + pauseKeyText + stopKeyText;
                AppState.OverlayText = StatusTSMI.Text;
                UpdateOverlayText();
                Utilities.OpenCloseFormOverlay(false, false, AppState.OverlayText);
            }));
        }

        /// <summary>
        /// Script playback stop UI update.
        /// </summary>
        /// <param name="script"></param>
        private void PlayStopFormUpdate(Script script)
        {
            MethodInvoker action = delegate
            {
                buttonScriptPlay.Enabled = true;
                buttonRecordStart.Enabled = true;
                buttonScriptPlay.Text = "Play";
                buttonScriptStop.Enabled = false;
                buttonScriptPause.Enabled = false;
                buttonScriptPause.Text = "Pause";
                StatusTSMI.Text = "..";
            };
            Forms.FormMain.Invoke(action);
            Utilities.OpenCloseFormOverlay(true, false, "");
        }

        /// <summary>
        /// Pauses playback of a script.
        /// </summary>
        /// <param name="script"></param>
        private void PlayPauseUpdate(Script script)
        {
            if (AppState.PlayerIsPlaying)
                AppState.PlayerIsPaused = !AppState.PlayerIsPaused;
            else
                return;

            // The branch is chosen from the state when the delegate runs, which may be later than
            // when the toggle was made.
            MethodInvoker action = delegate
            {
                if (AppState.PlayerIsPlaying && AppState.PlayerIsPaused)
                {
                    buttonScriptPlay.Enabled = false;
                    buttonScriptPause.Text = "Resume";
                    buttonScriptPause.Enabled = true;
                    buttonScriptStop.Enabled = true;
                    string pauseKeyText = AppState.MainSettings.KeyPlayPause.HookKey != "" ? "[ " + Key.HookKeyConvert(AppState.MainSettings.KeyPlayPause.HookKey, false) + " ] to Resume. " : "";
                    string stopKeyText = script.Hotkey != "" ? "[ " + Key.HookKeyConvert(script.Hotkey, false) + " ] to Stop. " : "";
                    StatusTSMI.Text = "Playback Paused.. " + pauseKeyText + stopKeyText;
                    AppState.OverlayText = StatusTSMI.Text;
                    UpdateOverlayText();
                }
                else if (AppState.PlayerIsPlaying && !AppState.PlayerIsPaused)
                {
                    buttonScriptPlay.Enabled = false;
                    buttonScriptStop.Enabled = true;
                    buttonScriptPause.Enabled = true;
                    buttonRecordStart.Enabled = false;
                    buttonScriptPlay.Text = "Pause";
                    string pauseKeyText = AppState.MainSettings.KeyPlayPause.HookKey != "" ? "[ " + Key.HookKeyConvert(AppState.MainSettings.KeyPlayPause.HookKey, false) + " ] to Pause. " : "";
                    string stopKeyText = script.Hotkey != "" ? "[ " + Key.HookKeyConvert(script.Hotkey, false) + " ] to Stop. " : "";
                    StatusTSMI.Text = "Playback Resumed.. " + pauseKeyText + stopKeyText;
                    AppState.OverlayText = StatusTSMI.Text;
                    UpdateOverlayText();
                }
            };
            // BeginInvoke does not wait, so a hotkey handler that calls this is not held up by the
            // UI thread.
            Forms.FormMain.BeginInvoke(action);
        }

        #endregion
    }
}
