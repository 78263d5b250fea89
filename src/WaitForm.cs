using System;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// Modal "please wait" dialog shown while a worker thread talks to Active Directory. The
    /// worker updates lblProcess through Invoke and closes the dialog through Invoke when done.
    /// </summary>
    public partial class WaitForm : Form
    {
        /// <summary>
        /// True from the moment a wait dialog has been shown until it has closed. Workers poll it
        /// before their first Invoke, because Invoke needs the dialog's window to exist.
        /// </summary>
        public static bool isDisplayed = false;

        public WaitForm()
        {
            InitializeComponent();
        }

        private void WaitForm_Shown(object sender, EventArgs e)
        {
            isDisplayed = true;
        }

        private void WaitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            isDisplayed = false;
        }
    }
}
