using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// The program's shared state: settings, the open project and script, and the record, play
    /// and hotkey flags that the form and its threads read and set.
    /// </summary>
    public static class AppState
    {
        /// <summary>
        /// MainSettings starts as a fresh Settings instance, while CurrentProject, CurrentScript,
        /// PlayingScript and EditCell start null.
        /// </summary>
        public static Settings MainSettings = new Settings();
        public static Project CurrentProject;
        public static Script CurrentScript;
        public static Script PlayingScript;
        public static DataGridViewCell EditCell;
        public static string OverlayText = "";

        // record
        public static bool RecordIsRecording;
        public static bool RecordIsPaused;
        public static bool RecordPause;
        public static bool RecordStop;
        public static bool RecordIsStopped;

        // play
        public static bool PlayerIsPlaying;
        public static bool PlayerIsPaused;
        public static bool PlayerPause;
        public static bool PlayerStart;
        public static bool PlayerStop;

        // hotkey capture
        public static bool HotkeySetWait;
        public static bool HotkeySetWaitRecord;
        public static bool HotkeySetWaitRecordPause;
        public static bool HotkeySetWaitRecordStop;
        public static bool HotkeySetWaitPlayPause;
        public static bool HotkeySetWaitScriptFromDGV;

        public static bool SettingDGVValues;
        public static bool SuspendAllHotkeys;
        public static bool ScriptCodeChanged;

        public static string DefaultProjectExtension = ".ATA";
        public static string DefaultScriptExtension = ".txt";

        public static string TypeFileProject = "Project";
        public static string TypeFileScript = "Script";

        public static string MethodPlayStart = "PlayStart";
        public static string MethodPlayStop = "PlayStop";

        public static string TypeHotkeySetRecord = "HotkeySetRecord";
        public static string TypeHotkeySetRecordPause = "HotkeySetRecordPause";
        public static string TypeHotkeySetRecordStop = "HotkeySetRecordStop";
        public static string TypeHotkeySetPlayPauseScript = "HotkeySetPlayPauseScript";
        public static string TypeHotkeySetScriptHotkey = "HotkeySetScriptHotkey";

        // project grid column indexes
        public static int DGVProjHotkeyIndex = 0;
        /// <summary>
        /// These indexes must match the column order of dataGridViewProject: Hotkey 0, Name 1,
        /// Duration 2, Loops 3, Play 4. Reordering the columns breaks them.
        /// </summary>
        public static int DGVProjNameIndex = 1;
        public static int DGVProjLoopCount = 3;
        public static int DGVProjPlayIndex = 4;
        /// <summary>
        /// Starts at -1, below any valid row index.
        /// </summary>
        public static int DGVSELECTEDINDEX = -1;

        // tab indexes
        public static int TabKeyScript = 1;
        /// <summary>
        /// Page positions in tabControl1: 1 is the Record page and 3 the Tools page. Adding or
        /// reordering pages shifts them.
        /// </summary>
        public static int TabKeyTools = 3;
    }
}
