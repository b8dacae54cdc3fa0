/*
 * Event handlers for the main window that keep the form, `AppState.MainSettings` and the current
 * project in step. Settings controls write their value into `MainSettings` and save `settings.xml`
 * at once, while `UpdateSettingsForms` copies the stored values back into the controls on the UI
 * thread. A right click on a project grid cell opens `panelCellEdit`, whose `Tag` carries the
 * column header text; `ValidateCellEdit` reads that text later to decide which script field to
 * change, then rebuilds the grid. Grid row indexes are assumed to match positions in
 * `CurrentProject.Scripts`, and `AppState.DGVSELECTEDINDEX` carries the selected row across grid
 * rebuilds. Closing the form can prompt for a save, and it stops both input hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obviren
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Copies every stored setting into its control inside one Action and runs it through
        /// `Control.Invoke`. `Invoke` runs the Action on the thread that owns the form and waits
        /// for it to finish, so callers on other threads can use this method too.
        /// </summary>
        void UpdateSettingsForms()
        {
            Settings mainSettings = AppState.MainSettings;
            Action updateForms = new Action(() =>
            {
                checkBoxShowPlayRecordStatusBar.Checked = mainSettings.ShowRecordAndPlayStatusBar;
                textBoxSetGlobalRecordKey.Text = Key.HookKeyConvert(mainSettings.KeyRecord.HookKey, false);
                textBoxSetGlobalStopKey.Text = Key.HookKeyConvert(mainSettings.KeyRecordStop.HookKey, false);
                textBoxSetGlobalPauseKey.Text = Key.HookKeyConvert(mainSettings.KeyRecordPause.HookKey, false);
                textBoxSetGlobalPlayPauseKey.Text = Key.HookKeyConvert(mainSettings.KeyPlayPause.HookKey, false);
                checkBoxRecordKeystrokes.Checked = mainSettings.RecordKeystrokes;
                checkBoxRecordMouseActivity.Checked = mainSettings.RecordMouseActivity;
                checkBoxPlayKeystrokes.Checked = mainSettings.PlayKeyActivity;
                checkBoxPlayMouseActivity.Checked = mainSettings.PlayMouseActivity;
                checkBoxShowConsole.Checked = mainSettings.ShowConsole;
                textBoxRecordCountdown.Text = mainSettings.RecordCountdownSeconds.ToString();

                // Console visibility is driven from the setting here as well as from the checkbox
                // handler, so a reload from file also shows or hides both console boxes.
                textBoxMain.Visible = AppState.MainSettings.ShowConsole;
                textBoxInput.Visible = AppState.MainSettings.ShowConsole;

                // The theme is only pushed into the combo box after `initDone` is set and only
                // when the combo already lists that exact theme object. Otherwise `SelectedItem`
                // is left unchanged.
                if (initDone && comboBoxThemePick.Items.Contains(AppState.MainSettings.theme))
                {
                    comboBoxThemePick.SelectedItem = AppState.MainSettings.theme;
                }
            });

            Forms.FormMain.Invoke(updateForms);
        }

        /// <summary>
        /// Owner-draws each tab header: the page's own back colour fills the tab area, and the text
        /// is drawn in the page's fore colour.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage page = tabControl1.TabPages[e.Index];
            e.Graphics.FillRectangle(new SolidBrush(page.BackColor), e.Bounds);

            Rectangle paddedBounds = e.Bounds;
            // A selected tab's text is raised 2 pixels and an unselected one is lowered 1 pixel;
            // both move 1 pixel right. The comparison uses the whole `State` value, so only a
            // state equal to `Selected` alone counts as selected.
            int yOffset = (e.State == DrawItemState.Selected) ? -2 : 1;
            paddedBounds.Offset(1, yOffset);
            TextRenderer.DrawText(e.Graphics, page.Text, Font, paddedBounds, page.ForeColor);
        }

        /// <summary>
        /// Only a theme whose `Name` is not "Default" forces a repaint of the whole form; the
        /// default theme leaves the form as it is.
        /// </summary>
        void UpdateTheme()
        {
            Theme theme = AppState.MainSettings.theme;
            if (theme.Name != "Default")
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Collects, depth first, every control below `control` whose runtime type equals `type`
        /// exactly, so subclasses of `type` are left out. Results from deeper levels come before
        /// the direct children. For example, a Button inside a Panel on the form is returned before
        /// a Button placed directly on the form.
        /// </summary>
        public IEnumerable<Control> GetAll(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Writes the settings to `settings.xml` in the application's base directory. The form is
        /// refreshed from them only when the write reports success and `updateForms` is true.
        /// </summary>
        void SaveSettings(bool updateForms)
        {
            if(XMLSaveSettings(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml")))
            {
                if (updateForms)
                {
                    UpdateSettingsForms();
                }
            }
        }

        /// <summary>
        /// With an open project the user is first asked about saving it through `AskSaveProject`,
        /// and `NewProject` is not called from here. With no project, a new one is created straight
        /// away.
        /// </summary>
        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProjectExists())
            {
                AskSaveProject(AppState.CurrentProject);
            }
            else
            {
                NewProject();
            }
        }

        private void buttonScriptCodeEdit_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = AppState.TabKeyScript;
        }

        private void buttonProjectRecordShortcut_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = AppState.TabKeyScript;
        }

        /// <summary>
        /// A project without scripts is not written; a message goes to the console instead. The
        /// Save As handler below differs from this call only in its second argument, which is true
        /// there.
        /// </summary>
        private void ToolStripMenuSaveProject_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentProject.Scripts.Count > 0)
            {
                SaveProjectOrScript(AppState.TypeFileProject, false, null, true);
            }
            else
            {
                ConsoleATA.WriteLine("Save>No scripts exist within the Project. There's Nothing to save.");
            }
        }

        private void AutoTAAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.OpenCloseFormAbout();
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utilities.OpenCloseFormDonations();
        }

        /// <summary>
        /// The new value is saved without reloading the form. Turning the bar off also calls the
        /// overlay helper, so an overlay that is already open is dealt with at once.
        /// </summary>
        private void checkBoxShowRecordingStatusBar_CheckedChanged(object sender, EventArgs e)
        {
            AppState.MainSettings.ShowRecordAndPlayStatusBar = checkBoxShowPlayRecordStatusBar.Checked;
            SaveSettings(false);

            if(!AppState.MainSettings.ShowRecordAndPlayStatusBar)
            {
                Utilities.OpenCloseFormOverlay(true, false, "");
            }
        }

        private void toolStripMenuItemSaveProjectAs_Click(object sender, EventArgs e)
        {
            SaveProjectOrScript(AppState.TypeFileProject, true, null, true);
        }

        /// <summary>
        /// A click on a row first selects that row's script, found again in the current project by
        /// UID. A right click on an editable column then opens the edit panel, and a left click on
        /// the play column starts the script. Header clicks arrive with index -1, which the bounds
        /// check below filters out.
        /// </summary>
        private void dataGridViewProject_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = dataGridViewProject;
            if (dgv.Rows.Count > 0)
            {
                int col = e.ColumnIndex, row = e.RowIndex;
                if (col > -1 && col < dgv.Columns.Count && row > -1 && row < dgv.Rows.Count)
                {
                    DataGridViewRow dgvr = dgv.Rows[row];
                    object tag = dgvr.Tag;
                    // Script rows carry their `Script` in `Tag`. The type check keeps any other
                    // tag from being treated as a script.
                    if(tag != null && tag.GetType() == typeof(Script))
                    {
                        Script rowScript = (Script)tag;
                        // The script is looked up again by UID so that the project's own instance
                        // is selected rather than the object stored on the row.
                        Script actual = AppState.CurrentProject.Scripts.Find(x => x.UID == rowScript.UID);
                        if (actual != null)
                        {
                            // select script.
                            if (UpdateSelectedScript(actual)){
                                ConsoleATA.WriteLine ("Script selected: " + actual.Name);
                            }

                        }
                    }

                    DataGridViewCell cell = dgv.Rows[row].Cells[col];
                    bool rightClick = e.Button == MouseButtons.Right;
                    bool leftClick = e.Button == MouseButtons.Left;

                    if (cell != null)
                    {
                        // Don't allow selection of the "add a script" row
                        if(dgvr.Tag == null)
                        {
                            return;
                        }

                        Script script = (Script)dgvr.Tag;
                        if(script == null)
                        {
                            ConsoleATA.WriteLine("debug:error: Can't select script. It doesn't seem to exist.");
                            return;
                        }

                        // play
                        if (col == AppState.DGVProjPlayIndex && leftClick && !AppState.PlayerIsPlaying)
                        {
                            ScriptMethod(script, AppState.MethodPlayStart);
                        }

                        // set hotkey
                        if (col == AppState.DGVProjHotkeyIndex && rightClick)
                        {
                            AppState.EditCell = cell;
                            ShowEditFieldPanel(cell, script);
                        }

                        // edit loops, name etc.
                        if (col == AppState.DGVProjLoopCount && rightClick)
                        {
                            // `SettingDGVValues` stays true until `panelCellEdit_Leave` clears it.
                            AppState.SettingDGVValues = true;
                            AppState.EditCell = cell;
                            ShowEditFieldPanel(cell, script);
                        }

                        #region NameEdit

                        // Event code when user clicks on script name cell.
                        if (col == AppState.DGVProjNameIndex && rightClick)
                        {
                            AppState.SettingDGVValues = true;
                            AppState.EditCell = cell;
                            ShowEditFieldPanel(cell, script);
                        }

                        // <END Event code when user clicks on script name cell.

                        #endregion

                        AppState.DGVSELECTEDINDEX = cell.RowIndex;

                    }// cell checking
                }// row and column are in bounds of the grid.
            }//rows to select.
        }

        /// <summary>
        /// Resets the edit panel to plain text-entry defaults, places it next to the cell and
        /// records the column header in `panelCellEdit.Tag` for `ValidateCellEdit`. It then
        /// switches to hotkey capture or text editing depending on the column. Returns false,
        /// leaving the panel untouched, when there is no script or the cell lies outside the grid.
        /// </summary>
        public bool ShowEditFieldPanel(DataGridViewCell cell, Script script)
        {
            if (script == null)
            {
                return false;
            }
            if (cell.RowIndex >= 0 && cell.RowIndex < dataGridViewProject.Rows.Count && cell.ColumnIndex >= 0 && cell.ColumnIndex < dataGridViewProject.Columns.Count)
            {
                // The defaults are restored on every open because the hotkey mode below changes
                // alignment, border, read-only state and the confirm button, and a later name or
                // loop edit must not inherit those changes.
                textBoxCellEdit.Text = "";
                textBoxCellEdit.TextAlign = HorizontalAlignment.Left;
                textBoxCellEdit.ForeColor = Color.Black;
                buttonCellEditConfirm.Visible = true;
                textBoxCellEdit.ReadOnly = false;
                textBoxCellEdit.BorderStyle = BorderStyle.FixedSingle;

                // Align the panel to the cell.
                Point locate = new Point(dataGridViewProject.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Left,
                                         dataGridViewProject.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Top);
                // The panel is offset from the cell's top-left corner by half its own size, less
                // 20 pixels horizontally. For example, a cell at (64, 40) with a 200×60 panel
                // gives (64 + 100 − 20, 40 + 30) = (144, 70).
                panelCellEdit.Location = new Point(locate.X + panelCellEdit.Width / 2 - 20,
                                                   locate.Y + panelCellEdit.Height / 2);
                // <END Align the panel to the cell.

                labelCellEditTitle.Text = dataGridViewProject.Columns[cell.ColumnIndex].HeaderText;
                // `ValidateCellEdit` compares this header text with the column headers to decide
                // which field is being edited, so renaming a column header changes how edits are
                // routed.
                panelCellEdit.Tag = dataGridViewProject.Columns[cell.ColumnIndex].HeaderText;
                textBoxCellEdit.ForeColor = Color.Gray;
                textBoxCellEdit.Visible = true;
                textBoxCellEdit.Invalidate();
                panelCellEdit.Visible = true;

                if (cell.ColumnIndex == AppState.DGVProjHotkeyIndex)
                {
                    // Hotkey mode puts `SetHotkey` into script-hotkey capture, makes the text box
                    // a read-only prompt without a confirm button and moves focus to the panel, so
                    // the next key press is taken as the hotkey.
                    SetHotkey(AppState.TypeHotkeySetScriptHotkey);
                    textBoxCellEdit.TextAlign = HorizontalAlignment.Center;
                    textBoxCellEdit.BorderStyle = BorderStyle.None;
                    textBoxCellEdit.Text = "[Press], Back to Clear";
                    buttonCellEditConfirm.Visible = false;
                    textBoxCellEdit.ReadOnly = true;
                    panelCellEdit.Focus();
                }

                else if (cell.ColumnIndex == AppState.DGVProjNameIndex)
                {
                    // Name and loop count both focus the box and select its text, so typing
                    // replaces the old value.
                    textBoxCellEdit.Focus();
                    textBoxCellEdit.SelectAll();
                }

                else if (cell.ColumnIndex == AppState.DGVProjLoopCount)
                {
                    textBoxCellEdit.Focus();
                    textBoxCellEdit.SelectAll();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Leaving the panel discards any unconfirmed edit, ends the `SettingDGVValues` state and
        /// restores the normal text colour.
        /// </summary>
        private void panelCellEdit_Leave(object sender, EventArgs e)
        {
            AppState.SettingDGVValues = false;
            panelCellEdit.Visible = false;
            textBoxCellEdit.ForeColor = Color.Black;
        }

        /// <summary>
        /// Applies the panel's text to `AppState.CurrentScript`; the field is chosen by matching
        /// `panelCellEdit.Tag` against the header texts. The header, file and save step is left to
        /// `Utilities.SetScriptHeaderAndConcatenateAndSave`. A hotkey header matches neither
        /// branch, so that case only redraws the grid and hides the panel.
        /// </summary>
        private void ValidateCellEdit()
        {
            string tabHeaderText = panelCellEdit.Tag.ToString();

            Script script = AppState.CurrentScript;

            if (tabHeaderText == dataGridViewProject.Columns[AppState.DGVProjLoopCount].HeaderText)
            {
                // The loop count falls back to 1 when the text fails `IsIntOverNegative` or parses
                // to zero or less. For example, "5" gives 5, "0" gives 1, and text that fails the
                // check also gives 1.
                int loopCount = 1;
                if (Utilities.IsIntOverNegative(textBoxCellEdit.Text))
                {
                    loopCount = int.Parse(textBoxCellEdit.Text);
                    if (loopCount <= 0)
                    {
                        loopCount = 1;
                    }
                }

                script.LoopCount = loopCount;
                Utilities.SetScriptHeaderAndConcatenateAndSave(script, script.Name, script.Hotkey, loopCount, true);
            }

            else if (tabHeaderText == dataGridViewProject.Columns[AppState.DGVProjNameIndex].HeaderText)
            {
                string newNameStr = "";

                // A name is accepted only with 1 to 30 characters.
                if (textBoxCellEdit.Text.Length > 0 && textBoxCellEdit.Text.Length <= 30)
                {
                    newNameStr = textBoxCellEdit.Text;
                    script.Name = newNameStr;
                    Utilities.SetScriptHeaderAndConcatenateAndSave(script, newNameStr, script.Hotkey, script.LoopCount, true);

                } else {
                    ConsoleATA.WriteLine("Unable to create new Script Name. The Name must be between 1-30 characters in length.");
                }
            }

            // The grid is rebuilt after every confirm, including one that was rejected, so the row
            // always shows the script's current values.
            UpdateProjectDGV();
            panelCellEdit.Visible = false;
        }

        /// <summary>
        /// After a Yes, removes the first selected row. If that row holds a script, the matching
        /// script, found by UID, is also taken out of the current project. A row without a tag is
        /// only removed from the grid.
        /// </summary>
        private void buttonRemoveScript_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dataGridViewProject;

            if (dgv.SelectedRows.Count > 0)
            {
                DialogResult result = MessageBox.Show("Remove selected script?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                bool confirm = false;
                switch (result)
                {
                    case DialogResult.Yes:
                        confirm = true;
                        break;

                    case DialogResult.No:
                        break;
                }

                if (confirm)
                {
                    DataGridViewRow dgvr = dgv.SelectedRows[0];
                    object tag = dgvr.Tag;
                    if (tag != null)
                    {
                        //remove script from selected project.
                        Script rowScript = (Script)tag;
                        Script actual = AppState.CurrentProject.Scripts.Find(x => x.UID == rowScript.UID);
                        if (actual != null)
                        {
                            AppState.CurrentProject.Scripts.Remove(actual);
                        }
                    }
                    dgv.Rows.Remove(dgvr);
                    dgv.ClearSelection();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ValidateCellEdit();
        }

        /// <summary>
        /// Enter confirms the edit. Marking the key handled and suppressing it stops the text box
        /// from also processing the Return key.
        /// </summary>
        private void controlCellEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ValidateCellEdit();

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void buttonCellEditConfirm_Click(object sender, EventArgs e)
        {
            ValidateCellEdit();
        }

        /// <summary>
        /// Appends one grid row per project script, in `Scripts` order, which is what lets row
        /// indexes be used as list indexes elsewhere. Each script's total time is recalculated and
        /// stored on the script before its duration text is made.
        /// </summary>
        void AddDGVProjectRows()
        {
            Project proj = AppState.CurrentProject;
            DataGridView dgv = dataGridViewProject;
            foreach(Script scr in proj.Scripts)
            {
                Button buttonPlay = new Button();
                buttonPlay.Text = "Edit";
                string hotkeyconverted = Key.HookKeyConvert(scr.Hotkey, false);
                scr.TotalTimeMS = Utilities.CalculateTotalScriptTimeMS(scr);

                // The cell values are passed in grid column order: hotkey, name, duration, loop
                // count and the "Play" label.
                int index = dgv.Rows.Add(hotkeyconverted, scr.Name, Utilities.DurationFromMS(scr.TotalTimeMS), scr.LoopCount.ToString(), "Play");
                DataGridViewRow row = dgv.Rows[index];
                // The `Tag` links the row back to its script for clicks, removal and reordering.
                row.Tag = scr;

                // Set hotkey cell string to ALL CAPS.
                dgv.Rows[index].Cells[AppState.DGVProjHotkeyIndex].Value =
                    dgv.Rows[index].Cells[AppState.DGVProjHotkeyIndex].Value.ToString().ToUpper();
            }

            // Adding the rows selects row 0, so the selection is cleared after them. The previous
            // selection is restored only when that index still exists; after a removal it can
            // point to a different script or be skipped.
            dataGridViewProject.ClearSelection();
            if (AppState.DGVSELECTEDINDEX > -1 && AppState.DGVSELECTEDINDEX < dataGridViewProject.Rows.Count)
            {
                dataGridViewProject.Rows[AppState.DGVSELECTEDINDEX].Selected = true;
            }
        }

        /// <summary>
        /// A right click on the panel or its title closes it without confirming, so the typed value
        /// is dropped.
        /// </summary>
        private void panelCellEdit_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                panelCellEdit.Visible = false;
            }
        }

        private void labelCellEditTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                panelCellEdit.Visible = false;
            }
        }

        private void newScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = AppState.TabKeyScript;
        }

        /// <summary>
        /// Starts `Au3Info.exe` from the application's base directory. A missing file or a failed
        /// start is reported on the console instead of being thrown.
        /// </summary>
        private void au3KeyConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                string programPath = AppDomain.CurrentDomain.BaseDirectory + "\\Au3Info.exe";
                if(!System.IO.File.Exists(programPath))
                {
                    ConsoleATA.WriteLine("Unable to start " + programPath + ". No such file.");
                    return;
                }

                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo();
                processInfo.FileName = programPath;
                process.StartInfo = processInfo;
                process.Start();
            }
            catch(Exception ex)
            {
                ConsoleATA.WriteLine("Unable to start Au3Info.exe. " + ex.Message);
            }
        }

        #region ScriptButtons

        /// <summary>
        /// The same button starts the current script when idle. During playback it passes
        /// `PlayingScript`, which can differ from `CurrentScript`, to the pause/resume handler.
        /// </summary>
        private void buttonScriptPlay_Click(object sender, EventArgs e)
        {
            if (!AppState.PlayerIsPlaying)
            {
                ScriptMethod(AppState.CurrentScript, AppState.MethodPlayStart);
            }
            else
            {
                PlayPauseUpdate(AppState.PlayingScript);
            }
        }

        private void buttonScriptImport_Click(object sender, EventArgs e)
        {
            OpenProjectOrScript(AppState.TypeFileScript, null, AppState.CurrentScript);
        }

        /// <summary>
        /// Any edit of the code box only raises `ScriptCodeChanged`; other code decides what to do
        /// with that flag.
        /// </summary>
        private void textBoxScriptCode_TextChanged(object sender, EventArgs e)
        {
            AppState.ScriptCodeChanged = true;
        }

        #endregion

        #region scriptRecordSettings
        /// <summary>
        /// Each record and play option is written to `settings.xml` as soon as its box changes,
        /// without reloading the form.
        /// </summary>
        private void checkBoxcheckBoxRecordKeystrokes_CheckedChanged_1(object sender, EventArgs e)
        {
            AppState.MainSettings.RecordKeystrokes = checkBoxRecordKeystrokes.Checked;
            SaveSettings(false);
        }

        private void checkBoxRecordMouseActivity_CheckedChanged_1(object sender, EventArgs e)
        {
            AppState.MainSettings.RecordMouseActivity = checkBoxRecordMouseActivity.Checked;
            SaveSettings(false);
        }

        private void checkBoxPlayKeystrokes_CheckedChanged(object sender, EventArgs e)
        {
            AppState.MainSettings.PlayKeyActivity = checkBoxPlayKeystrokes.Checked;
            SaveSettings(false);
        }

        private void checkBoxPlayMouseActivity_CheckedChanged(object sender, EventArgs e)
        {
            AppState.MainSettings.PlayMouseActivity = checkBoxPlayMouseActivity.Checked;
            SaveSettings(false);
        }

        #endregion

        /// <summary>
        /// The status label is aligned to the right edge again once a resize ends, because the
        /// form's width may have changed.
        /// </summary>
        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            Utilities.AlignRightControl(labelTopStatus, Forms.FormMain, labelTopStatus.Location, 0);
            this.Refresh();
        }

        /// <summary>
        /// Passes the script's full path to `Process.Start` as the file name and gives no other
        /// start options.
        /// </summary>
        private void buttonScriptExternalEdit_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentScript != null)
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = new System.Diagnostics.ProcessStartInfo() { FileName = AppState.CurrentScript.FullPath };
                process.Start();
            }
            else
            {
                ConsoleATA.WriteLine("Can't Edit Script. None selected.");
            }
        }

        /// <summary>
        /// The console input acts on Enter only and compares commands without regard to case. The
        /// box is cleared after any Enter, including input that matches no command.
        /// </summary>
        private void textBoxInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            string sub = textBoxInput.Text;
            if (e.KeyChar == '\r')
            {
                if (sub.ToUpper() == "HELP")
                {
                    ConsoleATA.WriteLine("@Console input/output is not finished yet." + NewLine +
                        "List of available commands:" + NewLine +
                        "help - shows this output." + NewLine +
                        "quit - exits application.");
                }

                else if (sub.ToUpper() == "QUIT")
                {
                    Close();
                }

                textBoxInput.Clear();
            }
        }

        /// <summary>
        /// Both folder buttons pass the script's `Filepath`; they differ only in the second
        /// argument to `OpenFileOrFolder`.
        /// </summary>
        private void OpenScriptFolder_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentScript != null)
            {
                OpenFileOrFolder(AppState.CurrentScript.Filepath, true);
            }
            else
            {
                ConsoleATA.WriteLine("No script is selected.");
            }
        }

        private void buttonScriptInfoOpenFolder2_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentScript != null)
            {
                OpenFileOrFolder(AppState.CurrentScript.Filepath, false);
            }
            else
            {
                ConsoleATA.WriteLine("Can't open folder. No script selected.");
            }
        }

        private void buttonScriptPause_Click(object sender, EventArgs e)
        {
            PlayPauseUpdate(AppState.PlayingScript);
        }

        #region settingsTab

        /// <summary>
        /// The settings page is reached by the fixed tab index 2, so reordering the tabs changes
        /// which page this item opens.
        /// </summary>
        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 2;
        }

        /// <summary>
        /// Visibility is applied here directly because `SaveSettings(false)` does not refresh the
        /// form.
        /// </summary>
        private void checkBoxShowConsole_CheckedChanged(object sender, EventArgs e)
        {
            AppState.MainSettings.ShowConsole = checkBoxShowConsole.Checked;
            textBoxMain.Visible = AppState.MainSettings.ShowConsole;
            textBoxInput.Visible = AppState.MainSettings.ShowConsole;

            SaveSettings(false);
        }
        #endregion

        /// <summary>
        /// The about page is reached by the fixed tab index 4.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 4;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The user is asked about saving only when a project with scripts is open. Yes saves and
        /// lets the form close, No closes without saving, and Cancel keeps the form open.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ProjectExists() && AppState.CurrentProject.Scripts.Count > 0)
            {
                DialogResult result = MessageBox.Show("Scripts exist within the Project. Would you like to save before exiting? ", "Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Yes:
                        SaveProjectOrScript(AppState.TypeFileProject, true, null, false);
                        break;

                    case DialogResult.No:

                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }

            // The hooks are stopped only when the form really closes, so global hotkeys keep
            // working after a Cancel.
            if (!e.Cancel)
            {
                keyboardHook.Stop();
                mouseHook.Stop();
            }
        }

        private void buttonExternalEdit1_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentScript != null)
            {
                OpenFileOrFolder(AppState.CurrentScript.FullPath, false);
            }
            else
            {
                ConsoleATA.WriteLine("Can't edit script. None selected.");
            }
        }

        private void FormMain_MaximumSizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Enables the per-project options and loads their values from the current project.
        /// Assigning `Checked` raises the handlers below when the value changes, and those handlers
        /// write the same value back to the project. The auto-save timer also starts here.
        /// </summary>
        void EnableProjectOptions()
        {
            checkBoxAutoSaveProj.Enabled = true;
            checkBoxMinOnPlay.Enabled = true;
            checkBoxMinOnRec.Enabled = true;
            checkBoxAutoSaveProj.Checked = AppState.CurrentProject.AutoSave;
            checkBoxMinOnPlay.Checked = AppState.CurrentProject.MinOnPlay;
            checkBoxMinOnRec.Checked = AppState.CurrentProject.MinOnRecord;
            buttonOpenProjectFolder.Enabled = true;
            timerAutoSave.Enabled = true;
        }

        /// <summary>
        /// These three handlers change the project only while one exists, so a toggle before any
        /// project is open is not stored anywhere.
        /// </summary>
        private void checkBoxMinOnPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (ProjectExists())
            {
                AppState.CurrentProject.MinOnPlay = ((CheckBox)sender).Checked;
            }
        }

        private void checkBoxMinOnRec_CheckedChanged(object sender, EventArgs e)
        {
            if (ProjectExists())
            {
                AppState.CurrentProject.MinOnRecord = ((CheckBox)sender).Checked;
            }
        }

        private void checkBoxAutoSaveProj_CheckedChanged(object sender, EventArgs e)
        {
            if (ProjectExists())
            {
                AppState.CurrentProject.AutoSave = ((CheckBox)sender).Checked;
            }
        }

        /// <summary>
        /// Auto-save is skipped while playback or recording is running or paused, so a save never
        /// happens during either activity.
        /// </summary>
        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
            if (ProjectExists() && AppState.CurrentProject.AutoSave
                && !AppState.PlayerIsPlaying && !AppState.PlayerIsPaused
                && !AppState.RecordIsRecording && !AppState.RecordIsPaused)
            {
                SaveProjectOrScript(AppState.TypeFileProject, false, null, false);
            }
        }
        #region script Code

        private void saveScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentScript != null)
            {
                SaveProjectOrScript(AppState.TypeFileScript, true, AppState.CurrentScript, true);
            }
        }

        /// <summary>
        /// "Save selected script as" is enabled only while a script is selected; this is checked
        /// each time the File menu opens.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            saveScriptToolStripMenuItemSaveSelectedScriptAs.Enabled = AppState.CurrentScript != null;
        }
        #endregion
        #region script Edit Tab

        private void buttonScriptMoveUp_Click(object sender, EventArgs e)
        {
            MoveScriptRowIndex(true);
        }

        private void buttonScriptMoveDown_Click(object sender, EventArgs e)
        {
            MoveScriptRowIndex(false);
        }

        /// <summary>
        /// Exchanges two list items in place. Indexes outside the list make the list indexer throw.
        /// </summary>
        public static void Swap<T>(IList<T> list, int indexA, int indexB)
        {
            T tmp = list[indexA];
            list[indexA] = list[indexB];
            list[indexB] = tmp;
        }

        /// <summary>
        /// Moves the selected script one place in `CurrentProject.Scripts` and rebuilds the grid.
        /// It relies on row index and list index being the same. For example, moving the row at 2
        /// up swaps items 2 and 1, and after the rebuild `FindIndex` returns 1, which becomes the
        /// selected row and `DGVSELECTEDINDEX`. At the top or bottom edge there is no swap, but the
        /// row is still selected again.
        /// </summary>
        void MoveScriptRowIndex(bool up)
        {
            if (ProjectExists() && AppState.CurrentProject.Scripts.Count > 1)
            {
                DataGridView dgv = dataGridViewProject;
                if (dgv.Rows.Count > 1 && dgv.SelectedRows.Count > 0)
                {
                    // updating project order of scripts
                    DataGridViewRow dgvr = dgv.SelectedRows[0];
                    Script script = (Script)dgvr.Tag;
                    if (script != null)
                    {
                        if (up && dgvr.Index > 0)
                        {
                            Swap(AppState.CurrentProject.Scripts, dgvr.Index, dgvr.Index - 1);
                            UpdateProjectDGV();
                        }
                        else if (!up && dgvr.Index < AppState.CurrentProject.Scripts.Count - 1)
                        {
                            Swap(AppState.CurrentProject.Scripts, dgvr.Index, dgvr.Index + 1);
                            UpdateProjectDGV();
                        }

                        // re-select the project row

                        // The rebuilt grid reselected the old index: the moved row is the only selection.
                        int index = AppState.CurrentProject.Scripts.FindIndex(x => x.UID == script.UID);
                        AppState.DGVSELECTEDINDEX = index;
                        dataGridViewProject.ClearSelection();
                        dataGridViewProject.Rows[index].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the countdown between 0 and 10 seconds. Text that fails `IsInt`, or a number
        /// outside that range, is replaced with "3", and setting `Text` raises this handler again,
        /// which then saves 3. For example, "12" becomes "3" and is saved as 3, while "7" is saved
        /// as 7.
        /// </summary>
        private void textBoxRecordCountdown_TextChanged(object sender, EventArgs e)
        {
            string str = textBoxRecordCountdown.Text;
            if (!Utilities.IsInt(str))
            {
                textBoxRecordCountdown.Text = "3";
                return;
            }
            else if (Utilities.IsInt(str))
            {
                int val = int.Parse(str);
                if (val > 10 || val < 0)
                {
                    textBoxRecordCountdown.Text = "3";
                    return;
                }
                else
                {
                    AppState.MainSettings.RecordCountdownSeconds = val;
                    SaveSettings(false);
                }
            }
        }

        #endregion

        private void FormMain_Resize(object sender, EventArgs e)
        {
        }

        private void buttonSuspendHotkeys_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These paint handlers draw a fixed white title at (6, 6) in the form's font on their
        /// panel.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Project", Font, Brushes.White, 6, 6);
        }

        /// <summary>
        /// Toggles the global hotkey suspension flag. The menu text names the action that the next
        /// click will perform.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AppState.SuspendAllHotkeys = !AppState.SuspendAllHotkeys;
            if (AppState.SuspendAllHotkeys)
            {
                toolStripMenuItem1.Text = "[Unsuspend Hotkeys]";
                ConsoleATA.WriteLine("All project Hotkeys will be ignored.");
            }
            else
            {
                toolStripMenuItem1.Text = "[Suspend Hotkeys]";
                ConsoleATA.WriteLine("All project Hotkeys will now work.");
            }
        }

        private void panelRecord_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Record", Font, Brushes.White, 6, 6);
        }

        private void panelPlay_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Play", Font, Brushes.White, 6, 6);
        }

        private void panelSelectedScript2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Selected Script", Font, Brushes.White, 6, 6);
        }

        private void panelGlobalKeybinds_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Global Hotkeys", Font, Brushes.White, 6, 6);
        }

        private void panelGeneralSettings_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("General Settings", Font, Brushes.White, 6, 6);
        }
        /// <summary>
        /// Draws column titles at fixed x positions in the same order as the grid's columns
        /// (hotkey, name, duration, loops, play). They must be moved by hand if the grid's column
        /// widths change.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Hotkey", Font, Brushes.White, 2, 2);
            e.Graphics.DrawString("Name", Font, Brushes.White, 64, 2);
            e.Graphics.DrawString("Duration", Font, Brushes.White, 184, 2);
            e.Graphics.DrawString("Loops", Font, Brushes.White, 264, 2);
            e.Graphics.DrawString("Play", Font, Brushes.White, 324, 2);
        }

        private void panelSelectedScript1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// On entering a cell of a script row, all tooltips of `toolTipDgv` are removed. Header
        /// cells and rows without a script tag leave them as they are.
        /// </summary>
        private void dataGridViewProject_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = dataGridViewProject;
            if (dgv.Rows.Count > 0)
            {
                int col = e.ColumnIndex, row = e.RowIndex;
                if (col > -1 && col < dgv.Columns.Count && row > -1 && row < dgv.Rows.Count)
                {
                    DataGridViewRow dgvr = dgv.Rows[row];
                    DataGridViewCell cell = dgv.Rows[row].Cells[col];
                    if (cell != null)
                    {
                        object tag = dgvr.Tag;
                        if(tag != null && tag.GetType() == typeof(Script))
                        {
                            toolTipDgv.RemoveAll();
                            Script rowScript = (Script)tag;
                            Script actual = AppState.CurrentProject.Scripts.Find(x => x.UID == rowScript.UID);
                            if (actual != null && cell.ColumnIndex == AppState.DGVProjNameIndex)
                            {
                            }
                            else if (actual != null && cell.ColumnIndex == AppState.DGVProjLoopCount && rowScript.LoopCount == 1)
                            {
                            }
                            else if (actual != null && cell.ColumnIndex == AppState.DGVProjHotkeyIndex)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaving a grid cell hides the tooltip shown for the form itself.
        /// </summary>
        private void dataGridViewProject_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            toolTipDgv.Hide(this);
        }

        private void labelTopStatus_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stop is sent only during playback, and it is sent for `CurrentScript`.
        /// </summary>
        private void buttonScriptStop_Click_1(object sender, EventArgs e)
        {
            if (AppState.PlayerIsPlaying)
            {
                ScriptMethod(AppState.CurrentScript, AppState.MethodPlayStop);
            }
        }

        /// <summary>
        /// The title names the current script, or shows "[None]" when there is no script.
        /// </summary>
        private void panelAutoitConvert_Paint_1(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("Convert to AutoIt" + (ScriptExists() ? " - " + AppState.CurrentScript.Name : " - [None]"), Font, Brushes.White, 6, 6);
        }

        /// <summary>
        /// Clear and Copy do nothing while no script exists. Clear puts back the placeholder text,
        /// and Copy places the converted text on the clipboard and reports it on the console.
        /// </summary>
        private void buttonAutoitClear_Click(object sender, EventArgs e)
        {
            if (ScriptExists())
            {
                textBoxAutoItConvert.Text = "[Click Convert For AuoIt Code]";
            }
        }

        private void buttonAutoitCopy_Click(object sender, EventArgs e)
        {
            if (ScriptExists())
            {
                Clipboard.SetText(textBoxAutoItConvert.Text);
                ConsoleATA.WriteLine("Script's [" + AppState.CurrentScript.Name + "] code has been coppied to user's clipboard.");
            }
        }
    }
}
