using System.Drawing;
using System.Windows.Forms;

namespace MuseumWinForms
{
    /// <summary>
    /// Modal dialog behind InputBox: a prompt, a text box holding the default value, OK and Cancel.
    /// </summary>
    public class InputDialog : Form
    {
        private readonly TextBox txtInput;

        public InputDialog(string prompt, string title, string defaultValue)
        {
            var lblPrompt = new Label { Text = prompt, Location = new Point(12, 12), Size = new Size(300, 20) };
            txtInput = new TextBox { Text = defaultValue, Location = new Point(12, 36), Size = new Size(300, 22) };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 68), Size = new Size(75, 28) };
            var btnCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(237, 68), Size = new Size(75, 28) };

            Text = title;
            ClientSize = new Size(324, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblPrompt, txtInput, btnOk, btnCancel });
        }

        /// <summary>
        /// The text entered in the dialog's text box.
        /// </summary>
        public string InputText => txtInput.Text;
    }
}
