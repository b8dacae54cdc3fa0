using Obviren.Properties;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obviren
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new FormMain());
		}
	}

	[Serializable]
	public class Settings
	{
		public Theme theme = new Theme();//theme

        public string ApplicationSettingsPathDir = AppDomain.CurrentDomain.BaseDirectory;

        public string ApplicationSettingsFileName = "settings.xml";

        public string LastDateTimeModified = "Now";

        public static string DefaultProjectDir = "";
        public static string DefaultScriptDir = "";

        public List<string> RecentProjects = new List<string>();
        public List<string> RecentScripts = new List<string>();

        //other
        public bool ShowRecordAndPlayStatusBar = true;
        public double RecordingDisplayBarOpacity = 0.5;
        //current project directory
        public string CurrentProjectDir = "";
        //current script directory
        public string CurrentScriptDir = "";

        //record and play
        public Key DefaultKeyRecord = Key.New("[", "[", "", false, false, false, false, 1, "");
        public Key DefaultKeyRecordStop = Key.New("\\", "\\", "", false, false, false, false, 1, "");
        public Key DefaultKeyRecordPause = Key.New("]", "]", "", false, false, false, false, 1, "");
        public Key DefaultKeyPlayPause = Key.New("p", "p", "", false, false, false, false, 1, "");
        public Key KeyRecord = Key.New("[", "[", "", false, false, false, false, 1, "");
        public Key KeyRecordStop = Key.New("\\", "\\", "", false, false, false, false, 1, "");
        public Key KeyRecordPause = Key.New("]", "]", "", false, false, false, false, 1, "");
        public Key KeyPlayPause = Key.New("p", "p", "", false, false, false, false, 1, "");
        public bool RecordKeystrokes = true;
        public bool RecordMouseActivity = true;
        public int RecordCountdownSeconds = 3;
        public bool PlayKeyActivity = true;
        public bool PlayMouseActivity = true;

        public bool ShowConsole = true;

    }

	[Serializable]
	public class Theme
	{
		public string Name = "Default";

		public static Theme SelectedTheme = new Theme();

		public static List<Button> AllButtons = new List<Button>();
		public static List<Panel> AllPanels = new List<Panel>();
		public static List<CheckBox> AllCheckBoxes = new List<CheckBox>();
		public static List<Label> AllLabels = new List<Label>();
		public static List<TextBox> AllTextBoxes = new List<TextBox>();

		public static Theme Default = null;
		public static Theme Dark = new Theme
		{
			Name = "Dark",
			FormBackcolor = Color.FromArgb(45, 45, 48),
			FormForecolor = Color.FromArgb(224, 224, 224),
			PanelBackcolor = Color.FromArgb(45, 45, 48),
			PanelForecolor = Color.FromArgb(224, 224, 224),
			ButtonBackColor = Color.FromArgb(32, 32, 32),
			ButtonForecolor = Color.FromArgb(224, 224, 224),
			TextboxBackcolor = Color.FromArgb(32, 32, 32),
			TextboxForecolor = Color.FromArgb(224, 224, 224),
			TabPageBackcolor = Color.FromArgb(35, 36, 38),
			TabPageForecolor = Color.FromArgb(224, 224, 224),
			CellBackcolor = Color.FromArgb(47, 47, 47),
			CellForecolor = Color.FromArgb(224, 224, 224),
			CellSelectedForecolor = Color.White,
			CellSelectedBackcolor = Color.FromArgb(75, 135, 160),
			ConsoleBackcolor = Color.FromArgb(32, 32, 32),
			ConsoleForecolor = Color.LightSkyBlue,
			ToolStripMenuItemBackColor = Color.FromArgb(20, 20, 20),
			LinkColor = Color.Blue
		};

		public Color FormBackcolor;
		public Color FormForecolor;

		public Color PanelBackcolor;
		public Color PanelForecolor;

		public Color ButtonBackColor;
		public Color ButtonForecolor;

		public Color TextboxBackcolor;
		public Color TextboxForecolor;

		public Color TextboxInputBackcolor;
		public Color TextboxInputForecolor;

		public Color CellBackcolor;
		public Color CellForecolor;
		public Color CellSelectedBackcolor;
		public Color CellSelectedForecolor;

		public Color TabPageBackcolor;
		public Color TabPageForecolor;

		public Color ConsoleBackcolor;
		public Color ConsoleForecolor;

		public Color ToolStripMenuItemBackColor;
		public Color ToolStripMenuItemForecolore;

		public Color LinkColor;
		public bool UseMenuOverride;

		public static void SetDefault()
		{
			FormMain formMain = Forms.FormMain;//form main
			Default = new Theme
			{
				Name = "Default",
				FormBackcolor = formMain.BackColor,
				FormForecolor = formMain.ForeColor,
				PanelBackcolor = formMain.panelPlay.BackColor,
				PanelForecolor = formMain.panelPlay.ForeColor,
				ButtonBackColor = formMain.buttonScriptPlay.BackColor,
				ButtonForecolor = formMain.buttonScriptPlay.ForeColor,
				TextboxBackcolor = formMain.textboxSelectedScriptInfo1.BackColor,
				TextboxForecolor = formMain.textboxSelectedScriptInfo1.ForeColor,
				TabPageBackcolor = formMain.tabPage1.BackColor,
				TabPageForecolor = formMain.tabPage1.ForeColor,
				CellBackcolor = formMain.dataGridViewProject.DefaultCellStyle.BackColor,
				CellForecolor = formMain.dataGridViewProject.DefaultCellStyle.ForeColor,
				CellSelectedBackcolor = formMain.dataGridViewProject.DefaultCellStyle.SelectionBackColor,
				CellSelectedForecolor = formMain.dataGridViewProject.DefaultCellStyle.SelectionForeColor,
				ConsoleBackcolor = formMain.textBoxMain.BackColor,
				ConsoleForecolor = formMain.textBoxMain.ForeColor,
				ToolStripMenuItemBackColor = Color.FromArgb(20, 20, 20),
				LinkColor = formMain.donateToolStripMenuItem.ForeColor
			};
		}

		public static void ApplyTheme(string themeName)
		{
			Theme theme = new Theme();
			if (themeName == "Dark")
			{
				theme = Theme.Dark;
			}
			else { if (themeName == "Default") { theme = Theme.Default; } else { return; } }

            AppState.MainSettings.theme = theme;
			//cache main form
			FormMain formMain = Forms.FormMain;
			formMain.BackColor = theme.FormBackcolor;
			formMain.ForeColor = theme.FormForecolor;
			formMain.textBoxInput.BackColor = theme.PanelBackcolor;
			formMain.textBoxInput.ForeColor = theme.ConsoleForecolor;
			formMain.textBoxMain.BackColor = theme.PanelBackcolor;
			formMain.textBoxMain.ForeColor = theme.ConsoleForecolor;

			formMain.donateToolStripMenuItem.ForeColor = theme.ConsoleForecolor;
			formMain.dataGridViewProject.BackgroundColor = theme.TextboxBackcolor;
			formMain.donateToolStripMenuItem.ForeColor = theme.LinkColor;

			Theme.AllButtons = new List<Button>();
			Theme.AllPanels = new List<Panel>();
			Theme.AllCheckBoxes = new List<CheckBox>();
			Theme.AllLabels = new List<Label>();
			Theme.AllTextBoxes = new List<TextBox>();

			ApplyThemeControls(formMain);
			foreach (TabPage tabPage in formMain.tabControl1.TabPages)
			{
				tabPage.BackColor = theme.TabPageBackcolor;
				tabPage.ForeColor = theme.TabPageForecolor;
				ApplyThemeControls(tabPage);
			}
			foreach (Panel panel in Theme.AllPanels.ToList())
			{
				ApplyThemeControls(panel);
			}
			foreach (Button button in Theme.AllButtons)
			{
				button.BackColor = theme.ButtonBackColor;
				button.ForeColor = theme.ButtonForecolor;
			}
			foreach (Panel panel in Theme.AllPanels)
			{
				panel.BackColor = theme.PanelBackcolor;
				panel.ForeColor = theme.PanelForecolor;
			}
			foreach (CheckBox checkBox in Theme.AllCheckBoxes)
			{
				checkBox.ForeColor = theme.PanelForecolor;
			}
			foreach (Label label in Theme.AllLabels)//labels
			{
				label.ForeColor = theme.ButtonForecolor;
			}
			foreach (TextBox textBox in Theme.AllTextBoxes)
			{
				if (textBox == formMain.textboxSelectedScriptInfo1 || textBox == formMain.textBoxSelecedScriptInfo2)
				{
					textBox.BackColor = theme.TextboxBackcolor;
					textBox.ForeColor = theme.TextboxForecolor;
				}
				else if (textBox == formMain.textBoxMain || textBox == formMain.textBoxInput)
				{
					textBox.BackColor = theme.ConsoleBackcolor;
					textBox.ForeColor = theme.ConsoleForecolor;
				}
				else
				{
					textBox.BackColor = theme.TextboxInputBackcolor;
					textBox.ForeColor = theme.TextboxInputForecolor;
				}
			}
		}

        public static void ApplyThemeControls(Control control)
        {
            foreach (Control item in control.Controls)
            {
                if (item.GetType() == typeof(Button))
                {
                    AllButtons.Add((Button)item);
                }
                else if (item.GetType() == typeof(Label))
                {
                    AllLabels.Add((Label)item);
                }
                else if (item.GetType() == typeof(CheckBox))
                {
                    AllCheckBoxes.Add((CheckBox)item);
                }
                else if (item.GetType() == typeof(Panel))
                {
                    AllPanels.Add((Panel)item);
                }
                else if (item.GetType() == typeof(TextBox))
                {
                    AllTextBoxes.Add((TextBox)item);
                }
            }
        }


	}

    [Serializable]
	public class ThemeControl
	{
		public string name = "";
		public Type type = typeof(Control);
	}

	public class Uthread
	{
		public static Uthread New(Thread _thread, bool _start = false)
		{
			return new Uthread
			{
				thread = _thread,
				Start = _start
			};
		}

		public Thread thread = new Thread(() =>
		{
		});

		public string Name = "";

		public bool Stop;

		public bool Start;
	}

    public class Utilities
    {
        public static Random random = new Random();

        /// <summary>
        /// Sets header info for a script item. Aka updates txt and saves it if bool = true...
        /// Name is absolue name of script, success if it is in project, this does not set properties for specific itesm in a list
        /// </summary>
        public static bool SetScriptHeaderAndConcatenateAndSave(Script script, string name, string hotkey, int loops = 1, bool save = true)
        {
            if (script.CodeTxt.Length <= 0) { return false; }
            Script projectScript = AppState.CurrentProject.Scripts.Find(item => item.FullPath == script.FullPath);//custom scripts
            if (projectScript != null)
            {
                if(loops > 999999) { loops = 999999; }
                if (loops < 0) { loops = 1; }
                List<string> txtList = Forms.FormMain.SplitStringNewline(script.CodeTxt);
                string headerInfo = "#" + name + "#" + hotkey + "#" + loops.ToString();
                if (txtList[0].Contains("#"))
                {
                    projectScript.CodeTxt = projectScript.CodeTxt.Remove(0, txtList[0].Length);
                    if (projectScript.CodeTxt.Length > 0 && projectScript.CodeTxt[0] == '\n')
                    {
                        projectScript.CodeTxt = projectScript.CodeTxt.Remove(0, 1);
                    }
                }
                projectScript.CodeTxt = headerInfo + Environment.NewLine + projectScript.CodeTxt;
                List<string> txtList2 = Forms.FormMain.SplitStringNewline(projectScript.CodeTxt);//refresh list
                List<string> firstList = new List<string>();

                for (int i = 0; i < txtList2.Count; i++)
                {
                    bool addAction = true;
                    string longname = txtList2[i];
                    if (longname == "" || longname.ToUpper() == "SLEEP 0") { addAction = false; }
                    //look behind
                    if (i > 0 && txtList2[i - 1].ToUpper().Contains("SLEEP "))
                    {
                        List<string> l1 = txtList2[i].Split(' ').ToList();
                        List<string> l2 = txtList2[i - 1].Split(' ').ToList();
                        if (l1.Count == 2 && l2.Count == 2 && l1[0].ToUpper() == "SLEEP" && IsIntOverNegative(l1[1]) && IsIntOverNegative(l2[1]))
                        {
                            //combine
                            int sleep1 = int.Parse(l1[1]);
                            int sleep2 = int.Parse(l2[1]);
                            txtList2[i] = "sleep " + (sleep2 + sleep1).ToString();
                            firstList.RemoveAt(firstList.Count - 1);
                        }
                    }
                    if (addAction)
                    {
                        firstList.Add(txtList2[i]);
                    }
                }
                projectScript.CodeTxt = string.Join(Environment.NewLine, firstList.ToArray());
                if (save)
                {
                    File.WriteAllLines(script.FullPath, firstList.ToArray());
                    //refreah project grid if editing is done in case the script name was changed
                    Forms.FormMain.Invoke((MethodInvoker)delegate 
                    {
                        Forms.FormMain.SaveProjectOrScript(AppState.TypeFileScript, false, script, false);
                    });
                }
                return true;
            }
            else
            {
                ConsoleATA.WriteLine("debug:error: matchscript at SetScriptHeader() is null");
            }
            return false;
        }

        /// <summary>
        /// Returns NewProject- followed by 12 random digits and the default project extension
        /// </summary>
        /// <returns></returns>
        public static string RandomATAProjectFilename()
		{
			return "NewProject-" + RandomNumbersString() + AppState.DefaultProjectExtension;
		}

		public static string GUIDShort()
		{
			string input = Guid.NewGuid().ToString();
			input = input.Remove(6, input.Length - 6);
			return input;
		}

		public static string RandomNumbersString()
		{
			string text = "";
			for (int i = 0; i < 12; i++)
			{
				text += random.Next(0, 10);
			}
			return text;
		}

		public static bool IsInt(string s)
		{
			int result = -1;
			if (int.TryParse(s, out result))
			{
				return true;
			}
			return false;
		}

		public static string MStoMinutesAndSeconds(int ms)
		{
			TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0, ms);
			string seconds = ((timeSpan.Seconds <= 9) ? ("0" + timeSpan.Seconds) : timeSpan.Seconds.ToString());
			return timeSpan.Minutes + ":" + seconds;
		}

        public static string DurationFromMS(int ms)
        {
            TimeSpan st = new TimeSpan(0, 0, 0, 0, ms);
            DateTime result = new DateTime(st.Ticks);
            return result.ToString("HH:mm:ss");
        }

        public static bool IsIntOverNegative(string s)
		{
			int result = -1;
			if (int.TryParse(s, out result) && result > 0)
			{
				return true;
			}
			return false;
		}

		public static string DateAndTimeSimple(DateTime dateTime)
		{
			return dateTime.ToLongDateString();
		}

		
		/// <summary>
		///     <para>
		///         Serializes the main settings to the given path.
		///     </para>
		/// </summary>
		public static bool XMLSaveSettings(string fullpath)
		{
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
                using (TextWriter textWriter = new StreamWriter(fullpath))
                {
				    xmlSerializer.Serialize(textWriter, AppState.MainSettings);
                }
				return true;
			}catch(Exception e)
			{
				ConsoleATA.WriteLine("Error saving settings file.. " + e.ToString());
				return false;
			}
		}

		/// <summary>
		///     <para>
		///         Loads settings to AppState.
		///     </para>
		/// </summary>
		public static bool XMLLoadSettings(string type, string fullpath, Project project, Script script)
		{
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
                using (StreamReader streamReader = new StreamReader(fullpath))
                {
                    AppState.MainSettings = (Settings)xmlSerializer.Deserialize(streamReader);
                }
                return true;
            }
            catch(Exception e)
            {
                ConsoleATA.WriteLine("Error loading settings file.. " + e.ToString());
                return false;
            }
		}

		private bool CheckColorExists(string hex, Point loc)
		{
			return false;
		}

		public static string GetFilenameFromFullPath(string path)
		{
			string[] parts = path.Split('/');
			if (parts.Length > 1)
			{
				return parts[parts.Length - 1];
			}
			return "";
		}

		public static int CalculateTotalScriptTimeMS(Script script)
		{
			string line = "";
			int totalMS = 0;
			using (StreamReader streamReader = new StreamReader(new FileStream(script.FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				while (!streamReader.EndOfStream)
				{
					line = streamReader.ReadLine();
					if (line != null)
					{
						List<string> words = line.Split(' ').ToList();
						if (words.Count == 2 && words[0] == "sleep" && IsIntOverNegative(words[1]))
						{
							int sleepMS = int.Parse(words[1]);
							totalMS += sleepMS;
						}
					}
				}
			}
			return totalMS;
		}

		public static void OpenCloseFormAbout()
		{
			FormAbout formAbout = Forms.FormAbout;
			if (formAbout == null || !formAbout.Visible)
			{
				formAbout = new FormAbout();
				formAbout.Show();
			}else{ formAbout.Close(); }
		}

		public static void OpenCloseFormOverlay(bool close, bool update, string message)
		{
			MethodInvoker method = delegate
			{
				// Closing works with the setting off, so unchecking it closes a showing overlay.
				if (!AppState.MainSettings.ShowRecordAndPlayStatusBar && !close)
				{
					return;
				}
				AppState.OverlayText = message;
				FormOverlay formOverlay = Forms.FormOverlay;
				if (close)
				{
					if (formOverlay != null) { formOverlay.Close(); }
				}else if (formOverlay == null || !formOverlay.Visible)
				{
					formOverlay = new FormOverlay();
					formOverlay.Show();
				}else { formOverlay.Close(); }
            };
			Forms.FormMain.Invoke(method);
		}

		public static void AlignCenterControl(Control control, Form form, Point initialPoint, int offsetWidth)
		{
			Action method = delegate
			{
				control.Location = new Point(form.Width / 2 - control.Size.Width / 2 + offsetWidth, initialPoint.Y);
			};
			form.Invoke(method);
		}

		public static void AlignRightControl(Control control, Form form, Point initialPoint, int offsetWidth = 0)
		{
			Action method = delegate
			{
				control.Location = new Point(form.Width - control.Size.Width - 40, initialPoint.Y);
			};
			form.Invoke(method);
		}

		public static void CreateScriptIDs(Project project)
		{
			foreach (Script script in project.Scripts)
			{
				int index = project.Scripts.IndexOf(script);
				if (index < 500)
				{
					script.ID = index.ToString();
				}
			}
		}

		public static void OpenCloseFormDonations()
		{
			FormDonations formDonations = Forms.FormDonations;
			if (formDonations == null || !formDonations.Visible)
			{
				formDonations = new FormDonations();
				formDonations.Show();
			}
			else
			{
				formDonations.Close();
			}
		}
	}
}

namespace Obviren.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[DebuggerNonUserCode]
	[CompilerGenerated]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Obviren.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap btc
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("btc", resourceCulture);
			}
		}

		internal static Bitmap icon
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("icon", resourceCulture);
			}
		}

		internal static Bitmap icon1
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("icon1", resourceCulture);
			}
		}

		internal static Bitmap movedown
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("movedown", resourceCulture);
			}
		}

		internal static Bitmap movedownWhite
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("movedownWhite", resourceCulture);
			}
		}

		internal static Bitmap moveup
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("moveup", resourceCulture);
			}
		}

		internal static Bitmap moveupWhite
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("moveupWhite", resourceCulture);
			}
		}
	}
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}

namespace MouseKeyboardLibrary
{
	public enum MouseButton
	{
		Left = 2,
		Right = 8,
		Middle = 32
	}

	public enum StandardShortcut
	{
		Copy,
		Cut,
		Paste,
		SelectAll,
		Save,
		Open,
		New,
		Close,
		Print
	}
}
