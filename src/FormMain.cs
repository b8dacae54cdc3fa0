using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

using MouseKeyboardLibrary;

using System.Drawing.Drawing2D;

namespace Obviren
{
    public partial class FormMain : Form
    {
        bool keyEventPending = false;  //mouse click
        public StreamWriter RecordWriter;
        private bool initDone;
        private bool MouseClickLeftDown;
        private bool MouseClickLeftUp;
        private bool MouseClickRightDown;
        private bool MouseClickRightUp;

        private IContainer components;
        public MenuStrip menuStrip1;
        public TextBox textBoxInput;
        public TextBox textBoxMain;
        public DataGridView dataGridViewProject;
        public TextBox textBoxSelecedScriptInfo2;
        public TabPage tabPage1;
        public TabPage tabPage2;
        public TabPage tabPage3;
        public TabPage tabPage4;
        public TabPage tabPage5;
        public TextBox textboxSelectedScriptInfo1;
        public TextBox textBoxAutoItConvert;
        public ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem newProjectToolStripMenuItem;
        public ToolStripMenuItem openProjectToolStripMenuItem;
        public ToolStripMenuItem newScriptToolStripMenuItem;
        public ToolStripMenuItem openScriptToolStripMenuItem;
        public ToolStripMenuItem saveScriptToolStripMenuItemSaveSelectedScriptAs;
        public ToolStripMenuItem openRecentProjectToolStripMenuItem;
        public ToolStripMenuItem openRecentScriptToolStripMenuItem;
        public ToolStripMenuItem exitToolStripMenuItem;
        public ToolStripMenuItem settingsToolStripMenuItem;
        public ToolStripMenuItem settingsToolStripMenuItem1;
        public ToolStripMenuItem toolsToolStripMenuItem;
        public ToolStripMenuItem aboutToolStripMenuItem;
        public ToolStripMenuItem helpToolStripMenuItem;
        public ToolStripMenuItem websiteToolStripMenuItem;
        public ToolStripMenuItem autoTAAboutToolStripMenuItem;
        public ToolStripMenuItem donateToolStripMenuItem;
        public ToolStripMenuItem au3KeyConverterToolStripMenuItem;
        public CheckBox checkBoxRecordMouseActivity;
        public CheckBox checkBoxRecordKeystrokes;
        public Button buttonRecordPause;
        public Button buttonRecordStop;
        public Button buttonRecordStart;
        public Button buttonOpenProjectFolder;
        public TextBox textBoxSetGlobalStopKey;
        public Label labelStopKey;
        public TextBox textBoxSetGlobalPauseKey;
        public Label labelPauseKey;
        public TextBox textBoxSetGlobalRecordKey;
        public Label labelRecordKey;
        public Label labelScriptMouseLoc;
        public Button buttonRemoveScript;
        public Button buttonProjectRecordShortcut;
        public Button buttonScriptExternalEdit;
        public Label labelTopStatus;
        public Button buttonScriptMoveDown;
        public Button buttonScriptMoveUp;
        public ToolStripMenuItem toolStripMenuItemSaveProject;
        public ToolStripMenuItem toolStripMenuItemSaveProjectAs;
        public Button buttonScriptImport;
        public CheckBox checkBoxShowPlayRecordStatusBar;
        public Label labelRecorderTip;
        public CheckBox checkBoxPlayMouseActivity;
        public CheckBox checkBoxPlayKeystrokes;
        public Button buttonScriptPause;
        public Button buttonScriptStop;
        public Button buttonScriptPlay;
        public TextBox textBoxSetGlobalPlayPauseKey;
        public Label labelPlayPauseKey;
        public Panel panelCellEdit;
        public Label labelCellEditTitle;
        public TextBox textBoxCellEdit;
        public Button buttonCellEditConfirm;
        public Button buttonScriptInfoOpenFolder2;
        public Button buttonExternalEdit1;
        public Button buttonOpenScriptFolder1;
        public CheckBox checkBoxMinOnRec;
        public CheckBox checkBoxMinOnPlay;
        public CheckBox checkBoxAutoSaveProj;
        public CheckBox checkBoxShowConsole;
        public Label labelHelpTitle;
        public TextBox textBox1;
        public System.Windows.Forms.Timer timerAutoSave;
        public TextBox textBoxRecordCountdown;
        public Label labelRecordCountdown;
        public ToolStripMenuItem toolStripMenuItemBlank;
        public ToolStripMenuItem StatusTSMI;
        public Label label1;
        public Panel panelProject;
        public Panel panelSelectedScript1;
        public TabControl tabControl1;
        public ToolStripMenuItem toolStripMenuItem1;
        public DataGridViewTextBoxColumn ColumnHotkey;
        public DataGridViewTextBoxColumn ColumnName;
        public DataGridViewTextBoxColumn ColumnDuration;
        public DataGridViewTextBoxColumn Loops;
        public DataGridViewButtonColumn ColumnEdit;
        public Panel panelPlay;
        public Panel panelRecord;
        public Panel panelSelectedScript2;
        public Panel panelGeneralSettings;
        public Panel panelGlobalKeybinds;
        public Panel panelHeader;
        public ToolTip toolTipDgv;
        public Panel panelAutoitConvert;
        public Button buttonAutoitConvert;
        public Button buttonAutoitClear;
        public Button buttonAutoitCopy;
        public Label labelThemePick;
        private ComboBox comboBoxThemePick;
        private ContextMenuStrip contextMenuStripScriptEdit;
        private ToolStripMenuItem sendToEditorToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem duplicateToolStripMenuItem;

