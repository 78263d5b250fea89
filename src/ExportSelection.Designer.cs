namespace ActiveDirectoryExport
{
    partial class ExportSelection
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSelection));
            this.btnCancle = new System.Windows.Forms.PictureBox();
            this.ADImages = new System.Windows.Forms.ImageList(this.components);
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.lblEntryCount = new System.Windows.Forms.Label();
            this.dgProperties = new System.Windows.Forms.DataGridView();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.diag_save = new System.Windows.Forms.SaveFileDialog();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            this.lbl_exportForm = new System.Windows.Forms.Label();
            this.tmr_export = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txt_exportFilePath = new System.Windows.Forms.TextBox();
            this.btn_browse = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_ous = new System.Windows.Forms.Label();
            this.lbl_contacts = new System.Windows.Forms.Label();
            this.lbl_groups = new System.Windows.Forms.Label();
            this.lbl_users = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_browse)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.White;
            this.btnCancle.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btnCancle.Location = new System.Drawing.Point(265, 452);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 36);
            this.btnCancle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCancle.TabIndex = 48;
            this.btnCancle.TabStop = false;
            this.btnCancle.MouseLeave += new System.EventHandler(this.btnCancle_MouseLeave);
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            this.btnCancle.MouseHover += new System.EventHandler(this.btnCancle_MouseHover);
            // 
            // ADImages
            // 
            this.ADImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ADImages.ImageStream")));
            this.ADImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ADImages.Images.SetKeyName(0, "ou.bmp");
            this.ADImages.Images.SetKeyName(1, "MANAGA07.gif");
            this.ADImages.Images.SetKeyName(2, "user.gif");
            this.ADImages.Images.SetKeyName(3, "0056.gif");
            this.ADImages.Images.SetKeyName(4, "MANAGA05.gif");
            this.ADImages.Images.SetKeyName(5, "domain.gif");
            this.ADImages.Images.SetKeyName(6, "group.gif");
            this.ADImages.Images.SetKeyName(7, "folder.bmp");
            this.ADImages.Images.SetKeyName(8, "contacticon.jpg");
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = System.Drawing.Color.White;
            this.btn_Next.Image = global::ActiveDirectoryExport.Properties.Resources.skinNext;
            this.btn_Next.Location = new System.Drawing.Point(371, 452);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(100, 36);
            this.btn_Next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Next.TabIndex = 47;
            this.btn_Next.TabStop = false;
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseHover += new System.EventHandler(this.btn_Next_MouseHover);
            // 
            // lblEntryCount
            // 
            this.lblEntryCount.AutoSize = true;
            this.lblEntryCount.BackColor = System.Drawing.Color.White;
            this.lblEntryCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntryCount.Location = new System.Drawing.Point(26, 449);
            this.lblEntryCount.Name = "lblEntryCount";
            this.lblEntryCount.Size = new System.Drawing.Size(105, 14);
            this.lblEntryCount.TabIndex = 46;
            this.lblEntryCount.Text = "0 entries selected";
            // 
            // dgProperties
            // 
            this.dgProperties.AllowUserToAddRows = false;
            this.dgProperties.AllowUserToDeleteRows = false;
            this.dgProperties.BackgroundColor = System.Drawing.Color.White;
            this.dgProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgProperties.Location = new System.Drawing.Point(640, 50);
            this.dgProperties.Name = "dgProperties";
            this.dgProperties.ReadOnly = true;
            this.dgProperties.RowHeadersVisible = false;
            this.dgProperties.Size = new System.Drawing.Size(71, 55);
            this.dgProperties.TabIndex = 44;
            this.dgProperties.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.ADImages;
            this.treeView1.Indent = 20;
            this.treeView1.Location = new System.Drawing.Point(29, 50);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(338, 396);
            this.treeView1.TabIndex = 43;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
            // 
            // diag_save
            // 
            this.diag_save.FileName = "export.ade";
            this.diag_save.Filter = "Active Directory Export |*.ade";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = global::ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point(12, 39);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(712, 452);
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 77;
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
            this.pic_yellowBar.TabIndex = 78;
            this.pic_yellowBar.TabStop = false;
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_exportForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point(25, 17);
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size(317, 19);
            this.lbl_exportForm.TabIndex = 79;
            this.lbl_exportForm.Text = "Select Active Directory Objects to Export";
            // 
            // tmr_export
            // 
            this.tmr_export.Interval = 1000;
            this.tmr_export.Tick += new System.EventHandler(this.tmr_export_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(373, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 80;
            this.label1.Text = "Export File Name:";
            // 
            // txt_exportFilePath
            // 
            this.txt_exportFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_exportFilePath.Location = new System.Drawing.Point(376, 155);
            this.txt_exportFilePath.Name = "txt_exportFilePath";
            this.txt_exportFilePath.Size = new System.Drawing.Size(335, 22);
            this.txt_exportFilePath.TabIndex = 81;
            // 
            // btn_browse
            // 
            this.btn_browse.BackColor = System.Drawing.Color.White;
            this.btn_browse.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleBrows;
            this.btn_browse.Location = new System.Drawing.Point(376, 180);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(100, 36);
            this.btn_browse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_browse.TabIndex = 82;
            this.btn_browse.TabStop = false;
            this.btn_browse.MouseLeave += new System.EventHandler(this.btn_browse_MouseLeave);
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            this.btn_browse.MouseHover += new System.EventHandler(this.btn_browse_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(373, 258);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 14);
            this.label2.TabIndex = 83;
            this.label2.Text = "Total users selected:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(373, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 14);
            this.label3.TabIndex = 84;
            this.label3.Text = "Total groups selected:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(373, 318);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 14);
            this.label4.TabIndex = 85;
            this.label4.Text = "Total contacts selected:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(373, 348);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 14);
            this.label5.TabIndex = 86;
            this.label5.Text = "Total OU selected:";
            // 
            // lbl_ous
            // 
            this.lbl_ous.AutoSize = true;
            this.lbl_ous.BackColor = System.Drawing.Color.White;
            this.lbl_ous.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ous.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_ous.Location = new System.Drawing.Point(530, 348);
            this.lbl_ous.Name = "lbl_ous";
            this.lbl_ous.Size = new System.Drawing.Size(15, 14);
            this.lbl_ous.TabIndex = 90;
            this.lbl_ous.Text = "0";
            // 
            // lbl_contacts
            // 
            this.lbl_contacts.AutoSize = true;
            this.lbl_contacts.BackColor = System.Drawing.Color.White;
            this.lbl_contacts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_contacts.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_contacts.Location = new System.Drawing.Point(530, 318);
            this.lbl_contacts.Name = "lbl_contacts";
            this.lbl_contacts.Size = new System.Drawing.Size(15, 14);
            this.lbl_contacts.TabIndex = 89;
            this.lbl_contacts.Text = "0";
            // 
            // lbl_groups
            // 
            this.lbl_groups.AutoSize = true;
            this.lbl_groups.BackColor = System.Drawing.Color.White;
            this.lbl_groups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_groups.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_groups.Location = new System.Drawing.Point(530, 288);
            this.lbl_groups.Name = "lbl_groups";
            this.lbl_groups.Size = new System.Drawing.Size(15, 14);
            this.lbl_groups.TabIndex = 88;
            this.lbl_groups.Text = "0";
            // 
            // lbl_users
            // 
            this.lbl_users.AutoSize = true;
            this.lbl_users.BackColor = System.Drawing.Color.White;
            this.lbl_users.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_users.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_users.Location = new System.Drawing.Point(530, 258);
            this.lbl_users.Name = "lbl_users";
            this.lbl_users.Size = new System.Drawing.Size(15, 14);
            this.lbl_users.TabIndex = 87;
            this.lbl_users.Text = "0";
            // 
            // ExportSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(736, 500);
            this.Controls.Add(this.lbl_ous);
            this.Controls.Add(this.lbl_contacts);
            this.Controls.Add(this.lbl_groups);
            this.Controls.Add(this.lbl_users);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.txt_exportFilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_exportForm);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.lblEntryCount);
            this.Controls.Add(this.dgProperties);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ExportSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportSelection";
            this.Load += new System.EventHandler(this.ExportSelection_Load);
            this.Shown += new System.EventHandler(this.ExportSelection_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExportSelection_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_browse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox btnCancle;
        private System.Windows.Forms.ImageList ADImages;
        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.Label lblEntryCount;
        private System.Windows.Forms.DataGridView dgProperties;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SaveFileDialog diag_save;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
        private System.Windows.Forms.Label lbl_exportForm;
        private System.Windows.Forms.Timer tmr_export;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_exportFilePath;
        private System.Windows.Forms.PictureBox btn_browse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_ous;
        private System.Windows.Forms.Label lbl_contacts;
        private System.Windows.Forms.Label lbl_groups;
        private System.Windows.Forms.Label lbl_users;
    }
}
