/*
 * Turns the current script into AutoIt source when the convert button is clicked, one script line
 * at a time, and shows the result in a text box. Each supported command becomes one AutoIt call:
 * sleep, key down or up, mouse move, and left or right button press and release. The file also
 * holds small form event handlers: repainting on a tab switch, resetting a flag when the cell
 * editor hides, and changing the theme. It ends with the form's Dispose override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obviren
{
    public partial class FormMain : Form
    {
        #region Misc Buttons
        /// <summary>
        /// Does nothing unless ScriptExists passes. Otherwise it builds the output string by
        /// appending one line per recognised script line, then reports the line count to the
        /// console.
        /// </summary>
        private void buttonAutoitConvert_Click(object sender, EventArgs e)
        {
            if (ScriptExists())
            {
                string autoit_txt = "";
                var lines = SplitStringNewline(AppState.CurrentScript.CodeTxt);
                for (int i = 0; i < lines.Count; i++)
                {
                    // Splitting is on single spaces, so the first token is the command and the
                    // second its argument. Lines with fewer than two tokens are skipped, and
                    // unrecognised commands add nothing.
                    var cmd = lines[i].Split(' ');
                    if (cmd.Length > 1)
                    {
                        // This uses Contains, not equality, so any first token that includes SLEEP
                        // matches. The delay is written only when Utilities.IsIntOverNegative
                        // accepts it.
                        if (cmd[0].ToUpper().Contains("SLEEP") == true)
                        {
                            if (Utilities.IsIntOverNegative(cmd[1]) == true)
                            {
                                autoit_txt += "sleep(" + cmd[1] + ")" + NewLine;
                            }
                        }
                        else if (cmd[0].ToUpper() == "KEYDOWN")
                        {
                            string key = Key.HookKeyConvert(cmd[1], true);
                            // An empty result from HookKeyConvert means the key has no mapping, so
                            // the line is dropped.
                            if (key != "")
                            {
                                string key_write = "";
                                // The last character, taken to be a closing brace, is dropped and
                                // the suffix appended. The four modifiers get no space, so {SHIFT}
                                // becomes {SHIFTDOWN}, while {ENTER} would become {ENTER DOWN}.
                                if (key == "{SHIFT}" || key == "{CTRL}" || key == "{WIN}" || key == "{ALT}") {
                                    key_write = key.Remove(key.Length - 1, 1) + "DOWN}";
                                } else {
                                    key_write = key.Remove(key.Length - 1, 1) + " DOWN}";
                                }
                                autoit_txt += "send(\"" + key_write + "\")" + NewLine;
                            }
                        }
                        else if (cmd[0].ToUpper() == "KEYUP")
                        {
                            string key = Key.HookKeyConvert(cmd[1], true);
                            if (key != "")
                            {
                                string key_write = "";
                                if (key == "{SHIFT}" || key == "{CTRL}" || key == "{WIN}" || key == "{ALT}") {
                                    key_write = key.Remove(key.Length - 1, 1) + "UP}";
                                } else {
                                    key_write = key.Remove(key.Length - 1, 1) + " UP}";
                                }
                                autoit_txt += "send(\"" + key_write + "\")" + NewLine;
                            }
                        }
                        else if (cmd[0].ToUpper() == "MOUSEMOVE")
                        {
                            // Only two tokens are guaranteed at this point, so the length check
                            // guards cmd[2]. Both coordinates must pass Utilities.IsInt.
                            if (cmd.Length >= 3 && Utilities.IsInt(cmd[1]) == true && Utilities.IsInt(cmd[2]) == true)
                            {
                                string mousemove_txt = "MouseMove(" + cmd[1] + ", " + cmd[2] + ")";
                                autoit_txt += mousemove_txt + NewLine;
                            }
                        }
                        else if (cmd[0].ToUpper() == "CLICKLEFT" && cmd[1].ToUpper() == "DOWN")
                        {
                            autoit_txt += "MouseDown(\"LEFT\")" + NewLine;
                        }
                        else if (cmd[0].ToUpper() == "CLICKLEFT" && cmd[1].ToUpper() == "UP")
                        {
                            autoit_txt += "MouseUp(\"LEFT\")" + NewLine;
                        }
                        else if (cmd[0].ToUpper() == "CLICKRIGHT" && cmd[1].ToUpper() == "DOWN")
                        {
                            autoit_txt += "MouseDown(\"RIGHT\")" + NewLine;
                        }
                        else if (cmd[0].ToUpper() == "CLICKRIGHT" && cmd[1].ToUpper() == "UP")
                        {
                            autoit_txt += "MouseUp(\"Right\")" + NewLine;
                        }
                    }
                }
                // When nothing was produced, the text box keeps its previous contents.
                if (autoit_txt != "")
                {
                    textBoxAutoItConvert.Text = autoit_txt;
                    // The reported count comes from splitting the generated text again with the
                    // same helper.
                    ConsoleATA.WriteLine("Script [" + AppState.CurrentScript.Name + "] converted, " + SplitStringNewline(autoit_txt).Count + " lines of AutoIt code.");
                }
                else
                {
                    ConsoleATA.WriteLine("Script [" + AppState.CurrentScript.Name + "] converted, but there's no lines of output.");
                }
            }
        }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The AutoIt panel is only invalidated, so repainted, when the tab at
            // AppState.TabKeyTools becomes selected.
            if (tabControl1.SelectedIndex == AppState.TabKeyTools)
            {
                panelAutoitConvert.Invalidate();
            }
        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
        }

        private void panelCellEdit_VisibleChanged(object sender, EventArgs e)
        {
            if(panelCellEdit.Visible == false)
            {
                // Hiding the cell editor panel clears AppState.SettingDGVValues.
                AppState.SettingDGVValues = false;
            }
        }

        private void comboBoxThemePick_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The initDone check keeps the combo box from applying a theme while the form is still
            // loading. The name comparison skips reapplying the theme already in use.
            if(initDone == true && AppState.MainSettings.theme.Name != comboBoxThemePick.SelectedItem.ToString())
            {
                Action applyTheme = delegate ()
                {
                    Theme.ApplyTheme(comboBoxThemePick.Text);
                };
                // Invoke runs the theme change on the thread that owns the main form, and settings
                // are saved only afterwards.
                Forms.FormMain.Invoke(applyTheme);
                SaveSettings(false);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // This follows the standard designer pattern: managed components are released only on
            // an explicit dispose, then the base class finishes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
