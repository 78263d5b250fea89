using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// Registers a license by writing License.dat, in the layout Program.checkLicense reads, and
    /// keeps it only if checkLicense accepts it. Shown by Program at start-up when there is no
    /// License.dat, and by MainForm's "Enter License" link (isPurchase).
    /// </summary>
    public partial class LicenseForm : Form
    {
        private const string LICENSE_FILE = "License.dat";

        /// <summary>
        /// True when opened from the running application rather than at start-up: the second
        /// button then only cancels, and nothing new is opened after registering.
        /// </summary>
        public bool isPurchase = false;

        public LicenseForm()
        {
            InitializeComponent();
        }

        private void LicenseForm_Load(object sender, EventArgs e)
        {
            string title = Labels.getFormTitle();
            this.Text = string.IsNullOrEmpty(title) ? "Enter License" : title;

            if (isPurchase)
            {
                btn_trial.Text = "Cancel";
            }
        }

        private bool validate()
        {
            StringBuilder errorMessage = new StringBuilder();
            if (txt_companyName.Text.Trim() == "")
            {
                errorMessage.Append("Please enter the Company Name\n");
            }
            if (txt_userName.Text.Trim() == "")
            {
                errorMessage.Append("Please enter the User Name\n");
            }
            if (txt_serialNo.Text.Trim() == "")
            {
                errorMessage.Append("Please enter the Serial Number\n");
            }

            if (errorMessage.Length == 0)
            {
                return true;
            }
            Alerts.showWarning(errorMessage.ToString());
            return false;
        }

        private void btn_register_Click(object sender, EventArgs e)
        {
            if (!validate())
            {
                return;
            }

            string company = txt_companyName.Text.Trim();
            string user = txt_userName.Text.Trim();
            string serial = txt_serialNo.Text.Trim();

            DateTime expiry;
            try
            {
                expiry = Alvelix.getExpiryDate(serial);
            }
            catch
            {
                Logging.writeLog("License registration refused: the serial number could not be read", Logging.WARN);
                Alerts.showError("Invalid serial number. Please check the serial number and try again.");
                return;
            }

            // Whatever was there before is put back if the new license is refused.
            byte[] previousFile = null;
            string previousCompany = Labels.USER_COMPANY_NAME;
            string previousSerial = Labels.USER_SERIAL_NUMBER;
            string previousUser = Labels.USER_NAME;

            bool accepted;
            try
            {
                if (File.Exists(LICENSE_FILE))
                {
                    previousFile = File.ReadAllBytes(LICENSE_FILE);
                }

                // Line 1 is the expiry date; checkLicense reads the other lines by their prefix.
                File.WriteAllLines(LICENSE_FILE, new string[] {
                    "CompanyName=" + company,
                    expiry.ToShortDateString(),
                    "SerialNo=" + serial,
                    "UserName=" + user
                });

                accepted = Program.checkLicense();

                if (!accepted)
                {
                    restoreLicenseFile(previousFile);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to save the license: " + ex.Message, Logging.ERROR);
                try
                {
                    restoreLicenseFile(previousFile);
                }
                catch (Exception restoreEx)
                {
                    Logging.writeLog("Unable to restore the previous license file: " + restoreEx.Message, Logging.ERROR);
                }
                Alerts.showError("Unable to save the license: " + ex.Message);
                return;
            }

            if (!accepted)
            {
                // checkLicense has already copied the refused values into Labels.
                Labels.USER_COMPANY_NAME = previousCompany;
                Labels.USER_SERIAL_NUMBER = previousSerial;
                Labels.USER_NAME = previousUser;
                Logging.writeLog("License registration refused by the license check", Logging.WARN);
                Alerts.showError("Invalid license. Please check the serial number and try again.");
                return;
            }

            Logging.writeLog("License registered for " + company, Logging.INFO);
            Alerts.showInformation("License registered successfully.\r\nThank you for registering.");

            if (isPurchase)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // VersionManager is left in whatever mode checkLicense set.
                openMainForm();
            }
        }

        private static void restoreLicenseFile(byte[] previousFile)
        {
            if (previousFile != null)
            {
                File.WriteAllBytes(LICENSE_FILE, previousFile);
            }
            else if (File.Exists(LICENSE_FILE))
            {
                File.Delete(LICENSE_FILE);
            }
        }

        private void btn_trial_Click(object sender, EventArgs e)
        {
            if (isPurchase)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            VersionManager.isTrialMode = true;
            VersionManager.userAllowed = 5;
            Logging.writeLog("Continuing in trial mode", Logging.INFO);
            openMainForm();
        }

        /// <summary>
        /// At start-up this form is the one Application.Run was given, so it is only hidden:
        /// closing it would end the run loop. MainForm calls Application.Exit when it closes.
        /// </summary>
        private void openMainForm()
        {
            this.Hide();
            MainForm mainForm = new MainForm();
            mainForm.Show();
        }
    }
}
