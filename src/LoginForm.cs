using System;
using System.Text;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// First step of export, import and user reports: asks for the domain and an account, checks
    /// them against Active Directory and opens the step chosen by the flags below.
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Export flow when true, import flow when false. Ignored when isUserReport is true.
        /// </summary>
        public bool isExport = false;

        /// <summary>
        /// User reports flow.
        /// </summary>
        public bool isUserReport = false;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            txt_userName.Text = LoginInfo.userName;
        }

        /// <summary>
        /// Names every empty field in one warning. Returns true when all three are filled in.
        /// </summary>
        private bool validate()
        {
            StringBuilder errorMessage = new StringBuilder();
            if (txt_domainName.Text.Trim() == "")
            {
                errorMessage.Append("Please enter the Domain Name\n");
            }
            if (txt_userName.Text.Trim() == "")
            {
                errorMessage.Append("Please enter the User Name\n");
            }
            if (txt_password.Text == "")
            {
                errorMessage.Append("Please enter the Password\n");
            }

            if (errorMessage.Length == 0)
            {
                return true;
            }
            Alerts.showWarning(errorMessage.ToString());
            return false;
        }

        private void doLogin()
        {
            if (!validate())
            {
                return;
            }

            string domain = txt_domainName.Text.Trim();
            string user = txt_userName.Text.Trim();
            string password = txt_password.Text;

            Cursor previousCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                AccessAD.AuthenticateUser(domain, user, password);
            }
            catch (Exception ex)
            {
                this.Cursor = previousCursor;
                Logging.writeLog("Login failed for " + domain + "\\" + user + ": " + ex.Message, Logging.ERROR);
                Alerts.showError(ex.Message);
                return;
            }
            this.Cursor = previousCursor;

            Logging.writeLog("Login successful for " + domain + "\\" + user, Logging.INFO);
            LoginInfo.domainName = domain;
            LoginInfo.userName = user;
            LoginInfo.password = password;

            Form nextForm;
            if (isUserReport)
            {
                nextForm = new UserReports();
            }
            else if (isExport)
            {
                nextForm = new ExportSelection();
            }
            else
            {
                nextForm = new ImportOptions();
            }
            // The next step opens in the same MDI container, and this form goes away.
            nextForm.MdiParent = this.MdiParent;
            nextForm.Show();
            this.Close();
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            doLogin();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Enter in any of the boxes logs in as Next does.
        /// </summary>
        private void LoginForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                doLogin();
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            MainForm mForm = (MainForm)this.MdiParent;
            mForm.showMainFormControls();
            this.Close();
        }

        private void btn_Next_MouseHover(object sender, EventArgs e)
        {
            btn_Next.Image = ActiveDirectoryExport.Properties.Resources.skinNextOver;
        }

        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.Image = ActiveDirectoryExport.Properties.Resources.skinNext;
        }

        private void btnCancle_MouseHover(object sender, EventArgs e)
        {
            btnCancle.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleCloseOver;
        }

        private void btnCancle_MouseLeave(object sender, EventArgs e)
        {
            btnCancle.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
        }
    }
}
