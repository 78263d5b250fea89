/*
 * Holds shared settings for an Active Directory export tool and turns dash-separated serial
 * numbers into expiry dates. XmlParameter is created once, on the first getInstance call, and
 * reads a password and a download-source code from an XML file; any read failure is logged and the
 * field defaults stay. LoginInfo and GlobalParameters expose process-wide static values. Both
 * Alvelix date methods run Decoder first and then read its second segment as a four-digit year, a
 * two-digit month and a day.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.DirectoryServices;

namespace ActiveDirectoryExport
{
    class XmlParameter
    {
        /// <summary>
        /// A relative name, so ReadXml resolves it against the current working directory.
        /// </summary>
        private string xmlFileName = "activedirectoryexport.xml"; //Default xml file name.
        /// <summary>
        /// Kept as "-1", which getSourceDescription reports as "Unknown", when the file has no
        /// usable Source value.
        /// </summary>
        public string downloadSource = "-1";
        public string defaultPassword = "Passw0rd1";
        private static XmlParameter singleton = null;
        private XmlParameter()
        {
            //Get the XML parameters;
            populateXmlParameters();
        }
        /// <summary>
        /// The first call builds the instance and reads the file; later calls return that same
        /// object, so edits to the XML after that are not seen.
        /// </summary>
        public static XmlParameter getInstance()
        {
            if (singleton == null)
            {
                singleton = new XmlParameter();
            }
            return singleton;
        }
        private void populateXmlParameters()
        {
            Logging.writeLog("Reading XML Param Info", Logging.INFO);
            try
            {
                System.Data.DataSet dataset = new System.Data.DataSet();
                // ReadXml infers tables from the element layout; only the first row of the first
                // table is used.
                dataset.ReadXml(xmlFileName);
                if (dataset.Tables.Count > 0)
                {
                    if (dataset.Tables[0].Rows.Count > 0)
                    {
                        // Each column is read in its own try, so a missing Password column still
                        // lets Source be read; DataRow throws when a column name is absent.
                        try
                        {
                            this.defaultPassword = dataset.Tables[0].Rows[0]["Password"].ToString();
                        }
                        catch (Exception dsException)
                        {
                            Logging.writeLog("Unable to read xml password param.", Logging.ERROR);
                            Logging.writeLog("Actual Error:" + dsException.ToString(), Logging.ERROR);
                        }
                        try
                        {
                            this.downloadSource = dataset.Tables[0].Rows[0]["Source"].ToString();
                        }
                        catch (Exception dsException)
                        {
                            Logging.writeLog("Unable to read xml source param.", Logging.ERROR);
                            Logging.writeLog("Actual Error:" + dsException.ToString(), Logging.ERROR);
                        }
                    }
                    else
                    {
                        Logging.writeLog("Xml Param file is incorrect (DataTable)", Logging.ERROR);
                    }
                }
                else
                {
                    Logging.writeLog("Xml Param file is incorrect (DataSet)", Logging.ERROR);
                }
            }
            catch (Exception dsException)
            {
                Logging.writeLog("Unable to read xml param file", Logging.ERROR);
                Logging.writeLog("Actual Error:" + dsException.ToString(), Logging.ERROR);
            }
            Logging.writeLog("XML Param Info read complete", Logging.INFO);
        }
        /// <summary>
        /// Codes "1" to "7" map to site names; any other string, including null, returns "Unknown".
        /// </summary>
        public static string getSourceDescription(string source)
        {
            if (source == "-1")
            {
                return "Unknown";
            }
            else if (source == "1")
            {
                return "Download.com";
            }
            else if (source == "2")
            {
                return "Download3k.com";
            }
            else if (source == "3")
            {
                return "Soft32.com";
            }
            else if (source == "4")
            {
                return "Tucows.com";
            }
            else if (source == "5")
            {
                return "FileHipp.com";
            }
            else if (source == "6")
            {
                return "Freewarefiles.com";
            }
            else if (source == "7")
            {
                return "vendor.example";
            }
            else
            {
                return "Unknown";
            }
        }
    }
    class LoginInfo
    {
        /// <summary>
        /// Static fields shared by the whole process; password, domainName and serverName start as
        /// null.
        /// </summary>
        public static string userName = "administrator";
        public static string password;
        public static string domainName;
        public static string serverName;
        public LoginInfo()
        {
        }
    }
    class GlobalParameters
    {
        public static string APP_PATH = "";
        /// <summary>
        /// Each separator begins and ends with a newline so it sits on its own line in built text.
        /// </summary>
        public static string USER_BOUNDRY = Environment.NewLine + "****************************************" + Environment.NewLine;
        public static string BOUNDRY = Environment.NewLine + "########################################" + Environment.NewLine;

        public GlobalParameters()
        {
        }
    }
    class Alvelix
    {
        public static int getDaysLeft(string originalDate, string serialNumber)
        {
            // Any failure, including a null array from Decoder, returns 0, the same value as an
            // expiry falling today.
            try
            {
                string[] decodedString = Decoder(serialNumber);
                string encodedString = decodedString[1];
                // Year is characters 0 to 3, month 4 and 5, and day everything from index 6 on, so
                // segment "yyyyMMdd" gives all three parts.
                int day = Convert.ToInt32(encodedString.Substring(6));
                int month = Convert.ToInt32(encodedString.Substring(4, 2));
                int year = Convert.ToInt32(encodedString.Substring(0, 4));
                DateTime expiryDate = new DateTime(year, month, day);

                DateTime today = DateTime.Now;
                // Days truncates toward zero and now includes the time of day, so an expiry ten
                // hours away gives 0 and a past expiry gives a negative count.
                TimeSpan timespan = expiryDate.Subtract(today);
                return timespan.Days;
            }
            catch (Exception)
            {
                //Possibly invalid serial number.
                return 0;
            }
        }
        /// <summary>
        /// Has no catch, so a malformed serial throws here instead of returning a value.
        /// </summary>
        public static DateTime getExpiryDate(string serialNumber)
        {

            string[] decodedString = Decoder(serialNumber);
            string encodedString = decodedString[1];
            int day = Convert.ToInt32(encodedString.Substring(6));
            int month = Convert.ToInt32(encodedString.Substring(4, 2));
            int year = Convert.ToInt32(encodedString.Substring(0, 4));
            DateTime expiryDate = new DateTime(year, month, day);
            return expiryDate;
        }

        /// <summary>
        /// Splits on '-' and keeps only the characters at even indexes of segments 1 and 2, so
        /// "a1b2c3" becomes "abc"; segment 0 and any later segments are returned unchanged.
        /// </summary>
        public static string[] Decoder(string EncodedValue)
        {
            try
            {
                string whatever = EncodedValue;
                string[] whatever2 = whatever.Split('-');
                string myVal = string.Empty;
                int i = 0;
                while (i < whatever2[1].Length)
                {
                    myVal = myVal + whatever2[1].Substring(i, 1);
                    i = i + 2;
                }
                string myVal2 = string.Empty;
                i = 0;
                while (i < whatever2[2].Length)
                {
                    myVal2 = myVal2 + whatever2[2].Substring(i, 1);
                    i = i + 2;
                }
                whatever2[1] = myVal;
                whatever2[2] = myVal2;

                return whatever2;
            }
            catch
            {
                // A null input or fewer than three segments lands here and yields null.
                return null;
            }
        }
    }
}
