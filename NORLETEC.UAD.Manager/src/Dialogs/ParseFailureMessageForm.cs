using System.Drawing;
using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// Tells the user that a field's text could not be parsed as UAD data: the message, under the
    /// title given, with an OK button.
    /// </summary>
    internal class ParseFailureMessageForm : Form
    {
        public ParseFailureMessageForm(string message, string title)
        {
            var messageLabel = new Label { Text = message, AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(12, 12) };
            var okButton = new LannoTro.NORLETECOneButton { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(424, 110);
            okButton.Location = new Point(ClientSize.Width - okButton.Width - 8, ClientSize.Height - okButton.Height - 8);
            Controls.Add(messageLabel);
            Controls.Add(okButton);
            AcceptButton = okButton;
        }
    }
}
