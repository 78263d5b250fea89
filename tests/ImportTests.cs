/*
 * Runs the import job end to end. It writes an .ade file by hand and passes ImportOptions through
 * the login flow. ImportForm then parses the file, called by reflection, and imports it, and the
 * created objects are read back from the directory. The tests also check the password rules
 * ImportOptions applies and ADEngine's throwaway test user. Each test then deletes its OU and
 * clears the trial count, so no count carries over.
 */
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
        /// <summary>
        /// xUnit builds the class anew for each test, so each test gets its own suffix and OU name.
        /// </summary>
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
            Directory.CreateDirectory(Ui.Temp);
            // The layout follows an export's: the OU line, BOUNDRY before each part, USER_BOUNDRY
            // closing each object block, and a last part of "group__GROUPSEP__member" lines.
            File.WriteAllText(file, Ou + nl + part
                + "path=" + user + nl + "sAMAccountName=adeiu" + s + nl + "sn=Imported" + nl + "givenname=Ian" + nl
                + "homedrive=H:" + nl + @"homedirectory=\\files\home\ian" + nl + @"profilepath=\\files\profiles\ian" + end + part
                + "path=" + group + nl + "sAMAccountName=adeig" + s + nl + "description=Imported group" + end + part
                + "path=" + contact + nl + "sn=Contact" + nl + "mail=ic" + s + "@example.test" + end + part
                + group + "__GROUPSEP__" + user + nl + end);
            // The registry count is cleared so the import below is the first attempt.
            Ui.ResetTrial();
            // As an earlier import with these options checked leaves them.
            ImportOptions.createMailBox = ImportOptions.createUserProfile = ImportOptions.changePwdAtNextLogin = true;
            ImportOptions.homeDirectory = ImportOptions.profilePath = @"\\old";

            ImportOptions options = Ui.Login<ImportOptions>("doImport");
            Ui.Post(() => Ui.Click(options, "btn_Next_Click"));
            // Next with an empty password is refused with this warning, and ImportOptions stays
            // open for a second try.
            Ui.Wait(() => Ui.Messages.Contains("Please correct the following errors:\nPlease type a Default Password\n"), "the password warning");
            Ui.Post(() =>
            {
                Ui.Get<TextBox>(options, "txt_defaultPassword").Text = "Imp0rt-Pass1";
                Ui.Click(options, "btn_Next_Click");
            });
            ImportForm form = Ui.Wait(() => Ui.Child<ImportForm>(), "ImportForm");
            // ImportForm opens a file dialog on load, which the harness cancels; parseFile is then
            // called directly with the path.
            Ui.Wait(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), "the file dialog to close");
            Assert.True(Ui.Run(() => (bool)Ui.Call(form, "parseFile", file)));
            int before = Ui.Messages.Count;
            // Posted because the import shows a message box that blocks until the harness answers
            // it; the wait ends once the contact count reports its result.
            Ui.Post(() => Ui.Click(form, "btnImport_Click"));
            string[] counts = { "lbl_ouCount", "lbl_userCount", "lbl_groupCount", "lbl_contactCount" };
            Ui.Wait(() => Ui.Get<Label>(form, "lbl_contactCount").Text.EndsWith("created successfully."), "the import");

            foreach (string label in counts)
                Assert.Equal("1 out of 1 created successfully.", Ui.Run(() => Ui.Get<Label>(form, label).Text));
            // Exactly one message came from the import, calling it the first attempt, and two
            // trials are left.
            Assert.Contains("This is your 1st attempt to import", Ui.Messages.Skip(before).Single());
            Assert.Equal("2 Trials Left to Import", Util.getTrialCountLeft());
            Assert.Equal("Ian", Ad.Entry(user).Properties["givenName"].Value);
            Assert.Equal(512, Ad.Entry(user).Properties["userAccountControl"].Value);
            // No account with this name has pwdLastSet 0 and createMailBox reads false below, so
            // the flags set before the login do not carry into this import.
            Assert.Empty(Ad.Find("(&(sAMAccountName=adeiu" + s + ")(pwdLastSet=0))"));
            // The file's home drive, home directory and profile path are used, not the "\\old"
            // paths set before the login.
            Assert.Equal(new object[] { "H:", @"\\files\home\ian", @"\\files\profiles\ian" },
                new[] { "homeDrive", "homeDirectory", "profilePath" }.Select(a => Ad.Entry(user).Properties[a].Value));
            Assert.False(ImportOptions.createMailBox);
            Assert.Equal("ic" + s + "@example.test", Ad.Entry(contact).Properties["mail"].Value);
            Assert.Equal(user, Ad.Entry(group).Properties["member"].Value);

            // Enter on ImportForm after the import must not count another attempt.
            Ui.Run(() => Ui.Call(form, "ImportForm_KeyPress", form, new KeyPressEventArgs('\r')));
            Assert.Equal("2 Trials Left to Import", Util.getTrialCountLeft());
        }

        [Fact]
        public void ARefusedPasswordThatTheUserKeepsIsTheOneImportedWith()
        {
            // An earlier value, so the test can tell whether the refused password replaced it.
            ImportOptions.userPassword = "from an earlier import";
            ImportOptions options = Ui.Login<ImportOptions>("doImport");
            Ui.Post(() =>
            {
                Ui.Get<TextBox>(options, "txt_defaultPassword").Text = "abc";
                Ui.Click(options, "btn_Next_Click");
            });
            Ui.Wait(() => Ui.Child<ImportForm>(), "ImportForm");
            Ui.Wait(() => options.IsDisposed, "Next to end"); // after ImportForm's load and its file dialog

            // "abc" is refused with a warning, yet Next still finishes and the refused password is
            // the one kept.
            Assert.Contains(Ui.Messages, m => m.StartsWith("The Default Password Does Not Meet"));
            Assert.Equal("abc", ImportOptions.userPassword);
        }

        [Fact]
        public void PasswordCheckTellsARefusedPasswordAndLeavesNoTestUser()
        {
            // createTestUser runs without the login form, so the login values are set first.
            Ad.SetLogin();
            // Counting accounts beforehand makes any test user left behind show up as a
            // difference.
            int left = Ad.Find("(sAMAccountName=ADExportTest*)").Count;

            // Returns 1 for a password the domain refuses and 0 for one it accepts, and the count
            // check shows no ADExportTest account is left either way.
            Assert.Equal(1, ADEngine.createTestUser("abc"));
            Assert.Equal(0, ADEngine.createTestUser("Passw0rd1"));
            Assert.Equal(left, Ad.Find("(sAMAccountName=ADExportTest*)").Count);
        }
    }
}
