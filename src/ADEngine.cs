using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace ActiveDirectoryExport
{
	/// <summary>
	/// Creates the imported objects in the domain that the login named, with its credentials.
	/// Container paths come from ImportForm without their DC parts ("/OU=East,OU=HQ", "/CN=Users",
	/// or "" for the domain itself).
	/// </summary>
	class ADEngine
	{
		private static string getUserName()
		{
			return LoginInfo.domainName + "\\" + LoginInfo.userName;
		}

		private static DirectoryEntry getEntry(string dn)
		{
			return new DirectoryEntry("LDAP://" + LoginInfo.domainName + "/" + dn, getUserName(), LoginInfo.password);
		}

		/// <summary>
		/// The distinguished name of the logged-in domain, such as "DC=corp,DC=example,DC=com".
		/// </summary>
		private static string getDomainDN()
		{
			DirectoryEntry domain = new DirectoryEntry("LDAP://" + LoginInfo.domainName, getUserName(), LoginInfo.password);
			return domain.Properties["distinguishedName"].Value.ToString();
		}

		private static string getContainerDN(string path)
		{
			if (path == "")
				return getDomainDN();
			return path.Substring(1) + "," + getDomainDN();
		}

		/// <summary>
		/// Maps a DN of the exported domain to the same place in the logged-in domain.
		/// </summary>
		private static string mapToDomain(string dn)
		{
			int dcIndex = dn.IndexOf(",DC=", StringComparison.OrdinalIgnoreCase);
			if (dcIndex >= 0)
				dn = dn.Substring(0, dcIndex);
			return dn + "," + getDomainDN();
		}

		private static void setIfNotEmpty(DirectoryEntry entry, string name, string value)
		{
			if (value != "")
				entry.Properties[name].Value = value;
		}

		/// <summary>
		/// Adds the entry to its container and logs the outcome as "KIND: "dn" created successfully"
		/// or not created with the directory's reason.
		/// </summary>
		private static bool commitNew(DirectoryEntry entry, string kind, string dn, UserDisplayLog log)
		{
			try
			{
				entry.CommitChanges();
				log.addLine(kind + ": \"" + dn + "\" created successfully");
				return true;
			}
			catch (Exception ex)
			{
				log.addLine(kind + ": \"" + dn + "\" not created, " + ex.Message);
				Logging.writeLog("Unable to create " + dn, Logging.ERROR);
				Logging.writeLog("Actual Error:" + ex.ToString(), Logging.ERROR);
				return false;
			}
		}

		/// <summary>
		/// Writes one attribute of an object that already exists, on an entry of its own, so that an
		/// attribute the directory refuses is logged and leaves the others standing.
		/// </summary>
		private static void setAttribute(string dn, string name, object value, UserDisplayLog log)
		{
			try
			{
				DirectoryEntry entry = getEntry(dn);
				entry.Properties[name].Value = value;
				entry.CommitChanges();
			}
			catch (Exception ex)
			{
				log.addLine("USER: \"" + dn + "\" attribute " + name + " not set, " + ex.Message);
				Logging.writeLog("Unable to set " + name + " on " + dn + ": " + ex.Message, Logging.ERROR);
			}
		}

		public static bool CreateOU(string path, string ouName, UserDisplayLog log)
		{
			string containerDN = getContainerDN(path);
			DirectoryEntry ou = getEntry(containerDN).Children.Add("OU=" + ouName, "organizationalUnit");
			return commitNew(ou, "OU", "OU=" + ouName + "," + containerDN, log);
		}

		public static bool CreateGroup(string path, string sAMAccountName, string description, string displayName, string cn, UserDisplayLog log, string groupType)
		{
			string containerDN = getContainerDN(path);
			DirectoryEntry group = getEntry(containerDN).Children.Add("CN=" + cn, "group");
			setIfNotEmpty(group, "sAMAccountName", sAMAccountName);
			setIfNotEmpty(group, "description", description);
			setIfNotEmpty(group, "displayName", displayName);
			if (groupType != "")
				group.Properties["groupType"].Value = Convert.ToInt32(groupType);
			return commitNew(group, "GROUP", "CN=" + cn + "," + containerDN, log);
		}

		public static bool CreateContact(string path, string initials, string sn, string description, string givenName, string displayName, string cn, UserDisplayLog log,
			string st, string company, string ipPhone, string facsimile, string postalCode, string c, string homePhone, string streetAddress, string info, string l,
			string co, string mobile, string webPage, string pager, string department, string title, string telephoneNumber, string countryCode, string postOfficeBox,
			string deliveryOffice, string mail)
		{
			string containerDN = getContainerDN(path);
			DirectoryEntry contact = getEntry(containerDN).Children.Add("CN=" + cn, "contact");
			string[,] attributes = {{"initials", initials}, {"sn", sn}, {"description", description}, {"givenName", givenName},
				{"displayName", displayName}, {"st", st}, {"company", company}, {"ipPhone", ipPhone}, {"facsimileTelephoneNumber", facsimile},
				{"postalCode", postalCode}, {"c", c}, {"homePhone", homePhone}, {"streetAddress", streetAddress}, {"info", info}, {"l", l},
				{"co", co}, {"mobile", mobile}, {"wWWHomePage", webPage}, {"pager", pager}, {"department", department}, {"title", title},
				{"telephoneNumber", telephoneNumber}, {"countryCode", countryCode}, {"postOfficeBox", postOfficeBox},
				{"physicalDeliveryOfficeName", deliveryOffice}, {"mail", mail}};
			for (int i = 0; i < attributes.GetLength(0); i++)
				setIfNotEmpty(contact, attributes[i, 0], attributes[i, 1]);
			return commitNew(contact, "CONTACT", "CN=" + cn + "," + containerDN, log);
		}

		/// <summary>
		/// Creates the user with its plain attributes, then sets its password (ImportOptions'
		/// default password, which the user types), its account control (a normal enabled
		/// account when the file has none) and the optional settings, each on its own.
		/// </summary>
		public static bool CreateUser(string path, string sAMAccountName, string sn, string description, string givenName, string displayName, string cn, UserDisplayLog log,
			string initials, string st, string company, string ipPhone, string facsimile, string postalCode, string c, string homePhone, string streetAddress,
			string info, string l, string co, string mobile, string webPage, string pager, string department, string title, string telephoneNumber,
			string countryCode, string postOfficeBox, string deliveryOffice, string homeDrive, string homeDirectory, string profilePath,
			string scriptPath, string mail, string mailNickname, string mDBUseDefaults,
			string msExchHomeServerName, string employeeID, string employeeNumber, string userAccountControl, string userParameters, string userWorkstations,
			string logonHours, string accountExpires, List<string> extensionAttributes)
		{
			string containerDN = getContainerDN(path);
			string dn = "CN=" + cn + "," + containerDN;
			DirectoryEntry user = getEntry(containerDN).Children.Add("CN=" + cn, "user");
			string[,] attributes = {{"sAMAccountName", sAMAccountName}, {"sn", sn}, {"description", description}, {"givenName", givenName},
				{"displayName", displayName}, {"initials", initials}, {"st", st}, {"company", company}, {"ipPhone", ipPhone},
				{"facsimileTelephoneNumber", facsimile}, {"postalCode", postalCode}, {"c", c}, {"homePhone", homePhone},
				{"streetAddress", streetAddress}, {"info", info}, {"l", l}, {"co", co}, {"mobile", mobile}, {"wWWHomePage", webPage},
				{"pager", pager}, {"department", department}, {"title", title}, {"telephoneNumber", telephoneNumber},
				{"countryCode", countryCode}, {"postOfficeBox", postOfficeBox}, {"physicalDeliveryOfficeName", deliveryOffice},
				{"homeDrive", homeDrive}, {"homeDirectory", homeDirectory}, {"profilePath", profilePath},
				{"scriptPath", scriptPath}, {"mail", mail}, {"employeeID", employeeID}, {"employeeNumber", employeeNumber},
				{"userParameters", userParameters}, {"userWorkstations", userWorkstations}};
			for (int i = 0; i < attributes.GetLength(0); i++)
				setIfNotEmpty(user, attributes[i, 0], attributes[i, 1]);
			if (!commitNew(user, "USER", dn, log))
				return false;

			try
			{
				user.Invoke("SetPassword", ImportOptions.userPassword);
			}
			catch (Exception ex)
			{
				log.addLine("USER: \"" + dn + "\" password refused by the domain, " + ex.Message);
				Logging.writeLog("Unable to set the password of " + dn + ": " + ex.Message, Logging.ERROR);
			}

			setAttribute(dn, "userAccountControl", userAccountControl != "" ? Convert.ToInt32(userAccountControl) : 512, log);
			if (ImportOptions.changePwdAtNextLogin)
				setAttribute(dn, "pwdLastSet", 0, log);
			if (ImportOptions.createUserProfile)
			{
				setAttribute(dn, "homeDirectory", ImportOptions.homeDirectory + "\\" + sAMAccountName, log);
				setAttribute(dn, "homeDrive", ImportOptions.homeDrive, log);
				setAttribute(dn, "profilePath", ImportOptions.profilePath + "\\" + sAMAccountName, log);
			}
			if (ImportOptions.createMailBox)
			{
				if (mailNickname != "")
					setAttribute(dn, "mailNickname", mailNickname, log);
				if (msExchHomeServerName != "")
					setAttribute(dn, "msExchHomeServerName", msExchHomeServerName, log);
				if (mDBUseDefaults != "")
					setAttribute(dn, "mDBUseDefaults", mDBUseDefaults.ToUpper() == "TRUE", log);
			}
			if (logonHours != "")
			{
				// ExportSelection writes each byte in decimal followed by a comma: "255,0,…,".
				List<byte> hours = new List<byte>();
				foreach (string hour in logonHours.Split(','))
				{
					if (hour.Trim() != "")
						hours.Add(Convert.ToByte(hour));
				}
				setAttribute(dn, "logonHours", hours.ToArray(), log);
			}
			if (accountExpires != "")
				setAttribute(dn, "accountExpires", Convert.ToInt64(accountExpires), log);
			foreach (string extension in extensionAttributes)
			{
				int separator = extension.IndexOf('=');
				if (separator > 0 && separator < extension.Length - 1)
					setAttribute(dn, extension.Substring(0, separator), extension.Substring(separator + 1), log);
			}
			return true;
		}

		/// <summary>
		/// Both names are DNs of the domain that was exported. Each is mapped to the logged-in
		/// domain and the member is added to the group; the outcome goes to the application log.
		/// </summary>
		public static void assignGroupMember(string group, string member)
		{
			// A "/" in a name is escaped in ADSI paths but not in attribute values.
			string groupDN = mapToDomain(group.Replace("\\/", "/").Replace("/", "\\/"));
			string memberDN = mapToDomain(member.Replace("\\/", "/"));
			try
			{
				DirectoryEntry groupEntry = getEntry(groupDN);
				groupEntry.Properties["member"].Add(memberDN);
				groupEntry.CommitChanges();
				Logging.writeLog("Added " + memberDN + " to " + groupDN, Logging.INFO);
			}
			catch (Exception ex)
			{
				Logging.writeLog("Unable to add " + memberDN + " to " + groupDN, Logging.ERROR);
				Logging.writeLog("Actual Error:" + ex.ToString(), Logging.ERROR);
			}
		}

		/// <summary>
		/// Tries the password on a temporary user in the Users container and removes that user
		/// again. Returns 1 when the domain refuses the password, 2 when the test user could not
		/// be made, and 0 when the password was accepted.
		/// </summary>
		public static int createTestUser(string password)
		{
			string name = "ADExportTest" + DateTime.Now.Ticks % 100000000;
			DirectoryEntry testUser = null;
			try
			{
				testUser = getEntry("CN=Users," + getDomainDN()).Children.Add("CN=" + name, "user");
				testUser.Properties["sAMAccountName"].Value = name;
				testUser.CommitChanges();
			}
			catch (Exception ex)
			{
				Logging.writeLog("Unable to create the test user: " + ex.Message, Logging.ERROR);
				return 2;
			}
			try
			{
				testUser.Invoke("SetPassword", password);
				return 0;
			}
			catch (Exception ex)
			{
				Logging.writeLog("The domain refused the default password: " + ex.Message, Logging.WARN);
				return 1;
			}
			finally
			{
				try
				{
					testUser.DeleteTree();
				}
				catch (Exception ex)
				{
					Logging.writeLog("Unable to remove the test user " + name + ": " + ex.Message, Logging.ERROR);
				}
			}
		}
	}
}
