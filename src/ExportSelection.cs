/*
 * Lets the user pick directory objects in a checkbox tree and write them to one export file. When
 * the form is shown, loadData runs on a worker thread, searches for OUs and containers, contacts,
 * users and groups, and builds the hierarchy under the detached m_node while a modal wait form
 * blocks the UI thread. The worker closes that form, and the Shown handler then attaches the tree.
 * Checks fill four selection lists through performTreeCheck and selectParents. goNext validates
 * the choice and starts runExport, which reads each chosen entry and writes the file, while a
 * timer polls isExportDone to open the summary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Collections;
using System.Threading;

namespace ActiveDirectoryExport
{
    public partial class ExportSelection : Form
    {
        /// <summary>
        /// Delegate for posting a status string to setProcessInLable through Invoke. The worker
        /// threads in loadData and performExport use it to change the wait form's label on the
        /// thread that owns that label.
        /// </summary>
        delegate void setProcess(String text);
        /// <summary>
        /// Collects one line per exported or skipped object during performExport. The text is saved
        /// to exported.log and also handed to the summary form.
        /// </summary>
        private UserDisplayLog dispLog = new UserDisplayLog();
        /// <summary>
        /// Search results from AccessAD.getAllObjects, each keyed by an object path string. The
        /// value is compared against class names such as "user", "group", "contact" or "computer".
        /// performTreeCheck decides a checked node's kind by which table holds its Tag, testing
        /// OUs, then users, then groups, then contacts.
        /// </summary>
        Hashtable UsersArray = new Hashtable();
        Hashtable GroupsArray = new Hashtable();
        Hashtable OUsArray = new Hashtable();
        Hashtable contactsArray = new Hashtable();
        
        /// <summary>
        /// Current selection. Users, contacts and groups hold node Tags, while m_selectedOUs holds
        /// strings of the form level + "±" + Tag, which lets performExport sort OUs by depth.
        /// Contains checks before each Add keep duplicates out.
        /// </summary>
        ArrayList m_selectedUsers = new ArrayList();
        ArrayList m_selectedContacts= new ArrayList();
        ArrayList m_selectedOUs = new ArrayList();
        ArrayList m_selectedGroups = new ArrayList();
        
        /// <summary>
        /// Dotted domain name that loadData derives from the first OU key and uses as the text of
        /// the root node.
        /// </summary>
        String m_domainName = "";

        /// <summary>
        /// Parent for the domain node while the worker builds the tree; it is never shown itself.
        /// </summary>
        TreeNode m_node = new TreeNode();

        /// <summary>
        /// Static so the static helpers setProcessInLable and CloseWaitingForm can reach it.
        /// displayWaitForm replaces it on each call, and both workers address whichever wait form
        /// is current.
        /// </summary>
        static WaitForm frmWait;
        
        /// <summary>
        /// Read only in treeView1_BeforeCheck, where in trial mode a true value cancels every check
        /// change. Nothing in this class sets it.
        /// </summary>
        public Boolean isTreeLocked = false;
        /// <summary>
        /// Set last by performExport on the worker, after the counts below, and polled by
        /// tmr_export_Tick on the UI thread. It stays false when runExport catches a failure, so
        /// the summary does not open in that case.
        /// </summary>
        Boolean isExportDone = false;

        /// <summary>
        /// Counts of objects actually written, copied from performExport's locals at its end for
        /// the summary form. OUs skipped because they start with "CN=Users," are not included.
        /// </summary>
        int totalExportedUsers = 0;
        int totalExportedGroups = 0;
        int totalExportedContacts = 0;
        int totalExportedOUs = 0;

        public ExportSelection()
        {
            // Only builds the controls; loading the data waits for the Shown event, so the form is
            // already visible when the wait form appears.
            InitializeComponent();
            
            
        }
        private void ExportSelection_Load(Object sender, EventArgs e)
        {
            // Load runs before Shown, so the header names LoginInfo.domainName before the wait
            // form opens.
            lbl_exportForm.Text = "Select Active Directory Objects to export from " + LoginInfo.domainName;
        }
        /// <summary>
        /// Must run on the UI thread. The workers reach it only through lblProcess.Invoke with a
        /// setProcess delegate.
        /// </summary>
        private static void setProcessInLable(String text)
        {
            frmWait.lblProcess.Text = text;
        }
        /// <summary>
        /// Worker body started by ExportSelection_Shown. It makes four searches in a fixed order:
        /// OUs and containers, contacts, users, then groups. After each search it merges the result
        /// paths into the tree under m_node.Nodes[0], reusing nodes already created, so later
        /// objects hang under the OUs built first. A failure on a single key is logged and skipped,
        /// and any other failure shows a warning. In every case it finally closes the wait form,
        /// which releases the UI thread waiting in displayWaitForm.
        /// </summary>
        private void loadData() {
            Logging.writeLog("Loading Data for export", Logging.INFO);
            // frmWait is created on the UI thread only after this thread starts. The loop
            // therefore polls WaitForm.isDisplayed every 500 ms before the first Invoke on the
            // label.
            while (!WaitForm.isDisplayed) {
                Thread.Sleep(500);
            }
            try
            {
                // Cursor into the tree. Each loop resets it to the domain node for every key and
                // walks it down one path piece at a time.
                TreeNode _Node = new TreeNode();

                
                // Shared loop variable for the inward walk in all four passes. It runs from index
                // up to the piece count minus one.
                int intOUID = 0;
                // Each Invoke blocks this thread until the UI thread has set the label text.
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Searching organizational units ...");
                // The filter matches both organizationalUnit and container objects with subtree
                // scope, so containers such as CN=Users also become tree nodes.
                OUsArray = AccessAD.getAllObjects(LoginInfo.domainName, LoginInfo.userName, LoginInfo.password, "(|(objectClass=organizationalUnit)(objectClass=container))", SearchScope.Subtree, true);
                
                // Splits a path at its domain components; the piece count minus one gives how many
                // DC components the path ends with.
                String[] splitArray2 = { ",DC=" };

                int index = 0;
                Logging.writeLog("Getting Domain Controller Name", Logging.INFO);
                // Only the first key is read, because the loop breaks at once. With a key ending
                // in "/OU=Sales,DC=corp,DC=example", m_domainName becomes "corp.example" and index
                // becomes 2, the number of trailing pieces every later walk skips. With an empty
                // OU result no domain node is added, and the first later loop that has any key
                // fails at m_node.Nodes[0] and lands in the outer catch.
                foreach (String key in OUsArray.Keys) {
                    m_domainName = key.Substring(key.IndexOf(",DC=")+4);
                    m_domainName = m_domainName.Replace(",DC=", ".");
                        // Image 5 of ADImages is the domain picture; the node is also marked
                        // expanded.
                        m_node.Nodes.Add("", m_domainName, 5);
                        m_node.Nodes[0].Expand();
                    index = key.Split(splitArray2, StringSplitOptions.None).Length-1;
                    break;
                }
                Logging.writeLog("Getting OUs", Logging.INFO);
                int TotalOu = OUsArray.Count;
                int cntOu = 0;
                // Builds the OU and container branches. Each kept key is cut at commas and walked
                // from the outermost piece inward, skipping the index trailing DC pieces.
                foreach (String key in OUsArray.Keys) {
                    _Node = m_node.Nodes[0];
                    cntOu++;
                    // Keys containing any of these texts get no branch in this pass. The match is
                    // a plain substring test, so the text can sit anywhere in the key.
                    if (key.Contains("OU=Domain Controllers,") || key.Contains("CN=Computers,") || key.Contains("CN=System,") || key.Contains("CN=Program") || key.Contains("ForeignSecurityPrincipals")) {
                        Logging.writeLog("Export List Skipped (OU):" + key, Logging.INFO);
                        continue;
                    }
                    try { 
                        String encryptedPath = Util.encryptPath(key);
                        String[] spiltPath = encryptedPath.Split(new char[] { ',' });
                        // Drops everything through the last '/' from the first piece, leaving only
                        // the text after that slash.
                        spiltPath[0] = spiltPath[0].Remove(0, spiltPath[0].LastIndexOf('/')+1);
                    
                        
                        // Example: with index 2 and five pieces, intOUID takes 2, 3 and 4, reading
                        // pieces 2, 1 and 0. The walk therefore visits the outermost remaining
                        // piece first and the leftmost piece, the object itself, last.
                        for (intOUID = index; intOUID < spiltPath.Length; intOUID++ )
                        {
                            
                            // Nodes are keyed by the piece with its first three characters
                            // removed. A child with the same remaining text under the same parent
                            // is therefore found and reused instead of being added twice.
                            int intOUIndex = _Node.Nodes.IndexOfKey(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));

                            if (intOUIndex < 0)
                            {
                                TreeNode node = new TreeNode();
                                // Text comes from Util.decryptPathForDisplay while Name keeps the
                                // piece as split, and IndexOfKey matches on Name.
                                node.Text = Util.decryptPathForDisplay(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));
                                node.Name = spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3);
                                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting: " + node.Text);
                            
                                // Rebuilds the path of the level being created: the prefix through
                                // the last '/', then the pieces from the current one to the end,
                                // joined by commas. For pieces ["OU=A","OU=B","DC=x"] at piece 1
                                // this gives prefix + "OU=B,DC=x".
                                String actualPath = encryptedPath.Substring(0, encryptedPath.LastIndexOf('/') + 1);
                                for (int i = spiltPath.Length - 1 - intOUID; i < spiltPath.Length; i++)
                                    if (i == spiltPath.Length - 1 - intOUID)
                                        actualPath = actualPath + spiltPath[i];
                                    else
                                        actualPath = actualPath + "," + spiltPath[i];
                                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Adding OU " + cntOu + " of " + TotalOu);
                                // Tag holds the path of this level rather than the whole key, so
                                // an intermediate OU created here can match OUsArray when its own
                                // path is a key there.
                                node.Tag = Util.decryptPath(actualPath);
                                node.ImageIndex = 0;
                                _Node.Nodes.Add(node);
                                // Descends into the new node so the next, inner piece is added
                                // beneath it.
                                _Node = _Node.Nodes[_Node.Nodes.IndexOf(node)];
                            }
                            else
                            {
                                // Existing node: descend without changing its text, Tag or image.
                                _Node = _Node.Nodes[intOUIndex];
                            }
                        }
                    } catch (Exception e){
                        // A failure on one key is logged and the loop moves to the next key. Nodes
                        // already added for that key stay in the tree.
                        Logging.writeLog("Error while loading OU:" + key, Logging.ERROR);
                        Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
                    }
                }

                
                    
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Searching contacts ...");
                Logging.writeLog("Getting Contacts", Logging.INFO);

                // Contact pass. It has no skip list, and it walks each contact path the same way
                // as the OU pass.
                contactsArray = AccessAD.getAllObjects(LoginInfo.domainName, LoginInfo.userName, LoginInfo.password, "(objectClass=contact)", SearchScope.Subtree,false);
                int TotalConNo = contactsArray.Count;

                Logging.writeLog("Total Contact Objects Found:" + TotalConNo, Logging.INFO);
                

                int TotalConCnt = 0;
                // Nodes are created only where the type stored for the key is "contact". For any
                // other type the cursor stays put, so later pieces are looked up under the same
                // parent.
                foreach (String key in contactsArray.Keys) {
                    TotalConCnt++;
                    _Node = m_node.Nodes[0];
                    try { 
                        String encryptedPath = Util.encryptPath(key);
                        String[] spiltPath = encryptedPath.Split(new char[] { ',' });
                        spiltPath[0] = spiltPath[0].Remove(0, spiltPath[0].LastIndexOf('/') + 1);

                        for (intOUID = index; intOUID < spiltPath.Length; intOUID++)
                        {


                            int intOUIndex = _Node.Nodes.IndexOfKey(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));

                            if (intOUIndex < 0)
                            {
                                TreeNode node = new TreeNode();
                                node.Text = Util.decryptPathForDisplay(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));
                                node.Name = spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3);

                                String type = contactsArray[key].ToString();
                                if (type == "contact")
                                {
                                    frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Adding contact " + TotalConCnt + " of " + TotalConNo);
                                    node.ImageIndex = 8;
                                    // Pieces before the last are containers the OU pass did not
                                    // create. They get folder image 7 but carry the same Tag as
                                    // the contact's own leaf node.
                                    if (intOUID < spiltPath.Length - 1)
                                    {
                                        node.ImageIndex = 7;
                                    }
                                    node.Tag = Util.decryptPath(key);
                                    _Node.Nodes.Add(node);
                                    _Node = _Node.Nodes[_Node.Nodes.IndexOf(node)];
                                }
                                
                            }
                            else
                            {
                                _Node = _Node.Nodes[intOUIndex];
                            }
                        }
                    } catch (Exception e){
                        Logging.writeLog("Error while loading Contact:" + key, Logging.ERROR);
                        Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
                    }
                }
                    

                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Searching users ...");
                Logging.writeLog("Getting Users", Logging.INFO);
                // User pass. The filter asks for user-class objects that are not computers and
                // whose description does not begin with "Built-in".
                String strFilter = "(|(&(!description=Built-in*)(ObjectClass=user)(!objectClass=computer)))";

                UsersArray = AccessAD.getAllObjects(LoginInfo.domainName, LoginInfo.userName, LoginInfo.password, strFilter, SearchScope.Subtree, false);

                int TotalNo = UsersArray.Count;
                int Cnt = 0;
                Logging.writeLog("Total User and Group Objects Found:" + UsersArray.Count, Logging.INFO);
                foreach (String key in UsersArray.Keys)
                {
                    _Node = m_node.Nodes[0];


                    Cnt++;
                    // Same skip list as the OU pass plus ",CN=Builtin,". Skipped keys still
                    // advance Cnt, so the progress text counts them.
                    if (key.Contains(",OU=Domain Controllers,") || key.Contains(",CN=Builtin,") || key.Contains("CN=Computers,") || key.Contains("CN=System,") || key.Contains("CN=Program") || key.Contains("ForeignSecurityPrincipals"))
                    {
                        Logging.writeLog("Export List Skipped (User and Groups):" + key, Logging.INFO);
                        continue;
                    }
                    try
                    {
                        String encryptedPath = Util.encryptPath(key);
                        String[] spiltPath = encryptedPath.Split(new char[] { ',' });
                        spiltPath[0] = spiltPath[0].Remove(0, spiltPath[0].LastIndexOf('/') + 1);
                        for (intOUID = index; intOUID < spiltPath.Length; intOUID++)
                        {

                            int intOUIndex = _Node.Nodes.IndexOfKey(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));

                            if (intOUIndex < 0)
                            {
                                TreeNode node = new TreeNode();
                                node.Text = Util.decryptPathForDisplay(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));
                                node.Name = spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3);

                                // The stored type picks the image. "computer" stops the walk for
                                // this key without adding anything, the user classes get image 2,
                                // and any other type keeps the tree's default image. Folder image
                                // 7 then overrides the image for every piece but the last.
                                String type = UsersArray[key].ToString();
                                if (type == "computer")
                                    break;
                                else if (type == "user" || type == "person" || type == "organizationalPerson" || type == "inetOrgPerson")
                                {
                                    node.ImageIndex = 2;
                                }


                                if (intOUID < spiltPath.Length - 1)
                                {
                                    node.ImageIndex = 7;
                                }

                                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Adding user " + Cnt + " of " + TotalNo);
                                // Every node created here, intermediate or leaf, gets the same Tag
                                // as the user's leaf node.
                                node.Tag = Util.decryptPath(key);
                                _Node.Nodes.Add(node);
                                _Node = _Node.Nodes[_Node.Nodes.IndexOf(node)];
                            }
                            else
                            {
                                _Node = _Node.Nodes[intOUIndex];
                            }
                        }
                    } catch (Exception e){
                        Logging.writeLog("Error while loading User Or Group:" + key, Logging.ERROR);
                        Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
                    }
                }
                

                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Searching groups ...");
                Logging.writeLog("Getting Groups", Logging.INFO);
                // Group pass, with the same skip list and walk as users and image 6 for "group"
                // entries. A container already in the tree from an earlier pass is reused, not
                // duplicated.
                GroupsArray = AccessAD.getAllObjects(LoginInfo.domainName, LoginInfo.userName, LoginInfo.password, "(ObjectClass=group)", SearchScope.Subtree, true);
                Logging.writeLog("Total Group Objects Found:" + GroupsArray.Count, Logging.INFO);
                
                int TotalGrp = GroupsArray.Count;
                int GrpCnt = 0;
                foreach (String key in GroupsArray.Keys)
                {
                    _Node = m_node.Nodes[0];
                    GrpCnt++;
                    if (key.Contains(",OU=Domain Controllers,") || key.Contains(",CN=Builtin,") || key.Contains("CN=Computers,") || key.Contains("CN=System,") || key.Contains("CN=Program") || key.Contains("ForeignSecurityPrincipals"))
                    {
                        Logging.writeLog("Export List Skipped (Groups):" + key, Logging.INFO);
                        continue;
                    }
                    try { 
                        String encryptedPath = Util.encryptPath(key);
                        String[] spiltPath = encryptedPath.Split(new char[] { ',' });
                        spiltPath[0] = spiltPath[0].Remove(0, spiltPath[0].LastIndexOf('/') + 1);
                        for (intOUID = index; intOUID < spiltPath.Length; intOUID++)
                        {

                            int intOUIndex = _Node.Nodes.IndexOfKey(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));

                            if (intOUIndex < 0)
                            {
                                TreeNode node = new TreeNode();
                                node.Text = Util.decryptPathForDisplay(spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3));
                                node.Name = spiltPath[spiltPath.Length - 1 - intOUID].Remove(0, 3);

                                String type = GroupsArray[key].ToString();
                                if (type == "computer")
                                    break;
                                else if (type == "group")
                                {
                                    node.ImageIndex = 6;
                                }
                                
                                
                                if (intOUID < spiltPath.Length - 1)
                                {
                                    node.ImageIndex = 7;
                                }

                                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Adding group " + GrpCnt + " of " + TotalGrp);
                                node.Tag = Util.decryptPath(key);
                                _Node.Nodes.Add(node);
                                _Node = _Node.Nodes[_Node.Nodes.IndexOf(node)];
                            }
                            else
                            {
                                _Node = _Node.Nodes[intOUIndex];
                            }
                        }
                    } catch (Exception e){
                        Logging.writeLog("Error while loading Group:" + key, Logging.ERROR);
                        Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception outside the per-key handlers ends loading here, including the case
                // of a missing domain node. The tree keeps whatever was built so far.
                Alerts.showWarning("Error occured while loading data from Active Directory. Please refer to logs for more details");
                Logging.writeLog("Error While loading data for export", Logging.ERROR);
                Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
            }
            // Runs on success and failure alike. Closing the modal wait form returns control to
            // ExportSelection_Shown, which then attaches the tree.
            frmWait.Invoke(new closeWaitForm(CloseWaitingForm));
            Logging.writeLog("Loading Data for export complete", Logging.INFO);
        }
        /// <summary>
        /// Delegate used with Invoke to run CloseWaitingForm on the wait form's thread.
        /// </summary>
        delegate void closeWaitForm();

        /// <summary>
        /// Fires for user clicks and for every programmatic Checked change, including the cascades
        /// inside performTreeCheck and selectParents.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            performTreeCheck(e);
        }
        /// <summary>
        /// Static so it can be passed as the closeWaitForm target without an instance. It must run
        /// on the UI thread through Invoke.
        /// </summary>
        private static void CloseWaitingForm() {
            frmWait.Close();
        }


        /// <summary>
        /// Keeps the selection lists in step with the check boxes. Checking records the node,
        /// colours it blue and checks its ancestors. Unchecking removes the node and clears any
        /// ancestor left with no checked children. The count labels at the end are refreshed on
        /// every call, even when the guard below skips the rest.
        /// </summary>
        private void performTreeCheck(TreeViewEventArgs e) {
            // IsAccessible serves as a re-entry switch. selectParents sets it false while it
            // changes ancestors, so the AfterCheck events raised by those changes only refresh the
            // labels. It also stays false until ExportSelection_Shown sets it true after loading.
            if (treeView1.IsAccessible)
            {
                // The domain node has no Tag and is never recorded.
                if (e.Node.Tag != null)
                {
                    if (e.Node.Checked == true)
                    {
                        // Checking an OU checks each direct child. Each child raises its own
                        // AfterCheck and repeats this step, so the whole subtree gets checked.
                        if (OUsArray.Contains(e.Node.Tag))
                        {
                            if (!m_selectedOUs.Contains(e.Node.Level.ToString() + "±" + e.Node.Tag))
                            {
                                m_selectedOUs.Add(e.Node.Level.ToString() + "±" + e.Node.Tag);
                                e.Node.ForeColor = Color.Blue;
                            }
                            // In trial mode the cascade is left out and only the OU itself is
                            // recorded.
                            if (!VersionManager.isTrialMode) {
                                foreach (TreeNode node in e.Node.Nodes)
                                {
                                    if (!node.Checked)
                                        node.Checked = true;
                                }
                            }
                            // Runs even when the OU was already in the list, so its ancestors are
                            // checked again each time.
                            selectParents(e.Node, true);
                        }
                        else if (UsersArray.Contains(e.Node.Tag))
                        {
                            if (!m_selectedUsers.Contains(e.Node.Tag))
                            {
                                // Trial mode caps the combined count of users, groups and contacts
                                // at 5. With 5 already selected, a sixth check shows the notice
                                // and is undone. Setting Checked to false raises AfterCheck again,
                                // where the node is in no list, so only the labels change. The
                                // return skips this call's own label refresh.
                                if (VersionManager.isTrialMode) {
                                    if ((m_selectedGroups.Count + m_selectedUsers.Count + m_selectedContacts.Count) >= 5) {
                                        Alerts.showInformation("Application is running in Trial Mode. Combination of only 5 Users, Groups and Contacts can be selected. You may run the application three times and each time you may select up to 5 users."+ "\r\n"  +"This will allow you to get fimiliar with the application Interface");
                                        e.Node.Checked = false;
                                        e.Node.ForeColor = Color.Black;
                                        return;
                                    }                                
                                }
                                m_selectedUsers.Add(e.Node.Tag);
                                e.Node.ForeColor = Color.Blue;
                                selectParents(e.Node, true);
                            }
                        }
                        else if (GroupsArray.Contains(e.Node.Tag))
                        {
                            // Same flow as for users, against GroupsArray and m_selectedGroups.
                            if (!m_selectedGroups.Contains(e.Node.Tag))
                            {
                                if (VersionManager.isTrialMode)
                                {
                                    if ((m_selectedGroups.Count + m_selectedUsers.Count + m_selectedContacts.Count) >= 5)
                                    {
                                        Alerts.showInformation("Application is running in Trial Mode. Combination of only 5 Users, Groups and Contacts can be selected. You may run the application three times and each time you may select up to 5 users."+ "\r\n" + "This will allow you to get fimiliar with the application Interface");
                                        e.Node.Checked = false;
                                        e.Node.ForeColor = Color.Black;
                                        return;
                                    }
                                }
                                m_selectedGroups.Add(e.Node.Tag);
                                e.Node.ForeColor = Color.Blue;
                                selectParents(e.Node, true);
                            }
                        }
                        else if (contactsArray.ContainsKey(e.Node.Tag)) {
                            if (!m_selectedContacts.Contains(e.Node.Tag))
                            {
                                if (VersionManager.isTrialMode)
                                {
                                    if ((m_selectedGroups.Count + m_selectedUsers.Count + m_selectedContacts.Count) >= 5)
                                    {
                                        Alerts.showInformation("Application is running in Trial Mode. Combination of only 5 Users, Groups and Contacts can be selected. You may run the application three times and each time you may select up to 5 users." + "\r\n" + "This will allow you to get fimiliar with the application Interface");
                                        e.Node.Checked = false;
                                        e.Node.ForeColor = Color.Black;
                                        return;
                                    }
                                }
                                m_selectedContacts.Add(e.Node.Tag);
                                e.Node.ForeColor = Color.Blue;
                                selectParents(e.Node, true);
                            }

                        }
                    }
                    else
                    {
                        
                        // Unchecking is tried against the lists in order: OU, users, contacts,
                        // groups. An unchecked OU first unchecks its direct children, each of
                        // which cascades further, and is then removed.
                        if (m_selectedOUs.Contains(e.Node.Level.ToString() + "±" + e.Node.Tag))
                        {
                            
                            foreach (TreeNode node in e.Node.Nodes)
                            {
                                if (node.Checked)
                                    node.Checked = false;
                            }
                            m_selectedOUs.Remove(e.Node.Level.ToString() + "±" + e.Node.Tag);
                            e.Node.ForeColor = Color.Black;
                            // With false, selectParents clears an ancestor only when none of that
                            // ancestor's children is still checked.
                            selectParents(e.Node, false);
                        }
                        else if (m_selectedUsers.Contains(e.Node.Tag))
                        {
                            m_selectedUsers.Remove(e.Node.Tag);
                            e.Node.ForeColor = Color.Black;

                            selectParents(e.Node, false);
                        }
                        else if (m_selectedContacts.Contains(e.Node.Tag))
                        {
                            m_selectedContacts.Remove(e.Node.Tag);
                            e.Node.ForeColor = Color.Black;
                            selectParents(e.Node, false);

                        }
                        else if (m_selectedGroups.Contains(e.Node.Tag))
                        {
                            m_selectedGroups.Remove(e.Node.Tag);
                            e.Node.ForeColor = Color.Black;
                            selectParents(e.Node, false);
                        }

                    }
                }
            }
            // OUs count toward this entry label but not toward the limit tested in goNext.
            int totalSelectedItems = m_selectedUsers.Count + m_selectedOUs.Count + m_selectedContacts.Count + m_selectedGroups.Count;
            lblEntryCount.Text = totalSelectedItems.ToString() + " entries selected";

            lbl_contacts.Text = m_selectedContacts.Count + "";
            lbl_groups.Text = m_selectedGroups.Count + "";
            lbl_ous.Text = m_selectedOUs.Count + "";
            lbl_users.Text = m_selectedUsers.Count + "";
        
        }
        /// <summary>
        /// Walks from a node towards the root and stops below the domain node at level 0, so the
        /// domain is never checked. With true, every ancestor is checked, recorded as level±Tag and
        /// coloured blue. With false, an ancestor is unchecked, removed and coloured black only if
        /// none of its children is checked. The node passed in must have a parent, which holds for
        /// every node but the domain root.
        /// </summary>
        private void selectParents(TreeNode e, Boolean value)
        {
            // Turning the switch off makes the AfterCheck events from the Checked changes below
            // skip performTreeCheck's selection logic. Checking a parent therefore does not
            // cascade back down to all of its children.
            treeView1.IsAccessible = false;
            while (true)
            {
                if (e.Parent.Level == 0)
                    break;

                if (value)
                {
                    e.Parent.Checked = value;
                    if (!m_selectedOUs.Contains(e.Parent.Level.ToString() + "±" + e.Parent.Tag))
                    {
                        m_selectedOUs.Add(e.Parent.Level.ToString() + "±" + e.Parent.Tag);
                    }
                    e.Parent.ForeColor = Color.Blue;
                }
                else
                {
                    // Example: unchecking the last checked user in OU B, which sits under OU A,
                    // unchecks B. At the next step A is unchecked only if none of A's other
                    // children is still checked.
                    Boolean isChecked = false;   
                    foreach (TreeNode node in e.Parent.Nodes)
                    {
                        if (node.Checked)
                        {
                            isChecked = true;
                            break;
                        }
                    }
                    if (!isChecked)
                    {
                        e.Parent.Checked = value;
                        if (m_selectedOUs.Contains(e.Parent.Level.ToString() + "±" + e.Parent.Tag))
                            m_selectedOUs.Remove(e.Parent.Level.ToString() + "±" + e.Parent.Tag);
                        e.Parent.ForeColor = Color.Black;
                    }
                }
                // The walk continues upward in both modes, even past an ancestor that stays
                // checked.
                e = e.Parent;
                    
                
            }
            treeView1.IsAccessible = true;
        }
        
        /// <summary>
        /// Cancels check changes on the domain root. In trial mode it also cancels every change
        /// while isTreeLocked is true. The alert appears only for user actions; programmatic
        /// changes report TreeViewAction.Unknown and are cancelled silently.
        /// </summary>
        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (VersionManager.isTrialMode && isTreeLocked) {
                e.Cancel = true;
            }
            if (e.Node.Level == 0)
            {
                e.Cancel = true;
                if (e.Action != TreeViewAction.Unknown)
                    Alerts.showInformation("Domain Name cannot be selected");
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void ExportSelection_Shown(object sender, EventArgs e)
        {
            // The worker starts before the wait form exists, and loadData waits for
            // WaitForm.isDisplayed before using it.
            Thread aThread = new Thread(loadData);
            aThread.IsBackground = true;
            aThread.SetApartmentState(ApartmentState.MTA);
            aThread.Start();
            // Does not return until loadData closes the wait form.
            displayWaitForm();
            Logging.writeLog("Setting Tree View", Logging.INFO);
            // The worker builds the tree inside m_node, which belongs to no control, so loadData
            // never needs Invoke to touch it. The domain node is moved into treeView1 only here,
            // after ShowDialog has returned because the worker closed the wait form. Every loop in
            // loadData takes the domain node to be m_node.Nodes[0]; a failed search leaves none.
            if (m_node.Nodes.Count > 0)
                treeView1.Nodes.Add(m_node.Nodes[0]);
            try
            {
                // A sort failure is ignored, and the tree then appears unsorted.
                treeView1.Sort();
            }
            catch (Exception) { }
            // Opens the guard in performTreeCheck; before this point, check events do not change
            // the selection.
            treeView1.IsAccessible = true;
            Logging.writeLog("Setting Tree View Complete", Logging.INFO);
        }

        /// <summary>
        /// Blocks its caller in ShowDialog until a worker closes the form through Invoke. The form
        /// is disposed afterwards, and frmWait keeps that reference until the next call.
        /// </summary>
        private void displayWaitForm()
        {
            frmWait = new WaitForm();
            frmWait.StartPosition = FormStartPosition.CenterScreen;
            frmWait.TopMost = true;
            frmWait.ShowDialog();
            frmWait.Dispose();
        }

        /// <summary>
        /// The hover and leave handlers swap the picture-box images to give the buttons a
        /// highlighted state.
        /// </summary>
        private void btn_Next_MouseHover(object sender, EventArgs e)
        {
            btn_Next.Image = Properties.Resources.skinNextOver;
        }

        private void btn_Next_MouseLeave(object sender, EventArgs e)
        {
            btn_Next.Image = Properties.Resources.skinNext;
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            goNext();
        }

        

        /// <summary>
        /// Expects this form to be an MDI child of MainForm; it restores the main form's controls
        /// before closing.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            MainForm main = (MainForm)this.MdiParent;
            main.showMainFormControls();
            this.Close();
        }

        private void btnCancle_MouseHover(object sender, EventArgs e)
        {
            btnCancle.Image = Properties.Resources.skinSimpleCloseOver;
        }

        private void btnCancle_MouseLeave(object sender, EventArgs e)
        {
            btnCancle.Image = Properties.Resources.skinSimpleClose;
        }
        /// <summary>
        /// KeyPreview is on, so Enter pressed in any control, including the path box, reaches here
        /// and starts goNext.
        /// </summary>
        private void ExportSelection_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (e.KeyChar == '\r') {
                goNext();
            }
        }
        /// <summary>
        /// Checks, in order, the license limit, a non-empty path, a non-empty selection and that
        /// the path can be written, then starts the export worker behind the wait form. The total
        /// counts users, contacts and groups only. A userAllowed of 0 means no limit. For example,
        /// with a limit of 10 and 12 items selected, the notice is shown and nothing is written.
        /// </summary>
        private void goNext() {
            int totalSelectedItems = m_selectedUsers.Count + m_selectedContacts.Count + m_selectedGroups.Count;
            if (VersionManager.userAllowed != 0) {
                if (totalSelectedItems > VersionManager.userAllowed) {
                    Alerts.showInformation("The Current license type does not allow you to export more than "+VersionManager.userAllowed+" users, groups or contacts" +Environment.NewLine+"Currently you have selected "+totalSelectedItems+" users, groups or contacts");
                    return;
                }
            }

            if (txt_exportFilePath.Text.Trim() == "") {
                Alerts.showWarning("Please provide export file path");
                return;
            }
            if (totalSelectedItems == 0) {
                Alerts.showWarning("Please select atleast 1 user, group, contact or organisation unit to export");
                return;
            }
            try
            {
                // Writing an empty string creates or truncates the file, which shows the path is
                // usable before the long export starts. Any existing content at that path is
                // cleared at this point.
                System.IO.File.WriteAllText(txt_exportFilePath.Text, "");
            }
            catch (Exception ex)
            {
                Logging.writeLog("Export File Path is Invalid, path:" + txt_exportFilePath.Text, Logging.ERROR);
                Logging.writeLog("Actual Error:" + ex.ToString(), Logging.ERROR);
                Alerts.showWarning("Export file path is invalid");
                return;
            }

            // The timer is enabled before the worker starts and before ShowDialog blocks. Its Tick
            // runs from the modal loop once per second.
            tmr_export.Enabled = true;
            Thread aThread = new Thread(runExport);
            aThread.IsBackground = true;
            aThread.SetApartmentState(ApartmentState.MTA);
            aThread.Start();
            // Returns when the wait form closes, either from the timer after success or from
            // runExport after a failure.
            displayWaitForm();
        }

        /// <summary>
        /// The export worker's start. A failure, such as a bind or a write that fails, is logged,
        /// the wait dialog closes and the user is told; the form stays open for another try.
        /// </summary>
        private void runExport()
        {
            try
            {
                performExport();
            }
            catch (Exception e)
            {
                Logging.writeLog("Error While exporting data", Logging.ERROR);
                Logging.writeLog("Actual Error:" + e.ToString(), Logging.ERROR);
                // The wait form is closed before the warning is shown. The timer keeps running but
                // finds isExportDone false.
                frmWait.Invoke(new closeWaitForm(CloseWaitingForm));
                Alerts.showWarning("Error occured while exporting data from Active Directory. Please refer to logs for more details");
            }
        }

        /// <summary>
        /// Runs on the export worker. It builds the file in sections: OUs, users, groups, contacts,
        /// then group memberships. The sections are separated by GlobalParameters.BOUNDRY, and each
        /// user, group and contact record ends with USER_BOUNDRY. Every user, group and contact is
        /// bound again with the login credentials to read its attributes. The counts and
        /// isExportDone are set only after both files are written.
        /// </summary>
        private void performExport(){
            // Same wait as in loadData, since goNext shows the wait form only after starting this
            // thread.
            while (!WaitForm.isDisplayed){
                Thread.Sleep(500);
            }
            
            // Each status update goes through Invoke because this code runs off the UI thread.
            frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting Active Directory Objects ...");
            Int32 OuExportCnt = 0;
            Int32 UserExportCnt = 0;
            Int32 GroupExportCnt = 0;
            Int32 ContactExportCnt = 0;
            StringBuilder OUExportContents = new StringBuilder();
            StringBuilder UserExportContents = new StringBuilder();
            StringBuilder GroupExportContents = new StringBuilder();
            StringBuilder ContactExportContents = new StringBuilder();
            String cnPath = "";


            // Entries are level±path strings, so sorting orders them by the level text first. With
            // single-digit levels, shallower OUs come before deeper ones in the file.
            m_selectedOUs.Sort();
            frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting OU Objects ...");
            Int32 TotalOUCounter = 0;
            foreach (String path in m_selectedOUs)
            {
                TotalOUCounter++;
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting OU " + TotalOUCounter + " of " + m_selectedOUs.Count);
                String encryptedPath = Util.encryptPath(path);
                // The piece after '±' is the path. Removing everything through its last '/' leaves
                // the text after that slash, which is decrypted for each use below.
                cnPath = encryptedPath.Split(new char[] { '±' })[1];
                cnPath = cnPath.Remove(0, encryptedPath.Split(new char[] { '±' })[1].LastIndexOf('/') + 1);
                // Paths starting with "CN=Users," are only logged and left out of the file, and
                // they do not count toward OuExportCnt.
                if (Util.decryptPath(cnPath).StartsWith("CN=Users,")) {
                    dispLog.addLine("OU: \"" + Util.decryptPath(cnPath) + "\" skipped, because it belongs to system critical object.");
                    continue;
                }
                OUExportContents.Append(Util.decryptPath(cnPath) + Environment.NewLine);
                dispLog.addLine("OU: \"" + Util.decryptPath(cnPath) + "\" exported successfully");
                OuExportCnt++;
            }
            // The boundary ends the OU section even when that section is empty.
            OUExportContents.Append(GlobalParameters.BOUNDRY);

            Int32 TotalUserCount = 0;
            StringBuilder singleUserContents = new StringBuilder();
            frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting User Objects ...");
            foreach (String path in m_selectedUsers)
            {
                TotalUserCount++;
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting user " + TotalUserCount + " of " + m_selectedUsers.Count);
                StringBuilder singleUserExportContent = new StringBuilder();
                String encryptedPath = Util.encryptPath(path);
                cnPath = encryptedPath.Remove(0, encryptedPath.LastIndexOf('/') + 1);
                cnPath = Util.decryptPath(cnPath);
                String UN = LoginInfo.domainName + "\\" + LoginInfo.userName;

                DirectoryEntry saEntryUSR = new DirectoryEntry("LDAP://" + cnPath, UN, LoginInfo.password);
                singleUserExportContent.Append("path=" + cnPath + Environment.NewLine);
                
                 // Each attribute with a value is written as one name=value line, and absent
                 // attributes are left out, so records vary in length. The key text is written as
                 // spelled in each Append, for example "useraccountcontrol" in lower case.
                 if (saEntryUSR.Properties["sn"].Value != null)
                    singleUserExportContent.Append("sn=" + saEntryUSR.Properties["sn"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["description"].Value != null)
                    singleUserExportContent.Append("description=" + saEntryUSR.Properties["description"].Value.ToString()+Environment.NewLine);
               
                if (saEntryUSR.Properties["displayName"].Value != null)
                    singleUserExportContent.Append("displayName=" + saEntryUSR.Properties["displayName"].Value.ToString()+Environment.NewLine);

                if (saEntryUSR.Properties["givenname"].Value != null)
                    singleUserExportContent.Append("givenname=" + saEntryUSR.Properties["givenname"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["userPrincipalName"].Value != null)
                    singleUserExportContent.Append("userPrincipalName=" + saEntryUSR.Properties["userPrincipalName"].Value.ToString() + Environment.NewLine);

                 if (saEntryUSR.Properties["sAMAccountName"].Value != null)
                    singleUserExportContent.Append("sAMAccountName=" + saEntryUSR.Properties["sAMAccountName"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["useraccountcontrol"].Value != null)
                    singleUserExportContent.Append("useraccountcontrol=" + saEntryUSR.Properties["userAccountControl"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["initials"].Value != null)
                    singleUserExportContent.Append("initials=" + saEntryUSR.Properties["initials"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["st"].Value != null)
                    singleUserExportContent.Append("st=" + saEntryUSR.Properties["st"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["company"].Value != null)
                    singleUserExportContent.Append("company=" + saEntryUSR.Properties["company"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["ipphone"].Value != null)
                    singleUserExportContent.Append("ipphone=" + saEntryUSR.Properties["ipphone"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["facsimiletelephonenumber"].Value != null)
                    singleUserExportContent.Append("facsimiletelephonenumber=" + saEntryUSR.Properties["facsimiletelephonenumber"].Value.ToString()+Environment.NewLine);
                
                 if (saEntryUSR.Properties["postalcode"].Value != null)
                    singleUserExportContent.Append("postalcode=" + saEntryUSR.Properties["postalcode"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["c"].Value != null)
                    singleUserExportContent.Append("c=" + saEntryUSR.Properties["c"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["homephone"].Value != null)
                    singleUserExportContent.Append("homephone=" + saEntryUSR.Properties["homephone"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["streetaddress"].Value != null)
                    singleUserExportContent.Append("streetaddress=" + saEntryUSR.Properties["streetaddress"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["info"].Value != null)
                    singleUserExportContent.Append("info=" + saEntryUSR.Properties["info"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["l"].Value != null)
                    singleUserExportContent.Append("l=" + saEntryUSR.Properties["l"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["pager"].Value != null)
                    singleUserExportContent.Append("pager=" + saEntryUSR.Properties["pager"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["department"].Value != null)
                    singleUserExportContent.Append("department=" + saEntryUSR.Properties["department"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["title"].Value != null)
                    singleUserExportContent.Append("title=" + saEntryUSR.Properties["title"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["telephonenumber"].Value != null)
                    singleUserExportContent.Append("telephonenumber=" + saEntryUSR.Properties["telephonenumber"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["countrycode"].Value != null)
                    singleUserExportContent.Append("countrycode=" + saEntryUSR.Properties["countrycode"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["postofficebox"].Value != null)
                    singleUserExportContent.Append("postofficebox=" + saEntryUSR.Properties["postofficebox"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["co"].Value != null)
                    singleUserExportContent.Append("co=" + saEntryUSR.Properties["co"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["mobile"].Value != null)
                    singleUserExportContent.Append("mobile=" + saEntryUSR.Properties["mobile"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["wwwhomepage"].Value != null)
                    singleUserExportContent.Append("wwwhomepage=" + saEntryUSR.Properties["wwwhomepage"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["physicaldeliveryofficename"].Value != null)
                    singleUserExportContent.Append("physicaldeliveryofficename=" + saEntryUSR.Properties["physicaldeliveryofficename"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["employeeID"].Value != null)
                    singleUserExportContent.Append("employeeID=" + saEntryUSR.Properties["employeeID"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["employeeNumber"].Value != null)
                    singleUserExportContent.Append("employeeNumber=" + saEntryUSR.Properties["employeeNumber"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["scriptpath"].Value != null)
                    singleUserExportContent.Append("scriptpath=" + saEntryUSR.Properties["scriptpath"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["mail"].Value != null)
                    singleUserExportContent.Append("mail=" + saEntryUSR.Properties["mail"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["mailNickname"].Value != null)
                    singleUserExportContent.Append("mailNickname=" + saEntryUSR.Properties["mailNickname"].Value.ToString() + Environment.NewLine);


                if (saEntryUSR.Properties["mDBUseDefaults"].Value != null)
                    singleUserExportContent.Append("mDBUseDefaults=" + saEntryUSR.Properties["mDBUseDefaults"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["msExchHomeServerName"].Value != null)
                    singleUserExportContent.Append("msExchHomeServerName=" + saEntryUSR.Properties["msExchHomeServerName"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["userparameters"].Value != null)
                    singleUserExportContent.Append("userparameters=" + saEntryUSR.Properties["userparameters"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["userworkstations"].Value != null)
                    singleUserExportContent.Append("userworkstations=" + saEntryUSR.Properties["userworkstations"].Value.ToString() + Environment.NewLine);

                
                // logonhours is a byte array whose bytes are written as decimal numbers, each
                // followed by a comma. Bytes 255 and 0 become "logonhours=255,0,". If the read or
                // cast fails, the line is written with an empty value.
                if (saEntryUSR.Properties["logonhours"].Value != null)
                {
                    try
                    {
                        Object o = saEntryUSR.Properties["logonhours"][0];
                        byte[] items = (byte[])o;
                        StringBuilder hourBuilder = new StringBuilder();
                        foreach (byte item in items)
                        {
                            hourBuilder.Append(item + ",");

                        }
                        singleUserExportContent.Append("logonhours=" + hourBuilder.ToString() + Environment.NewLine);
                    }
                    catch (Exception)
                    {
                        singleUserExportContent.Append("logonhours=" + Environment.NewLine);
                    }
                }

                // accountexpires goes through getLong, which gives the value as a 64-bit number,
                // or -1 when the search finds none.
                if (saEntryUSR.Properties["accountexpires"].Value != null)
                    singleUserExportContent.Append("accountexpires=" + getLong(saEntryUSR, "accountexpires") + Environment.NewLine);
                
                // Reads extensionAttribute1 to extensionAttribute50 and writes each with a
                // lowercase key. An exception stops the rest of the range and logs a warning,
                // keeping what was already written for this user.
                try {
                    for(int i = 1; i<=50;i++){
                         if (saEntryUSR.Properties["extensionAttribute" + i].Value != null)
                            singleUserExportContent.Append("extensionattribute"+i+"=" + saEntryUSR.Properties["extensionAttribute" + i].Value.ToString() + Environment.NewLine);
                    }
                }catch(Exception e){
                    Logging.writeLog("Unable to fetch extension attributes", Logging.WARN);
                    Logging.writeLog("Error:"+e.Message, Logging.WARN);
                }

                // Each record ends with USER_BOUNDRY, and the entry is disposed after its record
                // is added.
                singleUserExportContent.Append(GlobalParameters.USER_BOUNDRY);
                singleUserContents.Append(singleUserExportContent.ToString());
                dispLog.addLine("USER: \"" + cnPath + "\" exported successfully");
                UserExportCnt++;
                saEntryUSR.Dispose();
            }
            singleUserContents.Append(GlobalParameters.BOUNDRY);
            // The user section closes with BOUNDRY even when no users were selected.
            UserExportContents.Append(singleUserContents.ToString());
            StringBuilder singleGroupContents = new StringBuilder();
            frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting Group Objects ...");
            // Membership lines from all groups collect here and are written last, after the
            // contacts and a final boundary.
            StringBuilder groupMembers = new StringBuilder();
            Int32 groupCount = 0;
            foreach (String path in m_selectedGroups)
            {
                StringBuilder singleGroupExportContent = new StringBuilder();
                groupCount++;
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting group " + groupCount + " of " + m_selectedGroups.Count);
                String encryptedPath = Util.encryptPath(path);
                cnPath = encryptedPath.Remove(0, encryptedPath.LastIndexOf('/') + 1);
                cnPath = Util.decryptPath(cnPath);
                String UN = LoginInfo.domainName + "\\" + LoginInfo.userName;

                // Same bind as for users, reading only four group attributes.
                DirectoryEntry saEntryUSR = new DirectoryEntry("LDAP://" + cnPath, UN, LoginInfo.password);
                singleGroupExportContent.Append("path=" + cnPath + Environment.NewLine);

                
                if (saEntryUSR.Properties["description"].Value != null)
                    singleGroupExportContent.Append("description=" + saEntryUSR.Properties["description"].Value.ToString()+Environment.NewLine);

                if (saEntryUSR.Properties["displayName"].Value != null)
                    singleGroupExportContent.Append("displayName=" + saEntryUSR.Properties["displayName"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["sAMAccountName"].Value != null)
                    singleGroupExportContent.Append("sAMAccountName=" + saEntryUSR.Properties["sAMAccountName"].Value.ToString()+Environment.NewLine);
                
                if (saEntryUSR.Properties["grouptype"].Value != null)
                    singleGroupExportContent.Append("grouptype=" + saEntryUSR.Properties["grouptype"].Value.ToString() + Environment.NewLine);
                
                singleGroupExportContent.Append(GlobalParameters.USER_BOUNDRY);
                singleGroupContents.Append(singleGroupExportContent.ToString());
                dispLog.addLine("GROUP: \"" + cnPath + "\" exported successfully");
                GroupExportCnt++;
                saEntryUSR.Dispose();

                // A second bind reads member and memberof, and each line puts the containing group
                // first. Members give "group__GROUPSEP__member" and groups this one belongs to
                // give "parent__GROUPSEP__group". A USER_BOUNDRY closes the group's lines only if
                // it produced any.
                DirectoryEntry deSch = new DirectoryEntry("LDAP://" + cnPath, UN, LoginInfo.password);
                PropertyValueCollection props = deSch.Properties["member"];
               
                foreach (String member in props)
                {
                    groupMembers.Append(cnPath +"__GROUPSEP__"+ member + Environment.NewLine);
                }
                PropertyValueCollection memberof = deSch.Properties["memberof"];
                
                foreach (String memberof1 in memberof)
                {
                    groupMembers.Append(memberof1 +"__GROUPSEP__"+ cnPath + Environment.NewLine);
                }
                if (props.Count > 0 || memberof.Count > 0)
                {
                    groupMembers.Append(GlobalParameters.USER_BOUNDRY);
                }
                deSch.Dispose();
            }
            GroupExportContents.Append(singleGroupContents.ToString());
            // Group section closed; contacts follow.
            GroupExportContents.Append(GlobalParameters.BOUNDRY);
            StringBuilder singleContactContents = new StringBuilder();
            Int32 TotalContactCount = 0;
            // Contacts are bound and written like users, with a shorter attribute list and no
            // boundary after the section; the file assembly below adds that boundary.
            foreach (String path in m_selectedContacts)
            {
                TotalContactCount++;
                frmWait.lblProcess.Invoke(new setProcess(setProcessInLable), "Exporting contact " + TotalContactCount + " of " + m_selectedContacts.Count);
                StringBuilder singleContactExportContent = new StringBuilder();
                String encryptedPath = Util.encryptPath(path);
                cnPath = encryptedPath.Remove(0, encryptedPath.LastIndexOf('/') + 1);
                cnPath = Util.decryptPath(cnPath);
                String UN = LoginInfo.domainName+ "\\" + LoginInfo.userName;

                DirectoryEntry saEntryUSR = new DirectoryEntry("LDAP://" + cnPath, UN, LoginInfo.password);
                singleContactExportContent.Append("path=" + cnPath + Environment.NewLine);
                
                if (saEntryUSR.Properties["description"].Value != null)
                    singleContactExportContent.Append("description=" + saEntryUSR.Properties["description"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["displayName"].Value != null)
                    singleContactExportContent.Append("displayName=" + saEntryUSR.Properties["displayName"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["sAMAccountName"].Value != null)
                    singleContactExportContent.Append("sAMAccountName=" + saEntryUSR.Properties["sAMAccountName"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["sn"].Value != null)
                    singleContactExportContent.Append("sn=" + saEntryUSR.Properties["sn"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["givenname"].Value != null)
                    singleContactExportContent.Append("givenname=" + saEntryUSR.Properties["givenname"].Value.ToString() + Environment.NewLine);


                if (saEntryUSR.Properties["initials"].Value != null)
                    singleContactExportContent.Append("initials=" + saEntryUSR.Properties["initials"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["st"].Value != null)
                    singleContactExportContent.Append("st=" + saEntryUSR.Properties["st"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["company"].Value != null)
                    singleContactExportContent.Append("company=" + saEntryUSR.Properties["company"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["ipphone"].Value != null)
                    singleContactExportContent.Append("ipphone=" + saEntryUSR.Properties["ipphone"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["facsimiletelephonenumber"].Value != null)
                    singleContactExportContent.Append("facsimiletelephonenumber=" + saEntryUSR.Properties["facsimiletelephonenumber"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["postalcode"].Value != null)
                    singleContactExportContent.Append("postalcode=" + saEntryUSR.Properties["postalcode"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["c"].Value != null)
                    singleContactExportContent.Append("c=" + saEntryUSR.Properties["c"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["homephone"].Value != null)
                    singleContactExportContent.Append("homephone=" + saEntryUSR.Properties["homephone"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["streetaddress"].Value != null)
                    singleContactExportContent.Append("streetaddress=" + saEntryUSR.Properties["streetaddress"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["info"].Value != null)
                    singleContactExportContent.Append("info=" + saEntryUSR.Properties["info"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["l"].Value != null)
                    singleContactExportContent.Append("l=" + saEntryUSR.Properties["l"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["pager"].Value != null)
                    singleContactExportContent.Append("pager=" + saEntryUSR.Properties["pager"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["department"].Value != null)
                    singleContactExportContent.Append("department=" + saEntryUSR.Properties["department"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["title"].Value != null)
                    singleContactExportContent.Append("title=" + saEntryUSR.Properties["title"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["telephonenumber"].Value != null)
                    singleContactExportContent.Append("telephonenumber=" + saEntryUSR.Properties["telephonenumber"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["countrycode"].Value != null)
                    singleContactExportContent.Append("countrycode=" + saEntryUSR.Properties["countrycode"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["postofficebox"].Value != null)
                    singleContactExportContent.Append("postofficebox=" + saEntryUSR.Properties["postofficebox"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["co"].Value != null)
                    singleContactExportContent.Append("co=" + saEntryUSR.Properties["co"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["mobile"].Value != null)
                    singleContactExportContent.Append("mobile=" + saEntryUSR.Properties["mobile"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["wwwhomepage"].Value != null)
                    singleContactExportContent.Append("wwwhomepage=" + saEntryUSR.Properties["wwwhomepage"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["physicaldeliveryofficename"].Value != null)
                    singleContactExportContent.Append("physicaldeliveryofficename=" + saEntryUSR.Properties["physicaldeliveryofficename"].Value.ToString() + Environment.NewLine);

                if (saEntryUSR.Properties["mail"].Value != null)
                    singleContactExportContent.Append("mail=" + saEntryUSR.Properties["mail"].Value.ToString() + Environment.NewLine);

                singleContactExportContent.Append(GlobalParameters.USER_BOUNDRY);
                singleContactContents.Append(singleContactExportContent.ToString());
                dispLog.addLine("CONTACT: \"" + cnPath + "\" exported successfully");
                ContactExportCnt++;
                saEntryUSR.Dispose();
            }
            ContactExportContents.Append(singleContactContents.ToString());

            // The counts passed are those actually written, with "e" as the last argument.
            Util.reportUsage(OuExportCnt + "", UserExportCnt + "", GroupExportCnt + "", ContactExportCnt + "", "e");
            // Final layout: OUs, BOUNDRY, users, BOUNDRY, groups, BOUNDRY, contacts, BOUNDRY,
            // membership lines. An exception here or in the log write reaches runExport, so
            // isExportDone stays false.
            System.IO.File.WriteAllText(txt_exportFilePath.Text, OUExportContents.ToString()
                                                                + UserExportContents.ToString()
                                                                + GroupExportContents.ToString() 
                                                                + ContactExportContents.ToString() 
                                                                + GlobalParameters.BOUNDRY 
                                                                + groupMembers.ToString()); 
            // The per-object log is saved under the application's logs folder.
            System.IO.File.WriteAllText(GlobalParameters.APP_PATH + "\\logs\\exported.log", dispLog.getLog());

            totalExportedContacts = ContactExportCnt;
            totalExportedGroups = GroupExportCnt;
            totalExportedOUs = OuExportCnt;
            totalExportedUsers = UserExportCnt;

            // Set after the counts, so the timer reads final totals.
            isExportDone = true;
        }

        /// <summary>
        /// Runs once a second while enabled and does nothing until the worker finishes. It then
        /// closes the wait form and stops itself. It hands the counts, path and log to a new
        /// summary form in the same MDI parent, and closes this form.
        /// </summary>
        private void tmr_export_Tick(object sender, EventArgs e)
        {
            if (isExportDone)
            {
                // Closing the wait form lets goNext's displayWaitForm call return.
                frmWait.Invoke(new closeWaitForm(CloseWaitingForm));
                tmr_export.Enabled = false;
                ExportSummary m_exportForm = new ExportSummary();
                m_exportForm.userCount = totalExportedUsers + "";
                m_exportForm.ouCount = totalExportedOUs + "";
                m_exportForm.groupCount = totalExportedGroups + "";
                m_exportForm.contactCount = totalExportedContacts + "";
                m_exportForm.path = txt_exportFilePath.Text;
                m_exportForm.log = dispLog.getLog();
                m_exportForm.MdiParent = this.MdiParent;
                
                m_exportForm.Show();
                this.Close();
            }
        }

        /// <summary>
        /// Only an OK result replaces the path; the text box can also be typed into directly.
        /// </summary>
        private void btn_browse_Click(object sender, EventArgs e)
        {
            DialogResult result = diag_save.ShowDialog();
            if (result == DialogResult.OK)
            {
                txt_exportFilePath.Text = diag_save.FileName;
            }
        }

        private void btn_browse_MouseHover(object sender, EventArgs e)
        {
            btn_browse.Image = Properties.Resources.skinSimpleBrowseOver;
        }

        private void btn_browse_MouseLeave(object sender, EventArgs e)
        {
            btn_browse.Image = Properties.Resources.skinSimpleBrows;
        }
        /// <summary>
        /// DirectorySearcher returns large-integer attributes such as accountExpires as Int64,
        /// whereas DirectoryEntry.Properties returns a COM object. This method therefore runs a
        /// base-scope search on the entry itself, with the filter (attr=*) and only attr loaded.
        /// The result is -1 when there is no match or no value.
        /// </summary>
        private Int64 getLong(DirectoryEntry entry, string attr)
        {

            string filter = string.Format("({0}=*)", attr);
            DirectorySearcher search = new DirectorySearcher(entry, filter, new string[] { attr }, SearchScope.Base);
            SearchResult sr = search.FindOne();
            if (sr != null)
                if (sr.Properties.Contains(attr))
                {
                    // The first value is unboxed as Int64.
                    return (Int64)sr.Properties[attr][0];
                }
            return -1;
        }


    }
}
