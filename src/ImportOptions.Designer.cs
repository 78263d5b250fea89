namespace ActiveDirectoryExport
{
    partial class ImportOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.chk_createExchangeMailbox = new System.Windows.Forms.CheckBox();
            this.sel_homeDrive = new System.Windows.Forms.ComboBox();
            this.grp_exchange = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_machineName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_homeDirectory = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancle = new System.Windows.Forms.PictureBox();
            this.grp_userProfile = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_profilePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_userProfile = new System.Windows.Forms.CheckBox();
            this.lbl_exportForm = new System.Windows.Forms.Label();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            this.chk_changePassword = new System.Windows.Forms.CheckBox();
            this.txt_defaultPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            this.grp_exchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            this.grp_userProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = System.Drawing.Color.White;
            this.btn_Next.Image = global::ActiveDirectoryExport.Properties.Resources.skinNext;
            this.btn_Next.Location = new System.Drawing.Point(371, 449);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(100, 36);
            this.btn_Next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Next.TabIndex = 57;
            this.btn_Next.TabStop = false;
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseHover += new System.EventHandler(this.btn_Next_MouseHover);
            // 
            // chk_createExchangeMailbox
            // 
            this.chk_createExchangeMailbox.AutoSize = true;
            this.chk_createExchangeMailbox.BackColor = System.Drawing.Color.White;
            this.chk_createExchangeMailbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_createExchangeMailbox.Location = new System.Drawing.Point(38, 331);
            this.chk_createExchangeMailbox.Name = "chk_createExchangeMailbox";
            this.chk_createExchangeMailbox.Size = new System.Drawing.Size(168, 17);
            this.chk_createExchangeMailbox.TabIndex = 53;
            this.chk_createExchangeMailbox.Text = "Create Exchange Mailbox";
            this.chk_createExchangeMailbox.UseVisualStyleBackColor = false;
            this.chk_createExchangeMailbox.Visible = false;
            this.chk_createExchangeMailbox.CheckedChanged += new System.EventHandler(this.chk_createExchangeMailbox_CheckedChanged);
            // 
            // sel_homeDrive
            // 
            this.sel_homeDrive.FormattingEnabled = true;
            this.sel_homeDrive.Items.AddRange(new object[] {
            "D:",
            "E:",
            "F:",
            "G:",
            "H:",
            "I:",
            "J:",
            "K:",
            "L:",
            "M:",
            "N:",
            "O:",
            "P:",
            "Q:",
            "R:",
            "S:",
            "T:",
            "U:",
            "V:",
            "W:",
            "X:",
            "Y:",
            "Z:"});
            this.sel_homeDrive.Location = new System.Drawing.Point(112, 106);
            this.sel_homeDrive.Name = "sel_homeDrive";
            this.sel_homeDrive.Size = new System.Drawing.Size(69, 21);
            this.sel_homeDrive.TabIndex = 42;
            // 
            // grp_exchange
            // 
            this.grp_exchange.BackColor = System.Drawing.Color.White;
            this.grp_exchange.Controls.Add(this.label9);
            this.grp_exchange.Controls.Add(this.txt_machineName);
            this.grp_exchange.Controls.Add(this.label10);
            this.grp_exchange.Enabled = false;
            this.grp_exchange.Location = new System.Drawing.Point(38, 347);
            this.grp_exchange.Name = "grp_exchange";
            this.grp_exchange.Size = new System.Drawing.Size(514, 56);
            this.grp_exchange.TabIndex = 56;
            this.grp_exchange.TabStop = false;
            this.grp_exchange.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(110, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(296, 11);
            this.label9.TabIndex = 43;
            this.label9.Text = "Name of the system where exchange server is running eg. TestServer";
            // 
            // txt_machineName
            // 
            this.txt_machineName.Location = new System.Drawing.Point(112, 14);
            this.txt_machineName.Name = "txt_machineName";
            this.txt_machineName.Size = new System.Drawing.Size(396, 20);
            this.txt_machineName.TabIndex = 42;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 14);
            this.label10.TabIndex = 41;
            this.label10.Text = "Machine Name : ";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(110, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(398, 24);
            this.label5.TabIndex = 47;
            this.label5.Text = "(Example Path: \\\\servername\\share) do not type user name, it will be appended automatically.";
            // 
            // txt_homeDirectory
            // 
            this.txt_homeDirectory.Location = new System.Drawing.Point(112, 56);
            this.txt_homeDirectory.Name = "txt_homeDirectory";
            this.txt_homeDirectory.Size = new System.Drawing.Size(396, 20);
            this.txt_homeDirectory.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 14);
            this.label4.TabIndex = 45;
            this.label4.Text = "Home Drive : ";
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.White;
            this.btnCancle.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btnCancle.Location = new System.Drawing.Point(265, 449);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 36);
            this.btnCancle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCancle.TabIndex = 58;
            this.btnCancle.TabStop = false;
            this.btnCancle.MouseLeave += new System.EventHandler(this.btnCancle_MouseLeave);
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            this.btnCancle.MouseHover += new System.EventHandler(this.btnCancle_MouseHover);
            // 
            // grp_userProfile
            // 
            this.grp_userProfile.BackColor = System.Drawing.Color.White;
            this.grp_userProfile.Controls.Add(this.sel_homeDrive);
            this.grp_userProfile.Controls.Add(this.label5);
            this.grp_userProfile.Controls.Add(this.txt_homeDirectory);
            this.grp_userProfile.Controls.Add(this.label4);
            this.grp_userProfile.Controls.Add(this.label3);
            this.grp_userProfile.Controls.Add(this.label2);
            this.grp_userProfile.Controls.Add(this.txt_profilePath);
            this.grp_userProfile.Controls.Add(this.label1);
            this.grp_userProfile.Enabled = false;
            this.grp_userProfile.Location = new System.Drawing.Point(38, 78);
            this.grp_userProfile.Name = "grp_userProfile";
            this.grp_userProfile.Size = new System.Drawing.Size(514, 136);
            this.grp_userProfile.TabIndex = 55;
            this.grp_userProfile.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 14);
            this.label3.TabIndex = 44;
            this.label3.Text = "Home Directory : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(110, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 11);
            this.label2.TabIndex = 43;
            this.label2.Text = "(Example Path: \\\\servername\\foldername)";
            // 
            // txt_profilePath
            // 
            this.txt_profilePath.Location = new System.Drawing.Point(112, 14);
            this.txt_profilePath.Name = "txt_profilePath";
            this.txt_profilePath.Size = new System.Drawing.Size(396, 20);
            this.txt_profilePath.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 14);
            this.label1.TabIndex = 41;
            this.label1.Text = "User Profile Path : ";
            // 
            // chk_userProfile
            // 
            this.chk_userProfile.AutoSize = true;
            this.chk_userProfile.BackColor = System.Drawing.Color.White;
            this.chk_userProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_userProfile.Location = new System.Drawing.Point(38, 62);
            this.chk_userProfile.Name = "chk_userProfile";
            this.chk_userProfile.Size = new System.Drawing.Size(141, 17);
            this.chk_userProfile.TabIndex = 52;
            this.chk_userProfile.Text = "User Profile Settings";
            this.chk_userProfile.UseVisualStyleBackColor = false;
            this.chk_userProfile.CheckedChanged += new System.EventHandler(this.chk_userProfile_CheckedChanged);
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_exportForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point(246, 17);
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size(203, 19);
            this.lbl_exportForm.TabIndex = 96;
            this.lbl_exportForm.Text = "Advanced Import Options";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = global::ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point(12, 39);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(712, 452);
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 94;
            this.pic_optionBackground.TabStop = false;
            // 
            // pic_yellowBar
            // 
            this.pic_yellowBar.BackColor = System.Drawing.Color.Transparent;
            this.pic_yellowBar.Image = global::ActiveDirectoryExport.Properties.Resources.homeyellowbar;
            this.pic_yellowBar.Location = new System.Drawing.Point(12, 10);
            this.pic_yellowBar.Name = "pic_yellowBar";
            this.pic_yellowBar.Size = new System.Drawing.Size(712, 34);
            this.pic_yellowBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_yellowBar.TabIndex = 95;
            this.pic_yellowBar.TabStop = false;
            // 
            // chk_changePassword
            // 
            this.chk_changePassword.AutoSize = true;
            this.chk_changePassword.BackColor = System.Drawing.Color.White;
            this.chk_changePassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_changePassword.Location = new System.Drawing.Point(38, 230);
            this.chk_changePassword.Name = "chk_changePassword";
            this.chk_changePassword.Size = new System.Drawing.Size(259, 17);
            this.chk_changePassword.TabIndex = 97;
            this.chk_changePassword.Text = "User must change password at next login";
            this.chk_changePassword.UseVisualStyleBackColor = false;
            // 
            // txt_defaultPassword
            // 
            this.txt_defaultPassword.Location = new System.Drawing.Point(150, 263);
            this.txt_defaultPassword.Name = "txt_defaultPassword";
            this.txt_defaultPassword.Size = new System.Drawing.Size(396, 20);
            this.txt_defaultPassword.TabIndex = 98;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(35, 266);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Default Password";
            // 
            // ImportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(736, 500);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_defaultPassword);
            this.Controls.Add(this.chk_changePassword);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.chk_createExchangeMailbox);
            this.Controls.Add(this.grp_exchange);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.grp_userProfile);
            this.Controls.Add(this.chk_userProfile);
            this.Controls.Add(this.lbl_exportForm);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ImportOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportOptions";
            this.Load += new System.EventHandler(this.ImportOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            this.grp_exchange.ResumeLayout(false);
            this.grp_exchange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            this.grp_userProfile.ResumeLayout(false);
            this.grp_userProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.CheckBox chk_createExchangeMailbox;
        private System.Windows.Forms.ComboBox sel_homeDrive;
        private System.Windows.Forms.GroupBox grp_exchange;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_machineName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_homeDirectory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox btnCancle;
        private System.Windows.Forms.GroupBox grp_userProfile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_profilePath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_userProfile;
        private System.Windows.Forms.Label lbl_exportForm;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
        private System.Windows.Forms.CheckBox chk_changePassword;
        private System.Windows.Forms.TextBox txt_defaultPassword;
        private System.Windows.Forms.Label label6;
    }
}
