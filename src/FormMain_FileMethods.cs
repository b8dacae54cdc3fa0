/*
 * Creates, opens, saves and exports projects and scripts for the main form, and loads and saves
 * the settings file. Projects are stored as XML through XmlSerializer, and scripts are stored as
 * raw text whose first line may carry a '#'-separated header. Every path funnels into
 * AppState.CurrentProject and AppState.MainSettings, then refreshes the UI through
 * SetTopStatusLabel, UpdateProjectDGV and similar calls. Each successful save or open remembers
 * the folder it used as the next dialog start directory and persists it with SaveSettings(false).
 * Errors are mostly caught and written to ConsoleATA rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obviren
{
    public partial class FormMain : Form
    {
        private void NewProject()
        {
            // Only forwards to CreateNewProject; AskSaveProject, SaveProjectOrScript and
            // OpenProjectOrScript all start new projects through this call.
            CreateNewProject();
        }

        /// <summary>
        /// Create a new Project.
        /// </summary>
        private void CreateNewProject()
        {
            // The current project is replaced with an empty Project right away, before the real
            // one built below is installed by UpdateProjectInfo.
            AppState.CurrentProject = new Project();

            /* Convinence */
            string newFileName = Utilities.RandomATAProjectFilename();
            // Keeps only the text before the first '.', so a name such as "x.y.ATA" yields "x";
            // this becomes the project name passed to Project.New.
            string newFileName_Sep = newFileName.Split('.')[0];
            // New projects are always placed in the application's base directory, not in the
            // remembered project folder from settings.
            string filePath = AppDomain.CurrentDomain.BaseDirectory;
            string fullFilePath = Path.Combine(filePath, newFileName);

            /* Project Overrides */
            Project newProject = Project.New(newFileName_Sep, newFileName, filePath, fullFilePath);
            // Starts the project with an empty script list, so later Count and Add calls on
            // Scripts have a list to work on.
            newProject.Scripts = new List<Script>();

            // Creates the project file on disk as an empty file, or truncates an existing one, and
            // closes the handle at once so later writers can open it.
            File.Create(newProject.Fullpath).Close();

            // The steps run in this order: install the project, show its name in the status label,
            // rebuild the grid from its scripts, then enable project menu options.
            UpdateProjectInfo(newProject);
            SetTopStatusLabel();
            UpdateProjectDGV();
            EnableProjectOptions();
        }

        /// <summary>
        /// Update Project Info.
        /// </summary>
        /// <param name="proj"></param>
        private void UpdateProjectInfo(Project proj)
        {
            try
            {
                // A null project is ignored silently: nothing is logged and the current project
                // stays as it was.
                if (proj != null)
                {
                    // The work runs through Invoke on the main form, so the button and AppState
                    // change on the UI thread even when this is called from elsewhere; an
                    // exception inside the delegate comes back through Invoke and lands in the
                    // catch below.
                    Action action = delegate
                    {
                        new FileInfo(proj.Fullpath);
                        ConsoleATA.WriteLine("Project Loaded: " + proj.Fullpath + " Scripts: " + proj.Scripts.Count + ".");
                        buttonOpenProjectFolder.Enabled = true;
                        // AppState.CurrentProject is only swapped here, after the log line, so if
                        // reading proj.Scripts.Count throws, the previous project stays current.
                        AppState.CurrentProject = proj;
                    };
                    Forms.FormMain.Invoke(action);
                }
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Unable to create new Project. " + ex.ToString());
            }
        }

        /// <summary>
        /// Add a script to the Project DGV.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="script"></param>
        private void AddScriptToProjectDGV(Project project, Script script)
        {
            // The script goes into AppState.CurrentProject while IDs are rebuilt on the project
            // argument; the caller in this file passes the current project, so both refer to the
            // same list.
            AppState.CurrentProject.Scripts.Add(script);
            // IDs are regenerated after the add so the new script gets one before the grid is
            // rebuilt from the list.
            Utilities.CreateScriptIDs(project);
            UpdateProjectDGV();
            UpdateScriptInfo(project, script);
        }

        private void UpdateScriptInfo(Project proj, Script script)
        {
            try
            {
                // FileInfo is built from the script's full path only to read its last write time
                // for the log line.
                FileInfo fileInfo = new FileInfo(script.FullPath);
                SetTopStatusLabel();
                ConsoleATA.WriteLine("Script Loaded: " + script.Filename + "totalPlayRuntime: " + Utilities.MStoMinutesAndSeconds(script.TotalTimeMS) + " .. Last modified: " + fileInfo.LastWriteTime.ToString() + ".");
                // Loading a script enables the Open Project Folder button, just as loading a
                // project does.
                buttonOpenProjectFolder.Enabled = true;
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Unable to create new Script. " + ex.ToString());
            }
        }

        /// <summary>
        /// Updates ProjectDGV and usually AddDGVProjectRows.
        /// </summary>
        private void UpdateProjectDGV()
        {
            try
            {
                Action action = delegate
                {
                    // The grid is fully rebuilt each time: all rows are cleared and then re-added
                    // from the current project, so no per-row update is needed after adding or
                    // loading.
                    dataGridViewProject.Rows.Clear();
                    AddDGVProjectRows();
                };
                Forms.FormMain.Invoke(action);
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Project Scripts UI failed to display scripts. " + ex.ToString());
            }
        }

        /// <summary>
        /// Asks whether to save before creating a new project.
        /// </summary>
        /// <param name="project"></param>
        private void AskSaveProject(Project project)
        {
            // Three outcomes: Yes saves the current project to its existing path and then starts a
            // new one, No discards and starts a new one, and Cancel keeps the open project
            // untouched.
            DialogResult dr = MessageBox.Show("A Project is currently open.  Would you like to save before creating a new one?", "New Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                // The save runs with As set to false, so no dialog appears and the project is
                // written over its current Fullpath before the new project replaces it.
                SaveProjectOrScript(AppState.TypeFileProject, false, null, true);
                NewProject();
            }
            else if (dr == DialogResult.No)
            {
                NewProject();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Saves a Project (name specified in project param) to .ATA format.
        /// </summary>
        /// <param name="project"></param>
        public void SaveProjectOrScript(string type, bool As, Script script, bool writeConsole)
        {
            // With no project open, nothing is saved in any branch: Yes only creates a new
            // project, No shows a short message, and Cancel returns.
            if (AppState.CurrentProject == null)
            {
                DialogResult dr = MessageBox.Show("There's no project open. Create a new one?", "Wait Please", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                bool showError = false;

                if (dr == DialogResult.Yes)
                {
                    NewProject();
                }
                else if (dr == DialogResult.No)
                {
                    showError = true;
                }
                else
                {
                    return;
                }

                if (showError)
                {
                    System.Windows.Forms.MessageBox.Show("Ok. No problem.");
                    return;
                }
            }
            else
            {
                // With As set, SaveDialogue lets the user pick the destination; otherwise the file
                // goes back to the path already stored on the project or script.
                if (As)
                {
                    SaveDialogue(type, AppState.CurrentProject, script);
                }
                else
                {
                    string saveFileName = "";

                    // The path is picked by type: a project uses its Fullpath and a script uses
                    // its FullPath, which requires script to be non-null for the script type. Any
                    // other type leaves the path empty and takes the failure branch.
                    if (type == AppState.TypeFileProject)
                        saveFileName = AppState.CurrentProject.Fullpath;
                    else if (type == AppState.TypeFileScript)
                        saveFileName = script.FullPath;

                    if (saveFileName != "")
                    {
                        // The target is created or truncated before SaveFile writes it; SaveFile
                        // then opens it again with a non-appending StreamWriter.
                        File.Create(saveFileName).Close();

                        if (type == AppState.TypeFileScript)
                            SaveFile(type, saveFileName, script.Filepath, script.Filename, AppState.CurrentProject, script, writeConsole);
                        else if (type == AppState.TypeFileProject)
                            SaveFile(type, saveFileName, AppState.CurrentProject.Filepath, AppState.CurrentProject.Filename, AppState.CurrentProject, null, writeConsole);
                    }
                    else
                    {
                        ConsoleATA.WriteLine("Failed to save. No filepath.");
                    }
                }
            }
        }

        /// <summary>
        /// Saves as.. for Project or Script.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="script"></param>
        private void SaveDialogue(string type, Project project, Script script)
        {
            // The dialog's filter and start folder depend on type, and the start folder comes from
            // the folder remembered in settings for that kind of file.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            if (type == AppState.TypeFileProject)
            {
                saveFileDialog1.Filter = "ATA Project files (*" + AppState.DefaultProjectExtension + ")|*" + AppState.DefaultProjectExtension + "|All files (*.*)|*.*";
                saveFileDialog1.InitialDirectory = AppState.MainSettings.CurrentProjectDir;
            }
            else if (type == AppState.TypeFileScript)
            {
                saveFileDialog1.Filter = "ATA Script files (*" + AppState.DefaultScriptExtension + ")|*" + AppState.DefaultScriptExtension + "|All files (*.*)|*.*";
                saveFileDialog1.InitialDirectory = AppState.MainSettings.CurrentScriptDir;
            }

            // FilterIndex is 1-based, so 1 preselects the ATA filter rather than "All files".
            saveFileDialog1.FilterIndex = 1;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fullpath = saveFileDialog1.FileName;
                // Splits the chosen path into folder and file name: "C:\a\b.ATA" gives fname
                // "b.ATA" and path "C:\a\", always with a trailing separator.
                string separator = Path.DirectorySeparatorChar.ToString();
                List<string> parts = SplitString(fullpath, separator);
                string fname = parts[parts.Count() - 1];
                parts.RemoveAt(parts.Count() - 1);
                string path = String.Join(separator, parts.ToArray()) + separator;

                // Save As always passes writeConsole as true, so script exports from the dialog
                // are always logged.
                File.Create(fullpath).Close();
                SaveFile(type, fullpath, path, fname, project, script, true);
            }
        }

        //
        // File > Load
        //
        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a project file through the shared dialog routine; no project or script is
            // passed in.
            OpenProjectOrScript(AppState.TypeFileProject, null, null);
        }

        //
        // File > Load
        //
        private void openScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a script file; OpenProjectOrScript requires a current project to add it to.
            OpenProjectOrScript(AppState.TypeFileScript, null, null);
        }

        /// <summary>
        /// Load a Project or Script (.txt) into the SaveProjectOrScript format.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="project"></param>
        /// <param name="script"></param>
        private void OpenProjectOrScript(string type, Project project, Script script)
        {
            // A script must belong to a project. If none is open, Yes creates one but still
            // returns without showing the open dialog, so the user has to choose Open Script
            // again.
            if (type == AppState.TypeFileScript && AppState.CurrentProject == null)
            {
                DialogResult dr = MessageBox.Show("No Project exists.  Create a new one?", "Wait.", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                bool showError = false;

                if (dr == DialogResult.Yes)
                {
                    NewProject();
                }
                else if (dr == DialogResult.No)
                {
                    showError = true;
                }
                else
                {
                    return;
                }

                if (showError)
                {
                    System.Windows.Forms.MessageBox.Show("Ok. No problem.");
                }

                return;
            }

            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (type == AppState.TypeFileProject)
            {
                openFileDialog1.Filter = "ATA Project files (*" + AppState.DefaultProjectExtension + ")|*" + AppState.DefaultProjectExtension + "|All files (*.*)|*.*";
                openFileDialog1.InitialDirectory = AppState.MainSettings.CurrentProjectDir;
            }
            else if (type == AppState.TypeFileScript)
            {
                openFileDialog1.Filter = "ATA Script files (*" + AppState.DefaultScriptExtension + ")|*" + AppState.DefaultScriptExtension + "|All files (*.*)|*.*";
                openFileDialog1.InitialDirectory = AppState.MainSettings.CurrentScriptDir;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The stream from OpenFile is used only as a check that the chosen file opens;
                    // the contents are read again below through a StreamReader on the path, and
                    // the using statement disposes the stream.
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        using (myStream)
                        {
                            string path = openFileDialog1.FileName;

                            if (type == AppState.TypeFileScript)
                            {
                                using (TextReader textReader = new StreamReader(path))
                                {
                                    string fname = new FileInfo(path).Name;
                                    // The script starts with the placeholder name "tempName",
                                    // which stays unless the header line below supplies a name.
                                    Script scriptNew = Script.New(AppState.CurrentProject.Fullpath, "tempName", Path.GetDirectoryName(path), fname, path);
                                    scriptNew.CodeTxt = textReader.ReadToEnd();

                                    // Splitting on both Environment.NewLine and "\n" handles files
                                    // with either CRLF or LF line endings.
                                    var splitted = scriptNew.CodeTxt.Split(new[] { Environment.NewLine, "\n" }, StringSplitOptions.None);
                                    var scriptToList = splitted.ToList();

                                    // The header is only read when the text has at least one line
                                    // break; a single-line file keeps the placeholder name and the
                                    // defaults from Script.New.
                                    if (scriptToList.Count() > 1)
                                    {
                                        if (scriptToList[0].Length > 1 && scriptToList[0][0] == '#')
                                        {
                                            // A header "#Name#F5#3" splits into "", "Name", "F5",
                                            // "3". Removing the leading empty entry leaves Name =
                                            // "Name", Hotkey = "F5" and loop text "3".
                                            var cnameHotkeyLoops = scriptToList[0].Split('#').ToList();

                                            if (cnameHotkeyLoops[0] == "")
                                                cnameHotkeyLoops.Remove("");

                                            scriptNew.Name = cnameHotkeyLoops[0];
                                            scriptNew.Hotkey = cnameHotkeyLoops[1];

                                            // An empty loop value, or one that
                                            // Utilities.IsIntOverNegative rejects, falls back to a
                                            // loop count of 1.
                                            if (cnameHotkeyLoops[2] == "" || !Utilities.IsIntOverNegative(cnameHotkeyLoops[2]))
                                            {
                                                scriptNew.LoopCount = 1;
                                            }
                                            else if (Utilities.IsIntOverNegative(cnameHotkeyLoops[2]))
                                            {
                                                int cltemp = int.Parse(cnameHotkeyLoops[2]);

                                                // The parsed count is clamped to 1..999999:
                                                // "2000000" becomes 999999 and "0" becomes 1.
                                                if (cltemp > 999999)
                                                    cltemp = 999999;
                                                else if (cltemp < 1)
                                                    cltemp = 1;

                                                scriptNew.LoopCount = cltemp;
                                            }
                                        }
                                    }

                                    // Adding the script also regenerates IDs and rebuilds the
                                    // grid, and then it becomes the selected script.
                                    AddScriptToProjectDGV(AppState.CurrentProject, scriptNew);
                                    UpdateSelectedScript(scriptNew);

                                    // The script's folder with a trailing separator is remembered
                                    // as the next start directory for the dialog and saved to
                                    // settings.
                                    string separator = Path.DirectorySeparatorChar.ToString();
                                    List<string> directory = SplitString(path, separator);
                                    directory.RemoveAt(directory.Count() - 1);
                                    string dir = String.Join(separator, directory.ToArray()) + separator;
                                    AppState.MainSettings.CurrentScriptDir = dir;
                                    SaveSettings(false);
                                }
                            }
                            else if (type == AppState.TypeFileProject)
                            {
                                // Project files are handed to XMLLoadFile, which replaces the
                                // current project and refreshes the UI.
                                XMLLoadFile(type, path);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading or parsing is reported in a message box, and the
                    // current project keeps whatever changes were made before the failure.
                    System.Windows.Forms.MessageBox.Show("debug: error: ex output:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens a folder
        /// </summary>
        /// <param name="path"></param>
        /// <param name="scriptOpenDir"></param>
        private void OpenFileOrFolder(string path, bool scriptOpenDir)
        {
            try
            {
                // Starts a process with the path as its file name so the folder or file opens
                // outside the application.
                Process process1 = new Process();
                ProcessStartInfo info1 = new ProcessStartInfo();
                info1.FileName = path;
                process1.StartInfo = info1;
                process1.Start();
            }
            catch (Exception)
            {
                // Failures are swallowed. A console message is written only when scriptOpenDir is
                // true, and the project-folder button passes false, so its failures here stay
                // silent.
                if (scriptOpenDir)
                {
                    ConsoleATA.WriteLine("Can't open folder. The script exists in the project as data, but not as a file in the attributed folder.  To keep this script as a file, you can always export a project script using \"Save Script As..\"");
                }
            }
        }

        /// <summary>
        /// Open the Current Project's directory.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpenProjectFolder_Click(object sender, EventArgs e)
        {
            if (AppState.CurrentProject == null)
            {
                System.Windows.Forms.MessageBox.Show("No project exists yet."); return;
            }

            // The folder is checked first so a project whose Filepath does not exist gets a
            // console message instead of a failed process start.
            if (Directory.Exists(AppState.CurrentProject.Filepath))
            {
                OpenFileOrFolder(AppState.CurrentProject.Filepath, false);
            }
            else
            {
                ConsoleATA.WriteLine("Failed to open Project Directory.  The project exists, but it's not assosciated with a directory (not saved?).");
            }
        }

        /// <summary>
        /// Save the settings file.
        /// </summary>
        /// <param name="fullpath"></param>
        /// <returns></returns>
        public bool XMLSaveSettings(string fullpath)
        {
            try
            {
                // The whole AppState.MainSettings object is serialized. StreamWriter with append
                // set to false replaces any existing file content, and false is returned with a
                // log line on any error.
                XmlSerializer serializer = new XmlSerializer(typeof(Settings));

                using (TextWriter writer = new StreamWriter(fullpath, false)) // this one overwrites..
                {
                    serializer.Serialize(writer, AppState.MainSettings);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Error saving settings file.. " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Load a settings from filepath.
        /// </summary>
        /// <param name="fullpath"></param>
        public bool XMLLoadSettings(string fullpath)
        {
            // A missing file returns false without creating it, and so does a file that fails
            // to deserialize.
            if (!File.Exists(fullpath)) return false;

            try
            {
                // The file is opened read-only, and the deserialized Settings replaces
                // AppState.MainSettings as a whole rather than being merged into it.
                using (FileStream stream = new FileStream(fullpath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Settings));

                    using (StreamReader sr = new StreamReader(stream))
                    {
                        // If deserialization throws, this assignment never happens, so the
                        // previous settings stay in place and the method returns false.
                        AppState.MainSettings = (Settings)serializer.Deserialize(sr);
                    }

                    // The settings forms are refreshed from the new object; a failure here still
                    // returns false even though the settings were already replaced.
                    UpdateSettingsForms();
                }
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Error loading settings file.. " + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attempt to load a file: .ATA project format.
        /// </summary>
        /// <param name="fullpath"></param>
        public bool XMLLoadFile(string type, string fullpath)
        {
            try
            {
                using (var reader = new StreamReader(fullpath))
                {
                    // Only the project type is handled. For any other type the file is opened and
                    // closed without being parsed, and the method still returns true.
                    if (type == AppState.TypeFileProject)
                    {
                        var deserializer = new XmlSerializer(typeof(Project));
                        // The deserialized project replaces the current one directly, with no
                        // prompt to save the previous project.
                        AppState.CurrentProject = (Project)deserializer.Deserialize(reader);
                        FileInfo fileInfo = new FileInfo(fullpath);
                        ConsoleATA.WriteLine("Project opened: " + fullpath + " last modified: " + fileInfo.LastWriteTime.ToString());
                        string separator = Path.DirectorySeparatorChar.ToString();
                        List<string> parts = SplitString(fullpath, separator); // ie:  C:    Obviren-main    xml    blah3.ATA
                        parts.RemoveAt(parts.Count() - 1);                     // ie:  C:    Obviren-main    xml
                        string path = String.Join(separator, parts.ToArray()) + separator; // ie: C:\Obviren-main\xml
                        // The folder of the opened file becomes the next start directory for
                        // project dialogs and is written to the settings file.
                        AppState.MainSettings.CurrentProjectDir = path;
                        SaveSettings(false);
                        SetTopStatusLabel();
                        // Selection is reset before the grid is rebuilt, and the grid selection is
                        // cleared afterwards, so no script from the old project stays selected.
                        UpdateSelectedScript(null);
                        UpdateProjectDGV();
                        EnableProjectOptions();
                        dataGridViewProject.ClearSelection();
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Error opening file.." + fullpath + " .. " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Save a file: .ATA project format.
        /// </summary>
        /// <param name="fullpath"></param>
        public bool SaveFile(string type, string fullpath, string path, string fname, Project project, Script script, bool writeConsole)
        {
            try
            {
                // The Project serializer is built for both types but used only for project saves.
                var serializer = new XmlSerializer(typeof(Project));

                if (type == AppState.TypeFileProject)
                {
                    // Name and Filename both take the chosen file name, extension included, and
                    // Filepath and Fullpath are updated as well, so the in-memory project points
                    // at the location it was just saved to.
                    project.Name = fname;
                    project.Filename = fname;
                    project.Filepath = path;
                    project.Fullpath = fullpath;

                    using (TextWriter writer = new StreamWriter(fullpath, false)) // this one overwrites..
                    {
                        serializer.Serialize(writer, project);
                    }

                    // Project saves log only when AutoSave is off; the writeConsole argument is
                    // not consulted for projects.
                    if (!project.AutoSave)
                        ConsoleATA.WriteLine("Project [" + project.Filename + "] saved.");

                    AppState.MainSettings.CurrentProjectDir = path;
                    SaveSettings(false);
                }
                else if (type == AppState.TypeFileScript)
                {
                    // A script is written as raw text, not XML.
                    using (TextWriter writer = new StreamWriter(fullpath, false)) // this one overwrites..
                    {
                        // Only the script's CodeTxt is written, and the script's own path fields
                        // are left as they were even after a Save As to a new location.
                        writer.Write(script.CodeTxt);
                    }

                    if (writeConsole)
                        ConsoleATA.WriteLine("Script [" + script.Filename + "] exported and saved.");

                    // The folder just saved to becomes the next start directory for script
                    // dialogs.
                    AppState.MainSettings.CurrentScriptDir = path;
                    SaveSettings(false);
                }

                // The status label is refreshed after either kind of save, and any exception from
                // the write or the settings save is logged and reported as false.
                SetTopStatusLabel();
                return true;
            }
            catch (Exception ex)
            {
                ConsoleATA.WriteLine("Error saving file.. " + fullpath + " .. " + ex.ToString());
                return false;
            }
        }
    }
}
