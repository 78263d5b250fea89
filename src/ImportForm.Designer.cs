namespace ActiveDirectoryExport
{
    partial class ImportForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_contactCount = new System.Windows.Forms.Label();
            this.tmr_log = new System.Windows.Forms.Timer(this.components);
            this.btn_finish = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_groupCount = new System.Windows.Forms.Label();
            this.lbl_logtag = new System.Windows.Forms.Label();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.diag_open = new System.Windows.Forms.OpenFileDialog();
            this.lbl_ouCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.PictureBox();
            this.lbl_userCount = new System.Windows.Forms.Label();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            this.lbl_exportForm = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_finish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(29, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(211, 14);
            this.label4.TabIndex = 89;
            this.label4.Text = "Total Contacts found for Import:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_contactCount
            // 
            this.lbl_contactCount.AutoSize = true;
            this.lbl_contactCount.BackColor = System.Drawing.Color.White;
            this.lbl_contactCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_contactCount.Location = new System.Drawing.Point(245, 157);
            this.lbl_contactCount.Name = "lbl_contactCount";
            this.lbl_contactCount.Size = new System.Drawing.Size(21, 14);
            this.lbl_contactCount.TabIndex = 90;
            this.lbl_contactCount.Text = "__";
            // 
            // tmr_log
            // 
            this.tmr_log.Enabled = true;
            this.tmr_log.Interval = 500;
            this.tmr_log.Tick += new System.EventHandler(this.tmr_log_Tick);
            // 
            // btn_finish
            // 
            this.btn_finish.BackColor = System.Drawing.Color.White;
            this.btn_finish.Image = global::ActiveDirectoryExport.Properties.Resources.skinFinish;
            this.btn_finish.Location = new System.Drawing.Point(318, 450);
            this.btn_finish.Name = "btn_finish";
            this.btn_finish.Size = new System.Drawing.Size(100, 36);
            this.btn_finish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_finish.TabIndex = 88;
            this.btn_finish.TabStop = false;
            this.btn_finish.Visible = false;
            this.btn_finish.MouseLeave += new System.EventHandler(this.btn_finish_MouseLeave);
            this.btn_finish.Click += new System.EventHandler(this.btn_finish_Click);
            this.btn_finish.MouseHover += new System.EventHandler(this.btn_finish_MouseHover);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(29, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 14);
            this.label3.TabIndex = 86;
            this.label3.Text = "Total Groups found for Import:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_groupCount
            // 
            this.lbl_groupCount.AutoSize = true;
            this.lbl_groupCount.BackColor = System.Drawing.Color.White;
            this.lbl_groupCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_groupCount.Location = new System.Drawing.Point(245, 128);
            this.lbl_groupCount.Name = "lbl_groupCount";
            this.lbl_groupCount.Size = new System.Drawing.Size(21, 14);
            this.lbl_groupCount.TabIndex = 87;
            this.lbl_groupCount.Text = "__";
            // 
            // lbl_logtag
            // 
            this.lbl_logtag.AutoSize = true;
            this.lbl_logtag.BackColor = System.Drawing.Color.White;
            this.lbl_logtag.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_logtag.Location = new System.Drawing.Point(625, 173);
            this.lbl_logtag.Name = "lbl_logtag";
            this.lbl_logtag.Size = new System.Drawing.Size(77, 14);
            this.lbl_logtag.TabIndex = 85;
            this.lbl_logtag.Text = "Import Log";
            this.lbl_logtag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_logtag.Visible = false;
            // 
            // txt_log
            // 
            this.txt_log.Location = new System.Drawing.Point(33, 190);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_log.Size = new System.Drawing.Size(670, 254);
            this.txt_log.TabIndex = 84;
            this.txt_log.Visible = false;
            this.txt_log.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btnClose.Location = new System.Drawing.Point(266, 450);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 36);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 83;
            this.btnClose.TabStop = false;
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // diag_open
            // 
            this.diag_open.FileName = "export.ade";
            this.diag_open.Filter = "Active Directory Export|*.ade";
            // 
            // lbl_ouCount
            // 
            this.lbl_ouCount.AutoSize = true;
            this.lbl_ouCount.BackColor = System.Drawing.Color.White;
            this.lbl_ouCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ouCount.Location = new System.Drawing.Point(245, 70);
            this.lbl_ouCount.Name = "lbl_ouCount";
            this.lbl_ouCount.Size = new System.Drawing.Size(21, 14);
            this.lbl_ouCount.TabIndex = 81;
            this.lbl_ouCount.Text = "__";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(29, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 14);
            this.label2.TabIndex = 80;
            this.label2.Text = "Total Users found for Import:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 14);
            this.label1.TabIndex = 79;
            this.label1.Text = "Total OU's found for Import:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.White;
            this.btnImport.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleImport;
            this.btnImport.Location = new System.Drawing.Point(370, 450);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 36);
            this.btnImport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnImport.TabIndex = 77;
            this.btnImport.TabStop = false;
            this.btnImport.MouseLeave += new System.EventHandler(this.btnImport_MouseLeave);
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.MouseHover += new System.EventHandler(this.btnImport_MouseHover);
            // 
            // lbl_userCount
            // 
            this.lbl_userCount.AutoSize = true;
            this.lbl_userCount.BackColor = System.Drawing.Color.White;
            this.lbl_userCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_userCount.Location = new System.Drawing.Point(245, 99);
            this.lbl_userCount.Name = "lbl_userCount";
            this.lbl_userCount.Size = new System.Drawing.Size(21, 14);
            this.lbl_userCount.TabIndex = 82;
            this.lbl_userCount.Text = "__";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = global::ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point(12, 39);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(712, 452);
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 91;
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
            this.pic_yellowBar.TabIndex = 92;
            this.pic_yellowBar.TabStop = false;
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_exportForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point(246, 17);
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size(245, 19);
            this.lbl_exportForm.TabIndex = 93;
            this.lbl_exportForm.Text = "Import Active Directory Objects";
            // 
            // ImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(736, 500);
            this.Controls.Add(this.lbl_exportForm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_contactCount);
            this.Controls.Add(this.btn_finish);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_groupCount);
            this.Controls.Add(this.lbl_logtag);
            this.Controls.Add(this.txt_log);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbl_ouCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lbl_userCount);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportForm";
            this.Load += new System.EventHandler(this.ImportForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ImportForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.btn_finish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_contactCount;
        private System.Windows.Forms.Timer tmr_log;
        private System.Windows.Forms.PictureBox btn_finish;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_groupCount;
        private System.Windows.Forms.Label lbl_logtag;
        private System.Windows.Forms.TextBox txt_log;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.OpenFileDialog diag_open;
        private System.Windows.Forms.Label lbl_ouCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox btnImport;
        private System.Windows.Forms.Label lbl_userCount;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
        private System.Windows.Forms.Label lbl_exportForm;
    }
}
