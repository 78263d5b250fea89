/*
 * Holds helpers for the export tool: a reversible numeric text encoding, ordinal suffixes, and
 * trial messages and eligibility built on VersionManager's import count. It also escapes commas
 * and slashes inside directory paths, and sends HTTP requests that report the machine name, local
 * addresses, object counts and serial number. Network and encoding failures are swallowed, so
 * callers get no error signal and must not rely on a report having been sent.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;
using System.Resources;
using System.DirectoryServices;

namespace ActiveDirectoryExport
{
    class Util
    {
        /// <summary>
        /// Base addresses to which reportUsage and reportExtendedTrial append their query strings.
        /// </summary>
        private static string USAGE_URL = "http://vendor-site.example/ProductUsage.aspx?";
        private static string EXTENSION_URL = "http://vendor-site.example/ProductExtension.aspx?";

        /// <summary>
        /// This method contains simple encryption algorithm
        /// </summary>
        public static string encrypt(string text)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < text.Length; i++)
                {
                    // Each character becomes its code times 52 followed by a semicolon, so "AB"
                    // gives "3380;3432;". A character above 255 makes Convert.ToByte throw, and
                    // the catch then returns an empty string.
                    int asciiVal = Convert.ToByte(text[i]);
                    sb.Append((asciiVal * 52) + ";");
                }

                return sb.ToString();

            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string decrypt(string text)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Splitting on ';' leaves an empty last entry from encrypt's trailing separator,
                // and the Trim check skips it. Dividing by 52 reverses encrypt, turning 3380 back
                // into 65, 'A'. Any part that isn't numeric makes the whole result empty through
                // the catch.
                string[] parts = text.Split((';'));

                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts[i].Trim() != "")
                    {
                        int asciiVal = Convert.ToInt32(parts[i]) / 52;
                        sb.Append(Convert.ToChar(asciiVal));
                    }
                }
                return sb.ToString();

            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Only 1, 2 and 3 get special suffixes; every other number, including 21 and 22, gets
        /// "th".
        /// </summary>
        public static string getNumberString(int num)
        {
            if (num == 1)
                return num + "st";
            else if (num == 2)
                return num + "nd";
            else if (num == 3)
                return num + "rd";
            else
                return num + "th";
        }

        public static void reportUsage(string totalOUs, string totalUsers, string totalGroups, string totalContacts, string type)
        {
            try
            {
                // Joins all host addresses with commas for the mi query parameter.
                IPAddress[] ips = Dns.GetHostByName(Dns.GetHostName()).AddressList;

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < ips.Length; i++)
                {
                    if (i == 0)
                        sb.Append(ips[i]);
                    else
                        sb.Append("," + ips[i]);
                }

                // The counts arrive already as strings and are concatenated into the query along
                // with the trial flag and the serial number.
                Uri uri = new Uri(USAGE_URL + "m=" + Environment.MachineName + "&mi=" + sb.ToString() + "&u=" + totalUsers + "&o=" + totalOUs + "&g=" + totalGroups + "&t=" + type + "&p=" + VersionManager.isTrialMode + "&c=" + totalContacts + "&sn=" + Labels.USER_SERIAL_NUMBER);
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uri);

                // GetResponse is what actually sends the request; its result is never read. Any
                // DNS, network or HTTP error is discarded by the empty catch.
                WebResponse httpResponse = httpRequest.GetResponse();
            }
            catch { }
        }

        /// <summary>
        /// Returns true only in trial mode, once the registry exists, at least three imports are
        /// recorded and no trial key is present yet; every other path returns false.
        /// </summary>
        public static bool isEligibleForExtendedTrial()
        {
            if (VersionManager.isTrialMode)
            {
                if (VersionManager.registryExists())
                {
                    int previousImports = VersionManager.getPreviousImportCount();
                    if (previousImports >= 3)
                    {
                        if (VersionManager.isTrialKeyExists())
                            return false;
                        else
                            return true;
                    }
                }
            }

            return false;
        }

        public static string getTrialCountLeft()
        {
            if (VersionManager.isTrialMode)
            {
                if (VersionManager.registryExists())
                {
                    int previousImports = VersionManager.getPreviousImportCount();
                    if (previousImports >= 3)
                        return "Trial Ended";
                    else
                    {
                        // With one previous import this leaves 2, giving "2 Trials Left to
                        // Import". Without the registry entry, three trials are reported, and
                        // outside trial mode the result is an empty string.
                        int left = 3 - previousImports;
                        if (left == 1)
                            return "1 Trial Left to Import";
                        else
                            return left + " Trials Left to Import";
                    }
                }
                else
                    return "3 Trials Left to Import";
            }
            else
                return "";
        }

        /// <summary>
        /// Replaces the escaped sequences backslash-comma and backslash-slash with tokens, so later
        /// splitting on commas or slashes doesn't cut inside a name. decryptPath restores the
        /// escapes, while decryptPathForDisplay restores the bare characters.
        /// </summary>
        public static string encryptPath(string path)
        {
            path = path.Replace("\\,", "__COMMA__");
            path = path.Replace("\\/", "__FSLASH__");

            return path;
        }

        public static string decryptPathForDisplay(string path)
        {
            path = path.Replace("__COMMA__", ",");
            path = path.Replace("__FSLASH__", "/");

            return path;
        }

        public static string decryptPath(string path)
        {
            path = path.Replace("__COMMA__", "\\,");
            path = path.Replace("__FSLASH__", "\\/");

            return path;
        }

        /// <summary>
        /// Works on the escaped form directly, dropping the backslash before commas and slashes, so
        /// "OU=Sales\, East" becomes "OU=Sales, East".
        /// </summary>
        public static string decryptPathWithoutLeadingSlash(string path)
        {
            path = path.Replace("\\,", ",");
            path = path.Replace("\\/", "/");

            return path;
        }

        internal static void reportExtendedTrial()
        {
            try
            {
                IPAddress[] ips = Dns.GetHostByName(Dns.GetHostName()).AddressList;

                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < ips.Length; i++)
                {
                    if (i == 0)
                        sb.Append(ips[i]);
                    else
                        sb.Append("," + ips[i]);
                }

                // Only the machine name and serial number go into this request; as in reportUsage,
                // any failure is ignored.
                Uri uri = new Uri(EXTENSION_URL + "m=" + Environment.MachineName + "&sn=" + Labels.USER_SERIAL_NUMBER);
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uri);

                WebResponse httpResponse = httpRequest.GetResponse();
            }
            catch { }
        
        }
    }
}
