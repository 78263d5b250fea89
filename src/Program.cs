/*
 * Starts the application: it quits when another process of the same name is running, logs the
 * start, makes sure a logs folder exists, shows a splash screen for four seconds, then picks the
 * first form from the licence file. When License.dat is present, checkLicense reads it, fills the
 * Labels user fields and sets VersionManager's trial flag and user allowance from the serial's
 * first letter. A valid licence opens MainForm, and an invalid one shows a warning and lets Main
 * end. Without the file, LicenseForm opens instead.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;


namespace ActiveDirectoryExport
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
             // This returns before any logging or UI work, so a second copy writes nothing to the
             // log.
             if (isDuplicateInstance()) 
                return;
            GlobalParameters.APP_PATH = Application.StartupPath;
            Logging.writeLog("-------------------", Logging.INFO);
            Logging.writeLog("-------------------", Logging.INFO);
            Logging.writeLog("APPLICATION STARTED", Logging.INFO);
            Logging.writeLog("-------------------", Logging.INFO);
            Logging.writeLog("-------------------", Logging.INFO);
            checkAndCreateLogFolder();
            XmlParameter.getInstance();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Splash spr = new Splash();
            spr.Show();
            // The splash stays four seconds, its messages pumped meanwhile so that it paints.
            DateTime splashEnd = DateTime.Now.AddSeconds(4);
            while (DateTime.Now < splashEnd)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            spr.Close();

            // The first else pairs with the inner if and the second else with the outer one. A
            // licence file that is present but rejected shows a warning, sets trial mode and lets
            // Main end without running any form, while a missing file opens LicenseForm. The
            // relative name is looked up in the current working directory.
            if(File.Exists("License.dat"))
            if (checkLicense())
            {              
                  Application.Run(new MainForm());
            }
            else
            {
                MessageBox.Show("Invalid License Info found, Application will exit", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                VersionManager.isTrialMode = true;
            }
            else
            {
                Application.Run(new LicenseForm());
            }
        }

        /// <summary>
        /// The second line of License.dat is taken as the expiry date, and every other line is
        /// checked for CompanyName=, SerialNo= or UserName= entries. Any exception while reading
        /// returns false. The Labels fields are set as lines are parsed, so they keep their values
        /// even when the serial is later rejected.
        /// </summary>
        public static bool checkLicense()
        {
            string serialNo = "";
            string cname = "";
            string uname = "";
            string expDate = "";
            try
            {

                string[] Lines = File.ReadAllLines("License.dat");
                for (int i = 0; i < Lines.Length; i++)
                {
                    if (i == 1)
                    {
                        expDate = Lines[i];
                    }
                    else
                    {
                        string item = Lines[i];
                        if (item.StartsWith("CompanyName="))
                        {
                            // 12 is the length of "CompanyName=", so "CompanyName=Sales" yields
                            // "Sales".
                            cname = item.Substring(12);
                            Labels.USER_COMPANY_NAME = cname;
                        }
                        if (item.StartsWith("SerialNo="))
                        {
                            // 9 is the length of both "SerialNo=" and "UserName=".
                            serialNo = item.Substring(9);
                            Labels.USER_SERIAL_NUMBER = serialNo;
                        }
                        if (item.StartsWith("UserName="))
                        {
                            uname = item.Substring(9);
                            Labels.USER_NAME = uname;
                        }
                    }
                }


            }
            catch
            {
                return false;
            }
            int temp = 0;
            // The serial's first letter picks the full allowance: D gives 500, E gives 1000, F
            // gives 5000 and G gives 0. For any of these letters, 30 days left or fewer gives
            // trial mode with 5 users; for example, 45 days on an E serial gives 1000. Any other
            // first letter, or an empty serial, returns false.
            if (serialNo.StartsWith("D"))
            {
               temp = Alvelix.getDaysLeft(expDate, serialNo);
                if (temp <= 30)
                {
                    VersionManager.isTrialMode = true;
                    VersionManager.userAllowed = 5;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    VersionManager.userAllowed = 500;
                }
                return true;
            }
            else if (serialNo.StartsWith("E"))
            {
                temp = Alvelix.getDaysLeft(expDate, serialNo);
                if (temp <= 30)
                {
                    VersionManager.isTrialMode = true;
                    VersionManager.userAllowed = 5;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    VersionManager.userAllowed = 1000;
                }

                return true;
            }
            else if (serialNo.StartsWith("F"))
            {
                temp=Alvelix.getDaysLeft(expDate, serialNo);
                if (temp <= 30)
                {
                    VersionManager.isTrialMode = true;
                    VersionManager.userAllowed = 5;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    VersionManager.userAllowed = 5000;
                }
                return true;
            }
            else if (serialNo.StartsWith("G"))
            { 
                temp = Alvelix.getDaysLeft(expDate, serialNo);
                if (temp <= 30)
                {
                    VersionManager.isTrialMode = true;
                    VersionManager.userAllowed = 5;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    VersionManager.userAllowed = 0;
                }
                return true;
            }
            return false;
        }


        private static bool isDuplicateInstance()
        {
            // The list includes this process itself, so a count above one means another copy is
            // already running.
            Process[] localByName = Process.GetProcessesByName("ActiveDirectoryExport");
            int appInstanceCount=0;
            foreach (Process process in localByName)
            {
                if (process.ProcessName == "ActiveDirectoryExport")
                    appInstanceCount++;
            }

            if (appInstanceCount > 1)
                return true;
           
           
            return false;
        }

        private static void checkAndCreateLogFolder()
        {
            // The relative path resolves against the current working directory, which need not be
            // APP_PATH.
            if (!Directory.Exists("logs"))
            {
                Directory.CreateDirectory("logs");
                if (Directory.Exists("logs"))
                    Logging.writeLog("Logs Folder Created", Logging.INFO);
                else
                    Logging.writeLog("Unable to create logs folder", Logging.ERROR);
            }
        }
    }
}
