using System;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// Message boxes shown to the user, each with the icon that matches its kind.
    /// </summary>
    class Alerts
    {
        private static string TITLE = "Active Directory Export Import Tool";

        public static void showInformation(string message)
        {
            MessageBox.Show(message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void showWarning(string message)
        {
            MessageBox.Show(message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void showError(string message)
        {
            MessageBox.Show(message, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Returns OK when the user chooses to go on, Cancel otherwise.
        /// </summary>
        public static DialogResult showWarningQuestion(string message)
        {
            return MessageBox.Show(message, TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }
    }
}
