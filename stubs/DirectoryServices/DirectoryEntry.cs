// Replaces System.DirectoryServices.DirectoryEntry (Windows' ADSI) off Windows, for the calls this
// program makes. ADSI can't be had here, and Mono's own DirectoryEntry throws on NativeObject and
// Invoke, can't open serverless paths, binds LDAP://host to the empty DN and reads Samba's
// SchemaClassName as "top". This one works over LdapBinding (Novell.Directory.Ldap).
using System.Collections.Generic;
using System.Text;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
	[Flags]
	public enum AuthenticationTypes
	{
		None = 0,
		Secure = 1
	}

	/// <summary>
	/// An object of the directory, at "LDAP://server/DN", "LDAP://server" (the domain) or
	/// "LDAP://DN" (the server of the last bind). The user name is bound as given, in a simple
	/// bind; the authentication type is not used.
	/// </summary>
	public class DirectoryEntry : IDisposable
	{
		internal readonly LdapBinding Binding;
		readonly string path;
		string dn;
		string schemaClassName;
		bool isNew;
		PropertyCollection properties;

		public DirectoryEntry(string path) : this(path, null, null)
		{
		}

		public DirectoryEntry(string path, string username, string password) : this(path, username, password, AuthenticationTypes.Secure)
		{
		}

		public DirectoryEntry(string path, string username, string password, AuthenticationTypes authenticationType)
		{
			string server;
			LdapBinding.Parse(path, out server, out dn);
			this.path = path;
			Binding = new LdapBinding(server, username, password);
		}

		public string Path => path;

		/// <summary>The relative name, such as "CN=Ann Lee".</summary>
		public string Name
		{
			get
			{
				string name = dn != "" ? dn : Binding.Run(Dn);
				for (int i = 0; i < name.Length; i++)
				{
					if (name[i] == '\\')
						i++;
					else if (name[i] == ',')
						return name.Substring(0, i);
				}
				return name;
			}
		}

		/// <summary>The most specific class: the last value of objectClass.</summary>
		public string SchemaClassName
		{
			get
			{
				if (schemaClassName == null)
				{
					PropertyValueCollection classes = Properties["objectClass"];
					schemaClassName = classes.Count > 0 ? classes[classes.Count - 1].ToString() : "";
				}
				return schemaClassName;
			}
		}

		/// <summary>All attributes of the entry, read from the directory on first use.</summary>
		public PropertyCollection Properties
		{
			get
			{
				if (properties == null)
				{
					properties = new PropertyCollection(isNew ? new Dictionary<string, object[]>() : Binding.Run(delegate(LdapConnection connection, string server)
					{
						List<LdapEntry> found = LdapBinding.Search(connection, Dn(connection, server), LdapConnection.SCOPE_BASE, "(objectClass=*)", null, 0, 0, 0);
						return LdapBinding.Read(connection, server, found[0]);
					}));
				}
				return properties;
			}
		}

		public DirectoryEntries Children => new DirectoryEntries(this);

		/// <summary>Binds, so that wrong credentials or a missing object throw.</summary>
		public object NativeObject => Properties;

		/// <summary>
		/// Adds a new entry with its class and every property set, or replaces each changed property
		/// of an existing one (an emptied property is removed). Properties are read again on next use.
		/// </summary>
		public void CommitChanges()
		{
			if (properties == null && !isNew)
				return;
			PropertyCollection changes = Properties;
			Binding.Run(delegate(LdapConnection connection, string server)
			{
				List<LdapModification> modifications = new List<LdapModification>();
				LdapAttributeSet attributes = new LdapAttributeSet();
				if (isNew)
					attributes.Add(new LdapAttribute("objectClass", schemaClassName));
				foreach (PropertyValueCollection property in changes.Changed)
				{
					LdapAttribute attribute = LdapBinding.ToAttribute(property.PropertyName, property.Values);
					if (isNew && property.Count > 0)
						attributes.Add(attribute);
					modifications.Add(new LdapModification(LdapModification.REPLACE, attribute));
				}
				if (isNew)
					connection.Add(new LdapEntry(Dn(connection, server), attributes));
				else if (modifications.Count > 0)
					connection.Modify(Dn(connection, server), modifications.ToArray());
				return 0;
			});
			isNew = false;
			properties = null;
		}

		/// <summary>
		/// Supports "SetPassword" only: replaces unicodePwd with the password as Active Directory
		/// takes it (UTF-16LE, in double quotes).
		/// </summary>
		public object Invoke(string methodName, params object[] args)
		{
			if (!string.Equals(methodName, "SetPassword", StringComparison.OrdinalIgnoreCase) || args.Length != 1)
				throw new NotSupportedException("DirectoryEntry.Invoke supports SetPassword(password) only, not " + methodName + ".");
			byte[] password = Encoding.Unicode.GetBytes("\"" + args[0] + "\"");
			Binding.Run(delegate(LdapConnection connection, string server)
			{
				LdapAttribute attribute = LdapBinding.ToAttribute("unicodePwd", new object[] { password });
				connection.Modify(Dn(connection, server), new LdapModification(LdapModification.REPLACE, attribute));
				return 0;
			});
			return null;
		}

		/// <summary>Deletes the entry and everything under it, deepest first.</summary>
		public void DeleteTree()
		{
			Binding.Run(delegate(LdapConnection connection, string server)
			{
				List<LdapEntry> found = LdapBinding.Search(connection, Dn(connection, server), LdapConnection.SCOPE_SUB, "(objectClass=*)", new string[] { "1.1" }, 1000, 0, 0);
				found.Sort((a, b) => b.DN.Length.CompareTo(a.DN.Length));
				foreach (LdapEntry entry in found)
					connection.Delete(entry.DN);
				return 0;
			});
		}

		public void Dispose()
		{
		}

		/// <summary>The DN; the domain's (the rootDSE's defaultNamingContext) for "LDAP://server".</summary>
		internal string Dn(LdapConnection connection, string server)
		{
			if (dn == "")
				dn = LdapBinding.RootDse(connection, server, "defaultNamingContext");
			return dn;
		}

		internal static DirectoryEntry CreateChild(DirectoryEntry parent, string name, string schemaClassName)
		{
			string path = parent.Binding.Run((connection, server) => LdapBinding.MakePath(server, name + "," + parent.Dn(connection, server)));
			DirectoryEntry child = new DirectoryEntry(path, parent.Binding.User, parent.Binding.Password);
			child.schemaClassName = schemaClassName;
			child.isNew = true;
			return child;
		}
	}

	/// <summary>The children of an entry: only Add is supported.</summary>
	public class DirectoryEntries
	{
		readonly DirectoryEntry parent;

		internal DirectoryEntries(DirectoryEntry parent)
		{
			this.parent = parent;
		}

		/// <summary>A new entry under the parent, created in the directory by its CommitChanges.</summary>
		public DirectoryEntry Add(string name, string schemaClassName) => DirectoryEntry.CreateChild(parent, name, schemaClassName);
	}
}
