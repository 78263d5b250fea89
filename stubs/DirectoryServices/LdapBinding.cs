// Replaces the LDAP plumbing of System.DirectoryServices (Windows' ADSI) off Windows. ADSI can't
// be had here, and Mono's own System.DirectoryServices can't run this program's calls (it throws
// on DirectorySearcher.Sort, NativeObject and Invoke, can't open serverless paths, searches
// LDAP://host from the empty DN and reads Samba's SchemaClassName as "top"). This talks LDAP v3,
// plain, on port 389 through Mono's Novell.Directory.Ldap, with ADSI's paths, last-bind defaults
// and values typed by the schema's syntaxes.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Novell.Directory.Ldap;
using Novell.Directory.Ldap.Asn1;

// ExportOptions.cs imports this namespace but uses none of its types.
namespace System.DirectoryServices.ActiveDirectory
{
}

namespace System.DirectoryServices
{
	/// <summary>
	/// A directory error. The message carries Novell's result text and the server's own message,
	/// such as "Invalid Credentials. 80090308: LdapErr: ...", or the network's reason.
	/// </summary>
	public class DirectoryServicesCOMException : Exception
	{
		internal DirectoryServicesCOMException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>
	/// The server and credentials of an entry. A path without a server, or an entry without a user
	/// name, takes those of the last bind that named both, as ADSI takes the machine's domain and
	/// the logged-on user.
	/// </summary>
	internal sealed class LdapBinding
	{
		const string PagedResultsOid = "1.2.840.113556.1.4.319";
		static readonly object sync = new object();
		static string lastServer, lastUser, lastPassword;
		// Keyed by server and name: rootDSE attributes and attribute syntaxes ("" when unknown).
		static readonly Dictionary<string, string> cache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		// One connection per server, bound again whenever the credentials change, and disconnected
		// when the process exits: Novell's Disconnect, called after each operation, crashes Mono
		// 6.8 now and then (its reader thread dies in pthread_exit).
		static readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>(StringComparer.OrdinalIgnoreCase);

		sealed class Session
		{
			internal LdapConnection Connection;
			internal string BoundAs;
		}

		static LdapBinding()
		{
			AppDomain.CurrentDomain.ProcessExit += DisconnectAll;
		}

		internal readonly string Server, User, Password;

		internal LdapBinding(string server, string user, string password)
		{
			Server = server;
			User = string.IsNullOrEmpty(user) ? null : user;
			Password = password;
		}

		/// <summary>
		/// Binds the server's connection as this entry's user, runs the operation with the
		/// connection and the server's name. A directory error becomes a
		/// DirectoryServicesCOMException.
		/// </summary>
		internal T Run<T>(Func<LdapConnection, string, T> operation)
		{
			string host = Server, user = User, password = Password;
			Session session;
			lock (sync)
			{
				host = host ?? lastServer;
				if (user == null)
				{
					user = lastUser;
					password = lastPassword;
				}
				if (host == null)
					throw new DirectoryServicesCOMException("No domain to bind to: no bind has named a server and a user yet.", null);
				if (!sessions.TryGetValue(host, out session))
					sessions[host] = session = new Session();
			}
			lock (session)
			{
				for (int attempt = 0; ; attempt++)
				{
					try
					{
						if (session.Connection == null || !session.Connection.Connected)
						{
							session.Connection = new LdapConnection();
							session.BoundAs = null;
							session.Connection.Connect(host, 389);
						}
						if (session.BoundAs != user + "\n" + password)
						{
							session.BoundAs = null;
							session.Connection.Bind(3, user ?? "", password ?? "");
							session.BoundAs = user + "\n" + password;
						}
						if (Server != null && User != null)
						{
							lock (sync)
							{
								lastServer = Server;
								lastUser = User;
								lastPassword = Password;
							}
						}
						return operation(session.Connection, host);
					}
					catch (LdapException e) when (attempt == 0 && (e.ResultCode == LdapException.SERVER_DOWN || e.ResultCode == LdapException.CONNECT_ERROR))
					{
						session.Connection = null; // closed by the server: connect once more
					}
					catch (LdapException e)
					{
						string detail = string.IsNullOrEmpty(e.LdapErrorMessage) ? (e.Cause == null ? "" : e.Cause.Message) : e.LdapErrorMessage;
						detail = detail.TrimEnd('\0', ' ', '\n');
						throw new DirectoryServicesCOMException(detail == "" ? e.Message : e.Message + ". " + detail, e);
					}
				}
			}
		}

		/// <summary>At exit: a connection still in use by another thread is left to the exit.</summary>
		static void DisconnectAll(object sender, EventArgs e)
		{
			lock (sync)
			{
				foreach (Session session in sessions.Values)
				{
					if (!Monitor.TryEnter(session))
						continue;
					try
					{
						if (session.Connection != null && session.Connection.Connected)
							session.Connection.Disconnect();
					}
					catch (Exception)
					{
						// The process ends anyway.
					}
					finally
					{
						Monitor.Exit(session);
					}
				}
			}
		}

		/// <summary>Splits "LDAP://server/DN", "LDAP://server" (DN "") or "LDAP://DN" (no server).</summary>
		internal static void Parse(string path, out string server, out string dn)
		{
			string rest = path.StartsWith("LDAP://", StringComparison.OrdinalIgnoreCase) ? path.Substring(7) : path;
			int slash = -1;
			for (int i = 0; i < rest.Length && slash < 0; i++)
			{
				if (rest[i] == '\\')
					i++;
				else if (rest[i] == '/')
					slash = i;
			}
			string head = slash < 0 ? rest : rest.Substring(0, slash);
			if (head.Contains("="))
			{
				server = null;
				dn = rest;
			}
			else
			{
				server = head == "" ? null : head;
				dn = slash < 0 ? "" : rest.Substring(slash + 1);
			}
			dn = dn.Replace("\\/", "/");
		}

