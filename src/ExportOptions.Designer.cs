namespace ActiveDirectoryExport
{
    partial class ExportOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.diag_save = new System.Windows.Forms.SaveFileDialog();
            this.chk_createExchangeMailbox = new System.Windows.Forms.CheckBox();
            this.btnCancle = new System.Windows.Forms.PictureBox();
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.lbl_exportFrom = new System.Windows.Forms.Label();
            this.chk_userProfile = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            this.SuspendLayout();
            // 
            // diag_save
            // 
            this.diag_save.FileName = "export.ade";
            this.diag_save.Filter = "Active Directory Export |*.ade";
            // 
            // chk_createExchangeMailbox
            // 
            this.chk_createExchangeMailbox.AutoSize = true;
            this.chk_createExchangeMailbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.chk_createExchangeMailbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_createExchangeMailbox.Location = new System.Drawing.Point(15, 101);
            this.chk_createExchangeMailbox.Name = "chk_createExchangeMailbox";
            this.chk_createExchangeMailbox.Size = new System.Drawing.Size(217, 17);
            this.chk_createExchangeMailbox.TabIndex = 50;
            this.chk_createExchangeMailbox.Text = "Export Exchange Mailbox Settings";
            this.chk_createExchangeMailbox.UseVisualStyleBackColor = false;
            this.chk_createExchangeMailbox.CheckedChanged += new System.EventHandler(this.chk_createExchangeMailbox_CheckedChanged);
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.btnCancle.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btnCancle.Location = new System.Drawing.Point(276, 490);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(89, 36);
            this.btnCancle.TabIndex = 49;
            this.btnCancle.TabStop = false;
            this.btnCancle.MouseLeave += new System.EventHandler(this.btnCancle_MouseLeave);
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            this.btnCancle.MouseHover += new System.EventHandler(this.btnCancle_MouseHover);
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.btn_Next.Image = global::ActiveDirectoryExport.Properties.Resources.skinNext;
            this.btn_Next.Location = new System.Drawing.Point(179, 490);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(89, 36);
            this.btn_Next.TabIndex = 48;
            this.btn_Next.TabStop = false;
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseHover += new System.EventHandler(this.btn_Next_MouseHover);
            // 
            // lbl_exportFrom
            // 
            this.lbl_exportFrom.AutoSize = true;
            this.lbl_exportFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.lbl_exportFrom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportFrom.Location = new System.Drawing.Point(194, 63);
            this.lbl_exportFrom.Name = "lbl_exportFrom";
            this.lbl_exportFrom.Size = new System.Drawing.Size(156, 14);
            this.lbl_exportFrom.TabIndex = 47;
            this.lbl_exportFrom.Text = "Advance Export Options";
            // 
            // chk_userProfile
            // 
            this.chk_userProfile.AutoSize = true;
            this.chk_userProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(237)))), ((int)(((byte)(250)))));
            this.chk_userProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_userProfile.Location = new System.Drawing.Point(15, 129);
            this.chk_userProfile.Name = "chk_userProfile";
            this.chk_userProfile.Size = new System.Drawing.Size(181, 17);
            this.chk_userProfile.TabIndex = 46;
            this.chk_userProfile.Text = "Export User Profile Settings";
            this.chk_userProfile.UseVisualStyleBackColor = false;
            // 
            // ExportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(538, 547);
            this.Controls.Add(this.chk_createExchangeMailbox);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.lbl_exportFrom);
            this.Controls.Add(this.chk_userProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExportOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportOptions";
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Collections.Hashtable m_selectedUsers = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_selectedContacts = new System.Collections.Hashtable();
        public System.Collections.ArrayList m_selectedOUs = new System.Collections.ArrayList();
        public System.Collections.Hashtable UsersArray = new System.Collections.Hashtable();
        public System.Collections.Hashtable OUsArray = new System.Collections.Hashtable();
        public System.Collections.Hashtable contactsArray = new System.Collections.Hashtable();
        private System.Windows.Forms.SaveFileDialog diag_save;
        private UserDisplayLog dispLog = new UserDisplayLog();
        private System.Windows.Forms.CheckBox chk_createExchangeMailbox;
        private System.Windows.Forms.PictureBox btnCancle;
        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.Label lbl_exportFrom;
        private System.Windows.Forms.CheckBox chk_userProfile;

    }
}
