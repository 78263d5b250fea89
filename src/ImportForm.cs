/*
 * Imports directory objects from an export file into Active Directory through ADEngine. When the
 * form loads, the user picks a file; parseFile splits it into OU, user, group, contact and
 * group-member sections and shows a count for each kind in the labels. Import, by button or Enter,
 * first passes the trial-mode gate in goNext, then runs performImport on a background thread while
 * a modal WaitForm blocks the UI thread. The worker reports progress into that form through
 * Invoke, creates the objects, counts successes in fields, and closes the form when done. The
 * timer on the UI thread then publishes those counts and the shared dispLog once isImportComplete
 * turns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ActiveDirectoryExport.Properties;
using System.Threading;
using System.IO;

namespace ActiveDirectoryExport
{
    public partial class ImportForm : Form
    {
        #region "Member Variables"

        /// <summary>
        /// Set by the background import thread and polled by tmr_log_Tick on the UI thread; the
        /// tick does nothing until it is true.
        /// </summary>
        public bool isImportComplete = false;
        /// <summary>
        /// Raw text of each file section as set by parseFile. A section absent from the file keeps
        /// the empty default, which splits into a single blank entry and so yields no objects.
        /// </summary>
        private string userstring = "";
        private string oustring = "";
        private string groupstring = "";
        private string contactString ="";
        private string groupMemberString = "";

        /// <summary>
        /// Collects per-object results. It is passed to every ADEngine create call and read by
        /// tmr_log_Tick to fill the log box and the log file.
        /// </summary>
        UserDisplayLog dispLog = new UserDisplayLog();
        /// <summary>
        /// Static so the static helpers setProcessInLable and CloseWaitingForm can reach it;
        /// displayWaitForm replaces it on each run.
        /// </summary>
        private static WaitForm frmWait;
        /// <summary>
        /// Success counters, incremented on the worker thread only when the matching ADEngine call
        /// returns true, and read by the tick once the import is complete.
        /// </summary>
        private int totalUsersCreated = 0;
        private int totalOUsCreated = 0;
        private int totalGroupsCreated = 0;
        private int totalContactsCreated = 0;


        #endregion "Member Variables"

        #region "Initialization"

        /// <summary>
        /// InitializeComponent wires the Load handler, so the file dialog and parsing happen when
        /// the form is first shown rather than here.
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the trial-mode gate and, if it allows the import, starts the worker and blocks in
        /// the wait dialog. In trial mode the stored count is read first. With a count of 2 the
        /// import is allowed and announced as attempt getNumberString(3); with a count of 3 or more
        /// it is refused before anything is imported.
        /// </summary>
        private void goNext()
        {
            // Clears the log text from any earlier run before a new one starts.
            txt_log.Text = "";
            if (VersionManager.isTrialMode)
            {
                if (VersionManager.registryExists())
                {
                    int count = VersionManager.getPreviousImportCount();
                    // Three prior imports is the cutoff. The check comes before
                    // incrementImportCount, so a refused attempt does not add to the count.
                    if (count >= 3)
                    {
                        Alerts.showInformation("Since the application is running in Free Mode, you are not allowed to import more than 3 times.");
                        return;
                    }
                    else if (VersionManager.incrementImportCount())
                    {
                        // Reached only when VersionManager.incrementImportCount() returns true;
                        // count+1 is the number of this attempt.
                        Alerts.showInformation("Application is running in trial mode.\r\nYou may import any combination of 5 Users, Groups, Contacts and OU.\r\nThis is your "+Util.getNumberString(count+1)+" attempt to import");
                    }
                    else
                    {
                        // When the increment returns false, the import is refused in the same way
                        // as at the count limit.
                        Alerts.showInformation("Since the application is running in Free Mode, your import limit is exceeded.");
                        return;
                    }
                }
                else
                {
                    // With no registry entry yet, one is created and this run is announced as the
                    // first attempt.
                    VersionManager.createRegistryEntry();
                    Alerts.showInformation("Application is running in trial mode.\r\nYou may import any combination of 5 Users, Groups, Contacts and OU.\r\nThis is your " + Util.getNumberString(1) + " attempt to import");
                }
            }
            // The worker is started before the modal dialog opens, because ShowDialog in
            // displayWaitForm does not return until the worker closes that dialog.
            Thread importThread = new Thread(performImport);
            // A background thread does not keep the process alive if the application exits during
            // an import.
            importThread.IsBackground = true;
            // SetApartmentState must be called before Start; calling it on a started thread
            // throws.
            importThread.SetApartmentState(ApartmentState.MTA);
            importThread.Start();
            // The timer keeps ticking during the modal dialog because ShowDialog runs its own
            // message loop. Its ticks do nothing until isImportComplete is true.
            tmr_log.Enabled = true;
            // The UI thread waits here until the worker invokes CloseWaitingForm.
            displayWaitForm();

        }


        private void btnImport_Click(object sender, EventArgs e)
        {
            goNext();
        }

        /// <summary>
        /// Delegate used to marshal status text onto the wait form's thread.
        /// </summary>
        delegate void setProcess(String text);
        /// <summary>
        /// Static because frmWait is static. It is called only through lblProcess.Invoke, so the
        /// label is changed on the thread that owns it.
        /// </summary>
        private static void setProcessInLable(String text)
        {
            frmWait.lblProcess.Text = text;
        }

        /// <summary>
        /// Worker body, running off the UI thread. The kinds are processed in a fixed order: OUs
        /// come before the users, contacts and groups that may be placed in them, and memberships
        /// come last, after the groups and members they refer to.
        /// </summary>
        private void performImport()
        {
            // Reset at the start so the tick waits for this run to finish.
            isImportComplete = false;
            // frmWait is created by displayWaitForm on the UI thread after this thread starts. The
            // worker therefore polls every 500 ms until WaitForm.isDisplayed is true before it
            // touches frmWait.
            while (!WaitForm.isDisplayed)
            {
                Thread.Sleep(500);
            }
            // Invoke runs setProcessInLable on the wait form's thread and waits for it to finish.
            frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), new object[] { "Performing Import ..." });


            // The labels hold the counts from parseFile. A kind is skipped only when its count
            // text is exactly "0".
            if (lbl_ouCount.Text != "0")
            {
                createOUs();
            }
            if (lbl_userCount.Text != "0")
            {
                createUsers();
            }
            if (lbl_contactCount.Text != "0")
            {
                createContacts();
            }
            // Membership assignment runs only when the file has groups, and only after those
            // groups have been created.
            if (lbl_groupCount.Text != "0")
            {
                createGroups();
                performGroupMemberAssigning();
            }

            // Closing the dialog lets ShowDialog in displayWaitForm return on the UI thread.
            frmWait.Invoke(new closeWaitForm(CloseWaitingForm));
            // Set after the dialog is closed, so the tick that publishes results runs with the UI
            // no longer blocked.
            isImportComplete = true;
        }

        /// <summary>
        /// Delegate used to invoke CloseWaitingForm on the wait form's thread.
        /// </summary>
        delegate void closeWaitForm();

        /// <summary>
        /// Adds members to groups from the fifth file section. Blocks are separated by
        /// GlobalParameters.USER_BOUNDRY and lines by Environment.NewLine, and each line must read
        /// "group__GROUPSEP__members". For "Sales__GROUPSEP__x" it assigns x to Sales. A line
        /// holding the separator twice splits into three parts and is skipped, as is a line with an
        /// empty side.
        /// </summary>
        private void performGroupMemberAssigning()
        {
            // Stays empty when the file had fewer than five sections.
            if (groupMemberString != "")
            {
                string[] groups = groupMemberString.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
                for (int i = 0; i < groups.Length; i++)
                {
                    String eachGroup = groups[i];
                    // Blank blocks, such as those at a leading or trailing boundary, are skipped.
                    if (eachGroup.Trim() == "") continue;
                    string[] attributes = (eachGroup).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    string groupName = "";
                    string members = "";
                    for (int j = 0; j < attributes.Length; j++)
                    {
                        String eachAttribute = attributes[j];
                        string[] attributeSplit = eachAttribute.Split(new string[] { "__GROUPSEP__" }, StringSplitOptions.None);
                        if (attributeSplit.Length != 2) continue;
                        // Each valid line is assigned on its own; these variables are only reused
                        // from line to line.
                        groupName = attributeSplit[0];
                        members = attributeSplit[1];
                        if (groupName == "" || members == "") continue;
                        Logging.writeLog("Adding " + members + " to " + groupName, Logging.INFO);
                        // The members text is passed to ADEngine unchanged.
                        ADEngine.assignGroupMember(groupName, members);

                    }
                }
            }
        }
        /// <summary>
        /// Hover and leave swap the image between the normal and over skins of the same button. The
        /// Close and Finish buttons use the same pattern.
        /// </summary>
        private void btnImport_MouseHover(object sender, EventArgs e)
        {
            btnImport.Image = Resources.skinSimpleImportOver;
        }

        private void btnImport_MouseLeave(object sender, EventArgs e)
        {
            btnImport.Image = Resources.skinSimpleImport;
        }

        #endregion "Initialization"

        #region "Custom Functions" 

        /// <summary>
        /// Creates one OU per non-blank line of the OU section. Each line is split on commas after
        /// Util.encryptPath. The first component, if it starts with "OU=", gives the name; every
        /// later "OU=" component is joined in order into the parent path, and other components are
        /// dropped. For a converted line "OU=Sales,OU=East,DC=corp,DC=local", the name is "Sales"
        /// and the path is "/OU=East". A top-level OU yields an empty path.
        /// </summary>
        private void createOUs()
        {
            string[] OUs = oustring.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            for (int i = 0; i < OUs.Length; i++)
            {
                string eachOU = OUs[i];
                if (eachOU.Trim() == "") continue;
                // The comma split is done on this converted form. Both name and path are passed
                // back through Util.decryptPath before CreateOU.
                string eachOUConv = Util.encryptPath(eachOU);
                string[] parents = eachOUConv.Split(',');
                string ouName = "";
                string path = "";
                StringBuilder sb = new StringBuilder();
                for (int j = 0; j < parents.Length; j++)
                {
                    
                    string s = parents[j];
                    // If the first component is not an "OU=" entry, ouName stays empty and
                    // CreateOU still receives it.
                    if (j == 0)
                    {
                        if (s.StartsWith("OU="))
                        {
                            ouName = s.Substring(3);
                        }
                    }
                    else
                    {
                        if (s.StartsWith("OU="))
                        {
                            // A comma is added only between components, never before the first.
                            if (sb.ToString() == "")
                            {
                                sb.Append(s);
                            }
                            else
                            {
                                sb.Append("," + s);
                            }
                        }
                    }

                }
                if (sb.ToString() != "")
                {
                    // The leading slash is added only when at least one parent OU was found.
                    path = "/" + sb.ToString();
                }
                // Invoke sets the status on the wait form's thread and blocks until the label is
                // updated.
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), new object[] { "Importing OU: " + ouName });
                

                if (ADEngine.CreateOU(Util.decryptPath(path), Util.decryptPath(ouName),dispLog))
                {
                    // Counted only when ADEngine reports success.
                    totalOUsCreated++;
                }
            }
        }

        /// <summary>
        /// Creates one user per USER_BOUNDRY block of the user section; each block is a list of
        /// "key=value" lines. A first line starting with "path=" holds the distinguished name. Its
        /// first "CN=" component becomes samaccountname, and later "CN=Users" and "OU=" components
        /// form the container path as in createOUs, with DC and other components dropped. Every
        /// other line is matched by case-sensitive prefix, and its value is the rest of the line.
        /// </summary>
        private void createUsers()
        {
            
            string[] users = userstring.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            for (int i = 0; i < users.Length; i++)
            {
                string eachUser = users[i];
                if (eachUser.Trim() == "") continue;
                // The block is split on Environment.NewLine, so its keys are recognized only if
                // the file uses that line ending.
                string[] attributes = (eachUser).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                // Two names here differ only in case: sAMAccountName comes from the
                // "sAMAccountName=" line, while samaccountname comes from the first CN of the
                // path.
                string sAMAccountName = "";

                string path = "";
                string sn = "";
                string description = "";
                string givenname = "";
                string displayname = "";
                string samaccountname = "";
                string usercontrol = "";
                string initials = "";
                string st = "";
                string company = "";
                string ipPhone = "";
                string facsimile = "";
                string postalCode = "";
                string c = "";
                string homephone = "";
                string streetAddess = "";
                string info = "";
                string l = "";
                string pager = "";
                string department = "";
                string title = "";
                string telephonenumber = "";
                string countryCode = "";
                string postofficebox = "";
                string co = "";
                string mobile = "";
                string webpage = "";
                string deliveryoffice = "";
                string homeDrive = "";
                string homeDirectory = "";
                string profilepath = "";
                string scriptpath = "";
                string mail = "";
                string mailnickname = "";
                string msexhomeserver = "";
                string mdbusedefaults = "";
                string employeeId = "";
                string employeeNumber = "";
                string userParams = "";
                string userworkstations = "";
                string logonhours = "";
                string accountexpires = "";
                // Extension attribute lines are kept whole, key included, and handed to CreateUser
                // as a list.
                List<string> extensionAttribs = new List<string>();
                for (int j = 0; j < attributes.Length; j++)
                {
                    String eachAttribute = attributes[j];
                    // The path is recognized only on the first line of a block. A "path=" line
                    // anywhere else matches none of the keys and is ignored.
                    if (j == 0 && eachAttribute.StartsWith("path="))
                    {
                        eachAttribute = Util.encryptPath(eachAttribute.Substring(5));
                        string[] parents = eachAttribute.Split(',');
                        StringBuilder sb = new StringBuilder();
                        for (int k = 0; k < parents.Length; k++)
                        {
                            String pm = parents[k];
                            if (k == 0)
                            {
                                if (pm.StartsWith("CN="))
                                {
                                    // For example, "CN=John Doe" gives "John Doe".
                                    samaccountname = pm.Substring(3);
                                }
                            }
                            else
                            {
                                // The "CN=Users" prefix keeps that container in the path, while
                                // other "CN=" parents are skipped.
                                if (pm.StartsWith("CN=Users"))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                                if (pm.StartsWith("OU="))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                            }

                        }
                        if (sb.ToString() != "")
                        {
                            path = "/" + sb.ToString();
                        }
                    }
                    else if (eachAttribute.StartsWith("sn="))
                    {
                        // Each Substring offset equals its key's length including the "=": "sn="
                        // is 3 and "sAMAccountName=" is 15, so "sAMAccountName=jdoe" yields
                        // "jdoe". A key seen twice keeps its last value, and because this is an
                        // else-if chain each line sets at most one field.
                        sn = eachAttribute.Substring(3);
                    }
                    else if (eachAttribute.StartsWith("sAMAccountName="))
                    {
                        sAMAccountName = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("description="))
                    {
                        description = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("givenname="))
                    {
                        givenname = eachAttribute.Substring(10);
                    }
                    else if (eachAttribute.StartsWith("displayName="))
                    {
                        displayname = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("initials="))
                    {
                        initials = eachAttribute.Substring(9);
                    }
                    else if (eachAttribute.StartsWith("st="))
                    {
                        st = eachAttribute.Substring(3);
                    }
                    else if (eachAttribute.StartsWith("company="))
                    {
                        company = eachAttribute.Substring(8);
                    }
                    else if (eachAttribute.StartsWith("ipphone="))
                    {
                        ipPhone = eachAttribute.Substring(8);
                    }
                    else if (eachAttribute.StartsWith("facsimiletelephonenumber="))
                    {
                        // "facsimiletelephonenumber=" is 25 characters, matching the offset.
                        facsimile = eachAttribute.Substring(25);
                    }
                    else if (eachAttribute.StartsWith("postalcode="))
                    {
                        postalCode = eachAttribute.Substring(11);
                    }
                    else if (eachAttribute.StartsWith("c="))
                    {
                        // Keys are told apart by their full prefix including "=", so "co=" and
                        // "company=" lines do not match "c=".
                        c = eachAttribute.Substring(2);
                    }
                    else if (eachAttribute.StartsWith("homephone="))
                    {
                        homephone = eachAttribute.Substring(10);
                    }
                    else if (eachAttribute.StartsWith("streetaddress="))
                    {
                        streetAddess = eachAttribute.Substring(14);
                    }
                    else if (eachAttribute.StartsWith("info="))
                    {
                        info = eachAttribute.Substring(5);
                    }
                    else if (eachAttribute.StartsWith("l="))
                    {
                        l = eachAttribute.Substring(2);
                    }
                    else if (eachAttribute.StartsWith("pager="))
                    {
                        pager = eachAttribute.Substring(6);
                    }
                    else if (eachAttribute.StartsWith("department="))
                    {
                        department = eachAttribute.Substring(11);
                    }
                    else if (eachAttribute.StartsWith("title="))
                    {
                        title = eachAttribute.Substring(6);
                    }
                    else if (eachAttribute.StartsWith("telephonenumber="))
                    {
                        telephonenumber = eachAttribute.Substring(16);
                    }
                    else if (eachAttribute.StartsWith("countrycode="))
                    {
                        countryCode = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("postofficebox="))
                    {
                        postofficebox = eachAttribute.Substring(14);
                    }
                    else if (eachAttribute.StartsWith("co="))
                    {
                        co = eachAttribute.Substring(3);
                    }
                    else if (eachAttribute.StartsWith("mobile="))
                    {
                        mobile = eachAttribute.Substring(7);
                    }
                    else if (eachAttribute.StartsWith("wwwhomepage="))
                    {
                        webpage = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("physicaldeliveryofficename="))
                    {
                        // "physicaldeliveryofficename=" is 27 characters, matching the offset.
                        deliveryoffice = eachAttribute.Substring(27);
                    }
                    else if (eachAttribute.StartsWith("homedrive="))
                    {
                        homeDrive = eachAttribute.Substring(10);
                    }
                    else if (eachAttribute.StartsWith("homedirectory="))
                    {
                        homeDirectory = eachAttribute.Substring(14);
                    }
                    else if (eachAttribute.StartsWith("profilepath="))
                    {
                        profilepath = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("scriptpath="))
                    {
                        scriptpath = eachAttribute.Substring(11);
                    }
                    else if (eachAttribute.StartsWith("mail="))
                    {
                        mail = eachAttribute.Substring(5);
                    }
                    else if (eachAttribute.StartsWith("mailNickname="))
                    {
                        mailnickname = eachAttribute.Substring(13);
                    }
                    else if (eachAttribute.StartsWith("msExchHomeServerName="))
                    {
                        msexhomeserver = eachAttribute.Substring(21);
                    }
                    else if (eachAttribute.StartsWith("mDBUseDefaults="))
                    {
                        mdbusedefaults = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("employeeID="))
                    {
                        employeeId = eachAttribute.Substring(11);
                    }
                    else if (eachAttribute.StartsWith("employeeNumber="))
                    {
                        employeeNumber = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("useraccountcontrol="))
                    {
                        usercontrol = eachAttribute.Substring(19);
                    }
                    else if (eachAttribute.StartsWith("userparameters="))
                    {
                        userParams = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("userworkstations="))
                    {
                        userworkstations = eachAttribute.Substring(17);
                    }
                    else if (eachAttribute.StartsWith("logonhours="))
                    {
                        logonhours = eachAttribute.Substring(11);
                    }
                    else if (eachAttribute.StartsWith("accountexpires="))
                    {
                        accountexpires = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("extensionattribute"))
                    {
                        // The whole line is added, so CreateUser receives the key and the value
                        // together rather than the value alone.
                        extensionAttribs.Add(eachAttribute);
                        continue;
                    }
                }
                // The status shows the sAMAccountName from the attribute line, which is empty if
                // the block had no such line.
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), new object[] { "Importing User: " + sAMAccountName });

                // Arguments are positional and must match ADEngine.CreateUser's parameter order.
                // Only the path and the CN-derived samaccountname go through Util.decryptPath;
                // attribute values are passed as read.
                if (ADEngine.CreateUser(Util.decryptPath(path), sAMAccountName, sn, description, givenname, displayname, Util.decryptPath(samaccountname), dispLog, initials, st, company, ipPhone, facsimile, postalCode, c, homephone, streetAddess, info, l, co, mobile, webpage, pager, department, title, telephonenumber, countryCode, postofficebox, deliveryoffice, homeDrive, homeDirectory, profilepath, scriptpath, mail, mailnickname, mdbusedefaults, msexhomeserver, employeeId, employeeNumber, usercontrol, userParams, userworkstations, logonhours, accountexpires, extensionAttribs))
                {
                    totalUsersCreated++;
                }
            }
               
        }

        /// <summary>
        /// Creates contacts from the contact section using the same block, path and prefix parsing
        /// as createUsers, with a smaller set of keys and no sAMAccountName line.
        /// </summary>
        private void createContacts()
        {
            string[] contacts = contactString.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            for (int i = 0; i < contacts.Length; i++)
            {
                string eachContact = contacts[i];
                if (eachContact.Trim() == "") continue;
                string[] attributes = (eachContact).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                
                string givenname = "";
                string displayname = "";
                string samaccountname = "";
                string initials = "";
                string st = "";
                string company = "";
                string ipPhone = "";
                string facsimile = "";
                string postalCode = "";
                string c = "";
                string homephone = "";
                string streetAddess = "";
                string info = "";
                string l = "";
                string pager = "";
                string department = "";
                string title = "";
                string telephonenumber = "";
                string countryCode = "";
                string postofficebox = "";
                string co = "";
                string mobile = "";
                string webpage = "";
                string deliveryoffice = "";
                string mail = "";
                string path = "";
                string sn = "";
                string description = "";

                for (int j = 0; j < attributes.Length; j++)
                {
                    String eachAttribute = attributes[j];
                    if (j == 0 && eachAttribute.StartsWith("path="))
                    {
                        eachAttribute = Util.encryptPath(eachAttribute.Substring(5));
                        string[] parents = eachAttribute.Split(',');
                        StringBuilder sb = new StringBuilder();
                        for (int k = 0; k < parents.Length; k++)
                        {
                            String pm = parents[k];
                            if (k == 0)
                            {
                                if (pm.StartsWith("CN="))
                                {
                                    samaccountname = pm.Substring(3);
                                }
                            }
                            else
                            {
                                if (pm.StartsWith("CN=Users"))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                                if (pm.StartsWith("OU="))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                            }

                        }
                        if (sb.ToString() != "")
                        {
                            path = "/" + sb.ToString();
                        }
                    }
                    else if (eachAttribute.StartsWith("sn="))         {             sn = eachAttribute.Substring(3);         }
                    else if (eachAttribute.StartsWith("initials="))    {    initials = eachAttribute.Substring(9);         }
                    else if (eachAttribute.StartsWith("description="))     {     description = eachAttribute.Substring(12);         }
                    else if (eachAttribute.StartsWith("givenname="))        {        givenname = eachAttribute.Substring(10);         }
                    else if (eachAttribute.StartsWith("displayName="))      {      displayname = eachAttribute.Substring(12);         }
                    else if (eachAttribute.StartsWith("st="))    {    st = eachAttribute.Substring(3);         }
                    else if (eachAttribute.StartsWith("company="))        {        company = eachAttribute.Substring(8);         }
                    else if (eachAttribute.StartsWith("ipphone="))        {        ipPhone = eachAttribute.Substring(8);         }
                    else if (eachAttribute.StartsWith("facsimiletelephonenumber=")) {  facsimile = eachAttribute.Substring(25);         }
                    else if (eachAttribute.StartsWith("postalcode=")) {   postalCode = eachAttribute.Substring(11);         }
                    else if (eachAttribute.StartsWith("c="))                    {                    c = eachAttribute.Substring(2);         }
                    else if (eachAttribute.StartsWith("homephone="))            {           homephone = eachAttribute.Substring(10);         }
                    else if (eachAttribute.StartsWith("streetaddress="))        {       streetAddess = eachAttribute.Substring(14);         }
                    else if (eachAttribute.StartsWith("info="))                 {                info = eachAttribute.Substring(5);         }
                    else if (eachAttribute.StartsWith("l="))                    {                    l = eachAttribute.Substring(2);         }
                    else if (eachAttribute.StartsWith("pager="))                {                pager = eachAttribute.Substring(6);         }
                    else if (eachAttribute.StartsWith("department="))           {           department = eachAttribute.Substring(11);         }
                    else if (eachAttribute.StartsWith("title="))                {                title = eachAttribute.Substring(6);         }
                    else if (eachAttribute.StartsWith("telephonenumber="))      {      telephonenumber = eachAttribute.Substring(16);         }
                    else if (eachAttribute.StartsWith("countrycode="))          {          countryCode = eachAttribute.Substring(12);         }
                    else if (eachAttribute.StartsWith("postofficebox="))        {      postofficebox = eachAttribute.Substring(14);         }
                    else if (eachAttribute.StartsWith("co="))                   {                   co = eachAttribute.Substring(3);         }
                    else if (eachAttribute.StartsWith("mobile="))               {               mobile = eachAttribute.Substring(7);         }
                    else if (eachAttribute.StartsWith("wwwhomepage="))          {          webpage = eachAttribute.Substring(12);         }
                    else if (eachAttribute.StartsWith("physicaldeliveryofficename=")) { deliveryoffice = eachAttribute.Substring(27); }
                    else if (eachAttribute.StartsWith("mail="))             {             mail = eachAttribute.Substring(5);         }
                }
                // Contacts have no sAMAccountName key, so the status shows the CN taken from the
                // path.
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), new object[] { "Importing Contact: " + samaccountname });

                // CreateContact takes initials before sn, unlike CreateUser. When adding fields,
                // keep this call aligned with its own signature.
                if (ADEngine.CreateContact(Util.decryptPath(path), initials, sn, description, givenname, displayname, Util.decryptPath(samaccountname), dispLog, st, company, ipPhone, facsimile, postalCode, c, homephone, streetAddess, info, l, co, mobile, webpage, pager, department, title, telephonenumber, countryCode, postofficebox, deliveryoffice, mail))
                {
                    totalContactsCreated++;
                }
            }

        }

        /// <summary>
        /// Creates groups from the group section with the same block and path parsing, reading only
        /// sAMAccountName, description, displayName and grouptype. The grouptype value is passed
        /// through as text.
        /// </summary>
        private void createGroups()
        {
            
            string[] groups = groupstring.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            for(int i=0;i<groups.Length;i++)
            {
                string eachGroup = groups[i];
                if (eachGroup.Trim() == "") continue;

                string[] attributes = (eachGroup).Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                string sAMAccountName = "";
                string path = "";
                string description = "";
                string displayname = "";
                string samaccountname = "";
                string grouptype = "";

                for (int j = 0; j < attributes.Length; j++)
                {
                    String eachAttribute = attributes[j];
                    if (j == 0 && eachAttribute.StartsWith("path="))
                    {
                        eachAttribute = Util.encryptPath(eachAttribute.Substring(5));
                        string[] parents = eachAttribute.Split(',');
                        StringBuilder sb = new StringBuilder();
                        for (int k = 0; k < parents.Length; k++)
                        {
                            String pm = parents[k];
                            if (k == 0)
                            {
                                if (pm.StartsWith("CN="))
                                {
                                    samaccountname = pm.Substring(3);
                                }
                            }
                            else
                            {
                                if (pm.StartsWith("CN=Users"))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                                if (pm.StartsWith("OU="))
                                {
                                    if (sb.ToString() == "")
                                    {
                                        sb.Append(pm);
                                    }
                                    else
                                    {
                                        sb.Append("," + pm);
                                    }
                                }
                            }

                        }
                        if (sb.ToString() != "")
                        {
                            path = "/" + sb.ToString();
                        }
                    }
                    else if (eachAttribute.StartsWith("sAMAccountName="))
                    {
                        sAMAccountName = eachAttribute.Substring(15);
                    }
                    else if (eachAttribute.StartsWith("description="))
                    {
                        description = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("displayName="))
                    {
                        displayname = eachAttribute.Substring(12);
                    }
                    else if (eachAttribute.StartsWith("grouptype="))
                    {
                        grouptype = eachAttribute.Substring(10);
                    }
                }

                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable),new object[]{"Importing Group: "+sAMAccountName});
                // The path and the CN are passed through Util.decryptPath, as for users.
                if (ADEngine.CreateGroup(Util.decryptPath(path), sAMAccountName, description, displayname, Util.decryptPath(samaccountname), dispLog,grouptype))
                {
                    totalGroupsCreated++;
                }
            }
        }

        /// <summary>
        /// Loads an export file and splits it on GlobalParameters.BOUNDRY into positional sections:
        /// OUs, users, groups, contacts and group members. A single section is taken as users only;
        /// two to five sections fill the list from the front; any other count is rejected as a bad
        /// format. It then counts non-blank OU lines, and non-blank USER_BOUNDRY blocks for users,
        /// groups and contacts. It shows the counts and returns true, or returns false when all
        /// four are zero. For three sections holding two OU lines, one user block and an empty
        /// group section, the labels read 2, 1, 0 and 0.
        /// </summary>
        private Boolean parseFile(string fileName)
        {
            string content = File.ReadAllText(fileName);
            string[] contents = content.Split(new string[] {GlobalParameters.BOUNDRY}, StringSplitOptions.None);
            if (contents.Length == 1)
            {
                // With one section there is no OU part, so the whole file is treated as users.
                userstring = contents[0];
            }
            else if (contents.Length == 2)
            {
                oustring = contents[0];
                userstring = contents[1];
            }
            else if (contents.Length == 3)
            {
                oustring = contents[0];
                userstring = contents[1];
                groupstring = contents[2];
            }
            else if (contents.Length == 4)
            {
                oustring = contents[0];
                userstring = contents[1];
                groupstring = contents[2];
                contactString = contents[3];
            }
            else if (contents.Length == 5)
            {
                oustring = contents[0];
                userstring = contents[1];
                groupstring = contents[2];
                contactString = contents[3];
                groupMemberString = contents[4];
            }
            else
            {
                // When this returns false, the labels keep their "__" placeholders.
                Logging.writeLog("Import file found in incorrect format", Logging.WARN);
                return false;
            }
            string[] ous = oustring.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            if (ous.Length == 0)
            {
                Logging.writeLog("No OU's found for import", Logging.INFO);
            }
            string[] users = userstring.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            if (users.Length == 0)
            {
                Logging.writeLog("No users found for import", Logging.INFO);
            }

            string[] groups = groupstring.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            if (groups.Length == 0)
            {
                Logging.writeLog("No groups found for import", Logging.INFO);
            }

            string[] contacts = contactString.Split(new string[] { GlobalParameters.USER_BOUNDRY }, StringSplitOptions.None);
            if (contacts.Length == 0)
            {
                Logging.writeLog("No contacts found for import", Logging.INFO);
            }

            int userCount = 0, ouCount = 0, groupCount = 0, contactCount = 0;
            // Blank lines and blocks, such as padding around boundaries, are not counted.
            foreach (string s in ous)
            {
                if (s.Trim() != "")
                {
                    ouCount++;
                }
                
               
            }
            foreach (string s in users)
            {
                if (s.Trim() != "")
                {
                    userCount++;
                }
            }
            foreach (string s in groups)
            {
                if (s.Trim() != "")
                {
                    groupCount++;
                }
            }
            foreach (string s in contacts)
            {
                if (s.Trim() != "")
                {
                    contactCount++;
                }
            }
            // Returning false here leaves the labels unchanged, so the caller's error appears with
            // the placeholders still in place.
            if (userCount == 0 && ouCount == 0 && groupCount == 0 && contactCount == 0)
            {
                return false;
            }
            else
            {
                // performImport later reads these texts to choose which kinds to import, and the
                // tick reads them as totals. They must therefore stay plain numbers until the
                // import finishes.
                lbl_ouCount.Text = ouCount + "";
                lbl_userCount.Text = userCount + "";
                lbl_groupCount.Text = groupCount + "";
                lbl_contactCount.Text = contactCount + "";
                return true;
            }
        }

        #endregion "Custom Functions"

        #region "Events"

        /// <summary>
        /// Runs before the form is first shown and asks for the export file right away. Cancelling
        /// returns and leaves the form open with placeholder counts.
        /// </summary>
        private void ImportForm_Load(object sender, EventArgs e)
        {
            DialogResult result = diag_open.ShowDialog();
            string fileName = "";
            if (result == DialogResult.OK)
            {
                fileName = diag_open.FileName;
            }
            else
            {
                return;
            }

            if (!parseFile(fileName))
            {
                // The form stays open after the error; this method offers no retry.
                Alerts.showError("Export File is not in correct format");
            }
        }

        /// <summary>
        /// Expects MdiParent to be a MainForm, and restores that form's controls before closing
        /// this one.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            MainForm frm = (MainForm)this.MdiParent;            
            frm.showMainFormControls();
            this.Close();
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.Image = Resources.skinSimpleCloseOver;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Image = Resources.skinSimpleClose;
        }

        #endregion "Events"

        #region "WaitForm Methods"

        /// <summary>
        /// Creates a new wait dialog and blocks in ShowDialog on the UI thread until the worker
        /// invokes CloseWaitingForm. The form is disposed once the dialog returns.
        /// </summary>
        private void displayWaitForm()
        {

            frmWait = new WaitForm();
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            // TopMost keeps the dialog above the main window while the import runs.
            frmWait.TopMost = true;
            frmWait.ShowDialog();
            frmWait.Dispose();
        }

        /// <summary>
        /// Invoked on the wait form's thread by performImport through frmWait.Invoke.
        /// </summary>
        private static void CloseWaitingForm()
        {
            frmWait.Close();
        }

        /// <summary>
        /// Polls every 500 ms. Once the worker sets isImportComplete, it publishes the results once
        /// and then disables itself.
        /// </summary>
        private void tmr_log_Tick(object sender, EventArgs e)
        {
            if (isImportComplete)
            {
                txt_log.Text = dispLog.getLog();
                // Overwrites logs\imported.log under GlobalParameters.APP_PATH with the same text
                // shown in the box.
                System.IO.File.WriteAllText(GlobalParameters.APP_PATH+ "\\logs\\imported.log", txt_log.Text);
                // Reads the parsed total still in the label before replacing it. With 4 users
                // parsed and 3 created, the label becomes "3 out of 4 created successfully."
                lbl_ouCount.Text = totalOUsCreated + " out of "+lbl_ouCount.Text+" created successfully.";
                lbl_userCount.Text = totalUsersCreated + " out of " + lbl_userCount.Text + " created successfully.";
                lbl_groupCount.Text = totalGroupsCreated + " out of " + lbl_groupCount.Text + " created successfully.";
                lbl_contactCount.Text = totalContactsCreated + " out of " + lbl_contactCount.Text + " created successfully.";
                txt_log.Visible = true;
                lbl_logtag.Visible = true;
                // Hiding Import also turns off the Enter shortcut in ImportForm_KeyPress, which
                // checks btnImport.Visible, so a finished import cannot start again from this
                // form.
                btnImport.Visible = false;
                btnClose.Visible = false;
                btn_finish.Visible = true;
                // The four result texts and "i" are passed to Util.reportUsage as they are.
                Util.reportUsage(lbl_ouCount.Text, lbl_userCount.Text, lbl_groupCount.Text, lbl_contactCount.Text,"i");
                // Disabled last so the results are published only once.
                tmr_log.Enabled = false;
            }
        }
        #endregion "WaitForm Methods"

        private void ImportForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With KeyPreview on, Enter anywhere on the form starts the same trial check and
            // import as the Import button, while that button is shown.
            if (e.KeyChar == '\r' && btnImport.Visible)
            {
                goNext();
            }

        }

        /// <summary>
        /// Works like Close, but also refreshes the main form's trial label from
        /// Util.getTrialCountLeft after the import.
        /// </summary>
        private void btn_finish_Click(object sender, EventArgs e)
        {
            MainForm frm = (MainForm)this.MdiParent;
            frm.showMainFormControls();
            frm.lbl_trials.Text = Util.getTrialCountLeft();
            this.Close();
        }

        private void btn_finish_MouseHover(object sender, EventArgs e)
        {
            btn_finish.Image = Resources.skinFinishOver;
        }

        private void btn_finish_MouseLeave(object sender, EventArgs e)
        {
            btn_finish.Image = Resources.skinFinish;
        }
    }
}
