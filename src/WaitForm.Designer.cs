namespace ActiveDirectoryExport
{
    partial class WaitForm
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
            this.pnl_back = new System.Windows.Forms.Panel();
            this.lblProcess = new System.Windows.Forms.Label();
            this.lbl_wait = new System.Windows.Forms.Label();
            this.pnl_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_back
            // 
            this.pnl_back.BackColor = System.Drawing.Color.White;
            this.pnl_back.Controls.Add(this.lblProcess);
            this.pnl_back.Controls.Add(this.lbl_wait);
            this.pnl_back.Location = new System.Drawing.Point(4, 4);
            this.pnl_back.Name = "pnl_back";
            this.pnl_back.Size = new System.Drawing.Size(292, 82);
            this.pnl_back.TabIndex = 0;
            // 
            // lblProcess
            // 
            this.lblProcess.BackColor = System.Drawing.Color.White;
            this.lblProcess.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcess.Location = new System.Drawing.Point(10, 44);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(272, 28);
            this.lblProcess.TabIndex = 1;
            this.lblProcess.Text = "Connecting to Active Directory ...";
            this.lblProcess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_wait
            // 
            this.lbl_wait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_wait.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_wait.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_wait.Location = new System.Drawing.Point(0, 0);
            this.lbl_wait.Name = "lbl_wait";
            this.lbl_wait.Size = new System.Drawing.Size(292, 36);
            this.lbl_wait.TabIndex = 0;
            this.lbl_wait.Text = "Please wait ...";
            this.lbl_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaitForm_FormClosed);
            this.Shown += new System.EventHandler(this.WaitForm_Shown);
            this.pnl_back.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl_back;
        public System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.Label lbl_wait;
    }
}
