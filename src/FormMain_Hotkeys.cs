#region Usings

using Obviren.Properties;
using System.Windows.Forms;

#endregion
namespace Obviren
{
    public partial class FormMain : Form
    {


        /// <summary>
        /// Sets the Global Record Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxGlobalRecordKey_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                AppState.HotkeySetWaitRecordPause = false;
                AppState.HotkeySetWaitPlayPause = false;
                AppState.HotkeySetWaitRecordStop = false;
                ((TextBox)sender).Text = "[Press]";
                SetHotkey(AppState.TypeHotkeySetRecord);
            }
            else if (e.Button == MouseButtons.Right)
            {
                AppState.MainSettings.KeyRecord.HookKey = "";
                ((TextBox)sender).Text = "";
            }
        }


        /// <summary>
        /// Sets the Global Record.Pause Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSetGlobalRecordPauseKey_MouseClick(object sender, MouseEventArgs e)
        {
            // This handler also clears the general wait flag and its own before SetHotkey sets
            // both again, so a second click still waits for a key.
            if (e.Button == MouseButtons.Left)
            {
                AppState.HotkeySetWaitRecord = false;
                AppState.HotkeySetWaitPlayPause = false;
                AppState.HotkeySetWaitRecordStop = false;
                AppState.HotkeySetWait = false;
                AppState.HotkeySetWaitRecordPause = false;
                ((TextBox)sender).Text = "[Press]";
                SetHotkey(AppState.TypeHotkeySetRecordPause);
            }
            else if (e.Button == MouseButtons.Right)
            {
                AppState.MainSettings.KeyRecordPause.HookKey = "";
                ((TextBox)sender).Text = "";
            }
        }


        /// <summary>
        /// Sets the Global Record.Stop Key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSetGlobalRecordStopKey_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                AppState.HotkeySetWaitRecordPause = false;
                AppState.HotkeySetWaitPlayPause = false;
                AppState.HotkeySetWaitRecord = false;
                ((TextBox)sender).Text = "[Press]";
                SetHotkey(AppState.TypeHotkeySetRecordStop);
            }
            else if (e.Button == MouseButtons.Right)
            {
                AppState.MainSettings.KeyRecordStop.HookKey = "";
                ((TextBox)sender).Text = "";
            }
        }



        /// <summary>
        /// Sets the Global Play-Pause key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSetGlobalPlayPauseKey_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                AppState.HotkeySetWaitRecordPause = false;
                AppState.HotkeySetWaitRecordStop = false;
                AppState.HotkeySetWaitRecord = false;
                ((TextBox)sender).Text = "[Press]";
                SetHotkey(AppState.TypeHotkeySetPlayPauseScript);
            }
            else if (e.Button == MouseButtons.Right)
            {
                AppState.MainSettings.KeyPlayPause.HookKey = "";
                ((TextBox)sender).Text = "";
            }
        }

        /// <summary>
        /// Sets a key for a specific type function.
        /// </summary>
        /// <param name="type"></param>
        private void SetHotkey(string type)
        {
            // Hotkeys cannot be changed during playback or recording, so the active keys cannot be
            // replaced while they are in use.
            if (AppState.PlayerIsPlaying || AppState.RecordIsRecording)
            {
                ConsoleATA.WriteLine("Unable to set a new HotKey. A Script is currently Playing or Recording.");
                return;
            }

            // Each type sets the general wait flag together with its own flag. A second click
            // while that type is already waiting changes nothing.
            if (type == AppState.TypeHotkeySetRecord)
            {
                if (!AppState.HotkeySetWaitRecord)
                {
                    AppState.HotkeySetWait = true;
                    AppState.HotkeySetWaitRecord = true;
                }
            }
            else if (type == AppState.TypeHotkeySetRecordPause)
            {
                if (!AppState.HotkeySetWaitRecordPause)
                {
                    AppState.HotkeySetWait = true;
                    AppState.HotkeySetWaitRecordPause = true;
                }
            }
            else if (type == AppState.TypeHotkeySetRecordStop)
            {
                if (!AppState.HotkeySetWaitRecordStop)
                {
                    AppState.HotkeySetWait = true;
                    AppState.HotkeySetWaitRecordStop = true;
                }
            }
            else if (type == AppState.TypeHotkeySetPlayPauseScript)
            {
                if (!AppState.HotkeySetWaitPlayPause)
                {
                    AppState.HotkeySetWait = true;
                    AppState.HotkeySetWaitPlayPause = true;
                }
            }
            else if (type == AppState.TypeHotkeySetScriptHotkey && !AppState.HotkeySetWaitScriptFromDGV)
            {
                AppState.HotkeySetWait = true;
                AppState.HotkeySetWaitScriptFromDGV = true;
            }
        }
    }
}