		internal static string MakePath(string server, string dn) => "LDAP://" + server + "/" + dn.Replace("/", "\\/");

		/// <summary>An attribute of the rootDSE, such as defaultNamingContext.</summary>
		internal static string RootDse(LdapConnection connection, string server, string name)
		{
			return Cached(server + "|rootDSE|" + name, delegate
			{
				List<LdapEntry> found = Search(connection, "", LdapConnection.SCOPE_BASE, "(objectClass=*)", new string[] { name }, 0, 0, 0);
				LdapAttribute attribute = found.Count > 0 ? found[0].getAttribute(name) : null;
				if (attribute == null)
					throw new DirectoryServicesCOMException("The server " + server + " gave no " + name + ".", null);
				return attribute.StringValue;
			});
		}

		static string Cached(string key, Func<string> load)
		{
			string value;
			lock (sync)
			{
				if (cache.TryGetValue(key, out value))
					return value;
			}
			value = load();
			lock (sync)
				cache[key] = value;
			return value;
		}

		/// <summary>
		/// Searches, skipping search references; with a page size, pages through the results
		/// (paged results control) so that more than the server's size limit come back.
		/// </summary>
		internal static List<LdapEntry> Search(LdapConnection connection, string baseDn, int scope, string filter, string[] attributes,
			int pageSize, int sizeLimit, int timeLimitSeconds)
		{
			List<LdapEntry> found = new List<LdapEntry>();
			sbyte[] cookie = new sbyte[0];
			do
			{
				LdapSearchConstraints constraints = new LdapSearchConstraints();
				constraints.MaxResults = sizeLimit;
				constraints.ServerTimeLimit = timeLimitSeconds;
				if (pageSize > 0)
				{
					Asn1Sequence request = new Asn1Sequence();
					request.add(new Asn1Integer(pageSize));
					request.add(new Asn1OctetString(cookie));
					constraints.setControls(new LdapControl(PagedResultsOid, false, request.getEncoding(new LBEREncoder())));
				}
				LdapSearchResults results = connection.Search(baseDn, scope, filter, attributes, false, constraints);
				while (results.hasMore())
				{
					try
					{
						found.Add(results.next());
					}
					catch (LdapReferralException)
					{
					}
					catch (LdapException e) when (e.ResultCode == LdapException.SIZE_LIMIT_EXCEEDED && sizeLimit > 0)
					{
						return found;
					}
				}
				cookie = null;
				foreach (LdapControl control in results.ResponseControls ?? new LdapControl[0])
				{
					if (pageSize > 0 && control.ID == PagedResultsOid)
						cookie = ((Asn1OctetString)((Asn1Sequence)new LBERDecoder().decode(control.getValue())).get_Renamed(1)).byteValue();
				}
			}
			while (cookie != null && cookie.Length > 0);
			return found;
		}

		/// <summary>The attributes of an entry, each value typed by the attribute's syntax.</summary>
		internal static Dictionary<string, object[]> Read(LdapConnection connection, string server, LdapEntry entry)
		{
			Dictionary<string, object[]> attributes = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase);
			foreach (LdapAttribute attribute in entry.getAttributeSet())
			{
				string syntax = Syntax(connection, server, attribute.Name.Split(';')[0]);
				sbyte[][] raw = attribute.ByteValueArray;
				object[] values = new object[raw.Length];
				for (int i = 0; i < raw.Length; i++)
				{
					byte[] bytes = new byte[raw[i].Length];
					Buffer.BlockCopy(raw[i], 0, bytes, 0, bytes.Length);
					string text = Encoding.UTF8.GetString(bytes);
					switch (syntax)
					{
						case "2.5.5.16": values[i] = long.Parse(text, CultureInfo.InvariantCulture); break;
						case "2.5.5.9": values[i] = int.Parse(text, CultureInfo.InvariantCulture); break;
						case "2.5.5.8": values[i] = text == "TRUE"; break;
						case "2.5.5.10":
						case "2.5.5.17": values[i] = bytes; break;
						default: values[i] = text; break;
					}
				}
				attributes[attribute.Name] = values;
			}
			return attributes;
		}

		/// <summary>The attributeSyntax OID of an attribute in the domain's schema, "" when unknown.</summary>
		static string Syntax(LdapConnection connection, string server, string name)
		{
			return Cached(server + "|syntax|" + name, delegate
			{
				List<LdapEntry> found = Search(connection, RootDse(connection, server, "schemaNamingContext"), LdapConnection.SCOPE_ONE,
					"(lDAPDisplayName=" + name + ")", new string[] { "attributeSyntax" }, 0, 0, 0);
				LdapAttribute attribute = found.Count > 0 ? found[0].getAttribute("attributeSyntax") : null;
				return attribute == null ? "" : attribute.StringValue;
			});
		}

		/// <summary>
		/// An attribute to write: bool as TRUE/FALSE, byte[] as raw bytes, numbers in the
		/// invariant culture, anything else as its string.
		/// </summary>
		internal static LdapAttribute ToAttribute(string name, IEnumerable<object> values)
		{
			LdapAttribute attribute = new LdapAttribute(name);
			foreach (object value in values)
			{
				byte[] bytes = value as byte[];
				if (bytes != null)
				{
					sbyte[] raw = new sbyte[bytes.Length];
					Buffer.BlockCopy(bytes, 0, raw, 0, bytes.Length);
					attribute.addValue(raw);
				}
				else if (value is bool)
					attribute.addValue((bool)value ? "TRUE" : "FALSE");
				else
					attribute.addValue(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			return attribute;
		}
	}
}
