using System;
using System.Windows.Forms;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// Last step of an export: shows what was written and where. The opener fills the public
    /// fields before Show; they are copied to the controls on Load.
    /// </summary>
    public partial class ExportSummary : Form
    {
        public string userCount = "";
        public string ouCount = "";
        public string groupCount = "";
        public string contactCount = "";
        public string path = "";
        public string log = "";

        public ExportSummary()
        {
            InitializeComponent();
        }

        private void ExportSummary_Load(object sender, EventArgs e)
        {
            lbl_users.Text = userCount;
            lbl_ous.Text = ouCount;
            lbl_groups.Text = groupCount;
            lbl_contacts.Text = contactCount;
            lbl_path.Text = path;
            txt_log.Text = log;
            // Leave the caret at the start rather than with the whole log selected.
            txt_log.SelectionStart = 0;
            txt_log.SelectionLength = 0;
        }

        private void btn_finish_Click(object sender, EventArgs e)
        {
            // Opened as an MDI child of MainForm; its start screen comes back when this closes.
            MainForm mForm = (MainForm)this.MdiParent;
            mForm.showMainFormControls();
            this.Close();
        }

        private void btn_finish_MouseHover(object sender, EventArgs e)
        {
            btn_finish.Image = ActiveDirectoryExport.Properties.Resources.skinFinishOver;
        }

        private void btn_finish_MouseLeave(object sender, EventArgs e)
        {
            btn_finish.Image = ActiveDirectoryExport.Properties.Resources.skinFinish;
        }
    }
}
