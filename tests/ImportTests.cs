using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActiveDirectoryExport;
using Xunit;

namespace ActiveDirectoryExport.Tests
{
    /// <summary>The import job: LoginForm, ImportOptions, ImportForm and ADEngine.</summary>
    public class ImportTests : IDisposable
    {
        readonly string s = Ad.Suffix();
        string Ou => "OU=ade-iou-" + s + "," + Ad.Base;

        public void Dispose()
        {
            Ui.CloseChildren();
            Ad.Delete(Ou);
            Ui.ResetTrial();
        }

        [Fact]
        public void ImportCreatesTheFilesObjectsAndMembershipsAndCountsTheAttempt()
        {
            string nl = Environment.NewLine, end = GlobalParameters.USER_BOUNDRY, part = GlobalParameters.BOUNDRY;
            string user = "CN=ade-iu-" + s + "," + Ou, group = "CN=ade-ig-" + s + "," + Ou, contact = "CN=ade-ic-" + s + "," + Ou;
            string file = Path.Combine(Ui.Temp, "import-" + s + ".ade");
            File.WriteAllText(file, Ou + nl + part
                + "path=" + user + nl + "sAMAccountName=adeiu" + s + nl + "sn=Imported" + nl + "givenname=Ian" + end + part
                + "path=" + group + nl + "sAMAccountName=adeig" + s + nl + "description=Imported group" + end + part
                + "path=" + contact + nl + "sn=Contact" + nl + "mail=ic" + s + "@example.test" + end + part
                + group + "__GROUPSEP__" + user + nl + end);
            Ui.ResetTrial();

            ImportOptions options = Ui.Login<ImportOptions>("doImport");
            Ui.Post(() => Ui.Click(options, "btn_Next_Click"));
            ImportForm form = Ui.Wait(() => Ui.Child<ImportForm>(), "ImportForm");
            Ui.Wait(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), "the file dialog to close");
            Assert.True(Ui.Run(() => (bool)Ui.Call(form, "parseFile", file)));
            int before = Ui.Messages.Count;
            Ui.Post(() => Ui.Click(form, "btnImport_Click"));
            string[] counts = { "lbl_ouCount", "lbl_userCount", "lbl_groupCount", "lbl_contactCount" };
            Ui.Wait(() => Ui.Get<Label>(form, "lbl_contactCount").Text.EndsWith("created successfully."), "the import");

            foreach (string label in counts)
                Assert.Equal("1 out of 1 created successfully.", Ui.Run(() => Ui.Get<Label>(form, label).Text));
            Assert.Contains("This is your 1st attempt to import", Ui.Messages.Skip(before).Single());
            Assert.Equal("2 Trials Left to Import", Util.getTrialCountLeft());
            Assert.Equal("Ian", Ad.Entry(user).Properties["givenName"].Value);
            Assert.Equal(512, Ad.Entry(user).Properties["userAccountControl"].Value);
            Assert.Equal("ic" + s + "@example.test", Ad.Entry(contact).Properties["mail"].Value);
            Assert.Equal(user, Ad.Entry(group).Properties["member"].Value);
        }

        [Fact]
        public void PasswordCheckTellsARefusedPasswordAndLeavesNoTestUser()
        {
            Ad.SetLogin();
            int left = Ad.Find("(sAMAccountName=ADExportTest*)").Count;

            Assert.Equal(1, ADEngine.createTestUser("abc"));
            Assert.Equal(0, ADEngine.createTestUser("Passw0rd1"));
            Assert.Equal(left, Ad.Find("(sAMAccountName=ADExportTest*)").Count);
        }
    }
}
