using System.Drawing;
using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// Donate: thanks for support.
    /// </summary>
    public class FormDonations : Form
    {
        public FormDonations()
        {
            // Each new instance replaces the one held in Forms.FormDonations.
            Forms.FormDonations = this;
            Text = "Donate";
            ClientSize = new Size(320, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Honoured only when shown with ShowDialog; a plain Show ignores it.
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Location = new Point(12, 12),
                Size = new Size(296, 46),
                Text = "Thank you for supporting Obviren."
            });
        }
    }
}
