namespace ActiveDirectoryExport
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lbl_exportHeading = new System.Windows.Forms.Label();
            this.lbl_exportDesc = new System.Windows.Forms.Label();
            this.lbl_importDesc = new System.Windows.Forms.Label();
            this.lbl_importHeading = new System.Windows.Forms.Label();
            this.lbl_reportDesc = new System.Windows.Forms.Label();
            this.lbl_reportHeading = new System.Windows.Forms.Label();
            this.pnl_top = new System.Windows.Forms.Panel();
            this.lbl_trials = new System.Windows.Forms.Label();
            this.lbl_productMessage = new System.Windows.Forms.Label();
            this.btn_enterLicense = new System.Windows.Forms.PictureBox();
            this.btn_purchaseNow = new System.Windows.Forms.PictureBox();
            this.lbl_mainHeading = new System.Windows.Forms.Label();
            this.tmr_dashboard = new System.Windows.Forms.Timer(this.components);
            this.pnl_back = new System.Windows.Forms.Panel();
            this.lblExtendTrial = new System.Windows.Forms.Label();
            this.pic_featureRequest = new System.Windows.Forms.PictureBox();
            this.pic_support = new System.Windows.Forms.PictureBox();
            this.pic_faqs = new System.Windows.Forms.PictureBox();
            this.pic_overview = new System.Windows.Forms.PictureBox();
            this.pic_purchase = new System.Windows.Forms.PictureBox();
            this.pic_videoTutorial = new System.Windows.Forms.PictureBox();
            this.btn_exit = new System.Windows.Forms.PictureBox();
            this.pic_mainIcon = new System.Windows.Forms.PictureBox();
            this.pic_reportIcon = new System.Windows.Forms.PictureBox();
            this.pic_ImportIcon = new System.Windows.Forms.PictureBox();
            this.pic_exportIcon = new System.Windows.Forms.PictureBox();
            this.btn_Export = new System.Windows.Forms.PictureBox();
            this.btn_userReports = new System.Windows.Forms.PictureBox();
            this.btn_Import = new System.Windows.Forms.PictureBox();
            this.pic_report = new System.Windows.Forms.PictureBox();
            this.pic_import = new System.Windows.Forms.PictureBox();
            this.pic_export = new System.Windows.Forms.PictureBox();
            this.pic_optionBackground = new System.Windows.Forms.PictureBox();
            this.pic_yellowBar = new System.Windows.Forms.PictureBox();
            this.pnl_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_enterLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_purchaseNow)).BeginInit();
            this.pnl_back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_featureRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_support)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_faqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_overview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_purchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_videoTutorial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_exit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_mainIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_reportIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ImportIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_exportIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Export)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_userReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Import)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_import)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_export)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_exportHeading
            // 
            this.lbl_exportHeading.AutoSize = true;
            this.lbl_exportHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_exportHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportHeading.Location = new System.Drawing.Point(292, 147);
            this.lbl_exportHeading.Name = "lbl_exportHeading";
            this.lbl_exportHeading.Size = new System.Drawing.Size(247, 22);
            this.lbl_exportHeading.TabIndex = 39;
            this.lbl_exportHeading.Text = "Export from Active Directory";
            // 
            // lbl_exportDesc
            // 
            this.lbl_exportDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_exportDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_exportDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_exportDesc.Location = new System.Drawing.Point(292, 169);
            this.lbl_exportDesc.Name = "lbl_exportDesc";
            this.lbl_exportDesc.Size = new System.Drawing.Size(331, 40);
            this.lbl_exportDesc.TabIndex = 43;
            this.lbl_exportDesc.Text = "Use this option to export Users, Groups, OUs and other objects from Active Directory";
            // 
            // lbl_importDesc
            // 
            this.lbl_importDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_importDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_importDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_importDesc.Location = new System.Drawing.Point(292, 289);
            this.lbl_importDesc.Name = "lbl_importDesc";
            this.lbl_importDesc.Size = new System.Drawing.Size(331, 40);
            this.lbl_importDesc.TabIndex = 45;
            this.lbl_importDesc.Text = "Use this option to import Users, Groups, OUs and other objects from Active Directory";
            // 
            // lbl_importHeading
            // 
            this.lbl_importHeading.AutoSize = true;
            this.lbl_importHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_importHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_importHeading.Location = new System.Drawing.Point(292, 267);
            this.lbl_importHeading.Name = "lbl_importHeading";
            this.lbl_importHeading.Size = new System.Drawing.Size(224, 22);
            this.lbl_importHeading.TabIndex = 44;
            this.lbl_importHeading.Text = "Import to Active Directory";
            // 
            // lbl_reportDesc
            // 
            this.lbl_reportDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_reportDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_reportDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_reportDesc.Location = new System.Drawing.Point(292, 408);
            this.lbl_reportDesc.Name = "lbl_reportDesc";
            this.lbl_reportDesc.Size = new System.Drawing.Size(331, 40);
            this.lbl_reportDesc.TabIndex = 47;
            this.lbl_reportDesc.Text = "Use this option to generate reports from your Active Directory Objects";
            // 
            // lbl_reportHeading
            // 
            this.lbl_reportHeading.AutoSize = true;
            this.lbl_reportHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.lbl_reportHeading.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_reportHeading.Location = new System.Drawing.Point(292, 386);
            this.lbl_reportHeading.Name = "lbl_reportHeading";
            this.lbl_reportHeading.Size = new System.Drawing.Size(78, 22);
            this.lbl_reportHeading.TabIndex = 46;
            this.lbl_reportHeading.Text = "Reports";
            // 
            // pnl_top
            // 
            this.pnl_top.BackColor = System.Drawing.Color.Red;
            this.pnl_top.Controls.Add(this.lbl_trials);
            this.pnl_top.Controls.Add(this.lbl_productMessage);
            this.pnl_top.Controls.Add(this.btn_enterLicense);
            this.pnl_top.Controls.Add(this.btn_purchaseNow);
            this.pnl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top.Location = new System.Drawing.Point(0, 0);
            this.pnl_top.Name = "pnl_top";
            this.pnl_top.Size = new System.Drawing.Size(740, 34);
            this.pnl_top.TabIndex = 49;
            // 
            // lbl_trials
            // 
            this.lbl_trials.AutoSize = true;
            this.lbl_trials.BackColor = System.Drawing.Color.White;
            this.lbl_trials.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_trials.ForeColor = System.Drawing.Color.Red;
            this.lbl_trials.Location = new System.Drawing.Point(343, 10);
            this.lbl_trials.Name = "lbl_trials";
            this.lbl_trials.Size = new System.Drawing.Size(74, 15);
            this.lbl_trials.TabIndex = 53;
            this.lbl_trials.Text = "Product Text";
            // 
            // lbl_productMessage
            // 
            this.lbl_productMessage.AutoSize = true;
            this.lbl_productMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_productMessage.ForeColor = System.Drawing.Color.White;
            this.lbl_productMessage.Location = new System.Drawing.Point(12, 9);
            this.lbl_productMessage.Name = "lbl_productMessage";
            this.lbl_productMessage.Size = new System.Drawing.Size(82, 16);
            this.lbl_productMessage.TabIndex = 52;
            this.lbl_productMessage.Text = "Product Text";
            // 
            // btn_enterLicense
            // 
            this.btn_enterLicense.BackColor = System.Drawing.Color.Transparent;
            this.btn_enterLicense.BackgroundImage = ActiveDirectoryExport.Properties.Resources.btn_license;
            this.btn_enterLicense.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_enterLicense.Location = new System.Drawing.Point(618, 6);
            this.btn_enterLicense.Name = "btn_enterLicense";
            this.btn_enterLicense.Size = new System.Drawing.Size(117, 28);
            this.btn_enterLicense.TabIndex = 51;
            this.btn_enterLicense.TabStop = false;
            this.btn_enterLicense.MouseLeave += new System.EventHandler(this.enterlicense_MouseLeave);
            this.btn_enterLicense.Click += new System.EventHandler(this.enterlicense_Click);
            this.btn_enterLicense.MouseHover += new System.EventHandler(this.enterlicense_MouseHover);
            // 
            // btn_purchaseNow
            // 
            this.btn_purchaseNow.BackColor = System.Drawing.Color.Transparent;
            this.btn_purchaseNow.BackgroundImage = ActiveDirectoryExport.Properties.Resources.btn_purchase;
            this.btn_purchaseNow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_purchaseNow.Location = new System.Drawing.Point(498, 6);
            this.btn_purchaseNow.Name = "btn_purchaseNow";
            this.btn_purchaseNow.Size = new System.Drawing.Size(114, 28);
            this.btn_purchaseNow.TabIndex = 50;
            this.btn_purchaseNow.TabStop = false;
            this.btn_purchaseNow.MouseLeave += new System.EventHandler(this.purchaseadie_MouseLeave);
            this.btn_purchaseNow.Click += new System.EventHandler(this.purchaseadie_Click);
            this.btn_purchaseNow.MouseHover += new System.EventHandler(this.purchaseadie_MouseHover);
            // 
            // lbl_mainHeading
            // 
            this.lbl_mainHeading.AutoSize = true;
            this.lbl_mainHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(47)))));
            this.lbl_mainHeading.Font = new System.Drawing.Font("Georgia", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mainHeading.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_mainHeading.Location = new System.Drawing.Point(247, 90);
            this.lbl_mainHeading.Name = "lbl_mainHeading";
            this.lbl_mainHeading.Size = new System.Drawing.Size(337, 18);
            this.lbl_mainHeading.TabIndex = 50;
            this.lbl_mainHeading.Text = "Active Directory Export Import Options";
            // 
            // tmr_dashboard
            // 
            this.tmr_dashboard.Interval = 5;
            // 
            // pnl_back
            // 
            this.pnl_back.Controls.Add(this.lblExtendTrial);
            this.pnl_back.Controls.Add(this.pic_featureRequest);
            this.pnl_back.Controls.Add(this.pic_support);
            this.pnl_back.Controls.Add(this.pic_faqs);
            this.pnl_back.Controls.Add(this.pic_overview);
            this.pnl_back.Controls.Add(this.pic_purchase);
            this.pnl_back.Controls.Add(this.pic_videoTutorial);
            this.pnl_back.Controls.Add(this.btn_exit);
            this.pnl_back.Controls.Add(this.pic_mainIcon);
            this.pnl_back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_back.Location = new System.Drawing.Point(0, 0);
            this.pnl_back.Name = "pnl_back";
            this.pnl_back.Size = new System.Drawing.Size(740, 540);
            this.pnl_back.TabIndex = 99;
            // 
            // lblExtendTrial
            // 
            this.lblExtendTrial.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExtendTrial.ForeColor = System.Drawing.Color.White;
            this.lblExtendTrial.Location = new System.Drawing.Point(219, 50);
            this.lblExtendTrial.Name = "lblExtendTrial";
            this.lblExtendTrial.Size = new System.Drawing.Size(509, 23);
            this.lblExtendTrial.TabIndex = 101;
            this.lblExtendTrial.Text = "Need to extend TRIAL: Click Here";
            this.lblExtendTrial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExtendTrial.Visible = false;
            this.lblExtendTrial.MouseLeave += new System.EventHandler(this.lblExtendTrial_MouseLeave);
            this.lblExtendTrial.Click += new System.EventHandler(this.lblExtendTrial_Click);
            this.lblExtendTrial.MouseHover += new System.EventHandler(this.lblExtendTrial_MouseHover);
            // 
            // pic_featureRequest
            // 
            this.pic_featureRequest.Image = ActiveDirectoryExport.Properties.Resources.left_featureRequest;
            this.pic_featureRequest.Location = new System.Drawing.Point(12, 251);
            this.pic_featureRequest.Name = "pic_featureRequest";
            this.pic_featureRequest.Size = new System.Drawing.Size(187, 30);
            this.pic_featureRequest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_featureRequest.TabIndex = 107;
            this.pic_featureRequest.TabStop = false;
            this.pic_featureRequest.MouseLeave += new System.EventHandler(this.pic_featureRequest_MouseLeave);
            this.pic_featureRequest.Click += new System.EventHandler(this.pic_featureRequest_Click);
            this.pic_featureRequest.MouseHover += new System.EventHandler(this.pic_featureRequest_MouseHover);
            // 
            // pic_support
            // 
            this.pic_support.Image = ActiveDirectoryExport.Properties.Resources.left_support;
            this.pic_support.Location = new System.Drawing.Point(12, 220);
            this.pic_support.Name = "pic_support";
            this.pic_support.Size = new System.Drawing.Size(187, 30);
            this.pic_support.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_support.TabIndex = 105;
            this.pic_support.TabStop = false;
            this.pic_support.MouseLeave += new System.EventHandler(this.pic_support_MouseLeave);
            this.pic_support.Click += new System.EventHandler(this.pic_support_Click);
            this.pic_support.MouseHover += new System.EventHandler(this.pic_support_MouseHover);
            // 
            // pic_faqs
            // 
            this.pic_faqs.Image = ActiveDirectoryExport.Properties.Resources.left_faqs;
            this.pic_faqs.Location = new System.Drawing.Point(12, 189);
            this.pic_faqs.Name = "pic_faqs";
            this.pic_faqs.Size = new System.Drawing.Size(187, 30);
            this.pic_faqs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_faqs.TabIndex = 104;
            this.pic_faqs.TabStop = false;
            this.pic_faqs.MouseLeave += new System.EventHandler(this.pic_faqs_MouseLeave);
            this.pic_faqs.Click += new System.EventHandler(this.pic_faqs_Click);
            this.pic_faqs.MouseHover += new System.EventHandler(this.pic_faqs_MouseHover);
            // 
            // pic_overview
            // 
            this.pic_overview.Image = ActiveDirectoryExport.Properties.Resources.left_overview;
            this.pic_overview.Location = new System.Drawing.Point(12, 158);
            this.pic_overview.Name = "pic_overview";
            this.pic_overview.Size = new System.Drawing.Size(187, 30);
            this.pic_overview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_overview.TabIndex = 103;
            this.pic_overview.TabStop = false;
            this.pic_overview.MouseLeave += new System.EventHandler(this.pic_overview_MouseLeave);
            this.pic_overview.Click += new System.EventHandler(this.pic_overview_Click);
            this.pic_overview.MouseHover += new System.EventHandler(this.pic_overview_MouseHover);
            // 
            // pic_purchase
            // 
            this.pic_purchase.Image = ActiveDirectoryExport.Properties.Resources.left_purchase;
            this.pic_purchase.Location = new System.Drawing.Point(12, 282);
            this.pic_purchase.Name = "pic_purchase";
            this.pic_purchase.Size = new System.Drawing.Size(187, 32);
            this.pic_purchase.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_purchase.TabIndex = 102;
            this.pic_purchase.TabStop = false;
            this.pic_purchase.MouseLeave += new System.EventHandler(this.pic_purchase_MouseLeave);
            this.pic_purchase.Click += new System.EventHandler(this.pic_purchase_Click);
            this.pic_purchase.MouseHover += new System.EventHandler(this.pic_purchase_MouseHover);
            // 
            // pic_videoTutorial
            // 
            this.pic_videoTutorial.Image = ActiveDirectoryExport.Properties.Resources.left_videoTutorial;
            this.pic_videoTutorial.Location = new System.Drawing.Point(12, 125);
            this.pic_videoTutorial.Name = "pic_videoTutorial";
            this.pic_videoTutorial.Size = new System.Drawing.Size(187, 32);
            this.pic_videoTutorial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_videoTutorial.TabIndex = 101;
            this.pic_videoTutorial.TabStop = false;
            this.pic_videoTutorial.MouseLeave += new System.EventHandler(this.pic_videoTutorial_MouseLeave);
            this.pic_videoTutorial.Click += new System.EventHandler(this.pic_videoTutorial_Click);
            this.pic_videoTutorial.MouseHover += new System.EventHandler(this.pic_videoTutorial_MouseHover);
            // 
            // btn_exit
            // 
            this.btn_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.btn_exit.Image = ActiveDirectoryExport.Properties.Resources.btn_exit;
            this.btn_exit.Location = new System.Drawing.Point(627, 498);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(80, 30);
            this.btn_exit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_exit.TabIndex = 89;
            this.btn_exit.TabStop = false;
            this.btn_exit.MouseLeave += new System.EventHandler(this.btn_finish_MouseLeave);
            this.btn_exit.Click += new System.EventHandler(this.btn_finish_Click);
            this.btn_exit.MouseHover += new System.EventHandler(this.btn_finish_MouseHover);
            // 
            // pic_mainIcon
            // 
            this.pic_mainIcon.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pic_mainIcon.Image = ((System.Drawing.Image)(resources.GetObject("pic_mainIcon.Image")));
            this.pic_mainIcon.Location = new System.Drawing.Point(12, 352);
            this.pic_mainIcon.Name = "pic_mainIcon";
            this.pic_mainIcon.Size = new System.Drawing.Size(200, 176);
            this.pic_mainIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_mainIcon.TabIndex = 33;
            this.pic_mainIcon.TabStop = false;
            this.pic_mainIcon.MouseLeave += new System.EventHandler(this.pic_mainIcon_MouseLeave);
            this.pic_mainIcon.Click += new System.EventHandler(this.pic_mainIcon_Click);
            this.pic_mainIcon.MouseHover += new System.EventHandler(this.pic_mainIcon_MouseHover);
            // 
            // pic_reportIcon
            // 
            this.pic_reportIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pic_reportIcon.BackgroundImage = ActiveDirectoryExport.Properties.Resources.reporthomeicon;
            this.pic_reportIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_reportIcon.Location = new System.Drawing.Point(251, 386);
            this.pic_reportIcon.Name = "pic_reportIcon";
            this.pic_reportIcon.Size = new System.Drawing.Size(35, 35);
            this.pic_reportIcon.TabIndex = 42;
            this.pic_reportIcon.TabStop = false;
            // 
            // pic_ImportIcon
            // 
            this.pic_ImportIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pic_ImportIcon.BackgroundImage = ActiveDirectoryExport.Properties.Resources.importhomeicon;
            this.pic_ImportIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_ImportIcon.Location = new System.Drawing.Point(251, 267);
            this.pic_ImportIcon.Name = "pic_ImportIcon";
            this.pic_ImportIcon.Size = new System.Drawing.Size(35, 35);
            this.pic_ImportIcon.TabIndex = 41;
            this.pic_ImportIcon.TabStop = false;
            // 
            // pic_exportIcon
            // 
            this.pic_exportIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pic_exportIcon.BackgroundImage = ActiveDirectoryExport.Properties.Resources.exporthomeicon;
            this.pic_exportIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_exportIcon.Location = new System.Drawing.Point(251, 147);
            this.pic_exportIcon.Name = "pic_exportIcon";
            this.pic_exportIcon.Size = new System.Drawing.Size(35, 35);
            this.pic_exportIcon.TabIndex = 40;
            this.pic_exportIcon.TabStop = false;
            // 
            // btn_Export
            // 
            this.btn_Export.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btn_Export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Export.Image = ((System.Drawing.Image)(resources.GetObject("btn_Export.Image")));
            this.btn_Export.Location = new System.Drawing.Point(627, 186);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(80, 30);
            this.btn_Export.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_Export.TabIndex = 26;
            this.btn_Export.TabStop = false;
            this.btn_Export.MouseLeave += new System.EventHandler(this.btn_Export_MouseLeave);
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            this.btn_Export.MouseHover += new System.EventHandler(this.btn_Export_MouseHover);
            // 
            // btn_userReports
            // 
            this.btn_userReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btn_userReports.Image = ((System.Drawing.Image)(resources.GetObject("btn_userReports.Image")));
            this.btn_userReports.Location = new System.Drawing.Point(627, 426);
            this.btn_userReports.Name = "btn_userReports";
            this.btn_userReports.Size = new System.Drawing.Size(80, 30);
            this.btn_userReports.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_userReports.TabIndex = 29;
            this.btn_userReports.TabStop = false;
            this.btn_userReports.MouseLeave += new System.EventHandler(this.btn_userReports_MouseLeave);
            this.btn_userReports.Click += new System.EventHandler(this.btn_userReports_Click);
            this.btn_userReports.MouseHover += new System.EventHandler(this.btn_userReports_MouseHover);
            // 
            // btn_Import
            // 
            this.btn_Import.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btn_Import.Image = ((System.Drawing.Image)(resources.GetObject("btn_Import.Image")));
            this.btn_Import.Location = new System.Drawing.Point(627, 306);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(80, 30);
            this.btn_Import.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btn_Import.TabIndex = 25;
            this.btn_Import.TabStop = false;
            this.btn_Import.MouseLeave += new System.EventHandler(this.btn_Import_MouseLeave);
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            this.btn_Import.MouseHover += new System.EventHandler(this.btn_Import_MouseHover);
            // 
            // pic_report
            // 
            this.pic_report.BackColor = System.Drawing.Color.White;
            this.pic_report.BackgroundImage = ActiveDirectoryExport.Properties.Resources.optionbackground;
            this.pic_report.Location = new System.Drawing.Point(242, 376);
            this.pic_report.Name = "pic_report";
            this.pic_report.Size = new System.Drawing.Size(471, 86);
            this.pic_report.TabIndex = 38;
            this.pic_report.TabStop = false;
            // 
            // pic_import
            // 
            this.pic_import.BackColor = System.Drawing.Color.White;
            this.pic_import.BackgroundImage = ActiveDirectoryExport.Properties.Resources.optionbackground;
            this.pic_import.Location = new System.Drawing.Point(242, 256);
            this.pic_import.Name = "pic_import";
            this.pic_import.Size = new System.Drawing.Size(471, 86);
            this.pic_import.TabIndex = 37;
            this.pic_import.TabStop = false;
            // 
            // pic_export
            // 
            this.pic_export.BackColor = System.Drawing.Color.White;
            this.pic_export.BackgroundImage = ActiveDirectoryExport.Properties.Resources.optionbackground;
            this.pic_export.Location = new System.Drawing.Point(242, 136);
            this.pic_export.Name = "pic_export";
            this.pic_export.Size = new System.Drawing.Size(471, 86);
            this.pic_export.TabIndex = 36;
            this.pic_export.TabStop = false;
            // 
            // pic_optionBackground
            // 
            this.pic_optionBackground.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pic_optionBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_optionBackground.BackgroundImage")));
            this.pic_optionBackground.Location = new System.Drawing.Point(222, 115);
            this.pic_optionBackground.Name = "pic_optionBackground";
            this.pic_optionBackground.Size = new System.Drawing.Size(507, 363);
            this.pic_optionBackground.TabIndex = 35;
            this.pic_optionBackground.TabStop = false;
            // 
            // pic_yellowBar
            // 
            this.pic_yellowBar.BackColor = System.Drawing.Color.Transparent;
            this.pic_yellowBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_yellowBar.BackgroundImage")));
            this.pic_yellowBar.Location = new System.Drawing.Point(222, 83);
            this.pic_yellowBar.Name = "pic_yellowBar";
            this.pic_yellowBar.Size = new System.Drawing.Size(507, 34);
            this.pic_yellowBar.TabIndex = 48;
            this.pic_yellowBar.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.ClientSize = new System.Drawing.Size(740, 540);
            this.Controls.Add(this.lbl_mainHeading);
            this.Controls.Add(this.lbl_reportDesc);
            this.Controls.Add(this.lbl_reportHeading);
            this.Controls.Add(this.lbl_importDesc);
            this.Controls.Add(this.lbl_importHeading);
            this.Controls.Add(this.lbl_exportDesc);
            this.Controls.Add(this.pic_reportIcon);
            this.Controls.Add(this.pic_ImportIcon);
            this.Controls.Add(this.pic_exportIcon);
            this.Controls.Add(this.lbl_exportHeading);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_userReports);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.pic_report);
            this.Controls.Add(this.pic_import);
            this.Controls.Add(this.pic_export);
            this.Controls.Add(this.pic_optionBackground);
            this.Controls.Add(this.pic_yellowBar);
            this.Controls.Add(this.pnl_top);
            this.Controls.Add(this.pnl_back);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.pnl_top.ResumeLayout(false);
            this.pnl_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_enterLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_purchaseNow)).EndInit();
            this.pnl_back.ResumeLayout(false);
            this.pnl_back.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_featureRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_support)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_faqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_overview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_purchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_videoTutorial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_exit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_mainIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_reportIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ImportIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_exportIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Export)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_userReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Import)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_import)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_export)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_optionBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_yellowBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox btn_userReports;
        private System.Windows.Forms.PictureBox btn_Export;
        private System.Windows.Forms.PictureBox btn_Import;
        private System.Windows.Forms.PictureBox pic_mainIcon;
        private System.Windows.Forms.PictureBox pic_optionBackground;
        private System.Windows.Forms.PictureBox pic_export;
        private System.Windows.Forms.PictureBox pic_import;
        private System.Windows.Forms.PictureBox pic_report;
        private System.Windows.Forms.Label lbl_exportHeading;
        private System.Windows.Forms.PictureBox pic_exportIcon;
        private System.Windows.Forms.PictureBox pic_ImportIcon;
        private System.Windows.Forms.PictureBox pic_reportIcon;
        private System.Windows.Forms.Label lbl_exportDesc;
        private System.Windows.Forms.Label lbl_importDesc;
        private System.Windows.Forms.Label lbl_importHeading;
        private System.Windows.Forms.Label lbl_reportDesc;
        private System.Windows.Forms.Label lbl_reportHeading;
        private System.Windows.Forms.PictureBox pic_yellowBar;
        private System.Windows.Forms.Panel pnl_top;
        private System.Windows.Forms.PictureBox btn_enterLicense;
        private System.Windows.Forms.PictureBox btn_purchaseNow;
        private System.Windows.Forms.Label lbl_mainHeading;
        private System.Windows.Forms.Label lbl_productMessage;
        public System.Windows.Forms.Label lbl_trials;
        private System.Windows.Forms.PictureBox btn_exit;
        private System.Windows.Forms.Timer tmr_dashboard;
        private System.Windows.Forms.Panel pnl_back;
        private System.Windows.Forms.PictureBox pic_videoTutorial;
        private System.Windows.Forms.PictureBox pic_purchase;
        private System.Windows.Forms.PictureBox pic_overview;
        private System.Windows.Forms.PictureBox pic_support;
        private System.Windows.Forms.PictureBox pic_faqs;
        private System.Windows.Forms.PictureBox pic_featureRequest;
        private System.Windows.Forms.Label lblExtendTrial;
    }
}
