/*
 * Writes the selected Active Directory objects into one text export file, then opens a summary
 * form in place of this one. The public tables m_selectedOUs, OUsArray, m_selectedUsers and
 * m_selectedContacts must be filled before Next runs performExport. The file has five sections in
 * fixed order: OUs, users, groups, contacts and group memberships. The sections are separated by
 * GlobalParameters.BOUNDRY, and each record inside a section ends with
 * GlobalParameters.USER_BOUNDRY. Every step is also written to a UserDisplayLog, which is saved to
 * the logs folder and handed to the summary. Cancel instead hands control back to the parent
 * MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices;
using System.IO;

namespace ActiveDirectoryExport
{
    public partial class ExportOptions : Form
    {
        public ExportOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Next runs the whole export synchronously on the UI thread, including live directory
        /// reads for groups, so the form does not respond until the file and log are written.
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            performExport();
        }
        /// <summary>
        /// Builds each section in its own StringBuilder and joins them only at the end, then writes
        /// the file and log, shows the summary and closes. Objects flagged isCriticalSystemObject
        /// are never written; they only add a skipped line to the log and are not counted.
        /// </summary>
        private void performExport()
        {
            DialogResult result = diag_save.ShowDialog();
            string savePath = "";

            // Cancelling the save dialog leaves before anything is built or logged, so no file,
            // log or summary is produced.
            if (result == DialogResult.OK)
                savePath = diag_save.FileName;
            else
                return;

            // These counters count only objects actually written, never skipped ones.
            int ou = 0,
                users = 0,
                groups = 0,
                contacts = 0;
            
            System.Text.StringBuilder exportData = new System.Text.StringBuilder();

            string path = "";
            // Sort uses the default string comparer on the whole entry, so OU lines are written in
            // that string order, not in selection order.
            m_selectedOUs.Sort();
            foreach (string s in m_selectedOUs)
            {
                path = s.Split('±')[1]
                    .Remove(0, s.Split('±')[1].LastIndexOf('/')+1);
                // The key must be present in OUsArray, because a missing entry casts to null and
                // reading the flag then throws.
                if (!((ADObject)OUsArray[s.Split('±')[1]]).isCriticalSystemObject)
                {
                    exportData.Append(path + Environment.NewLine);
                    dispLog.addLine("OU: \"" + path + "\" exported successfully");
                    ou++;
                }
                else
                {
                    dispLog.addLine("OU: \"" + path + "\" skipped, because it belongs to system critical object.");
                }
            }
            // BOUNDRY closes the OU section even when it is empty, so every later section keeps
            // its position in the file.
            exportData.Append(GlobalParameters.BOUNDRY);

            System.Text.StringBuilder userData = new System.Text.StringBuilder();
            // m_selectedUsers holds users and groups together. This pass keeps only Type "user",
            // and the group pass below rescans the same table. Hashtable order is unspecified, so
            // records need not follow selection order.
            foreach (string s in m_selectedUsers.Keys)
            {
                System.Text.StringBuilder singleUserData = new System.Text.StringBuilder();
                ADObject obj = (ADObject)m_selectedUsers[s];
                if (obj.Type != "user")
                    continue;
                
                // Applies the same last-'/' trimming as for OUs, but to the key itself.
                path = s.Remove(0, s.LastIndexOf('/')+1);

                if (!obj.isCriticalSystemObject)
                {
                    // Each record is one name=value line per attribute, in this fixed order. The
                    // value is whatever getProperty returns, concatenated as text.
                    singleUserData.Append("path=" + path + Environment.NewLine);
                    singleUserData.Append("sn=" + obj.getProperty("sn") + Environment.NewLine);
                    singleUserData.Append("description=" + obj.getProperty("description") + Environment.NewLine);
                    singleUserData.Append("displayName=" + obj.getProperty("displayName") + Environment.NewLine);
                    singleUserData.Append("givenname=" + obj.getProperty("givenname") + Environment.NewLine);
                    singleUserData.Append("userPrincipalName=" + obj.getProperty("userPrincipalName") + Environment.NewLine);
                    singleUserData.Append("sAMAccountName=" + obj.getProperty("sAMAccountName") + Environment.NewLine);

                    singleUserData.Append("initials=" + obj.getProperty("initials") + Environment.NewLine);
                    singleUserData.Append("st=" + obj.getProperty("st") + Environment.NewLine);
                    singleUserData.Append("company=" + obj.getProperty("company") + Environment.NewLine);
                    singleUserData.Append("ipphone=" + obj.getProperty("ipphone") + Environment.NewLine);
                    singleUserData.Append("facsimiletelephonenumber=" + obj.getProperty("facsimiletelephonenumber") + Environment.NewLine);
                    singleUserData.Append("postalcode=" + obj.getProperty("postalcode") + Environment.NewLine);
                    singleUserData.Append("c=" + obj.getProperty("c") + Environment.NewLine);
                    singleUserData.Append("homephone=" + obj.getProperty("homephone") + Environment.NewLine);
                    singleUserData.Append("streetaddress=" + obj.getProperty("streetaddress") + Environment.NewLine);
                    singleUserData.Append("info=" + obj.getProperty("info") + Environment.NewLine);
                    singleUserData.Append("l=" + obj.getProperty("l") + Environment.NewLine);
                    singleUserData.Append("pager=" + obj.getProperty("pager") + Environment.NewLine);
                    singleUserData.Append("department=" + obj.getProperty("department") + Environment.NewLine);
                    singleUserData.Append("title=" + obj.getProperty("title") + Environment.NewLine);
                    singleUserData.Append("telephonenumber=" + obj.getProperty("telephonenumber") + Environment.NewLine);
                    singleUserData.Append("countrycode=" + obj.getProperty("countrycode") + Environment.NewLine);
                    singleUserData.Append("postofficebox=" + obj.getProperty("postofficebox") + Environment.NewLine);
                    singleUserData.Append("co=" + obj.getProperty("co") + Environment.NewLine);
                    singleUserData.Append("mobile=" + obj.getProperty("mobile") + Environment.NewLine);
                    singleUserData.Append("wwwhomepage=" + obj.getProperty("wwwhomepage") + Environment.NewLine);
                    singleUserData.Append("physicaldeliveryofficename=" + obj.getProperty("physicaldeliveryofficename") + Environment.NewLine);
                    singleUserData.Append("scriptpath=" + obj.getProperty("scriptpath") + Environment.NewLine);

                    // The mail and Exchange attributes appear only in user records; contact
                    // records below have neither these nor scriptpath.
                    singleUserData.Append("mail=" + obj.getProperty("mail") + Environment.NewLine);
                    singleUserData.Append("mailNickname=" + obj.getProperty("mailNickname") + Environment.NewLine);
                    singleUserData.Append("mDBUseDefaults=" + obj.getProperty("mDBUseDefaults") + Environment.NewLine);
                    singleUserData.Append("msExchHomeServerName=" + obj.getProperty("msExchHomeServerName") + Environment.NewLine);

                    // USER_BOUNDRY ends each record, and the record is added to userData only once
                    // it is complete.
                    singleUserData.Append(GlobalParameters.USER_BOUNDRY);
                    userData.Append(singleUserData.ToString());
                    dispLog.addLine("USER: \"" + path + "\" exported successfully");
                    users++;
                }
                else
                {
                    dispLog.addLine("USER: \"" + path + "\" skipped, because it belongs to system critical object.");
                }
            }

            userData.Append(GlobalParameters.BOUNDRY);

            System.Text.StringBuilder groupData = new System.Text.StringBuilder();
            System.Text.StringBuilder membershipData = new System.Text.StringBuilder();
            // Second pass over the user table, taking only entries whose Type is "group".
            foreach (string s in m_selectedUsers.Keys)
            {
                System.Text.StringBuilder singleGroupData = new System.Text.StringBuilder();
                ADObject obj = (ADObject)m_selectedUsers[s];

                if (obj.Type != "group")
                    continue;
                path = s.Remove(0, s.LastIndexOf('/')+1);

                if (!obj.isCriticalSystemObject)
                {
                    singleGroupData.Append("path=" + path + Environment.NewLine);

                    singleGroupData.Append("description=" + obj.getProperty("description") + Environment.NewLine);
                    singleGroupData.Append("displayName=" + obj.getProperty("displayName") + Environment.NewLine);
                    singleGroupData.Append("sAMAccountName=" + obj.getProperty("sAMAccountName") + Environment.NewLine);
                    singleGroupData.Append("grouptype=" + obj.getProperty("grouptype") + Environment.NewLine);

                    singleGroupData.Append(GlobalParameters.USER_BOUNDRY);

                    groupData.Append(singleGroupData.ToString());
                    dispLog.addLine("GROUP: \"" + path + "\" exported successfully");
                    groups++;

                    DirectoryEntry currentGroup = new DirectoryEntry("LDAP://" + path);

                    PropertyValueCollection members = currentGroup.Properties["member"];
                    // Member lines are written as group:member, container first.
                    foreach (string m in members)
                        membershipData.Append(path + ":" + m + Environment.NewLine);

                    PropertyValueCollection memberOf = currentGroup.Properties["memberof"];
                    // memberof values are parents of this group, so the order flips to
                    // parent:group and every line still reads container before contained.
                    foreach (string m in memberOf)
                        membershipData.Append(m + ":" + path + Environment.NewLine);

                    // A membership record is closed with USER_BOUNDRY only when it wrote at least
                    // one line, so groups without memberships leave no empty record.
                    if (members.Count > 0 || memberOf.Count > 0)
                    {
                        membershipData.Append(GlobalParameters.USER_BOUNDRY);
                    }
                    // Releases this group's directory binding before moving to the next group.
                    currentGroup.Dispose();
                }
                else
                {
                    dispLog.addLine("GROUP: \"" + path + "\" skipped, because it belongs to system critical object.");
                }
            }

            groupData.Append(GlobalParameters.BOUNDRY);

            System.Text.StringBuilder contactData = new System.Text.StringBuilder();
            // Contacts come from their own table, but the Type check still drops any entry that is
            // not "contact".
            foreach (string s in m_selectedContacts.Keys)
            {
                System.Text.StringBuilder singleContactData = new System.Text.StringBuilder();
                ADObject obj = (ADObject)m_selectedContacts[s];
                if (obj.Type != "contact")
                    continue;

                path = s.Remove(0, s.LastIndexOf('/') + 1);

                if (!obj.isCriticalSystemObject)
                {
                    singleContactData.Append("path=" + path + Environment.NewLine);

                    singleContactData.Append("description=" + obj.getProperty("description") + Environment.NewLine);
                    singleContactData.Append("displayName=" + obj.getProperty("displayName") + Environment.NewLine);
                    singleContactData.Append("sAMAccountName=" + obj.getProperty("sAMAccountName") + Environment.NewLine);
                    singleContactData.Append("sn=" + obj.getProperty("sn") + Environment.NewLine);
                    singleContactData.Append("givenname=" + obj.getProperty("givenname") + Environment.NewLine);

                    singleContactData.Append("initials=" + obj.getProperty("initials") + Environment.NewLine);
                    singleContactData.Append("st=" + obj.getProperty("st") + Environment.NewLine);
                    singleContactData.Append("company=" + obj.getProperty("company") + Environment.NewLine);
                    singleContactData.Append("ipphone=" + obj.getProperty("ipphone") + Environment.NewLine);
                    singleContactData.Append("facsimiletelephonenumber=" + obj.getProperty("facsimiletelephonenumber") + Environment.NewLine);
                    singleContactData.Append("postalcode=" + obj.getProperty("postalcode") + Environment.NewLine);
                    singleContactData.Append("c=" + obj.getProperty("c") + Environment.NewLine);
                    singleContactData.Append("homephone=" + obj.getProperty("homephone") + Environment.NewLine);
                    singleContactData.Append("streetaddress=" + obj.getProperty("streetaddress") + Environment.NewLine);
                    singleContactData.Append("info=" + obj.getProperty("info") + Environment.NewLine);
                    singleContactData.Append("l=" + obj.getProperty("l") + Environment.NewLine);
                    singleContactData.Append("pager=" + obj.getProperty("pager") + Environment.NewLine);
                    singleContactData.Append("department=" + obj.getProperty("department") + Environment.NewLine);
                    singleContactData.Append("title=" + obj.getProperty("title") + Environment.NewLine);
                    singleContactData.Append("telephonenumber=" + obj.getProperty("telephonenumber") + Environment.NewLine);
                    singleContactData.Append("countrycode=" + obj.getProperty("countrycode") + Environment.NewLine);
                    singleContactData.Append("postofficebox=" + obj.getProperty("postofficebox") + Environment.NewLine);
                    singleContactData.Append("co=" + obj.getProperty("co") + Environment.NewLine);
                    singleContactData.Append("mobile=" + obj.getProperty("mobile") + Environment.NewLine);
                    singleContactData.Append("wwwhomepage=" + obj.getProperty("wwwhomepage") + Environment.NewLine);
                    singleContactData.Append("physicaldeliveryofficename=" + obj.getProperty("physicaldeliveryofficename") + Environment.NewLine);
                    singleContactData.Append(GlobalParameters.USER_BOUNDRY);
                    contactData.Append(singleContactData.ToString());
                    dispLog.addLine("CONTACT: \"" + path + "\" exported successfully");
                    contacts++;
                }
                else
                {
                    dispLog.addLine("CONTACT: \"" + path + "\" skipped, because it belongs to system critical object.");
                }
            }

            // Passes the four written counts as strings before any file is written.
            Util.reportUsage(ou+"", users+"", groups+"", contacts+"", "e");

            // Final layout is OUs, users, groups and contacts, each closed by BOUNDRY, then the
            // membership section with no trailing BOUNDRY. With nothing selected, the file holds
            // only the four separators.
            string exportStreamData = exportData.ToString() + userData.ToString() + groupData.ToString() + contactData.ToString() + GlobalParameters.BOUNDRY + membershipData.ToString();
            // WriteAllText replaces any existing file at the chosen path.
            File.WriteAllText(savePath, exportStreamData);
            // The log goes to a fixed name under APP_PATH and is overwritten on each export.
            // File.WriteAllText does not create the logs folder, so that folder must already
            // exist.
            File.WriteAllText(GlobalParameters.APP_PATH + "\\logs\\exported.log", dispLog.getLog());

            // The summary receives the counts as strings, the saved path and the full log. It
            // shares this form's MdiParent, so it opens inside the same MDI window.
            ExportSummary exp = new ExportSummary();
            exp.userCount = users + "";
            exp.ouCount = ou + "";
            exp.groupCount = groups + "";
            exp.contactCount = contacts + "";
            exp.path = savePath;
            exp.log = dispLog.getLog();
            exp.MdiParent = this.MdiParent;
            exp.Show();

            // This form closes only after the summary is shown, so control passes to the summary
            // rather than back to the main form.
            Close();
        }

        private void ExportOptions_Load(object sender, EventArgs e)
        {
            
        }

        private void chk_createExchangeMailbox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Requires this form to be an MDI child of a MainForm; otherwise the cast or the call
            // fails. The main form's controls are restored before this form closes.
            MainForm parent = (MainForm)this.MdiParent;
            parent.showMainFormControls();

            Close();
        }

        private void btnCancle_MouseLeave(object sender, EventArgs e)
        {
            btnCancle.Image = Properties.Resources.skinSimpleClose;
        }

        /// <summary>
        /// MouseHover swaps in the highlighted image once the pointer rests on the picture, and the
        /// matching MouseLeave handler restores the normal image.
        /// </summary>
        private void btnCancle_MouseHover(object sender, EventArgs e)
        {
            btnCancle.Image = Properties.Resources.skinSimpleCloseOver;
        }

        private void btn_Next_MouseHover(object sender, EventArgs e)
        {
            btn_Next.Image = Properties.Resources.skinNextOver;
        }

        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.Image = Properties.Resources.skinNext;
        }

    }
}
