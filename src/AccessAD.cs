/*
 * Wraps System.DirectoryServices calls that read and write Active Directory over LDAP with
 * caller-supplied credentials. getAllObjects runs one paged search and copies the attributes in
 * m_properties into ADObject instances keyed by ADsPath. AuthenticateUser checks credentials by
 * binding and then looking the account up. getFullDomainName turns a search result's path into a
 * dotted domain name, and addAllUsers and CreateADSUser create user entries. The only shared state
 * is the static attribute list, which is only read.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

namespace ActiveDirectoryExport
{
	public class AccessAD
	{
		/// <summary>
		/// This order fixes the row order in every ADObject's Properties, and so the CSV column
		/// order.
		/// </summary>
		static string[] m_properties = {"sAMAccountName", "name", 
		"description", "sn", "displayName", "givenname", 
		"userAccountControl", "userPrincipalName", "initials", 
		"st", "company", "ipphone", "facsimiletelephonenumber", 
		"postalcode", "c", "homephone", "streetaddress", "info", "l",
		"co", "mobile", "wwwhomepage", "pager", "department", 
		"title", "telephonenumber", "countrycode", 
		"postofficebox", "physicaldeliveryofficename", 
		"grouptype", "homedrive", "homedirectory", 
		"profilepath", "scriptpath", "mail", "mailNickname", 
		"mDBUseDefaults", "msExchHomeServerName", 
		"employeeID", "employeeNumber", "userparameters", 
		"userworkstations", "logonhours", "accountexpires"};



		public static string getFullDomainName(String domainName,String UserName,String Password)
		{
			DirectoryEntry objRootDSE = new DirectoryEntry("LDAP://"+domainName ,UserName,Password, AuthenticationTypes.Secure);
			DirectorySearcher objSearch = new DirectorySearcher(objRootDSE);

			 string strADsPath = objSearch.FindOne().Path  ;
			 string fullName = strADsPath.Substring(	strADsPath.LastIndexOf("/") + 4 ) ;
			

			fullName = fullName.Replace(",DC=",".");
			objSearch.Dispose();
			objRootDSE.Dispose();
			return fullName;
		}

		/// <summary>
		/// Returns a table keyed by each object's ADsPath, with an ADObject as the value: its schema
		/// class name as Type, its name, its critical-system flag, and one Properties row for each
		/// name in m_properties with the object's value (empty when it has none). An ADObject's
		/// text is its Type. Hashtable.Add throws if a path appears twice.
		/// </summary>
		public static Hashtable getAllObjects(string domainName, string UserName, string Password, String filter,SearchScope srchScope, bool skipCriticalCheck)
		{

			String fullUserName = domainName + "\\" + UserName;
	    

			DirectoryEntry myADSearchRoot = new DirectoryEntry("LDAP://" + domainName, fullUserName, Password);
			
			// Create a DirectorySearcher object.
			DirectorySearcher mySearcher = new DirectorySearcher(myADSearchRoot);

			StringCollection propertiesToLoadColl=mySearcher.PropertiesToLoad;
			
			String[] propertiesToLoad = new String[]{"isCriticalSystemObject"};
			// Requesting isCriticalSystemObject with the other attributes lets it be read from
			// each search result without a second bind.
			propertiesToLoadColl.AddRange(propertiesToLoad);
			propertiesToLoadColl.AddRange(m_properties);

			// Define a filter for the search.
			mySearcher.PageSize = 1000;
			mySearcher.Filter = filter;
			mySearcher.SearchScope = srchScope;
			mySearcher.Sort.Direction = SortDirection.Descending;

			Logging.writeLog("Loading Objects with filter:" + filter,Logging.INFO);

			try
			{
				//actual search goes here:
				String adType = "";
				// The server stops the search after thirty minutes.
				TimeSpan ts = new TimeSpan(0,30,0);
				mySearcher.ServerTimeLimit = ts;

				SearchResultCollection adResults = mySearcher.FindAll() ;
				DirectoryEntry ad = null ; 
				Hashtable adList = new Hashtable();

				for(int i=0; i<adResults.Count; i++)
				{
					// Binding to the entry is needed only for SchemaClassName and Name, so it is
					// disposed as soon as both are copied.
					ad = adResults[i].GetDirectoryEntry();
					adType=ad.SchemaClassName;	
					ADObject adObject = new ADObject();
					adObject.Type = adType;
					adObject.Name = ad.Name;
					ad.Dispose();
					ResultPropertyValueCollection critValues = adResults[i].Properties["isCriticalSystemObject"];
					// True only when the attribute is present and its first value reads "true" in
					// any case.
					adObject.isCriticalSystemObject = critValues.Count > 0 && critValues[0].ToString().ToLower() == "true";
					foreach(string property in m_properties)
					{
						ResultPropertyValueCollection values = adResults[i].Properties[property];
						// Missing attributes become empty rows, so every object carries the same
						// rows in the same order and matches the CSV header. Only the first value
						// of a multi-valued attribute is kept.
						adObject.Properties.Rows.Add(property, values.Count > 0 ? values[0].ToString() : "");
					}
					// When the check runs, a critical object reaches continue before Add and is
					// left out of the table. Otherwise it is kept with its flag set.
					if(skipCriticalCheck == false)
					{
						//prevent migration of critical system objects
						try
						{
							if(adResults[i].Properties["isCriticalSystemObject"] != null)
							{
								if(adResults[i].Properties["isCriticalSystemObject"].Count>0)
								{
									string critFlag=adResults[i].Properties["isCriticalSystemObject"][0].ToString() ;
									if(critFlag.ToLower() == "true")
									{
										continue;
									}

								}
							}
						}
						catch(Exception ex)
						{
							Logging.writeLog("Unable to get AD Object",Logging.ERROR);
							Logging.writeLog("Actual Error:"+ex.ToString(),Logging.ERROR);
						}
					}

					adList.Add(adResults[i].Path,adObject);
				}

				adResults.Dispose();
				mySearcher.Dispose();
				myADSearchRoot.Dispose();
				return adList;
			}
			catch(Exception ex)
			{
				throw ex;
			}

		}

		public AccessAD()
		{
		
		}

		/// <summary>
		/// Reading NativeObject forces a bind with the given credentials, and the search then
		/// requires the account to exist. Any failure, including no match, surfaces as an Exception
		/// whose message starts with "Error authenticating user." The entry is disposed in every
		/// case.
		/// </summary>
		public static void AuthenticateUser (String domain, String username, String password)
		{
		  String fullUserName = domain + "\\" + username;
	    
		  DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, fullUserName, password);

		  try
		  {
			// Bind to the native AdsObject to force authentication.
			// This will throw an exception if username/password is wrong
			Object obj = entry.NativeObject;

			DirectorySearcher search = new DirectorySearcher(entry);

			// Escaping keeps filter characters in the name from changing the query, so a*b is sent
			// as a\2ab.
			search.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";
			SearchResult result = search.FindOne();
			search.Dispose();

			if(null == result)
			{
			  throw new Exception ("Error authenticating user.");
			}
		  }
		  catch (Exception ex)
		  {
			throw new Exception ("Error authenticating user." + ex.Message);
		  }
		  finally
		  {
			entry.Dispose();
		  }
		}

		/// <summary>
		/// Replaces the backslash, asterisk, both parentheses and NUL with a backslash and two hex
		/// digits. Every other character passes through, and null is returned as is.
		/// </summary>
		private static string EscapeLdapFilterValue(string value)
		{
			if(value == null)
			{
				return value;
			}
			System.Text.StringBuilder escaped = new System.Text.StringBuilder();
			foreach(char ch in value)
			{
				switch(ch)
				{
					case '\\': escaped.Append("\\5c"); break;
					case '*': escaped.Append("\\2a"); break;
					case '(': escaped.Append("\\28"); break;
					case ')': escaped.Append("\\29"); break;
					case '\0': escaped.Append("\\00"); break;
					default: escaped.Append(ch); break;
				}
			}
			return escaped.ToString();
		}

		public static void addAllUsers(string fromDomainName,string fromUserName, string fromPassword, String toDomainName,string toUserName, string toPassword)
		{
			String fromPath = "LDAP://CN=Users,DC=" + fromDomainName + ",DC=com";
			String toPath = "LDAP://CN=Users,DC=" + toDomainName + ",DC=com";
			

			DirectoryEntry fromdirectoryObject = new DirectoryEntry(fromPath,fromUserName,fromPassword,AuthenticationTypes.Secure);
			DirectoryEntry todirectoryObject = new DirectoryEntry(toPath,toUserName,toPassword,AuthenticationTypes.Secure);
			
			// Create a DirectorySearcher object.
			DirectorySearcher mySearcher = new DirectorySearcher(fromdirectoryObject);

			
			try
			{
				// Define a filter for the search.
				mySearcher.Filter = "(objectClass=User)"; 

				// Specify subtree search.
				mySearcher.SearchScope = SearchScope.Subtree;

				SearchResultCollection adResults = mySearcher.FindAll();
				DirectoryEntry ad;
				string newEntry;
				if(adResults!=null)
				{
					for(int i=0;i<adResults.Count;i++)
					{
						ad=adResults[i].GetDirectoryEntry();
						// The copy takes the source's relative name plus "500", so CN=jdoe becomes
						// CN=jdoe500. Only userAccountControl is set on it.
						newEntry=ad.Name+"500";
						DirectoryEntry newUser = todirectoryObject.Children.Add(newEntry,"user");
						// A normal account, not disabled.
						newUser.Properties["userAccountControl"].Value=512;
						// Each user is written as soon as it is built, so an exception partway
						// through leaves the earlier copies in the target.
						newUser.CommitChanges();
						newUser.Dispose();
						ad.Dispose();
					}
					adResults.Dispose();
				}
				mySearcher.Dispose();
				fromdirectoryObject.Dispose();
				todirectoryObject.Dispose();
			}
			catch(Exception exp)
			{
				throw exp;
			}

		}

		public static string CreateADSUser(string username, string password, string homedir,
			PropertyValueCollection[] pvc)
		{
			try 
			{
				string tempParent;
				// get the ldap path
				DirectoryEntry de = new DirectoryEntry (homedir);
				DirectorySearcher dSearcher = new DirectorySearcher (de);
				tempParent = dSearcher.SearchRoot.Path;

				// insert the CN of the user into the path
				tempParent = tempParent.Insert(7,"CN=Users,");

				// create the users container
				DirectoryEntry tempLocation = new DirectoryEntry (tempParent);
				DirectoryEntries tempContainer = tempLocation.Children;
 
				// create the user object in AD
				DirectoryEntry tempAdd = 
					tempContainer.Add("CN=" + username, "user");

				// set the properties
				for(int intPVC = 0; intPVC < pvc.Length; intPVC++)
				{
					// Each entry is copied onto the new user under its own property name, so a
					// later entry for the same name overwrites an earlier one.
					tempAdd.Properties[pvc[intPVC].PropertyName].Value	= pvc[intPVC].Value;
				}
				tempAdd.CommitChanges();

				// free resources
				dSearcher.Dispose();
				tempAdd.Dispose();

				// Success and failure both come back as strings, so callers must compare the
				// result with "Worked!" rather than catch exceptions.
				return "Worked!";
			}							
			catch (Exception ex)
			{						
				return ex.Message;
			}
		}
	}
}
