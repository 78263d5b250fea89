namespace ActiveDirectoryExport
{
    partial class LoginForm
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
            this.btnCancle = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_domainName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_userName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.lbl_exportForm = new System.Windows.Forms.Label();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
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
            this.btn_Next.TabIndex = 4;
            this.btn_Next.TabStop = false;
            this.btn_Next.MouseLeave += new System.EventHandler(this.btn_Next_MouseLeave);
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            this.btn_Next.MouseHover += new System.EventHandler(this.btn_Next_MouseHover);
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.Color.White;
            this.btnCancle.Image = global::ActiveDirectoryExport.Properties.Resources.skinSimpleClose;
            this.btnCancle.Location = new System.Drawing.Point(265, 449);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 36);
            this.btnCancle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCancle.TabIndex = 5;
            this.btnCancle.TabStop = false;
            this.btnCancle.MouseLeave += new System.EventHandler(this.btnCancle_MouseLeave);
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            this.btnCancle.MouseHover += new System.EventHandler(this.btnCancle_MouseHover);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(160, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(420, 34);
            this.label4.TabIndex = 10;
            this.label4.Text = "Enter the domain and the credentials of an account that may read (and, for import, create) objects in Active Directory.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(160, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "Domain Name : ";
            // 
            // txt_domainName
            // 
            this.txt_domainName.Location = new System.Drawing.Point(280, 152);
            this.txt_domainName.Name = "txt_domainName";
            this.txt_domainName.Size = new System.Drawing.Size(300, 20);
            this.txt_domainName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(278, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 11);
            this.label5.TabIndex = 12;
            this.label5.Text = "eg. mydomain or mydomain.com";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(160, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 13;
            this.label2.Text = "User Name : ";
            // 
            // txt_userName
            // 
            this.txt_userName.Location = new System.Drawing.Point(280, 202);
            this.txt_userName.Name = "txt_userName";
            this.txt_userName.Size = new System.Drawing.Size(300, 20);
            this.txt_userName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(160, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "Password : ";
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(280, 242);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(300, 20);
            this.txt_password.TabIndex = 3;
            this.txt_password.UseSystemPasswordChar = true;
            // 
            // lbl_exportForm
            // 
            this.lbl_exportForm.AutoSize = true;
            this.lbl_exportForm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_exportForm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportForm.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_exportForm.Location = new System.Drawing.Point(265, 17);
            this.lbl_exportForm.Name = "lbl_exportForm";
            this.lbl_exportForm.Size = new System.Drawing.Size(205, 19);
            this.lbl_exportForm.TabIndex = 15;
            this.lbl_exportForm.Text = "Login to Active Directory";
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.Color.Transparent;
            this.pic_optionBackground.Image = global::ActiveDirectoryExport.Properties.Resources.homeback;
            this.pic_optionBackground.Location = new System.Drawing.Point(12, 39);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(712, 452);
            this.pic_optionBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_optionBackground.TabIndex = 16;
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
            this.pic_yellowBar.TabIndex = 17;
            this.pic_yellowBar.TabStop = false;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(736, 500);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_userName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_domainName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_exportForm);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoginForm";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LoginForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox btn_Next;
        private System.Windows.Forms.PictureBox btnCancle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_domainName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_userName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label lbl_exportForm;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_yellowBar;
    }
}
