using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obviren.Tests
{
    /// <summary>
    /// The real program's main window, started as Program.Main starts it, on a UI thread of its
    /// own; input goes in through the hook stand-in's message path, and what the program printed
    /// (the console and the AutoItX stand-in) is read back.
    /// </summary>
    public static class TestApp
    {
        static readonly StringWriter output = new StringWriter();
        // a synchronized writer locks itself: reading under the same lock sees whole lines
        static readonly TextWriter writer = TextWriter.Synchronized(output);
        public static FormMain Main;

        static TestApp()
        {
            Console.SetOut(writer);
            File.Delete(SettingsPath);
        }

        public static string SettingsPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml"); }
        }

        /// <summary>
        /// The running window, started anew when there is none, with no project open.
        /// </summary>
        public static FormMain Start()
        {
            bool running = Main != null && !Main.IsDisposed;
            if (!running)
            {
                FormMain previous = Forms.FormMain;
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        Application.Run(new FormMain());
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine(e);
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                WaitFor(() => Forms.FormMain != previous && Forms.FormMain != null && Forms.FormMain.IsHandleCreated);
                Main = Forms.FormMain;
                WaitFor(() => Ui(() => Main.textBoxMain.Text).Contains("Basic tips"));
            }
            // what a failed test left running
            AppState.RecordStop = AppState.RecordIsRecording;
            AppState.PlayerStop = AppState.PlayerIsPlaying;
            WaitFor(() => !AppState.RecordIsRecording && !AppState.PlayerIsPlaying);
            Ui(() =>
            {
                AppState.CurrentProject = null;
                AppState.CurrentScript = null;
                AppState.PlayingScript = null;
                AppState.DGVSELECTEDINDEX = -1;
                Main.dataGridViewProject.Rows.Clear();
                Main.tabControl1.SelectedIndex = 0;
                if (running)
                {
                    // the settings a failed test may have left changed; a new start keeps what it loaded
                    Main.checkBoxPlayKeystrokes.Checked = Main.checkBoxPlayMouseActivity.Checked = true;
                    Main.checkBoxRecordKeystrokes.Checked = Main.checkBoxRecordMouseActivity.Checked = true;
                    Main.checkBoxShowPlayRecordStatusBar.Checked = true;
                }
            });
            MarkConsole();
            Thread.Sleep(450); // the hotkey debounce
            return Main;
        }

        /// <summary>Opens a tab, as a person does before using what is on it.</summary>
        public static void ShowTab(int index)
        {
            Ui(() => Main.tabControl1.SelectedIndex = index);
        }

        public static void Ui(Action action)
        {
            Main.Invoke(action);
        }

        public static T Ui<T>(Func<T> func)
        {
            return (T)Main.Invoke(func);
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > ms)
                {
                    lock (writer)
                    {
                        Assert.True(false, "timed out waiting; the program printed:\n" + output);
                    }
                }
                Thread.Sleep(20);
            }
        }

        static int consoleMark;

        /// <summary>The console's text since the last mark.</summary>
        public static string ConsoleText
        {
            get { return Ui(() => Main.textBoxMain.Text.Substring(consoleMark)); }
        }

        public static void MarkConsole()
        {
            consoleMark = Ui(() => Main.textBoxMain.TextLength);
        }

        /// <summary>What the program wrote on standard output since the last call.</summary>
        public static string TakeOutput()
        {
            lock (writer)
            {
                string text = output.ToString();
                output.GetStringBuilder().Clear();
                return text;
            }
        }

        static void Send(int msg, IntPtr wParam)
        {
            Ui(() =>
            {
                Message m = Message.Create(Main.Handle, msg, wParam, IntPtr.Zero);
                Application.FilterMessage(ref m);
            });
        }

        /// <summary>A key press (down and up) as the hooks see it.</summary>
        public static void Press(Keys key)
        {
            Send(0x100, (IntPtr)(int)key);
            Send(0x101, (IntPtr)(int)key);
        }

        public static void KeyDown(Keys key) { Send(0x100, (IntPtr)(int)key); }

        public static void KeyUp(Keys key) { Send(0x101, (IntPtr)(int)key); }

        /// <summary>A pointer move to the given screen position, as the hooks see it.</summary>
        public static void MoveMouse(System.Drawing.Point position)
        {
            Ui(() => Cursor.Position = position);
            Send(0x200, IntPtr.Zero);
        }

        /// <summary>A left or right click as the hooks see it.</summary>
        public static void Click(MouseButtons button)
        {
            Send(button == MouseButtons.Left ? 0x201 : 0x204, IntPtr.Zero);
            Send(button == MouseButtons.Left ? 0x202 : 0x205, IntPtr.Zero);
        }

        /// <summary>Raises a control's event through its protected On... method, so the handler the window wired runs.</summary>
        public static void Raise(Control control, string onMethod, EventArgs args)
        {
            Ui(() => control.GetType().GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));
        }

        /// <summary>A click on a grid cell, raised through the grid's own event.</summary>
        public static void ClickCell(int row, int column, MouseButtons button)
        {
            if (button == MouseButtons.Left)
            {
                Ui(() => Main.dataGridViewProject.CurrentCell = Main.dataGridViewProject.Rows[row].Cells[column]);
            }
            Raise(Main.dataGridViewProject, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(button, 1, 1, 1, 0)));
        }

        /// <summary>
        /// Runs the action, then answers the first modal window it opens (a message box or a file
        /// dialog) with the answer, on the UI thread.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            Form[] before = Ui(() => Application.OpenForms.Cast<Form>().ToArray());
            Main.BeginInvoke(action);
            Form dialog = null;
            WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal && f.Visible))) != null);
            dialog.BeginInvoke((MethodInvoker)(() => answer(dialog)));
        }

        /// <summary>Answers a message box with the given button.</summary>
        public static Action<Form> Choose(DialogResult result)
        {
            return dialog => dialog.DialogResult = result;
        }

        /// <summary>Answers a file dialog (Mono's own) with a path, as a person types it.</summary>
        public static Action<Form> FileName(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }
    }
}
