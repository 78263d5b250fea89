/*
 * Collects advanced import options, checks them, and hands them to the rest of the program through
 * static fields before opening ImportForm in the same MDI parent. Each check box enables or
 * disables its group box, which both start disabled. Next runs validate(), copies the flags,
 * optionally checks that the home directory exists, and then tests the default password through
 * ADEngine.createTestUser before switching forms. Cancel hands control back to MainForm.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ActiveDirectoryExport
{
    public partial class ImportOptions : Form
    {
        /// <summary>
        /// These are static, so values persist after the form closes. Each Next sets the flags
        /// from this run's check boxes.
        /// </summary>
        public static bool createMailBox = false;
        public static bool createUserProfile = false;
        /// <summary>
        /// These three are written only when the user profile box is checked, so with it unchecked
        /// they keep whatever an earlier Next stored.
        /// </summary>
        public static string profilePath = "";
        public static string homeDirectory = "";
        public static string homeDrive = "";
        public static bool changePwdAtNextLogin = false;
        public static string userPassword = "";

        public ImportOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disabling the group greys out its text boxes and drive list but keeps what was typed, so
        /// rechecking restores the earlier entries.
        /// </summary>
        private void chk_userProfile_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_userProfile.Checked)
            {
                grp_userProfile.Enabled = true;
            }
            else
            {
                grp_userProfile.Enabled = false;
            }
        }

        /// <summary>
        /// Gathers every problem into one message instead of stopping at the first. For example,
        /// with the profile box checked and every field blank, the warning lists four lines. Only
        /// empty strings fail, so spaces pass. The password is required whether or not the profile
        /// box is checked.
        /// </summary>
        private bool validate()
        {
            StringBuilder errorMessage = new StringBuilder();

            if (chk_userProfile.Checked)
            {
                if (txt_homeDirectory.Text == "")
                {
                    errorMessage.Append("Please type a path in Home Directory textbox\n");
                }
                if (txt_profilePath.Text == "")
                {
                    errorMessage.Append("Please type a path in User Profile Path textbox\n");
                }

                if (sel_homeDrive.Text == "")
                {
                    errorMessage.Append("Please select a Drive from Home Drive dropbox\n");
                }
            }
            if (txt_defaultPassword.Text == "")
            {
                errorMessage.Append("Please type a Default Password\n");
            }
                          

            if (errorMessage.ToString() == "")
            {
                return true;
            }
            else
            {
                Alerts.showWarning("Please correct the following errors:\n" + errorMessage.ToString());
                return false;
            }
            
        }

        /// <summary>
        /// The Exchange check box and its group are built hidden, so this prefilled name is not
        /// shown on the form.
        /// </summary>
        private void ImportOptions_Load(object sender, EventArgs e)
        {
            txt_machineName.Text = System.Environment.MachineName;
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Assumes the form was opened as an MDI child of MainForm; the cast and the call
            // depend on that parent being set.
            MainForm mForm = (MainForm)MdiParent;
            mForm.showMainFormControls();
            this.Close();
        }

        /// <summary>
        /// The flags are stored before the directory prompt and the password test, so leaving early
        /// still keeps this run's check box values.
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            if (validate())
            {
                createMailBox = chk_createExchangeMailbox.Checked;
                createUserProfile = chk_userProfile.Checked;

                if (chk_userProfile.Checked)
                {
                    homeDirectory = txt_homeDirectory.Text;
                    homeDrive = sel_homeDrive.Text;
                    profilePath = txt_profilePath.Text;

                    // Directory.Exists returns false rather than throwing for an empty, missing or
                    // unreachable path, so the user may still go on.
                    if (!isValidHomeDirPath())
                    {
                        DialogResult confirmResult = Alerts.showWarningQuestion("Home Directory path is invalid or does not exists.\r\nPress Ok to ignore and continue.");
                        if (confirmResult != DialogResult.OK)
                        {
                            // Returning here leaves the form open with the static fields already
                            // updated.
                            return;
                        }
                    }
                }

                changePwdAtNextLogin = chk_changePassword.Checked;

                if (validatePassword())
                {
                    ImportForm myImportForm = new ImportForm();
                    // The new form must get the MDI parent before Show so it opens inside MainForm
                    // rather than as a separate window.
                    myImportForm.MdiParent = this.MdiParent;
                    myImportForm.Show();

                    this.Close();
                }
                else
                {
                    // Any answer other than OK leaves the form open so a different password can be
                    // typed, and userPassword keeps its earlier value.
                    DialogResult confirmResult = Alerts.showWarningQuestion("The Default Password Does Not Meet The Password Complexity Requirement Of Your Target Domain. Import of All Users May Fail. Please Click On OK To Proceed or Provide The Default Password which Meets The Requirement.");
                    // Proceeding after a rejection imports with the password typed here.
                    if (confirmResult == DialogResult.OK)
                    {
                        userPassword = txt_defaultPassword.Text;
                        // code for OK
                        ImportForm myImportForm = new ImportForm();
                        myImportForm.MdiParent = this.MdiParent;
                        myImportForm.Show();
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Any code from createTestUser other than 1 counts as accepted. Only then is the default
        /// password copied to userPassword here; btn_Next_Click copies a refused one itself when
        /// the user goes on.
        /// </summary>
        private bool validatePassword()
        {
            int errCode = ADEngine.createTestUser(txt_defaultPassword.Text);
            if (errCode == 1)
            {
                return false;
            }
            userPassword = txt_defaultPassword.Text;
            return true;
        }


        private bool isValidHomeDirPath()
        {
            return System.IO.Directory.Exists(txt_homeDirectory.Text);
        }

        private void chk_createExchangeMailbox_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_createExchangeMailbox.Checked)
            {
                grp_exchange.Enabled = true;
            }
            else
            {
                grp_exchange.Enabled = false;
            }
        }

        /// <summary>
        /// These PictureBoxes act as buttons: hovering swaps in the highlighted image, and
        /// MouseLeave restores the image the designer set.
        /// </summary>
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
