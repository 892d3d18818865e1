/*
 * Shows the modal InputDialog and returns its text when it closes with OK, or an empty string
 * otherwise, which callers treat as cancel.
 */
using System.Windows.Forms;

namespace MuseumWinForms
{
    public static class InputBox
    {
        public static string Show(string prompt, string title, string defaultValue = "")
        {
            using (var inputDialog = new InputDialog(prompt, title, defaultValue))
            {
                if (inputDialog.ShowDialog() == DialogResult.OK)
                    return inputDialog.InputText;
                else
                    return "";
            }
        }
    }
}
