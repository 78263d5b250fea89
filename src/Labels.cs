using System;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// The licence holder's details, as Program.checkLicense reads them from License.dat, and the
    /// texts built from them.
    /// </summary>
    class Labels
    {
        public static string USER_COMPANY_NAME = "";
        public static string USER_SERIAL_NUMBER = "";
        public static string USER_NAME = "";

        /// <summary>
        /// The main window's title: the trial says so, a licence names whom it is licensed to.
        /// </summary>
        public static string getFormTitle()
        {
            if (VersionManager.isTrialMode)
                return "Active Directory Export Import Tool - Trial Version";
            return "Active Directory Export Import Tool - Licensed to " + USER_NAME + ", " + USER_COMPANY_NAME;
        }
    }
}
