/*
 * Lets the user pick a folder, then loads directory contacts and users on a background thread and
 * writes them there as contactList.csv and userList.csv. btn_start_Click saves the folder in
 * reportPath, starts generateReports and then blocks in a modal wait dialog. The worker waits
 * until that dialog is shown and reports progress on its label through Invoke. When it finishes,
 * it closes the dialog the same way and sets closeForm, which a one-second timer polls to close
 * this form and restore the MDI parent's controls.
 */
namespace ActiveDirectoryExport {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.DirectoryServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>
    /// Form which exports directory users and contacts to CSV reports.
    /// </summary>
    public class UserReports : System.Windows.Forms.Form {
        /// <summary>
        /// Static, so it is shared by every instance; it is assigned on the UI thread by
        /// displayWaitForm and read by the worker only after WaitForm.isDisplayed turns true.
        /// </summary>
        private static WaitForm frmWait;

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox btn_Close;
        private System.Windows.Forms.FolderBrowserDialog diag_path;
        private System.Windows.Forms.PictureBox btn_start;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btn_browse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Label lbl_exportForm;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
        private System.Windows.Forms.Timer tmr_closeForm;

        // Function which accepts a string and sets it in label
        private static void setProcessInLable(String text) {
            // Touches a control owned by the UI thread, so the worker reaches it only through
            // Control.Invoke with the setProcess delegate.
            frmWait.lblProcess.Text = text;
        }

        // Function which closes the waiting form
        private static void CloseWaitingForm() {
            frmWait.Close();
        }

        /// <summary>
        /// ShowDialog blocks the UI thread until CloseWaitingForm runs, yet its modal message loop
        /// still processes the worker's Invoke calls; the form is disposed once the dialog returns.
        /// </summary>
        private void displayWaitForm() {
            frmWait = new WaitForm();

            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.TopMost = true;
            frmWait.ShowDialog();
            frmWait.Dispose();
        }

        /// <summary>
        /// Delegate shapes that Control.Invoke needs to marshal setProcessInLable and
        /// CloseWaitingForm onto the UI thread.
        /// </summary>
        delegate void setProcess(String text);

