using System;
using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// The program's console: the main window's console box and standard output.
    /// </summary>
    public static class ConsoleATA
    {
        /// <summary>
        /// Writes the line to standard output and appends it to the console box, from any thread:
        /// the append is always queued to the window's thread, since InvokeRequired can answer
        /// false on another thread while Mono creates the window. Before the window exists, to
        /// standard output only.
        /// </summary>
        public static void WriteLine(string line)
        {
            Console.WriteLine(line);

            FormMain formMain = Forms.FormMain;
            if (formMain == null || !formMain.IsHandleCreated)
            {
                return;
            }
            formMain.BeginInvoke((MethodInvoker)delegate
            {
                formMain.textBoxMain.AppendText(line + Environment.NewLine);
                formMain.textBoxMain.ScrollToCaret();
            });
        }
    }
}
