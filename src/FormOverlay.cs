using System.Drawing;
using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// The recording and playback status bar: a small borderless top-most window that does not
    /// take the focus, painting AppState.OverlayText.
    /// </summary>
    public class FormOverlay : Form
    {
        public FormOverlay()
        {
            Forms.FormOverlay = this;
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(420, 26);
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - Width / 2, 0);
            BackColor = Color.Black;
            ForeColor = Color.White;
            Opacity = AppState.MainSettings.RecordingDisplayBarOpacity;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(AppState.OverlayText, Font, Brushes.White, 6, 6);
        }
    }
}