        delegate void closeWaitForm();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserReports() {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        /// <summary>
        /// The cast assumes this form is hosted as an MDI child of MainForm, whose controls are
        /// shown again before this form closes.
        /// </summary>
        private void btn_Close_Click( object sender , System.EventArgs e ) {
            MainForm _mdiForm = ( MainForm ) this.MdiParent;
            _mdiForm.showMainFormControls( );

            this.Close( );
        }

        private void btn_Close_MouseHover( object sender , System.EventArgs e ) {
            btn_Close.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleCloseOver;
        }

        private void btn_Close_MouseLeave( object sender , System.EventArgs e ) {
            btn_Close.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
        }

        private void btn_browse_MouseHover( object sender , System.EventArgs e ) {
            btn_browse.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleBrowseOver;
        }

        private void btn_browse_MouseLeave( object sender , System.EventArgs e ) {
            btn_browse.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleBrows;
        }

        /// <summary>
        /// txt_path is read-only, so choosing a folder here and confirming with OK is the only way
        /// to fill it.
        /// </summary>
        private void btn_browse_Click( object sender , System.EventArgs e ) {
            DialogResult _res = diag_path.ShowDialog( );

            if ( _res == DialogResult.OK ) {
                txt_path.Text = diag_path.SelectedPath;
            }
        }

        private void btn_start_Click( object sender , System.EventArgs e ) {
            // Without a folder the export would write to "\contactList.csv", so an empty path
            // stops here.
            if ( txt_path.Text == "" ) {
                Alerts.showWarning( "Please select a folder for the reports" );
                return;
            }
            // The worker writes to the folder read here, on the UI thread.
            reportPath = txt_path.Text;

            // The worker must start before displayWaitForm, because ShowDialog does not return
            // until the worker closes the dialog; IsBackground keeps the thread from holding the
            // process open on exit.
            Thread backgroundThread = new Thread(new ThreadStart(generateReports));
            backgroundThread.IsBackground = true;
            backgroundThread.SetApartmentState(ApartmentState.MTA);
            backgroundThread.Start();
            displayWaitForm();
            // Runs only after the wait dialog has closed, so this entry is logged after the
            // worker's progress entries.
            Logging.writeLog("Generating User Report", Logging.INFO);
        }

        private void btn_start_MouseEnter( object sender , System.EventArgs e ) {
            btn_start.Image = ActiveDirectoryExport.Properties.Resources.skinstartover;
        }

        private void btn_start_MouseLeave( object sender , System.EventArgs e ) {
            btn_start.Image = ActiveDirectoryExport.Properties.Resources.skinStart;
        }

        private void generateReports() {
            // Polls every 500 ms so that frmWait exists and has a window handle before the first
            // Invoke on its label.
            while ( !WaitForm.isDisplayed ) {
                Thread.Sleep( 500 );
            }

            frmWait.lblProcess.Invoke( new setProcess( setProcessInLable ) , new object[] { 
                                     "Loading Objects from AD ..." } );
            Logging.writeLog( "Loading Data from AD for reports" , Logging.INFO );
            try {
                frmWait.lblProcess.Invoke( new setProcess( setProcessInLable ) , new object[] { 
                                         "Loading Contacts ..."} );
                Logging.writeLog( "Getting Contacts" , Logging.INFO );
                // Subtree search for contact objects, returned as a Hashtable of ADObject values
                // keyed by string.
                Hashtable contacts = AccessAD.getAllObjects( LoginInfo.domainName , LoginInfo.userName , LoginInfo.password , "(objectClass=contact)" , SearchScope.Subtree , false );
                frmWait.lblProcess.Invoke( new setProcess( setProcessInLable ) , new object[] { 
                                         "Loading Users ..."} );
                Logging.writeLog( "Getting Users" , Logging.INFO );
                // Matches user objects that are not computers and whose description does not start
                // with "Built-in", or any group; groups are dropped later by the Type check.
                Hashtable users = AccessAD.getAllObjects( LoginInfo.domainName , LoginInfo.userName , LoginInfo.password , "(|(&(!description=Built-in*)(ObjectClass=user)(!objectClass=computer))(ObjectClass=group))" , SearchScope.Subtree , false );

                StringBuilder userList = new StringBuilder( );
                StringBuilder contactList = new StringBuilder( );

                // Ensures the header row is appended once, before the first matching object; if
                // nothing matches, an empty file is still written.
                int flagForHeader = 0;
                // Each entry has its own try, so one bad object is logged and skipped while the
                // others are still written. Row order follows Hashtable enumeration and is not
                // sorted.
                foreach ( string contactObject in contacts.Keys) {
                    try {
                        ADObject contact = ( ADObject ) contacts[ contactObject ];
                        if ( contact.Type == "contact" ) {
                            frmWait.lblProcess.Invoke( new setProcess( setProcessInLable ) , new object[] { 
                                                 "Writing Contact: " + contact.Name } );
                            if ( flagForHeader == 0 ) {
                                contactList.Append( contact.toCSVHeaderString( ) + Environment.NewLine );
                                flagForHeader = 1;
                            }
                            contactList.Append( contact.toCSVString( ) + Environment.NewLine );
                        }
                    } catch ( Exception ex ) {
                        Logging.writeLog( "Error while loading Contact:" + contactObject , Logging.ERROR );
                        Logging.writeLog( "Actual Error:" + ex.ToString( ) , Logging.ERROR );
                    }
                }
                Logging.writeLog( "Writing contact list to disk,path:" + reportPath , Logging.INFO );
                // Joins folder and file name with a backslash and overwrites any existing file; if
                // this write throws, the user report is skipped as well.
                File.WriteAllText( reportPath + @"\contactList.csv" , contactList.ToString( ) );
                Logging.writeLog( "Writing contact list to disk complete" , Logging.INFO );

                // Reset so the user report gets its own header, taken from the first matching
                // user.
                flagForHeader = 0;
                foreach ( string userObject in users.Keys) {
                    try {
                        ADObject user = ( ADObject ) users[ userObject ];
                        // Only these four types reach the report, so groups and any other types
                        // from the query are left out.
                        if ( user.Type == "user" ||
                            user.Type == "person" ||
                            user.Type == "organizationalPerson" ||
                            user.Type == "inetOrgPerson" ) {
                            frmWait.lblProcess.Invoke( new setProcess( setProcessInLable ) , new object[] { 
                                                 "Writing User: " + user.Name } );
                            if ( flagForHeader == 0 ) {
                                userList.Append( user.toCSVHeaderString( ) + Environment.NewLine );
                                flagForHeader = 1;
                            }
                            userList.Append( user.toCSVString( ) + Environment.NewLine );
                        }
                    } catch ( Exception ex ) {
                        Logging.writeLog( "Error while loading User:" + userObject , Logging.ERROR );
                        Logging.writeLog( "Actual Error:" + ex.ToString( ) , Logging.ERROR );
                    }
                }
                Logging.writeLog( "Writing user list to disk,path:" + reportPath , Logging.INFO );
                File.WriteAllText( reportPath + @"\userList.csv" , userList.ToString( ) );
                Logging.writeLog( "Writing user list to disk complete" , Logging.INFO );
            } catch ( Exception ex ) {
                // Any failure in the queries or file writes ends the export here; execution then
                // continues so the wait dialog is still closed.
                Alerts.showWarning( "Error occured while loading data from Active Directory. Please refer to logs for more details" );
                Logging.writeLog( "Error While loading data for export" , Logging.ERROR );
                Logging.writeLog( "Actual Error:" + ex.ToString( ) , Logging.ERROR );
            }

            // Marshals the close onto the UI thread, which ends ShowDialog in displayWaitForm and
            // lets btn_start_Click continue.
            frmWait.Invoke( new closeWaitForm( CloseWaitingForm ) );

            Logging.writeLog( "User Report Generation is Complete" , Logging.INFO );

            // Picked up by tmr_closeForm_Tick on the UI thread, which closes this form.
            closeForm = true;
        }

        private void UserReports_Load( object sender , EventArgs e ) {

        }

        private void btn_start_MouseHover( object sender , EventArgs e ) {
            btn_start.Image = ActiveDirectoryExport.Properties.Resources.skinstartover;
        }

        /// <summary>
        /// Written by the worker thread and read by the timer on the UI thread.
        /// </summary>
        private bool closeForm = false;
        /// <summary>
        /// Copy of txt_path made on the UI thread, so the worker never reads the TextBox.
        /// </summary>
        private string reportPath = "";

        /// <summary>
        /// The timer is enabled at startup with a 1000 ms interval, so the form closes within about
        /// a second after the worker finishes. The timer is disabled first so later ticks cannot
        /// repeat the close.
        /// </summary>
        private void tmr_closeForm_Tick( object sender , EventArgs e ) {
            if ( closeForm ) {
                tmr_closeForm.Enabled = false;
                MainForm _mdiForm = ( MainForm ) this.MdiParent;
                _mdiForm.showMainFormControls( );

                this.Close( );
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // components holds the timer, so disposing it stops tmr_closeForm along with the form.
            if ( disposing && components != null ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( ) {
            this.components = new System.ComponentModel.Container( );
            this.label5 = new System.Windows.Forms.Label( );
            this.btn_Close = new System.Windows.Forms.PictureBox( );
            this.diag_path = new System.Windows.Forms.FolderBrowserDialog( );
            this.btn_start = new System.Windows.Forms.PictureBox( );
            this.label4 = new System.Windows.Forms.Label( );
            this.label3 = new System.Windows.Forms.Label( );
            this.label2 = new System.Windows.Forms.Label( );
            this.btn_browse = new System.Windows.Forms.PictureBox( );
            this.label1 = new System.Windows.Forms.Label( );
            this.txt_path = new System.Windows.Forms.TextBox( );
            this.lbl_exportForm = new System.Windows.Forms.Label( );
            this.pic_optionBackground = new System.Windows.Forms.PictureBox( );
            this.pic_yellowBar = new System.Windows.Forms.PictureBox( );
            this.tmr_closeForm = new System.Windows.Forms.Timer( this.components );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_Close ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_start ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_browse ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.pic_optionBackground ) ).BeginInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.pic_yellowBar ) ).BeginInit( );
            this.SuspendLayout( );
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font( "Tahoma" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.label5.Location = new System.Drawing.Point( 35 , 263 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 325 , 14 );
            this.label5.TabIndex = 59;
            this.label5.Text = "After selecting report path, click start to generate report.";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.White;
            this.btn_Close.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btn_Close.Location = new System.Drawing.Point( 265 , 449 );
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size( 100 , 36 );
            this.btn_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Close.TabIndex = 57;
            this.btn_Close.TabStop = false;
            this.btn_Close.MouseLeave += new System.EventHandler( this.btn_Close_MouseLeave );
            this.btn_Close.Click += new System.EventHandler( this.btn_Close_Click );
            this.btn_Close.MouseHover += new System.EventHandler( this.btn_Close_MouseHover );
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.Color.White;
            this.btn_start.Image = ActiveDirectoryExport.Properties.Resources.skinStart;
            this.btn_start.Location = new System.Drawing.Point( 371 , 449 );
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size( 100 , 36 );
            this.btn_start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_start.TabIndex = 58;
            this.btn_start.TabStop = false;
            this.btn_start.MouseLeave += new System.EventHandler( this.btn_start_MouseLeave );
            this.btn_start.Click += new System.EventHandler( this.btn_start_Click );
            this.btn_start.MouseHover += new System.EventHandler( this.btn_start_MouseHover );
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font( "Tahoma" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.label4.Location = new System.Drawing.Point( 50 , 213 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 102 , 14 );
            this.label4.TabIndex = 56;
            this.label4.Text = "ii) ContactList.csv";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font( "Tahoma" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.label3.Location = new System.Drawing.Point( 50 , 194 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 81 , 14 );
            this.label3.TabIndex = 55;
            this.label3.Text = "i) UserList.csv";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font( "Tahoma" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.label2.Location = new System.Drawing.Point( 35 , 175 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 280 , 14 );
            this.label2.TabIndex = 54;
            this.label2.Text = "Two Reports will be generated on the given path";
            // 
            // btn_browse
            // 
            this.btn_browse.BackColor = System.Drawing.Color.White;
            this.btn_browse.Image = ActiveDirectoryExport.Properties.Resources.skinSimpleBrows;
            this.btn_browse.Location = new System.Drawing.Point( 122 , 94 );
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size( 100 , 36 );
            this.btn_browse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_browse.TabIndex = 53;
            this.btn_browse.TabStop = false;
            this.btn_browse.MouseLeave += new System.EventHandler( this.btn_browse_MouseLeave );
            this.btn_browse.Click += new System.EventHandler( this.btn_browse_Click );
            this.btn_browse.MouseHover += new System.EventHandler( this.btn_browse_MouseHover );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font( "Tahoma" , 9F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.label1.Location = new System.Drawing.Point( 35 , 68 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 81 , 14 );
            this.label1.TabIndex = 52;
            this.label1.Text = "Report Path :";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point( 122 , 68 );
            this.txt_path.Name = "txt_path";
            this.txt_path.ReadOnly = true;
            this.txt_path.Size = new System.Drawing.Size( 374 , 20 );
            this.txt_path.TabIndex = 51;
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb( 255 , 205 , 47 );
            this.lbl_exportForm.Font = new System.Drawing.Font( "Arial" , 12F , System.Drawing.FontStyle.Bold , System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point( 220 , 17 );
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size( 297 , 19 );
            this.lbl_exportForm.TabIndex = 99;
            this.lbl_exportForm.Text = "Generate User Reports in CSV Format";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point( 12 , 39 );
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size( 712 , 452 );
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 97;
            this.pic_optionBackground.TabStop = false;
            // 
            // pic_yellowBar
            // 
            this.pic_yellowBar.BackColor = System.Drawing.Color.Transparent;
            this.pic_yellowBar.Image = ActiveDirectoryExport.Properties.Resources.homeyellowbar;
            this.pic_yellowBar.Location = new System.Drawing.Point( 12 , 10 );
            this.pic_yellowBar.Name = "pic_yellowBar";
            this.pic_yellowBar.Size = new System.Drawing.Size( 712 , 34 );
            this.pic_yellowBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_yellowBar.TabIndex = 98;
            this.pic_yellowBar.TabStop = false;
            // 
            // tmr_closeForm
            // 
            this.tmr_closeForm.Enabled = true;
            this.tmr_closeForm.Interval = 1000;
            this.tmr_closeForm.Tick += new System.EventHandler( this.tmr_closeForm_Tick );
            // 
            // UserReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( 63 , 65 , 65 );
            this.ClientSize = new System.Drawing.Size( 736 , 500 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.btn_Close );
            this.Controls.Add( this.btn_start );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.btn_browse );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.txt_path );
            this.Controls.Add( this.lbl_exportForm );
            this.Controls.Add( this.pic_optionBackground );
            this.Controls.Add( this.pic_yellowBar );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "UserReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserReports";
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_Close ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_start ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btn_browse ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.pic_optionBackground ) ).EndInit( );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.pic_yellowBar ) ).EndInit( );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }
        #endregion
    }
}
