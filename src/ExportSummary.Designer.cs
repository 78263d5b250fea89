namespace ActiveDirectoryExport
{
    partial class ExportSummary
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_users = new System.Windows.Forms.Label();
            this.lbl_ous = new System.Windows.Forms.Label();
            this.lbl_groups = new System.Windows.Forms.Label();
            this.lbl_contacts = new System.Windows.Forms.Label();
            this.lbl_path = new System.Windows.Forms.Label();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.btn_finish = new System.Windows.Forms.PictureBox();
            this.lbl_exportForm = new System.Windows.Forms.Label();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_finish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(60, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Users exported :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(60, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Organizational units exported :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(60, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "Groups exported :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(60, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "Contacts exported :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(60, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "Export file :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(60, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "Export log :";
            // 
            // lbl_users
            // 
            this.lbl_users.AutoSize = true;
            this.lbl_users.BackColor = System.Drawing.Color.White;
            this.lbl_users.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_users.Location = new System.Drawing.Point(260, 90);
            this.lbl_users.Name = "lbl_users";
            this.lbl_users.Size = new System.Drawing.Size(14, 14);
            this.lbl_users.TabIndex = 7;
            this.lbl_users.Text = "0";
            // 
            // lbl_ous
            // 
            this.lbl_ous.AutoSize = true;
            this.lbl_ous.BackColor = System.Drawing.Color.White;
            this.lbl_ous.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ous.Location = new System.Drawing.Point(260, 114);
            this.lbl_ous.Name = "lbl_ous";
            this.lbl_ous.Size = new System.Drawing.Size(14, 14);
            this.lbl_ous.TabIndex = 8;
            this.lbl_ous.Text = "0";
            // 
            // lbl_groups
            // 
            this.lbl_groups.AutoSize = true;
            this.lbl_groups.BackColor = System.Drawing.Color.White;
            this.lbl_groups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_groups.Location = new System.Drawing.Point(260, 138);
            this.lbl_groups.Name = "lbl_groups";
            this.lbl_groups.Size = new System.Drawing.Size(14, 14);
            this.lbl_groups.TabIndex = 9;
            this.lbl_groups.Text = "0";
            // 
            // lbl_contacts
            // 
            this.lbl_contacts.AutoSize = true;
            this.lbl_contacts.BackColor = System.Drawing.Color.White;
            this.lbl_contacts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_contacts.Location = new System.Drawing.Point(260, 162);
            this.lbl_contacts.Name = "lbl_contacts";
            this.lbl_contacts.Size = new System.Drawing.Size(14, 14);
            this.lbl_contacts.TabIndex = 10;
            this.lbl_contacts.Text = "0";
            // 
            // lbl_path
            // 
            this.lbl_path.AutoEllipsis = true;
            this.lbl_path.BackColor = System.Drawing.Color.White;
            this.lbl_path.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_path.Location = new System.Drawing.Point(260, 186);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(420, 14);
            this.lbl_path.TabIndex = 11;
            // 
            // txt_log
            // 
            this.txt_log.BackColor = System.Drawing.Color.White;
            this.txt_log.Location = new System.Drawing.Point(60, 232);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ReadOnly = true;
            this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_log.Size = new System.Drawing.Size(616, 206);
            this.txt_log.TabIndex = 12;
            this.txt_log.WordWrap = false;
            // 
            // btn_finish
            // 
            this.btn_finish.BackColor = System.Drawing.Color.White;
            this.btn_finish.Image = global::ActiveDirectoryExport.Properties.Resources.skinFinish;
            this.btn_finish.Location = new System.Drawing.Point(318, 449);
            this.btn_finish.Name = "btn_finish";
            this.btn_finish.Size = new System.Drawing.Size(100, 36);
            this.btn_finish.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_finish.TabIndex = 13;
            this.btn_finish.TabStop = false;
            this.btn_finish.MouseLeave += new System.EventHandler(this.btn_finish_MouseLeave);
            this.btn_finish.Click += new System.EventHandler(this.btn_finish_Click);
            this.btn_finish.MouseHover += new System.EventHandler(this.btn_finish_MouseHover);
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_exportForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point(295, 17);
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size(129, 19);
            this.lbl_exportForm.TabIndex = 14;
            this.lbl_exportForm.Text = "Export Summary";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = global::ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point(12, 39);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(712, 452);
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 15;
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
            this.pic_yellowBar.TabIndex = 16;
            this.pic_yellowBar.TabStop = false;
            // 
            // ExportSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(736, 500);
            this.Controls.Add(this.btn_finish);
            this.Controls.Add(this.txt_log);
            this.Controls.Add(this.lbl_path);
            this.Controls.Add(this.lbl_contacts);
            this.Controls.Add(this.lbl_groups);
            this.Controls.Add(this.lbl_ous);
            this.Controls.Add(this.lbl_users);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_exportForm);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExportSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ExportSummary";
            this.Load += new System.EventHandler(this.ExportSummary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btn_finish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_users;
        private System.Windows.Forms.Label lbl_ous;
        private System.Windows.Forms.Label lbl_groups;
        private System.Windows.Forms.Label lbl_contacts;
        private System.Windows.Forms.Label lbl_path;
        private System.Windows.Forms.TextBox txt_log;
        private System.Windows.Forms.PictureBox btn_finish;
        private System.Windows.Forms.Label lbl_exportForm;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
    }
}
