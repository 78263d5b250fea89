using System;
using Microsoft.Win32;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// Trial or licensed mode, and the trial's import count, kept in the current user's registry
    /// as Util.encrypt writes it.
    /// </summary>
    class VersionManager
    {
        public static bool isTrialMode = true;
        public static int userAllowed = 5;

        private static string REGISTRY_KEY = "Software\\ActiveDirectoryExport";
        private static string COUNT_VALUE = "ImportCount";
        private static string TRIAL_KEY_VALUE = "TrialKey";

        public static bool registryExists()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
            {
                return key != null && key.GetValue(COUNT_VALUE) != null;
            }
        }

        /// <summary>
        /// The first import creates the entry and counts as attempt 1.
        /// </summary>
        public static void createRegistryEntry()
        {
            storeImportCount(1);
        }

        /// <summary>
        /// A count that can't be read back counts as a trial used up.
        /// </summary>
        public static int getPreviousImportCount()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
                {
                    return Convert.ToInt32(Util.decrypt(key.GetValue(COUNT_VALUE).ToString()));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to read the import count: " + ex.Message, Logging.ERROR);
                return 3;
            }
        }

        /// <summary>
        /// True once the new count is stored.
        /// </summary>
        public static bool incrementImportCount()
        {
            int count = getPreviousImportCount() + 1;
            storeImportCount(count);
            return getPreviousImportCount() == count;
        }

        /// <summary>
        /// The trial extension: the count goes back to 0 and a marker records that the extension
        /// was given, so that it is offered only once.
        /// </summary>
        public static void resetImportCount()
        {
            storeImportCount(0);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
            {
                key.SetValue(TRIAL_KEY_VALUE, Util.encrypt("extended"));
            }
        }

        public static bool isTrialKeyExists()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
            {
                return key != null && key.GetValue(TRIAL_KEY_VALUE) != null;
            }
        }

        private static void storeImportCount(int count)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
                {
                    key.SetValue(COUNT_VALUE, Util.encrypt(count.ToString()));
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to store the import count: " + ex.Message, Logging.ERROR);
            }
        }
    }
}
