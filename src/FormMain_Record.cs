/*
 * Records keyboard and mouse activity into a new script file and routes global and per-script
 * hotkeys to record, pause, stop, play and hotkey-assignment actions. Key events enter through
 * AddKeyboardEvent. Depending on shared AppState flags, it writes keydown and keyup lines while
 * recording, controls a playing script, captures a new hotkey for a settings slot or a script, or
 * starts recording or playback. Recording runs on a background thread started by RecordStart:
 * RecordAllRecordActivityStartThread counts down, opens a StreamWriter, then polls every few
 * milliseconds, writing sleep and mousemove lines and reacting to the RecordPause and RecordStop
 * flags set from buttons or hotkeys. The stopwatch swWaitPlayFromHotkey is shared by every hotkey
 * action as a 400 ms debounce, and control changes are marshalled to the UI thread through
 * Forms.FormMain.Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace Obviren
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Record
        // keyboard events for both record and pause, stop, play with hotkeys
        private void AddKeyboardEvent(string eventType, string keyCode, string keyChar, string shift, string alt, string control, string uid)
        {
            // Events with no key code, and any key while SettingDGVValues is set, are ignored. The
            // rest dispatches on AppState flags in this order: a rejected script hotkey,
            // recording, playback, hotkey capture, then starting recording or a script.
            if (keyCode == "") return;
            if (AppState.SettingDGVValues) return;

            Settings ss = AppState.MainSettings;
            // This is the debounce check: an action fires only when more than 400 ms have passed
            // since swWaitPlayFromHotkey was last restarted, so key repeat or a second event from
            // one press does not trigger it twice. Each action below restarts the stopwatch.
            bool CheckTime = swWaitPlayFromHotkey.ElapsedMilliseconds > 400;

            // This is captured once, before the capture block clears the wait flags, so the final
            // start block still sees true and the key just assigned does not also start recording
            // or a script in the same call.
            bool setHotkeyForScript = AppState.HotkeySetWaitScriptFromDGV || AppState.HotkeySetWait;
            // A script hotkey may not reuse a global settings key. Inside the debounce window the
            // key falls through here instead of being rejected.
            if (AppState.HotkeySetWaitScriptFromDGV && MatchesGlobalHotkey(keyCode))
            {
                if (CheckTime)
                {
                    ConsoleATA.WriteLine("Unable to set Script Hotkey with: " + keyCode + " .. That key is set to a Global Settings Hotkey. Please change the Global Settings Hotkey first to use this Key.");
                    AppState.HotkeySetWaitScriptFromDGV = false;
                    AppState.HotkeySetWait = false;
                    swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                    // Hides the cell editor that was waiting for the script hotkey.
                    panelCellEdit.Visible = false;
                    return;
                }
            }

            if (AppState.RecordIsRecording && !setHotkeyForScript)
            {
                bool isKeyDown = eventType == "KeyDown";
                bool isKeyUp = eventType == "KeyUp";
                // The Key object is only used for its HookKey and UID in the lines written below.
                Key kk = Key.New("", "", keyCode, false, isKeyDown, isKeyUp, false, 0, "");

                // hotkeys while in record mode only
                if (keyCode == ss.KeyRecord.HookKey || keyCode == ss.KeyPlayPause.HookKey) 
                {
                    return; // cancel because we are awaiting a script to press the key for Record and play/pause. We do not want those written to the settings  file.
                }
                else if ((keyCode == ss.KeyRecordPause.HookKey) && CheckTime)
                {
                    // Restarting the debounce first keeps the same press from toggling pause
                    // straight back.
                    swWaitPlayFromHotkey.Reset();swWaitPlayFromHotkey.Start();
                    // better to call these to handle labels and status text
                    RecordPauseUpdate();
                }
                else if ((keyCode == ss.KeyRecordStop.HookKey) && CheckTime)
                {
                    swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                    // This only raises the flag; the recorder thread sees it on its next pass,
                    // writes the final sleep and closes the file.
                    AppState.RecordStop = true;
                }
                // The pause and stop hotkeys fall through to here and are then dropped by
                // MatchesGlobalHotkey, so they are not recorded either.
                // While paused no keydown is written; its keyup then is not written either.
                if (isKeyDown && AppState.MainSettings.RecordKeystrokes && !AppState.RecordIsPaused)
                {
                    if (MatchesGlobalHotkey(keyCode)) return; //cancel because of global hotkeys issue

                    // A held key repeats KeyDown events, and only the first one is written,
                    // because the key stays in KeyDownHookUid until its KeyUp removes it. For
                    // example, holding A for a second gives one keydown line, not dozens.
                    if (KeyDownHookUid.FindAll(x => x.Key == keyCode).Count() == 0)
                    {
                        string rec = "keydown " + keyCode + " " + kk.UID;
                        RecordLine(rec);
                        KeyDownHookUid.Add(new KeyValuePair<string, string>(kk.HookKey, kk.UID));
                        keyEventPending = true;  //record mouse clicks and keypresses, by combining sleeps and recording them instead of using sleep 1
                    }

                }
                // Unlike keydown, keyup is not blocked while paused, so a key pressed before the
                // pause still gets its keyup line. A keyup with no stored keydown is dropped.
                if (isKeyUp && AppState.MainSettings.RecordKeystrokes)
                {
                    if (MatchesGlobalHotkey(keyCode)) return; //cancel because of global hotkeys issue

                    KeyValuePair<string, string> remove, c = new KeyValuePair<string, string>(keyCode, kk.UID);
                    remove = new KeyValuePair<string, string>();
                    bool addit = false;
                    // Looks for a stored keydown of the same key code; only its presence matters.
                    foreach (var result in KeyDownHookUid)
                    {
                        if (result.Key == c.Key)
                        {
                            remove = new KeyValuePair<string, string>(c.Key, c.Value);
                            addit = true;
                        }
                    }
                    if (addit )
                    {
                        string rec = "keyup " + kk.HookKey + " " + kk.UID;
                        RecordLine(rec);
                        // Every stored entry for this key code is removed, so the next KeyDown of
                        // that key is written again.
                        KeyDownHookUid.RemoveAll(x => x.Key == remove.Key);
                        keyEventPending = true;
                    }
                }
            }
            else if (AppState.PlayerIsPlaying && !setHotkeyForScript)
            {
                // alternate hotkeys.. ie to run script2 while script1 is playing if they have different hotkeys and overlapping in time span
                if (AppState.CurrentProject.Scripts.ToList().Select(x => x.Hotkey).ToList().Contains(keyCode) && keyCode != AppState.PlayingScript.Hotkey && CheckTime )
                {
                    // Reached when a different script's hotkey is pressed during playback: that
                    // script is started and the method returns, so the later blocks do not act on
                    // the same key.
                    Script sc = AppState.CurrentProject.Scripts.Find(x => x.Hotkey == keyCode);
                    if (sc != null )
                    {
                        swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                        ScriptMethod(sc, AppState.MethodPlayStart);
                        return;
                    }
                }
                else if (AppState.PlayingScript.Hotkey != "" && AppState.PlayingScript.Hotkey == keyCode && CheckTime )
                {
                    // The playing script's own hotkey stops it.
                    swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                    AppState.PlayerStop = true;
                    return;
                }
                else if (keyCode == ss.KeyPlayPause.HookKey && CheckTime )
                {
                    // The global play/pause key toggles pause of the playing script.
                    swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                    PlayPauseUpdate(AppState.PlayingScript);
                    return;
                }
            }

            // hotkey get from user
            if (AppState.HotkeySetWait && eventType == "KeyDown" && swWaitPlayFromHotkey.ElapsedMilliseconds > 400)
            {
                // Hotkey capture stores the next KeyDown after the 400 ms window in whichever slot
                // is waiting. Back clears that slot instead of binding it.
                bool back = keyCode == "Back";
                if (AppState.HotkeySetWaitRecord)
                {
                    AppState.MainSettings.KeyRecord = new Key() { HookKey = keyCode };

                    if (back) { AppState.MainSettings.KeyRecord.HookKey = ""; textBoxSetGlobalRecordKey.Text = ""; }
                    else
                    {
                        // A newly bound global key is taken away from every other global slot and
                        // from every script in the project, so one key maps to at most one action.
                        if (AppState.MainSettings.KeyRecordPause.HookKey == AppState.MainSettings.KeyRecord.HookKey) AppState.MainSettings.KeyRecordPause.HookKey = "";
                        if (AppState.MainSettings.KeyRecordStop.HookKey == AppState.MainSettings.KeyRecord.HookKey) AppState.MainSettings.KeyRecordStop.HookKey = "";
                        if (AppState.MainSettings.KeyPlayPause.HookKey == AppState.MainSettings.KeyRecord.HookKey) AppState.MainSettings.KeyPlayPause.HookKey = "";

                        if (ProjectExists())
                        {
                            foreach (Script sci in AppState.CurrentProject.Scripts)
                            {
                                if (sci.Hotkey == keyCode)
                                {
                                    sci.Hotkey = "";
                                }
                            }
                            UpdateProjectDGV();
                        }

                        textBoxSetGlobalRecordKey.Text = Key.HookKeyConvert( keyCode, false );
                    }
                    AppState.HotkeySetWaitRecord = false;
                    AppState.HotkeySetWait = false;
                    
                }
                else if (AppState.HotkeySetWaitRecordPause)
                {
                    // These are the same steps as the record key branch, applied to the pause
                    // slot: the key is cleared from the record, stop and play/pause slots and from
                    // any script.
                    AppState.MainSettings.KeyRecordPause = new Key() { HookKey = keyCode };

                    if (back) { AppState.MainSettings.KeyRecordPause.HookKey = ""; textBoxSetGlobalPauseKey.Text = ""; }
                    else
                    {
                        if (AppState.MainSettings.KeyRecord.HookKey == AppState.MainSettings.KeyRecordPause.HookKey) AppState.MainSettings.KeyRecord.HookKey = "";
                        if (AppState.MainSettings.KeyRecordStop.HookKey == AppState.MainSettings.KeyRecordPause.HookKey) AppState.MainSettings.KeyRecordStop.HookKey = "";
                        if (AppState.MainSettings.KeyPlayPause.HookKey == AppState.MainSettings.KeyRecordPause.HookKey) AppState.MainSettings.KeyPlayPause.HookKey = "";

                        if (ProjectExists() )
                        {
                            foreach (Script sci in AppState.CurrentProject.Scripts)
                            {
                                if (sci.Hotkey == keyCode)
                                {
                                    sci.Hotkey = "";
                                }
                            }
                            UpdateProjectDGV();
                        }

                        textBoxSetGlobalPauseKey.Text = Key.HookKeyConvert( keyCode, false );
                    }
                    AppState.HotkeySetWaitRecordPause = false;
                    AppState.HotkeySetWait = false;
                }
                else if (AppState.HotkeySetWaitRecordStop)
                {
                    // These are the same steps applied to the stop slot, clearing the key from the
                    // record, pause and play/pause slots and from scripts.
                    AppState.MainSettings.KeyRecordStop = new Key() { HookKey = keyCode };

                    if (back) { AppState.MainSettings.KeyRecordStop.HookKey = ""; textBoxSetGlobalStopKey.Text = ""; }
                    else
                    {
                        if (AppState.MainSettings.KeyRecord.HookKey == AppState.MainSettings.KeyRecordStop.HookKey) AppState.MainSettings.KeyRecord.HookKey = "";
                        if (AppState.MainSettings.KeyRecordPause.HookKey == AppState.MainSettings.KeyRecordStop.HookKey) AppState.MainSettings.KeyRecordPause.HookKey = "";
                        if (AppState.MainSettings.KeyPlayPause.HookKey == AppState.MainSettings.KeyRecordStop.HookKey) AppState.MainSettings.KeyPlayPause.HookKey = "";

                        if (ProjectExists() )
                        {
                            foreach (Script sci in AppState.CurrentProject.Scripts)
                            {
                                if (sci.Hotkey == keyCode)
                                {
                                    sci.Hotkey = "";
                                }
                            }
                            UpdateProjectDGV();
                        }

                        textBoxSetGlobalStopKey.Text = Key.HookKeyConvert( keyCode, false );
                    }
                    AppState.HotkeySetWaitRecordStop = false;
                    AppState.HotkeySetWait = false;
                }
                else if (AppState.HotkeySetWaitPlayPause)
                {
                    // These are the same steps applied to the play/pause slot, clearing the key
                    // from the three record slots and from scripts.
                    AppState.MainSettings.KeyPlayPause = new Key() { HookKey = keyCode };

                    if (back) { AppState.MainSettings.KeyPlayPause.HookKey = ""; textBoxSetGlobalPlayPauseKey.Text = ""; }
                    else
                    {
                        if (AppState.MainSettings.KeyRecord.HookKey == AppState.MainSettings.KeyPlayPause.HookKey) AppState.MainSettings.KeyRecord.HookKey = "";
                        if (AppState.MainSettings.KeyRecordPause.HookKey == AppState.MainSettings.KeyPlayPause.HookKey) AppState.MainSettings.KeyRecordPause.HookKey = "";
                        if (AppState.MainSettings.KeyRecordStop.HookKey == AppState.MainSettings.KeyPlayPause.HookKey) AppState.MainSettings.KeyRecordStop.HookKey = "";

                        if (ProjectExists() )
                        {
                            foreach (Script sci in AppState.CurrentProject.Scripts)
                            {
                                if (sci.Hotkey == keyCode)
                                {
                                    sci.Hotkey = "";
                                }
                            }
                            UpdateProjectDGV();
                        }

                        textBoxSetGlobalPlayPauseKey.Text = Key.HookKeyConvert( keyCode, false );
                    }
                    AppState.HotkeySetWaitPlayPause = false;
                    AppState.HotkeySetWait = false;
                }
                else if (AppState.HotkeySetWaitScriptFromDGV)
                {
                    // A global settings key is rejected here, leaving the current script's hotkey
                    // unchanged. The early return also skips the settings save at the end of this
                    // block.
                    if (MatchesGlobalHotkey(keyCode))
                    {
                        ConsoleATA.WriteLine("Unable to set Script Hotkey with: " + keyCode + " .. That key is set to a Global Settings Hotkey. Please change the Global Settings Hotkey first to use this Key.");
                        AppState.HotkeySetWaitScriptFromDGV = false;
                        AppState.HotkeySetWait = false;
                        swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                        return;
                    }

                    //remove previous script hotkey if it was set.
                    foreach (Script scr in AppState.CurrentProject.Scripts)
                    {
                        // Any other script holding this key loses it, which keeps script hotkeys
                        // unique within the project.
                        if (scr.Hotkey == keyCode ) scr.Hotkey = "";
                    }

                    Script sc = AppState.CurrentScript;
                    // Back clears the current script's hotkey instead of binding a key.
                    sc.Hotkey = keyCode == "Back" ? "" : keyCode;
                    swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                    AppState.HotkeySetWaitScriptFromDGV = false;
                    AppState.HotkeySetWait = false;

                    // The new hotkey is written into the script file's header. The console message
                    // appears only when that save reports success.
                    if (Utilities.SetScriptHeaderAndConcatenateAndSave(sc, sc.Name, sc.Hotkey, sc.LoopCount))  ConsoleATA.WriteLine("Script: " + sc.Name + " has been set a new Hotkey: " + keyCode);
                    
                    panelCellEdit.Visible = false;
                    UpdateProjectDGV();
                }
                // Settings are saved after every global capture, including a Back that cleared a
                // slot.
                swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                SaveSettings(true);
            }

            //Record and PlayPause actions.. last block, 
            if (!AppState.RecordIsRecording && !setHotkeyForScript && ProjectExists() && CheckTime && !AppState.HotkeySetWait && keyCode != "" && keyCode == ss.KeyRecord.HookKey )
            {
                // The record key starts recording only when a project exists and no capture is in
                // progress. It calls RecordStart directly rather than going through
                // RecordCheckStart.
                RecordStart();
                swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
            }
            else if (!AppState.RecordIsRecording && !setHotkeyForScript && ProjectExists() && CheckTime && !AppState.SuspendAllHotkeys)
            {
                // Unless hotkeys are suspended, a script's hotkey toggles that script: it stops
                // the script if that script is playing, otherwise it starts it. Scripts with an
                // empty hotkey never match.
                foreach (Script sc in AppState.CurrentProject.Scripts)
                {
                    if (sc.Hotkey == keyCode && sc.Hotkey != "")
                    {
                        if (AppState.PlayerIsPlaying && sc.UID == AppState.PlayingScript.UID)
                        {
                            AppState.PlayerStop = true;
                            swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                            return;
                        }
                        else
                        {
                            swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
                            ScriptMethod(sc, AppState.MethodPlayStart);
                            return;
                        }
                    }
                }
            }
        }
        private void WriteSleep()
        {
            // Writes the time since the last sleep line and restarts the timer, so consecutive
            // sleeps add up to the recorded time. For example, with the last sleep at 0 ms and a
            // key at 8 ms seen by the loop at 9 ms, the file gets the key line and then "sleep 9".
            int sleepms = (int)swAllRecordSleepTemp.ElapsedMilliseconds;
            string slp = "sleep " + sleepms.ToString();
            RecordLine(slp);
            swAllRecordSleepTemp.Reset(); swAllRecordSleepTemp.Start();
        }

        #endregion

        private void checkBoxcheckBoxRecordKeystrokes_CheckedChanged(object sender, EventArgs e)
        {
            // Saved immediately. The key handler reads this setting on every event.
            AppState.MainSettings.RecordKeystrokes = checkBoxRecordKeystrokes.Checked;
            SaveSettings(false);
        }
        private void checkBoxRecordMouseActivity_CheckedChanged(object sender, EventArgs e)
        {
            // The recorder loop reads this setting on every tick, so toggling it during a
            // recording takes effect right away.
            AppState.MainSettings.RecordMouseActivity = checkBoxRecordMouseActivity.Checked;
            SaveSettings(false);
        }
        private void buttonRecord_Click_1(object sender, EventArgs e)
        {
            // Goes through the project and busy checks in RecordCheckStart instead of starting the
            // thread directly.
            RecordCheckStart();
        }
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // This only raises the flag; the recorder thread finishes the script, even while
            // paused.
            AppState.RecordStop = true;
        }
        private void buttonPause_Click(object sender, EventArgs e)
        {
            // Restarting the debounce keeps a pause hotkey pressed right after the click from
            // toggling pause straight back.
            swWaitPlayFromHotkey.Reset(); swWaitPlayFromHotkey.Start();
            RecordPauseUpdate(); // this should handle buttons and label
        }


        public void RecordCheckStart()
        {
            // With no project, the dialog offers to create one, but recording is never started in
            // this call. Yes creates the project, No shows a message, and Cancel returns silently.
            if (AppState.CurrentProject == null)
            {
                DialogResult dr = MessageBox.Show("No Project exists. Create a new one?", "Wait", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                bool No = false;
                if (dr == DialogResult.Yes)
                {
                    NewProject();
                }
                else if (dr == DialogResult.No)
                {
                    No = true;
                }
                else
                {
                    return;
                }
                if (No)
                {
                    MessageBox.Show("Ok. No problem.");
                }
                return;
            }
            // Recording is refused while a recording, playback or paused playback is in progress.
            if (AppState.RecordIsRecording || AppState.PlayerIsPlaying || AppState.PlayerIsPaused)
            {
                ConsoleATA.WriteLine(".. Unable to start recording.. Either a script is already being recorded or is playing.");
                return;
            }
            RecordStart();
        }


        public void RecordStart()
        {
            // The recorder runs on its own background thread, so its polling loop never blocks the
            // UI thread and it does not keep the process alive on exit.
            var p = Uthread.New(new Thread(RecordAllRecordActivityStartThread));
            p.thread.IsBackground = true;
            p.thread.Start();
        }
        private void RecordPauseUpdate()
        {

            // Pause toggles only while recording; otherwise nothing changes.
            if (AppState.RecordIsRecording)
            {
                AppState.RecordIsPaused = !AppState.RecordIsPaused;
            }
            // After the toggle, unpaused calls the form update with true, which shows the resumed
            // text. Paused sets RecordPause, which makes the recorder loop wait, and calls it with
            // false, which shows the paused text. Resuming leaves RecordPause for the loop to
            // clear.
            if (AppState.RecordIsRecording && !AppState.RecordIsPaused)
            {
                RecordPauseFormUpdate(AppState.CurrentScript, true);
            }
            else if (AppState.RecordIsRecording && AppState.RecordIsPaused)
            {
                AppState.RecordPause = true;
                RecordPauseFormUpdate(AppState.CurrentScript, false);
            }
        }

        private void RecordStartFormUpdate(Script script)
        {
            // Runs on the UI thread through Invoke. The pause and stop hints are added only for
            // keys that are set.
            MethodInvoker mi = new MethodInvoker(() =>
            {
                buttonRecordStart.Enabled = false;
                buttonRecordStart.Text = "Recording";
                buttonRecordPause.Text = "Pause";
                buttonRecordStop.Enabled = true;
                buttonRecordPause.Enabled = true;
                string pausekeytext = AppState.MainSettings.KeyRecordPause.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordPause.HookKey) + "] to Pause." : "";
                string stopkeytext = AppState.MainSettings.KeyRecordStop.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordStop.HookKey) + "] to Stop. " : "";
                StatusTSMI.Text = "Recording. " + pausekeytext + stopkeytext;
                AppState.OverlayText = StatusTSMI.Text;
                UpdateOverlayText();
                // The first overlay flag is false here and true in RecordStopFormUpdate.
                Utilities.OpenCloseFormOverlay(false,false,AppState.OverlayText);
                ConsoleATA.WriteLine("Record new script started.");
            });
            Forms.FormMain.Invoke(mi);
        }
        private void RecordPauseFormUpdate(Script script, bool paused)
        {
            // The flag only picks the texts: false gives a Resume button and a Paused status, true
            // gives a Pause button and a Recording Resumed status.
            if (!paused)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    buttonRecordStart.Enabled = false;
                    buttonRecordPause.Text = "Resume";
                    buttonRecordStop.Enabled = true;
                    buttonRecordPause.Enabled = true;
                    string pausekeytext = AppState.MainSettings.KeyRecordPause.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordPause.HookKey) + "] to Resume." : "";
                    string stopkeytext = AppState.MainSettings.KeyRecordStop.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordStop.HookKey) + "] to Stop. " : "";
                    StatusTSMI.Text = "Paused.. " + pausekeytext + stopkeytext;
                    AppState.OverlayText = StatusTSMI.Text;
                    UpdateOverlayText();
                });
                Forms.FormMain.Invoke(mi);
            }
            else if (paused)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    buttonRecordStart.Enabled = false;
                    buttonRecordPause.Text = "Pause";
                    buttonRecordStop.Enabled = true;
                    buttonRecordPause.Enabled = true;
                    string pausekeytext = AppState.MainSettings.KeyRecordPause.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordPause.HookKey) + "] to Pause." : "";
                    string stopkeytext = AppState.MainSettings.KeyRecordStop.HookKey != "" ? " [" + Key.HookKeyConvert(AppState.MainSettings.KeyRecordStop.HookKey) + "] to Stop. " : "";
                    StatusTSMI.Text = "Recording Resumed." + pausekeytext + stopkeytext;
                    AppState.OverlayText = StatusTSMI.Text;
                    UpdateOverlayText();
                });
                Forms.FormMain.Invoke(mi);
            }
        }
        private void RecordStopFormUpdate(Script script)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                buttonRecordStart.Enabled = true;
                buttonRecordStart.Text = "Record";
                buttonRecordStop.Enabled = false;
                buttonRecordPause.Enabled = false;
                StatusTSMI.Text = "Waiting.. [S" + AppState.MainSettings.KeyRecord.HookKey + "] to Record a Script.";
                Utilities.OpenCloseFormOverlay(true, false, "");
                
            });
            Forms.FormMain.Invoke(mi);
        }
        public void RecordAllRecordActivityStartThread()
        {
            // The point starts at (0, 1), so the first tick writes a mousemove unless the cursor
            // is exactly there.
            Point mousepoint = new Point(0, 1);
            // Both settings are read once to decide whether to record at all; the loop reads
            // RecordMouseActivity again on every tick.
            bool recordKeyboardActivity = AppState.MainSettings.RecordKeystrokes;
            bool recordMouseActivity = AppState.MainSettings.RecordMouseActivity;

            // Returns before any file is created or any flag is set.
            if (!recordKeyboardActivity && !recordMouseActivity) { MessageBox.Show("Both Keyactivity and Mouseactivity Recording is turned off. Nothing to record."); return; }

            // AllCodeText is emptied here and becomes the new script's CodeTxt when recording
            // ends.
            AllCodeText = "";
            // The name is built from a short GUID so each recording gets its own file name.
            string newscriptname = "RecordedScript-" + Utilities.GUIDShort();
            string filename = newscriptname + AppState.DefaultScriptExtension;
            string scriptfolderpath = AppState.CurrentProject.Filepath;
            string newscriptfullfilepath = Path.Combine(scriptfolderpath, filename);

            // A true result means the countdown was stopped. No file is created, the buttons are
            // reset, and RecordIsRecording, which the countdown set, is cleared again.
            if (RecordCountdown())  //time before recording starts
            {
                ConsoleATA.WriteLine("Recording cancelled.");
                Action act = new Action(() =>
                {
                    RecordStopFormUpdate(null);
                });
                Forms.FormMain.Invoke(act);
                AppState.RecordIsRecording = false;
                return;
            }

            // Creates or empties the file and releases its handle before the StreamWriter opens
            // the same path.
            File.Create(newscriptfullfilepath).Close();

            string recinfo1 = AppState.MainSettings.RecordKeystrokes ? " Recording Key Activity: Yes" : " Recording Key Activity: No";
            string recinfo2 = AppState.MainSettings.RecordMouseActivity ? " Recording Mouse Activity: Yes" : " Recording Mouse Activity: No";
            RecordWriter = new StreamWriter(newscriptfullfilepath);
            // The header line holds the script name and a loop count of 1.
            // Utilities.SetScriptHeaderAndConcatenateAndSave rewrites it after recording.
            RecordWriter.WriteLine("#" + newscriptname + "#" + "#1");
            ConsoleATA.WriteLine("Recording started." + recinfo1 + recinfo2);

            swAllRecordHookActivity.Reset(); swAllRecordHookActivity.Start();
            swAllRecordSleepTemp.Reset(); swAllRecordSleepTemp.Start();
            // The countdown already set this flag; it is set again before the loop starts.
            AppState.RecordIsRecording = true;

            Script script = Obviren.Script.New(AppState.CurrentProject.Filepath,newscriptname,scriptfolderpath,filename,newscriptfullfilepath);

            MethodInvoker mi = new MethodInvoker(() =>
            {
                RecordStartFormUpdate(script);
            });
            // BeginInvoke does not wait, so the loop starts while the buttons and overlay are
            // still updating.
            Forms.FormMain.BeginInvoke(mi);
            // Drops any key event flagged before the loop, so the first pass does not write an
            // extra sleep for it.
            keyEventPending = false; //mouseclicked
            bool firsttime = true;
            if (AppState.CurrentProject.MinOnRecord)
            {
                Action act = new Action(() =>
                {
                    this.WindowState = FormWindowState.Minimized;
                });
                // Invoke waits for the window to minimize before the loop begins.
                Forms.FormMain.Invoke(act);

            }

            while (true)
            {

                // About every 20 ms a sleep line with the exact elapsed time is written, even when
                // nothing else changed; after 21 ms it writes "sleep 21". A mousemove follows only
                // if the cursor moved and mouse recording is on.
                if (swAllRecordSleepTemp.ElapsedMilliseconds >= 20)
                {
                    int sleepms = (int)swAllRecordSleepTemp.ElapsedMilliseconds;

                    string slp = "sleep " + sleepms.ToString();
                    RecordLine(slp);
                    if (Control.MousePosition.X != mousepoint.X || Control.MousePosition.Y != mousepoint.Y)
                    {
                        if (AppState.MainSettings.RecordMouseActivity)
                        {
                            string mm = "mousemove " + Control.MousePosition.X.ToString() + ' ' + Control.MousePosition.Y.ToString();
                            RecordLine(mm);
                        }
                        // The position is tracked even while mouse recording is off, so a
                        // mousemove is written only for movement after it is switched on.
                        mousepoint = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    }
                    swAllRecordSleepTemp.Reset(); swAllRecordSleepTemp.Start();
                    firsttime = false;
                }
                // The key handler sets this flag after writing a keydown or keyup line; WriteSleep
                // then adds the sleep that follows it.
                if (keyEventPending) //keystroke
                {
                    WriteSleep();
                    keyEventPending = false;
                    firsttime = false;
                }

                // On stop, the time since the last sleep is written so the script keeps its final
                // idle period. RecordIsStopped is set and RecordStop cleared before the loop is
                // left.
                if (AppState.RecordStop)
                {

                    int sleepms = (int)swAllRecordSleepTemp.ElapsedMilliseconds;
                    string slp = "sleep " + sleepms.ToString();
                    RecordLine(slp);
                    ConsoleATA.WriteLine("Recording stopped.  Script saved as " + newscriptfullfilepath + ".");
                    AppState.RecordIsStopped = true;
                    Action act = new Action(() =>
                    {
                        RecordStopFormUpdate(script);
                    });
                    Forms.FormMain.Invoke(act);

                    AppState.RecordStop = false;
                    break;
                }
                // This block is entered once per pause, after RecordPauseUpdate sets RecordPause.
                // The thread then polls every millisecond until pause is toggled off or a stop
                // arrives.
                if (AppState.RecordPause) //pause
                {
                    swAllRecordHookActivity.Stop(); //pause stopwatch for recording time..maybe not needed
                    swAllRecordSleepTemp.Stop(); // the pause is not written as a sleep
                    ConsoleATA.WriteLine("Recording paused.");
                    while (AppState.RecordIsPaused)
                    {
                        Thread.Sleep(1);
                        if (AppState.RecordStop) //if script is stopping while recording is paused, because of the while loop we need to check it here
                        {
                            AppState.RecordIsPaused = false;
                            // This runs on the recorder thread; the form update marshals itself to
                            // the UI thread with Invoke.
                            RecordStopFormUpdate(script);
                            // After this break, the outer loop's next pass still sees RecordStop
                            // and runs the normal stop steps, including the final sleep line.
                            break;
                        }
                    }
                    // The flag is cleared here rather than in RecordPauseUpdate, so the next pause
                    // enters this block again.
                    AppState.RecordPause = false;
                    ConsoleATA.WriteLine("Recording resumed.");
                    // Start resumes without a Reset, so time before the pause still counts toward
                    // the next sleep while the paused span does not.
                    swAllRecordSleepTemp.Start();
                    swAllRecordHookActivity.Start(); // resume recording time, maybe not needed
                }
                // firsttime stays true only when this pass wrote nothing. Only then does the
                // thread sleep for 1 ms, so it never sleeps right after writing.
                if (firsttime) Thread.Sleep(1);
                firsttime = true;
            }
            // All recording flags are cleared before the file is closed and the script is added to
            // the project.
            AppState.RecordIsRecording = false; AppState.RecordIsPaused = false; AppState.RecordPause = false; AppState.RecordStop = false;
            RecordWriter.Close();
            RecordWriter.Dispose();
            RecordWriter = null;

            script.CodeTxt = AllCodeText;
            AppState.CurrentProject.Scripts.Add(script);
            // Rewrites the file header with the recorded name and an empty hotkey.
            Utilities.SetScriptHeaderAndConcatenateAndSave(script, script.Name, "");
            UpdateProjectDGV();
            // Selects the new script in the grid and updates the labels.
            UpdateSelectedScript(script);
            UpdateProjectInfo(AppState.CurrentProject);
        }
        private bool RecordCountdown()
        {
            AppState.RecordIsRecording = true; //so keyinput callback ignores keys from record hotkey and mousemove
            int seconds;

            // Counts down from RecordCountdownSeconds, one second per pass, and stops early when
            // RecordStop is raised. With 3 it waits about three seconds; with 0 or less it does
            // not wait at all.
            for (seconds = AppState.MainSettings.RecordCountdownSeconds; seconds > 0; seconds--)
            {
                if (AppState.RecordStop) break;
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    StatusTSMI.Text = "Recording in " + seconds.ToString() + " seconds..";
                });
                // BeginInvoke keeps the one-second pace from waiting on the UI thread.
                Forms.FormMain.BeginInvoke(mi);
                Thread.Sleep(1000);
            }

            
            // A stop during the countdown is consumed here so no pending stop is left behind.
            // Returning true tells the caller to cancel.
            if (AppState.RecordStop)
            {
                AppState.RecordStop = false;    //in case user hits stop while counting down..    
                return true;
            }
            return false;
        }

        private void KeyDownRecordRec(string hookKey, string uid)
        {
            // Each call starts its own background thread, which waits for the matching key
            // release.
            var p = Uthread.New(new Thread(() => { KeyDownUpRecordRecThread(hookKey, uid); }));
            p.thread.IsBackground = true;
            p.thread.Start();
        }
        private void KeyDownUpRecordRecThread(string hookKey, string uid)
        {
            // The keydown Key carries the caller's UID, which links it to its keyup entry in
            // TempRecordOutputs.
            Key keyd = Key.New("", "", hookKey, false, true, false, false, 0, uid);
            TempRecordOutputs.Add(keyd);

            Stopwatch ss = new Stopwatch();
            // The stopwatch times how long the key is held, from here until the release or a stop
            // is seen.
            Restart(ss);

            // need some time to force up keystrokes, since they are stored in a list if another keydown happens as one is holding this key down on the keyboard
            List<Key> todelete = new List<Key>();
            while (true)
            {
                try
                {

                    List<string> uids = new List<string>();
                    // check if keyup event has happened for the first few keystrokes in the list.. meaning a quick typing speed on the keyboard and they keydown events have overlap
                    // or if the script has since been stopped
                    var found = TempRecordOutputs.ToList().FindAll(x => x.UID == keyd.UID);
                    if (found.Count > 0)
                    {
                        foreach (Key k in found)
                        {
                            // On release, or on a stop while the key is still held, the held time
                            // is stored in PressMS. For example, a release after 120 ms gives
                            // PressMS 120.
                            if (k.IsKeyUp || AppState.RecordStop)
                            {
                                k.PressMS = (int)ss.ElapsedMilliseconds;
                                TempRecordOutputs.Add(k); //make sure its in the list
                                uids.Add(keyd.UID);
                                break;
                            }
                        }
                    }
                    else break;

                    // Every entry with this UID is collected; these entries are only marked below,
                    // never removed.
                    foreach (string ui in uids)
                    {
                        List<Key> tds = TempRecordOutputs.ToList().FindAll(x => x.UID == ui).ToList();
                        todelete.AddRange(tds);
                    }
                    // the keyup or the stop has been seen: polling ends
                    if (uids.Count > 0) break;
                    Thread.Sleep(1);
                }
                catch (Exception er)
                {
                    // A failed pass is logged and polling continues.
                    ConsoleATA.WriteLine("error debug " + er.ToString());
                }
            }
            // Marks the first Key in TempRecordOutputs with the same HookKey as RecordedDown; the
            // match is by key, not by UID.
            foreach (Key k in todelete)
            {
                Key ke = TempRecordOutputs.Find(x => x.HookKey == k.HookKey);
                if (ke != null) ke.RecordedDown = true;
            }
        }
        private bool UpdateSelectedScript(Script script)
        {
            // Returns false and changes nothing for null or for the script already selected; true
            // means the selection changed.
            if (script != null && AppState.CurrentScript != script)
            {
                AppState.CurrentScript = script;
                SetTopStatusLabel();
                SetScriptInfoLabels();
                // Grid and text box changes go through Invoke because this method is also called
                // from the recorder thread.
                Forms.FormMain.Invoke(new Action(() =>
                {
                    textboxSelectedScriptInfo1.Text = "Filename: " + script.Filename;
                    dataGridViewProject.ClearSelection();
                    Script s = AppState.CurrentProject.Scripts.Find(x => x.UID == script.UID);
                    if (s != null)
                    {
                        for (int i = 0; i < dataGridViewProject.Rows.Count; i++)
                        {
                            // Rows are matched by the UID of the Script held in each row's Tag.
                            if (((Script)dataGridViewProject.Rows[i].Tag).UID == s.UID)
                            {
                                AppState.DGVSELECTEDINDEX = i;
                                break;
                            }
                        }
                        if (AppState.DGVSELECTEDINDEX > -1 && AppState.DGVSELECTEDINDEX < dataGridViewProject.Rows.Count)
                        {
                            dataGridViewProject.Rows[AppState.DGVSELECTEDINDEX].Selected = true;
                        }
                    }
                }));
                return true;
            }
            return false;
        }
        public void SetTopStatusLabel()
        {
            
            // A missing script or project is shown as (None).
            string scriptName = AppState.CurrentScript == null ? "(None)" : AppState.CurrentScript.Name;

            string projectFileName = AppState.CurrentProject == null ? "(None)" : AppState.CurrentProject.Filename;


            Action act = new Action(() =>
            {
                int maxlen = 51;
                string t = "Project: " + projectFileName + " - Selected Script: " + scriptName;
                // Text longer than 51 characters keeps its first 51 and gains " ..."; a
                // 60-character text becomes 55 characters.
                if (t.Length > maxlen) t = t.Remove(maxlen, t.Length - maxlen) + " ...";
                labelTopStatus.Text = t;
                Utilities.AlignRightControl(labelTopStatus, Forms.FormMain, labelTopStatus.Location);

            });
            Forms.FormMain.Invoke(act);

        }
    }
}
