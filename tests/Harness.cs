using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ActiveDirectoryExport;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ActiveDirectoryExport.Tests
{
    /// <summary>
    /// The program's UI thread for the whole run: MainForm under Application.Run, as Program
    /// starts it, and a watcher that answers the modal boxes (MessageBox OK, file dialogs
    /// Cancel), keeping each message's text.
    /// </summary>
    static class Ui
    {
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "ade-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly List<string> Messages = new List<string>();
        static readonly List<Exception> errors = new List<Exception>();
        static readonly object gate = new object();
        static MainForm main;

        public static MainForm Main
        {
            get
            {
                lock (gate)
                {
                    if (main == null)
                        Start();
                    return main;
                }
            }
        }

        static void Start()
        {
            Directory.CreateDirectory(Path.Combine(Temp, "logs"));
            GlobalParameters.APP_PATH = Temp;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
                MainForm form = new MainForm();
                form.Load += (s, e) => ready.Set();
                main = form;
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ready.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("MainForm did not load");
            Thread watcher = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(200);
                    try { main.Invoke((Action)AnswerDialogs); } catch (Exception) { }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
        }

        static void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string kind = f.GetType().Name;
                if (kind == "MessageBoxForm")
                {
                    lock (Messages) Messages.Add((string)Get(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (kind == "DialogForm")
                    f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Runs on the UI thread, as a click's handler would; for steps that open no modal loop.</summary>
        public static T Run<T>(Func<T> f) => (T)Main.Invoke(f);
        public static void Run(Action a) => Main.Invoke(a);

        /// <summary>Queues a step that may block in a modal loop (a wait dialog, a message box).</summary>
        public static void Post(Action a) => Main.BeginInvoke((Action)(() =>
        {
            try { a(); } catch (Exception e) { lock (errors) errors.Add(e); }
        }));

        /// <summary>Polls on the UI thread until the value is there, for at most 60 s.</summary>
        public static T Wait<T>(Func<T> probe, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (true)
            {
                lock (errors)
                {
                    if (errors.Count > 0)
                    {
                        Exception e = errors[0];
                        errors.Clear();
                        throw new Exception("UI error while waiting for " + what, e);
                    }
                }
                T value = Run(probe);
                if (value != null && !Equals(value, false))
                    return value;
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for " + what + "; messages: " + string.Join(" | ", Messages));
                Thread.Sleep(200);
            }
        }

        public static T Child<T>() where T : Form => Main.MdiChildren.OfType<T>().FirstOrDefault(f => f.Visible && !f.IsDisposed);

        /// <summary>MainForm's flow (doExport, doImport, doReport), then LoginForm filled in and Next.</summary>
        public static T Login<T>(string flow) where T : Form
        {
            Post(() => Call(Main, flow));
            LoginForm login = Wait(() => Child<LoginForm>(), "LoginForm");
            Post(() =>
            {
                Get<TextBox>(login, "txt_domainName").Text = Ad.Domain;
                Get<TextBox>(login, "txt_userName").Text = Ad.User;
                Get<TextBox>(login, "txt_password").Text = Ad.Password;
                Click(login, "btn_Next_Click");
            });
            return Wait(() => Child<T>(), typeof(T).Name);
        }

        /// <summary>
        /// Removes the trial's import count, from the registry under the HOME that run-tests.sh
        /// gives the tests (with TMPDIR inside it), never from the user's own.
        /// </summary>
        public static void ResetTrial()
        {
            Assert.True(Path.GetTempPath().StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Personal)), "run the tests with tools/run-tests.sh");
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ActiveDirectoryExport", false);
        }

        /// <summary>Closes what a test left open.</summary>
        public static void CloseChildren() => Run(() =>
        {
            foreach (Form f in Main.MdiChildren)
                f.Close();
            Main.showMainFormControls();
        });

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        public static void Click(object o, string handler) => Call(o, handler, null, EventArgs.Empty);

        public static object Get(object o, string field) =>
            o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static T Get<T>(object o, string field) => (T)Get(o, field);
    }

    /// <summary>The test domain (tools/test-domain.sh) through System.DirectoryServices.</summary>
    static class Ad
    {
        public const string Domain = "localhost", User = "Administrator", Base = "DC=localhost,DC=test";
        public static readonly string Password = Environment.GetEnvironmentVariable("TEST_DOMAIN_PASSWORD") ?? "Adm1n-Test-Pass";

        public static DirectoryEntry Entry(string dn) => new DirectoryEntry("LDAP://" + Domain + "/" + dn, Domain + "\\" + User, Password);

        /// <summary>Adds rdn under parent with the given attributes; returns its DN.</summary>
        public static string Add(string parent, string rdn, string cls, params object[] attributes)
        {
            DirectoryEntry e = Entry(parent).Children.Add(rdn, cls);
            for (int i = 0; i < attributes.Length; i += 2)
                e.Properties[(string)attributes[i]].Value = attributes[i + 1];
            e.CommitChanges();
            return rdn + "," + parent;
        }

        public static List<SearchResult> Find(string filter) =>
            new DirectorySearcher(Entry(Base), filter, new[] { "member", "sAMAccountName" }, SearchScope.Subtree).FindAll().Cast<SearchResult>().ToList();

        public static void Delete(string dn)
        {
            try { Entry(dn).DeleteTree(); } catch (Exception) { }
        }

        public static string Suffix() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>Sets what a successful login sets.</summary>
        public static void SetLogin()
        {
            LoginInfo.domainName = Domain;
            LoginInfo.userName = User;
            LoginInfo.password = Password;
        }
    }

    /// <summary>
    /// Made for the domain tests: an OU holding four users, a group with the first two as
    /// members, and a contact; removed at the end.
    /// </summary>
    public class DomainData : IDisposable
    {
        public readonly string S = Ad.Suffix(), Ou, Group, Contact;
        public readonly string[] Users = new string[4];

        public DomainData()
        {
            Ou = Ad.Add(Ad.Base, "OU=ade-ou-" + S, "organizationalUnit");
            try
            {
                for (int i = 0; i < 4; i++)
                    Users[i] = Ad.Add(Ou, "CN=ade-u" + i + "-" + S, "user", "sAMAccountName", "adeu" + i + S, "sn", "Sn" + i, "givenName", "Given" + i);
                Group = Ad.Add(Ou, "CN=ade-g-" + S, "group", "sAMAccountName", "adeg" + S, "member", new object[] { Users[0], Users[1] });
                Contact = Ad.Add(Ou, "CN=ade-c-" + S, "contact", "sn", "ContactSn", "mail", "c" + S + "@example.test");
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        public void Dispose() => Ad.Delete(Ou);
    }

    [CollectionDefinition("domain")]
    public class DomainCollection : ICollectionFixture<DomainData>
    {
    }
}
