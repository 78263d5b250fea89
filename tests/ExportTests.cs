/*
 * Drives the export job through the running UI: it logs in, checks nodes in ExportSelection's tree
 * as a click would, presses Next and reads back the .ade file, the summary and the export log.
 * Steps that can open a modal box are posted to the UI thread and then polled for. Quick reads and
 * checks run synchronously. Each test closes its forms afterwards, so the next starts again from
 * MainForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActiveDirectoryExport;
using Xunit;

namespace ActiveDirectoryExport.Tests
{
    /// <summary>The export job: MainForm, LoginForm, ExportSelection's tree, the .ade file, ExportSummary.</summary>
    [Collection("domain")]
    public class ExportTests : IDisposable
    {
        readonly DomainData data;

        public ExportTests(DomainData data)
        {
            this.data = data;
        }

        public void Dispose() => Ui.CloseChildren();

        /// <summary>ExportSelection once its tree is loaded.</summary>
        static ExportSelection Open()
        {
            ExportSelection form = Ui.Login<ExportSelection>("doExport");
            Ui.Wait(() => Ui.Get<TreeView>(form, "treeView1").IsAccessible && !WaitForm.isDisplayed, "the tree");
            return form;
        }

        /// <summary>Checks the DN's node as a click does; true when it stays checked.</summary>
        static bool Check(ExportSelection form, string dn) => Ui.Run(() =>
        {
            // Tags hold full LDAP paths, so matching the end on "/" plus the DN, ignoring case,
            // finds the node at any depth; First throws if the object is not in the tree.
            TreeNode node = Nodes(Ui.Get<TreeView>(form, "treeView1").Nodes).First(n => ("" + n.Tag).EndsWith("/" + dn, StringComparison.OrdinalIgnoreCase));
            // Setting Checked raises the tree's check events synchronously here, so a handler that
            // refuses the object has already unchecked it when the next line reads it.
            node.Checked = true;
            return node.Checked;
        });

        /// <summary>
        /// Depth first: each node comes before its children, at every level.
        /// </summary>
        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        [Fact]
        public void ExportWritesTheCheckedObjectsAndTheirMembershipsAndSummarisesThem()
        {
            string file = Path.Combine(Ui.Temp, "export-" + data.S + ".ade");
            ExportSelection form = Open();
            foreach (string dn in new[] { data.Users[0], data.Users[1], data.Group, data.Contact })
                Assert.True(Check(form, dn));
            Ui.Post(() =>
            {
                Ui.Get<TextBox>(form, "txt_exportFilePath").Text = file;
                Ui.Click(form, "btn_Next_Click");
            });
            ExportSummary summary = Ui.Wait(() => Ui.Child<ExportSummary>(), "ExportSummary");

            // Only two users, the group and the contact are checked, yet one OU is counted: the OU
            // holding them is written too.
            Assert.Equal(new[] { "2", "1", "1", "1" }, new[] { summary.userCount, summary.ouCount, summary.groupCount, summary.contactCount });
            Assert.Equal(file, summary.path);
            // BOUNDRY splits the file into five parts: the OU list, users, groups, contacts, and
            // finally the "group__GROUPSEP__member" lines.
            string[] parts = File.ReadAllText(file).Split(new[] { GlobalParameters.BOUNDRY }, StringSplitOptions.None);
            Assert.Equal(5, parts.Length);
            Assert.Equal(data.Ou, parts[0].Trim());
            Assert.Contains("path=" + data.Users[0] + Environment.NewLine, parts[1]);
            Assert.Contains("path=" + data.Users[1] + Environment.NewLine, parts[1]);
            Assert.Contains("sAMAccountName=adeu1" + data.S + Environment.NewLine, parts[1]);
            // Users[2] shares the OU but was not checked, so it must not appear.
            Assert.DoesNotContain(data.Users[2], parts[1]);
            Assert.StartsWith("path=" + data.Group + Environment.NewLine, parts[2]);
            Assert.StartsWith("path=" + data.Contact + Environment.NewLine, parts[3]);
            Assert.Contains(data.Group + "__GROUPSEP__" + data.Users[0], parts[4]);
            Assert.Contains(data.Group + "__GROUPSEP__" + data.Users[1], parts[4]);
            Assert.Contains("CONTACT: \"" + data.Contact + "\" exported successfully", File.ReadAllText(Path.Combine(Ui.Temp, "logs", "exported.log")));
        }

        [Fact]
        public void AnObjectGoneBeforeTheExportIsToldAndTheFormStaysOpen()
        {
            // A user of its own, so deleting it touches nothing the other tests use.
            string gone = Ad.Add(data.Ou, "CN=ade-gone-" + Ad.Suffix(), "user");
            ExportSelection form = Open();
            Assert.True(Check(form, gone));
            // Deleted after the tree loaded and the node was checked, so the export meets a DN
            // that no longer exists.
            Ad.Delete(gone);
            Ui.Post(() =>
            {
                Ui.Get<TextBox>(form, "txt_exportFilePath").Text = Path.Combine(Ui.Temp, "gone.ade");
                Ui.Click(form, "btn_Next_Click");
            });

            Ui.Wait(() => Ui.Messages.Any(m => m.StartsWith("Error occured while exporting")) && !WaitForm.isDisplayed, "the export's warning");
            Assert.Same(form, Ui.Child<ExportSelection>());
            Assert.Null(Ui.Child<ExportSummary>());
        }

        [Fact]
        public void AFailedSearchLeavesAnEmptyTree()
        {
            // The login form is skipped: LoginInfo is set directly, then the password is spoiled
            // so the tree's search fails.
            Ad.SetLogin();
            LoginInfo.password += "x";
            ExportSelection form = null;
            Ui.Post(() =>
            {
                // form stays null until this posted step runs, which is why the wait below tests
                // it first.
                form = new ExportSelection { MdiParent = Ui.Main };
                form.Show();
            });

            Ui.Wait(() => form != null && Ui.Get<TreeView>(form, "treeView1").IsAccessible, "the tree");
            Assert.Contains(Ui.Messages, m => m.StartsWith("Error occured while loading data"));
            Assert.Equal(0, Ui.Run(() => Ui.Get<TreeView>(form, "treeView1").Nodes.Count));
        }

        [Fact]
        public void TrialModeRefusesASixthUserGroupOrContact()
        {
            ExportSelection form = Open();
            foreach (string dn in new[] { data.Users[0], data.Users[1], data.Users[2], data.Group, data.Contact })
                Assert.True(Check(form, dn));
            int before = Ui.Messages.Count;

            // The sixth user, group or contact is refused: Check returns false, exactly one new
            // message appears, and the user list and its label stay at 3.
            Assert.False(Check(form, data.Users[3]));
            Assert.Contains("Combination of only 5 Users, Groups and Contacts", Ui.Messages.Skip(before).Single());
            Assert.Equal(3, Ui.Get<ArrayList>(form, "m_selectedUsers").Count);
            Assert.Equal("3", Ui.Run(() => Ui.Get<Label>(form, "lbl_users").Text));
        }
    }
}
