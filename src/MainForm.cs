/*
 * Serves as a menu window that sends the user into export, import or report work, each run through
 * a new LoginForm shown as an MDI child inside this form. Load shapes the top bar from
 * VersionManager.isTrialMode. In trial mode, export and import clicks first pass through
 * isAllowed, which reads a stored import count and refuses at three or more. Before a child opens,
 * hideMainFormControls empties the menu area, and the public showMainFormControls puts it back.
 * The remaining handlers swap hover images, switch the form cursor, open web pages or end the
 * application.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;


namespace ActiveDirectoryExport
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        private bool dashboardOn = false;

        /// <summary>
        /// MainForm Constructor
        /// </summary>
        public MainForm()
        {
            // Builds every control and wires all handlers, including Load and FormClosing, so no
            // control field may be touched before this call.
            InitializeComponent();            
        }

        /// <summary>
        /// Form Load Instructions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder caption "MainForm" with the title from
            // Labels.getFormTitle.
            this.Text = Labels.getFormTitle();
            btn_Export.Select();

            // The licensed branch hides the purchase and license buttons and the trial counter.
            // The message is cleared and then set again, so the product name is what ends up
            // showing.
            if (VersionManager.isTrialMode == false)
            {
                btn_enterLicense.Visible = false;
                btn_purchaseNow.Visible = false;
                lbl_productMessage.Text = "";
                lbl_trials.Visible = false;
                                                
                lbl_productMessage.Text = "Active Directory Export Import Tool";
            }
            else
            {
                // The trial branch fills the counter from Util.getTrialCountLeft. The extend-trial
                // label starts invisible in the designer and only appears here if the eligibility
                // check passes.
                lbl_productMessage.Text = "You are evaluating Active Directory Export Import Tool";
                lbl_trials.Text = Util.getTrialCountLeft();
                showExtentedTrial();
            }
        }

        /// <summary>
        /// Change Button Image for Export on MouseHover event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_MouseHover(object sender, EventArgs e)
        {
            // The export, import and reports buttons all share this pair of images:
            // startButtonOver while the mouse hovers and startButton once it leaves.
            btn_Export.Image = ActiveDirectoryExport.Properties.Resources.startButtonOver;
        }


        /// <summary>
        /// Change Button Image for export on Mouseleave event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_MouseLeave(object sender, EventArgs e)
        {
            btn_Export.Image = ActiveDirectoryExport.Properties.Resources.startButton;           
        }

        /// <summary>
        /// Change Button Image for Import on MouseLeave Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_MouseLeave(object sender, EventArgs e)
        {
           btn_Import.Image = ActiveDirectoryExport.Properties.Resources.startButton;            
        }

        /// <summary>
        /// Change Button Image For Import on MouseHover Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_MouseHover(object sender, EventArgs e)
        {
            btn_Import.Image = ActiveDirectoryExport.Properties.Resources.startButtonOver;            
        }

        /// <summary>
        /// On Click event for Export Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // When isAllowed returns false, nothing is hidden and no child form opens, so the menu
            // stays as it is.
            if (isAllowed())
            {
                doExport();
            }
        }

        /// <summary>
        /// On Click event for Import Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            if (isAllowed())
            {
                doImport();
            }
        }

        /// <summary>
        /// Check if allowed
        /// </summary>
        /// <returns></returns>
        private bool isAllowed()
        {
            // In licensed mode this returns true without a message. In trial mode the stored count
            // is read only when registryExists returns true. A count of 3 or more shows the end
            // message and returns false, while a count of 2 passes. Every trial call that passes
            // shows the trial notice first, so the user sees a dialog before each export or
            // import.
            if (VersionManager.isTrialMode)
            {
                if (VersionManager.registryExists())
                {
                    int count = VersionManager.getPreviousImportCount();

                    if (count >= 3)
                    {
                        Alerts.showInformation("Application trial mode is ended. Please visit http://www.product-vendor.example to purchase a license.");

                        return false;
                    }
                }

                Alerts.showInformation("Application is running in trial mode.\r\nYou may import any combination of 5 Users, Groups and OUs.\r\n\r\nTrial mode allows unlimited number of Export option and 3 attempts of Import option with limited number of Users, OU and Groups.\r\n\r\nTo Purchase the license please visit\r\nhttp://www.product-vendor.example");
            }

            return true;
        }

        /// <summary>
        /// Hide Mainform controls
        /// </summary>
        private void hideMainFormControls()
        {
            // pnl_top is not in this list, so the trial or product bar stays visible above the MDI
            // child. Everything else in the menu, including pnl_back and the extend-trial label,
            // is hidden.
            pic_export.Hide();
            pic_exportIcon.Hide();
            pic_import.Hide();
            pic_ImportIcon.Hide();
            pic_mainIcon.Hide();
            pic_optionBackground.Hide();
            pic_report.Hide();
            pic_reportIcon.Hide();
            pic_yellowBar.Hide();
            pic_videoTutorial.Hide();
            pic_faqs.Hide();
            pic_overview.Hide();
            pic_support.Hide();
            pic_purchase.Hide();

            btn_Export.Hide();
            btn_Import.Hide();
            btn_userReports.Hide();
            btn_exit.Hide();

            lbl_exportDesc.Hide();
            lbl_exportHeading.Hide();
            lbl_importDesc.Hide();
            lbl_importHeading.Hide();
            lbl_mainHeading.Hide();
            lbl_reportDesc.Hide();
            lbl_reportHeading.Hide();
            pnl_back.Hide();

            hideExtentedTrial();
        }

        /// <summary>
        /// Hide Extented Trial
        /// </summary>
        private void hideExtentedTrial()
        {
            lblExtendTrial.Visible = false;
        }

        /// <summary>
        /// Show Mainform controls
        /// </summary>
        public void showMainFormControls()
        {
            // Shows the same set of controls that hideMainFormControls hides. It is public so that
            // code outside this class can bring the menu back when a child flow ends.
            pic_export.Show();
            pic_exportIcon.Show();
            pic_import.Show();
            pic_ImportIcon.Show();
            pic_mainIcon.Show();
            pic_optionBackground.Show();
            pic_report.Show();
            pic_reportIcon.Show();
            pic_yellowBar.Show();
            pic_videoTutorial.Show();
            pic_faqs.Show();
            pic_overview.Show();
            pic_support.Show();
            pic_purchase.Show();

            btn_Export.Show();
            btn_Import.Show();
            btn_userReports.Show();
            btn_exit.Show();

            lbl_exportDesc.Show();
            lbl_exportHeading.Show();
            lbl_importDesc.Show();
            lbl_importHeading.Show();
            lbl_mainHeading.Show();
            lbl_reportDesc.Show();
            lbl_reportHeading.Show();
            pnl_back.Show();

            // This re-checks eligibility instead of restoring the label's earlier visibility.
            // Unlike Load, the call here also runs in licensed mode.
            showExtentedTrial();
        }

        /// <summary>
        /// Show Extented Trial
        /// </summary>
        private void showExtentedTrial()
        {
            // This only ever sets the label to visible. Hiding it is left to hideExtentedTrial and
            // the extend-trial click handler.
            if (Util.isEligibleForExtendedTrial())
            {
                lblExtendTrial.Visible = true;
            }
        }


        /// <summary>
        /// Perform Export Task
        /// </summary>
        private void doExport()
        {
            hideMainFormControls();

            // A new LoginForm is created on each call. Setting MdiParent works because the
            // designer marks this form IsMdiContainer, so the child opens inside the client area
            // that was just cleared.
            LoginForm loginForm = new LoginForm();
            loginForm.MdiParent = this;
            // With isExport set to true, the login form is told this is the export flow. doImport
            // passes false instead.
            loginForm.isExport = true;
            loginForm.Show();
        }
        
        /// <summary>
        /// Perform Import task
        /// </summary>
        private void doImport()
        {
            hideMainFormControls();

            LoginForm loginForm = new LoginForm();
            loginForm.MdiParent = this;
            loginForm.isExport = false;
            loginForm.Show();
        }

        /// <summary>
        /// Perform Reports Task
        /// </summary>
        private void doReport()
        {
            hideMainFormControls();

            // Sets isUserReport and leaves isExport untouched, so that field keeps whatever value
            // LoginForm gives it by default.
            LoginForm loginForm = new LoginForm();
            loginForm.MdiParent = this;
            loginForm.isUserReport = true;
            loginForm.Show();
        }

        /// <summary>
        /// On Form closing exit application.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the main window ends the whole application, which also closes any open MDI
            // children.
            Application.Exit();
        }

        private void btn_userReports_Click(object sender, EventArgs e)
        {
            // Reports go straight to doReport without calling isAllowed, so trial mode shows no
            // notice or count check here.
            doReport();
        }

        private void btn_userReports_MouseHover(object sender, EventArgs e)
        {
            btn_userReports.Image = ActiveDirectoryExport.Properties.Resources.startButtonOver;
        }

        private void btn_userReports_MouseLeave(object sender, EventArgs e)
        {
            btn_userReports.Image = ActiveDirectoryExport.Properties.Resources.startButton; 
        }

        private void purchaseadie_Click(object sender, EventArgs e)
        {
            // Passes the web address to Process.Start, which hands it to the shell to open.
            System.Diagnostics.Process.Start("http://www.product-vendor.example");
        }

        private void purchaseadie_MouseHover(object sender, EventArgs e)
        {
            // The hover handlers set the cursor on the whole form rather than on the button. Each
            // matching MouseLeave handler resets it to Default.
            this.Cursor = Cursors.Hand;
        }

        private void purchaseadie_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void enterlicense_Click(object sender, EventArgs e)
        {
            // The license dialog opens modally with isPurchase set to true, so this handler does
            // not return until the dialog is closed.
            LicenseForm frm = new LicenseForm();
            frm.isPurchase = true;
            frm.ShowDialog();
        }

        private void enterlicense_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void enterlicense_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void btn_finish_Click(object sender, EventArgs e)
        {
            // Ends the application directly, the same way closing the window does in
            // MainForm_FormClosing.
            Application.Exit();
        }

        private void btn_finish_MouseHover(object sender, EventArgs e)
        {
            // Uses btn_exitOver while hovering and goes back to the btn_exit image from the
            // designer on leave.
            btn_exit.Image = ActiveDirectoryExport.Properties.Resources.btn_exitOver;
        }

        private void btn_finish_MouseLeave(object sender, EventArgs e)
        {
            btn_exit.Image = ActiveDirectoryExport.Properties.Resources.btn_exit;
        }

        private void pic_videoTutorial_Click(object sender, EventArgs e)
        {
            // Each left-side picture opens its own web page through the shell, and the main icon
            // opens the same page as the overview entry.
            Process.Start("http://www.product-vendor.example/Demo.aspx");
        }

        private void pic_overview_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example");
        }

        private void pic_faqs_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example/faq.aspx");
        }

        private void pic_support_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example/support.aspx");
        }

        private void pic_purchase_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example/PurchaseLanding.aspx");
        }

        private void pic_videoTutorial_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_videoTutorial_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_overview_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_overview_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_faqs_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_faqs_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_support_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_support_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_purchase_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_purchase_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_mainIcon_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example");
        }

        private void pic_mainIcon_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_mainIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pic_featureRequest_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-vendor.example/FeatureRequest.aspx");
        }

        private void pic_featureRequest_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pic_featureRequest_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblExtendTrial_Click(object sender, EventArgs e)
        {
            // The count is reset before the counter is refreshed, so getTrialCountLeft reads the
            // new value. The label is hidden at once, so it cannot be clicked again in this view.
            // Util.reportExtendedTrial then runs before the confirmation message is shown.
            VersionManager.resetImportCount();
            lblExtendTrial.Visible = false;

            lbl_trials.Text = Util.getTrialCountLeft();

            Util.reportExtendedTrial();

            Alerts.showInformation("Trial Extended Successfully.\r\nYou may import any combination of 5 Users, Groups and OUs.\r\n\r\nTrial mode allows unlimited number of Export option and 3 attempts of Import option with limited number of Users, OU and Groups.\r\n\r\nTo Purchase the license please visit\r\nhttp://www.product-vendor.example");
        }

        private void lblExtendTrial_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblExtendTrial_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
