using System.Drawing;
using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// Help > About: the program's name, version and what it does.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            // Each new instance replaces the one held in Forms.FormAbout.
            Forms.FormAbout = this;
            Text = "About Obviren";
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // CenterParent is honoured when the form is shown with ShowDialog; a plain Show
            // ignores it.
            StartPosition = FormStartPosition.CenterParent;
            // The version is read from Application.ProductVersion at run time.
            Controls.Add(new Label
            {
                Location = new Point(12, 12),
                Size = new Size(336, 86),
                Text = "Obviren" + "\r\n" + "Version " + Application.ProductVersion + "\r\n\r\n" +
                    "Records keyboard and mouse activity into scripts, plays them back and converts them to AutoIt code."
            });
        }
    }
}
