/*
 * Runs the user reports job through the UI: logs in, points UserReports at a fresh folder and
 * starts it, then checks userList.csv and contactList.csv against the shared fixture.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActiveDirectoryExport;
using Xunit;

namespace ActiveDirectoryExport.Tests
{
    /// <summary>The user reports job: LoginForm, UserReports, contactList.csv and userList.csv.</summary>
    [Collection("domain")]
    public class UserReportsTests : IDisposable
    {
        readonly DomainData data;

        public UserReportsTests(DomainData data)
        {
            this.data = data;
        }

        public void Dispose() => Ui.CloseChildren();

        [Fact]
        public void ReportsListEachUserAndEachContactWithTheirValues()
        {
            string dir = Path.Combine(Ui.Temp, "reports-" + data.S);
            Directory.CreateDirectory(dir);
            UserReports form = Ui.Login<UserReports>("doReport");
            Ui.Post(() =>
            {
                Ui.Get<TextBox>(form, "txt_path").Text = dir;
                Ui.Click(form, "btn_start_Click");
            });
            // The form closes when the reports are done, and the wait dialog must also be gone
            // before the files are read.
            Ui.Wait(() => Ui.Child<UserReports>() == null && !WaitForm.isDisplayed, "the reports");

            string[] users = File.ReadAllLines(Path.Combine(dir, "userList.csv"));
            string[] contacts = File.ReadAllLines(Path.Combine(dir, "contactList.csv"));
            foreach (string[] rows in new[] { users, contacts })
                Assert.StartsWith("\"sAMAccountName\",\"name\",\"description\",\"sn\",\"displayName\",\"givenname\",", rows[0]);
            for (int i = 0; i < 4; i++)
                Assert.Single(users, r => r.StartsWith("\"adeu" + i + data.S + "\",\"ade-u" + i + "-" + data.S + "\",\"\",\"Sn" + i + "\",\"\",\"Given" + i + "\","));
            // Groups and the Administrator account stay out of the user list.
            Assert.DoesNotContain(users, r => r.Contains("adeg" + data.S) || r.StartsWith("\"Administrator\""));
            // Contacts carry no sAMAccountName, so their first column is empty.
            Assert.Single(contacts, r => r.StartsWith("\"\",\"ade-c-" + data.S + "\",\"\",\"ContactSn\",") && r.Contains("\"c" + data.S + "@example.test\""));
            // One row per contact in the whole domain, below the header line.
            Assert.Equal(contacts.Length - 1, Ad.Find("(objectClass=contact)").Count);
        }
    }
}