        private MouseHook mouseHook = new MouseHook();
        private KeyboardHook keyboardHook = new KeyboardHook();

        private Point MouseLocation = new Point(0, 0);
        private string AllCodeText = "";
        private readonly object RecordLock = new object();

        private List<KeyValuePair<string, string>> KeyUpHookUid = new List<KeyValuePair<string, string>>();
        private List<KeyValuePair<string, string>> KeyDownHookUid = new List<KeyValuePair<string, string>>();
        string NewLine = Environment.NewLine;
        public FormMain()
        {
            InitializeComponent();


            Forms.FormMain = this;

            // Initialize runs on a background thread so the constructor can return and the form can
            // be created. Initialize polls Forms.FormMain.Created, so this assignment must come
            // before the thread starts, or that loop would read a field that is not yet set.
            System.Threading.Thread initthread = Uthread.New(new Thread(Initialize), false).thread;
            initthread.IsBackground = true;
            initthread.Start();


            swWaitPlayFromHotkey.Start();


            ResizeBegin += (s, e) => {
                this.SuspendLayout();
            };

            ResizeEnd += (s, e) => {
                this.ResumeLayout(true);
                this.Refresh();
            };
        }

        //Begin form setup..
        public void Initialize()
        {
            try
            {
                // Wait for form creation..
                while (!Forms.FormMain.Created)
                {
                    Thread.Sleep(2);
                }

                bool settingsLoaded = true;
                try
                {
                    // The Personal folder ("My Documents") is the default for both projects and
                    // scripts. The fallback below uses the install directory when that lookup
                    // throws.
                    Settings.DefaultProjectDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    Settings.DefaultScriptDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch (Exception)
                {
                    ConsoleATA.WriteLine("Warning: Unable to initiate default project and script directory. 'My Documents' cannot be found. Defaulting to Obviren install directory. Previously used directories should be save under settings.xml.");
                    Settings.DefaultProjectDir = AppDomain.CurrentDomain.BaseDirectory;
                    Settings.DefaultScriptDir = AppDomain.CurrentDomain.BaseDirectory;
                }


                //Load settings settings.xml  ---
                // Obviren settings
                string SettingsFileInit = AppDomain.CurrentDomain.BaseDirectory + "\\settings.xml";
                if (File.Exists(SettingsFileInit))
                {
                    // try load the settings file.. if loaded ok.. dont create anything
                    if (XMLLoadSettings(SettingsFileInit))
                    {
                        ConsoleATA.WriteLine("Settings loaded.. (settings.xml)");

                        // set order important default Settings first.. then save setting got check
                        if (AppState.MainSettings.CurrentProjectDir == "")
                        {
                            // if undefined we give it default Settings
                            AppState.MainSettings.CurrentProjectDir = Settings.DefaultProjectDir;
                            AppState.MainSettings.CurrentScriptDir = Settings.DefaultScriptDir;
                            SaveSettings(false);  // re wrote Settings file
                        }
                    }
                    // not loaded ok.. loading the file failed
                    else
                    {
                        settingsLoaded = false;
                    }
                }
                else
                {
                    settingsLoaded = false;
                }

                // create a new settings file
                if (!settingsLoaded)
                {
                    ConsoleATA.WriteLine("Settings file not found or corrupted (settings.xml).. creating new one..");

                    // create a new program settings!
                    AppState.MainSettings = new Settings();

                    // first time running.. default Settings
                    AppState.MainSettings.CurrentProjectDir = Settings.DefaultProjectDir;
                    AppState.MainSettings.CurrentScriptDir = Settings.DefaultScriptDir;

                    // save everything for first time
                    Utilities.XMLSaveSettings(Path.Combine(AppState.MainSettings.ApplicationSettingsPathDir, AppState.MainSettings.ApplicationSettingsFileName));
                    ConsoleATA.WriteLine("Done.. created " + SettingsFileInit);

                }

                // The default theme is set first and the combo box reset to the first entry, so a
                // missing or unknown saved theme still leaves a valid choice.
                Theme.SetDefault();
                Forms.FormMain.Invoke((MethodInvoker)(() => comboBoxThemePick.SelectedIndex = 0));

                if (AppState.MainSettings.theme != null)
                {
                    // A saved theme is applied only when its name is one of the combo box items.
                    // Any other name keeps the default.
                    if (comboBoxThemePick.Items.Contains(AppState.MainSettings.theme.Name))
                    {
                        // The combo box is set on the UI thread, as the theme is.
                        MethodInvoker action = delegate
                        {
                            comboBoxThemePick.SelectedItem = AppState.MainSettings.theme.Name;
                            Theme.ApplyTheme(AppState.MainSettings.theme.Name);
                        };

                        Forms.FormMain.Invoke(action);
                    }
                }


                ConsoleATA.WriteLine("Basic tips for this version.. Right Click the projects script values to modify them.  Autosave is available under Settings. Hotkeys set for scripts will Play/Stop the script, even outside of the Obviren application.  Some features are greyed out, meaning theyre being worked on.");

                // initDone is set only when every step above succeeds. Any exception jumps to the
                // catch below and leaves it false.
                initDone = true;
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("error:debug: " + ex.ToString());
            }
        }
        /// <summary>
        /// LoadSettings reads from the path held in the current AppState.MainSettings, so
        /// MainSettings must already exist before this is called.
        /// </summary>
        public bool LoadSettings()
        {
            //Load settings settings.xml  ---
            string SettingsFile = Path.Combine(AppState.MainSettings.ApplicationSettingsPathDir, AppState.MainSettings.ApplicationSettingsFileName);
            if (XMLLoadSettings(SettingsFile))
            {
                return true;
            }
            return false;
        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            //... mouse..
            mouseHook.MouseMove += new MouseEventHandler(MouseHook_MouseMove);
            mouseHook.MouseDown += new MouseEventHandler(MouseHook_MouseDown);
            mouseHook.MouseUp += new MouseEventHandler(MouseHook_MouseUp);
            mouseHook.MouseWheel += new MouseEventHandler(MouseHook_MouseWheel);

            // keyboard hook..
            keyboardHook.KeyDown += new KeyEventHandler(KeyboardHook_KeyDown);
            keyboardHook.KeyUp += new KeyEventHandler(KeyboardHook_KeyUp);
            keyboardHook.KeyPress += new KeyPressEventHandler(KeyboardHook_KeyPress);

            //both
            mouseHook.Start();
            keyboardHook.Start();
        }


        //Methods

        public static bool ScriptExists()
        {
            if (AppState.CurrentScript == null)
            {
                return false;
            }
            return true;
        }
        Stopwatch swWaitPlayFromHotkey = new Stopwatch();

        void Restart(Stopwatch sw)
        {
            sw.Reset();
            sw.Start();
        }
        string WriteLineScript(string line)
        {
            return line + NewLine;
        }
        /// <summary>
        /// Appends a recorded line to the file and to AllCodeText under one lock: the hook events
        /// and the recording thread both write. Input during the countdown, before the file is
        /// open, is not recorded.
        /// </summary>
        void RecordLine(string line)
        {
            lock (RecordLock)
            {
                if (RecordWriter == null) return;
                RecordWriter.WriteLine(line);
                AllCodeText += WriteLineScript(line);
            }
        }
        public List<string> SplitString(string text, string sep)
        {
            // An empty input gives an empty list here, while string.Split would have given a list
            // with one empty string.
            if (text != "")
            {
                string[] tarr = text.Split(new string[] { sep }, StringSplitOptions.None);
                return tarr.ToList();
            }
            return new List<string>();
        }
        public List<string> SplitStringNewline(string text)
        {
            if (text != "")
            {
                // Both CRLF and a bare LF are accepted as line breaks. CRLF is listed first so it
                // is matched as one separator and does not leave a stray CR.
                string[] tarr = text.Split(new string[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
                return tarr.ToList();
            }
            return new List<string>();
        }

        void SetScriptInfoLabels()
        {
            // Callers may be on any thread. The label update is marshalled to the UI thread with a
            // blocking Invoke.
            Action action = new Action(SetScriptInfoLabelsAction);
            Forms.FormMain.Invoke(action);
        }

        public void SetScriptInfoLabelsAction()
        {
            // This assumes a script is selected: a null CurrentScript throws here. Notes must also
            // be non-null.
            Script script = AppState.CurrentScript;

            script.TotalTimeMS = Utilities.CalculateTotalScriptTimeMS(script);

            string notes = script.Notes;
            // Notes are cut to 40 characters and "..." is added. For example, 55 characters gives
            // mod = 15, which keeps the first 40 characters.
            if (notes.Length > 40)
            {
                int mod = notes.Length - 40;
                notes = notes.Remove(notes.Length - mod, mod) + "...";
            }

            string infoToDisplay = "Name: " + script.Name + NewLine +
            "Hotkey: " + script.Hotkey + NewLine +
            "Loops: " + script.LoopCount.ToString() + NewLine +
            "Duration: " + Utilities.DurationFromMS(script.TotalTimeMS) + NewLine + NewLine +
            "Notes: " + notes;

            textBoxSelecedScriptInfo2.Text = infoToDisplay;
        }

        //return true if project exists
        bool ProjectExists() {
            if (AppState.CurrentProject == null) { return false; }
            return true;
        }


        public void UpdateOverlayText()
        {
            if (Forms.FormOverlay != null)
            {
                if (Forms.FormOverlay.Visible)
                {
                    MethodInvoker action = delegate
                    {
                        Forms.FormOverlay.Refresh();
                    };

                    Forms.FormOverlay.Invoke(action);
                }
            }
        }
        public Point PrevMouseLocation = new Point(1, 1);
        private void KeyboardHook_KeyPress(object sender, KeyPressEventArgs e)
        {
            AddKeyboardEvent("KeyPress", "", e.KeyChar.ToString(), "", "", "", "");
        }
        private void KeyboardHook_KeyUp(object sender, KeyEventArgs e)
        {
           AddKeyboardEvent("KeyUp", e.KeyCode.ToString(), "", e.Shift.ToString(), e.Alt.ToString(), e.Control.ToString(), "");
        }
        private void KeyboardHook_KeyDown(object sender, KeyEventArgs e)
        {
            AddKeyboardEvent("KeyDown", e.KeyCode.ToString(), "", e.Shift.ToString(), e.Alt.ToString(), e.Control.ToString(), "");
        }

        private void MouseHook_MouseWheel(object sender, MouseEventArgs e)
        {
            AddMouseEvent("MouseWheel", "", "", "", e.Delta.ToString());
        }


        private void MouseHook_MouseUp(object sender, MouseEventArgs e)
        {
            AddMouseEvent("MouseUp", e.Button.ToString(), e.X.ToString(), e.Y.ToString(), "");

        }
        private void MouseHook_MouseDown(object sender, MouseEventArgs e)
        {
            AddMouseEvent("MouseDown", e.Button.ToString(), e.X.ToString(), e.Y.ToString(), "");
        }

        private void MouseHook_MouseMove(object sender, MouseEventArgs e)
        {
            // The label refreshes whenever the move's own position differs from the last one shown.
            if (PrevMouseLocation.X != e.X || PrevMouseLocation.Y != e.Y)
            {
                SetXYLabel(e.X, e.Y);
                PrevMouseLocation = new Point(e.X, e.Y);
            }
        }
        
        void SetXYLabel(int x, int y) {
            labelScriptMouseLoc.Text = string.Format("Mouse: X={0}, y={1}", x, y);    
        }
        void ScriptMethod(Script script, string method)
        {
            if (method == AppState.MethodPlayStart)
            {
                if (AppState.RecordIsRecording || AppState.RecordIsPaused) {
                    ConsoleATA.WriteLine("Cannot play script.  Recording is in progress."); 
                }
                else if (script == null)
                {
                    MessageBox.Show("No script selected.");
                    ConsoleATA.WriteLine("Cannot play script.  None selected.");
                }
                else
                {
                    // Before a new script starts, another script that is still playing is told to
                    // stop through its thread's Stop flag, and its play state is cleared. Playing
                    // the same script again skips this step.
                    if (AppState.PlayingScript != null)
                    {
                        if (AppState.PlayingScript.UID != script.UID)
                        {
                            // The running script is looked up by UID in the current project. If it
                            // is no longer there, nothing is stopped.
                            Script tscript = AppState.CurrentProject.Scripts.Find(x => x.UID == AppState.PlayingScript.UID);
                            if (tscript != null)
                            {
                                tscript.uthread.Stop = true;
                                AppState.PlayerIsPaused = false;
                                AppState.PlayerPause = false;
                                AppState.PlayerStart = false;
                                Action action = () =>
                                {
                                    PlayStopFormUpdate(tscript);
                                };
                                Forms.FormMain.Invoke(action);
                            }
                        }
                    }


                    script.uthread = Uthread.New(new Thread(() =>
                    {
                        // The short delay gives the form updates above time to run before playback
                        // begins.
                        Thread.Sleep(2);
                        PlayScriptThread(AppState.CurrentProject, script);
                    }),
                    false);
                    script.uthread.Name = "Play";
                    // As a background thread, playback does not keep the process alive when the
                    // form closes.
                    script.uthread.thread.IsBackground = true;
                    script.uthread.thread.Start();
                }
            }

            if (method == AppState.MethodPlayStop)
            {
                if (script == null)
                {
                    return;
                }
                // A stop clears the playing, pause and start flags and sets PlayerStop.
                // PlayingScript is cleared so a later play does not try to stop this script again.
                AppState.PlayerIsPlaying = false;
                AppState.PlayerPause = false;
                AppState.PlayerStart = false;
                AppState.PlayerStop = true;
                ConsoleATA.WriteLine("Script stopped: " + script.Name);
                AppState.PlayingScript = null;
                Action action = () =>
                {
                    PlayStopFormUpdate(script);
                };
                Forms.FormMain.Invoke(action);
            }
        }

        public List<Key> TempRecordOutputs = new List<Key>();
        void AddMouseEvent(string eventType, string button, string x, string y, string delta)
        {
            // Clicks are latched into flags first, only while recording (not paused) with mouse
            // activity on, so a click made while not recording is never written into a script.
            bool recordingMouse = AppState.RecordIsRecording && !AppState.RecordIsPaused && AppState.MainSettings.RecordMouseActivity;
            if (recordingMouse && eventType == "MouseDown")
            {
                if (button == "Left") { MouseClickLeftDown = true; }
                else if (button == "Right") { MouseClickRightDown = true; }
            }
            else if (recordingMouse && eventType == "MouseUp")
            {
                if (button == "Left") { MouseClickLeftUp = true; }
                else if (button == "Right") { MouseClickRightUp = true; }
            }

            int px, py;
            // Wheel events pass empty coordinates, which fail to parse, so they leave
            // MouseLocation unchanged.
            if (int.TryParse(x, out px) && int.TryParse(y, out py))
            {
                MouseLocation = new Point(px, py);
            }

            if (AppState.RecordIsRecording && AppState.MainSettings.RecordMouseActivity)
            {
                // Each latched flag gives one line, always in this order: left down, left up,
                // right down, right up. Each line goes both to RecordWriter and to AllCodeText.
                // RecordLine drops them while RecordWriter is not open yet, during the countdown.
                if (MouseClickLeftDown)
                {
                    string line = "clickleft down";
                    MouseClickLeftDown = false;
                    RecordLine(line);
                    keyEventPending = true;
                }
                if (MouseClickLeftUp)
                {
                    string line = "clickleft up";
                    MouseClickLeftUp = false;
                    RecordLine(line);
                    keyEventPending = true;
                }
                if (MouseClickRightDown)
                {
                    string line = "clickright down";
                    MouseClickRightDown = false;
                    RecordLine(line);
                    keyEventPending = true;
                }
                if (MouseClickRightUp)
                {
                    string line = "clickright up";
                    MouseClickRightUp = false;
                    RecordLine(line);
                    keyEventPending = true;
                }
            }
        }



        Stopwatch setHotkeyWait = new Stopwatch();
        private Stopwatch swAllRecordHookActivity = new Stopwatch();
        private Stopwatch swKeyboardRecordHook = new Stopwatch();
        private Stopwatch swMouseRecordHook = new Stopwatch();
        private Stopwatch swAllRecordMouseActivityTemp = new Stopwatch();
        private Stopwatch swAllRecordSleepTemp = new Stopwatch();
        private bool MatchesGlobalHotkey(string keyCode)
        {
            // This returns true when the key matches any of the record, record-pause, record-stop
            // or play-pause hotkeys. The comparison is exact and case-sensitive on the key name.
            if (AppState.MainSettings.KeyRecord.HookKey == keyCode ||
                AppState.MainSettings.KeyRecordPause.HookKey == keyCode ||
                AppState.MainSettings.KeyRecordStop.HookKey == keyCode ||
                AppState.MainSettings.KeyPlayPause.HookKey == keyCode)
            {
                return true;
            }
            return false;
        }
    }
}
