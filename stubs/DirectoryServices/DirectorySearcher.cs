// Replaces System.DirectoryServices.DirectorySearcher and its results (Windows' ADSI) off Windows,
// for the calls this program makes. ADSI can't be had here, and Mono's own DirectorySearcher
// throws on Sort and searches LDAP://host from the empty DN, which Active Directory refuses. This
// one searches over LdapBinding (Novell.Directory.Ldap), skipping search references.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
	public enum SearchScope
	{
		Base = 0,
		OneLevel = 1,
		Subtree = 2
	}

	public enum SortDirection
	{
		Ascending,
		Descending
	}

	/// <summary>A sort of the results, done only when PropertyName is set (as in ADSI).</summary>
	public class SortOption
	{
		public string PropertyName { get; set; }
		public SortDirection Direction { get; set; }
	}

	public class DirectorySearcher : IDisposable
	{
		public DirectorySearcher(DirectoryEntry searchRoot)
		{
			SearchRoot = searchRoot;
			Filter = "(objectClass=*)";
			SearchScope = SearchScope.Subtree;
			PropertiesToLoad = new StringCollection();
			ServerTimeLimit = TimeSpan.FromSeconds(-1);
			Sort = new SortOption();
		}

		public DirectorySearcher(DirectoryEntry searchRoot, string filter, string[] propertiesToLoad, SearchScope scope) : this(searchRoot)
		{
			Filter = filter;
			PropertiesToLoad.AddRange(propertiesToLoad);
			SearchScope = scope;
		}

		public DirectoryEntry SearchRoot { get; private set; }
		public string Filter { get; set; }
		public SearchScope SearchScope { get; set; }
		/// <summary>The attributes to read; all when empty.</summary>
		public StringCollection PropertiesToLoad { get; private set; }
		/// <summary>When above 0, the results are read in pages of this size.</summary>
		public int PageSize { get; set; }
		public TimeSpan ServerTimeLimit { get; set; }
		public SortOption Sort { get; set; }

		/// <summary>The first result, or null.</summary>
		public SearchResult FindOne()
		{
			SearchResultCollection results = Find(1);
			return results.Count > 0 ? results[0] : null;
		}

		public SearchResultCollection FindAll() => Find(0);

		public void Dispose()
		{
		}

		SearchResultCollection Find(int sizeLimit)
		{
			DirectoryEntry root = SearchRoot;
			string filter = string.IsNullOrEmpty(Filter) ? "(objectClass=*)" : Filter;
			// ADSI takes a negated item without its own parentheses, "(!description=x*)"; Novell's
			// parser wants "(!(description=x*))".
			filter = Regex.Replace(filter, @"\(!([^()]+)\)", "(!($1))");
			string[] attributes = null;
			if (PropertiesToLoad.Count > 0)
			{
				attributes = new string[PropertiesToLoad.Count];
				PropertiesToLoad.CopyTo(attributes, 0);
			}
			int pageSize = sizeLimit > 0 ? 0 : PageSize;
			int timeLimit = (int)Math.Max(0, ServerTimeLimit.TotalSeconds);
			string sortBy = Sort.PropertyName;
			bool sorted = !string.IsNullOrEmpty(sortBy);
			int order = Sort.Direction == SortDirection.Descending ? -1 : 1;
			if (sorted && attributes != null)
			{
				Array.Resize(ref attributes, attributes.Length + 1);
				attributes[attributes.Length - 1] = sortBy;
			}
			return root.Binding.Run(delegate(LdapConnection connection, string server)
			{
				string baseDn = root.Dn(connection, server);
				List<LdapEntry> found = null;
				// Active Directory returns the base of a subtree search first; Samba need not.
				if (sizeLimit == 1 && !sorted && SearchScope == SearchScope.Subtree)
					found = LdapBinding.Search(connection, baseDn, LdapConnection.SCOPE_BASE, filter, attributes, 0, 1, timeLimit);
				if (found == null || found.Count == 0)
					found = LdapBinding.Search(connection, baseDn, (int)SearchScope, filter, attributes, pageSize, sorted ? 0 : sizeLimit, timeLimit);
				// Sorted here, over all pages (with paging, Samba sorts each page on its own).
				// Entries without a value come last.
				if (sorted)
				{
					found.Sort(delegate(LdapEntry a, LdapEntry b)
					{
						LdapAttribute x = a.getAttribute(sortBy), y = b.getAttribute(sortBy);
						if (x == null || y == null)
							return (x == null ? 1 : 0) - (y == null ? 1 : 0);
						return order * string.Compare(x.StringValue, y.StringValue, StringComparison.OrdinalIgnoreCase);
					});
				}
				List<SearchResult> results = new List<SearchResult>();
				foreach (LdapEntry entry in found)
					results.Add(new SearchResult(LdapBinding.MakePath(server, entry.DN), root, LdapBinding.Read(connection, server, entry)));
				return new SearchResultCollection(results);
			});
		}
	}

	public class SearchResult
	{
		readonly DirectoryEntry root;

		internal SearchResult(string path, DirectoryEntry root, Dictionary<string, object[]> properties)
		{
			Path = path;
			this.root = root;
			Properties = new ResultPropertyCollection(properties);
		}

		/// <summary>"LDAP://server/DN".</summary>
		public string Path { get; private set; }
		public ResultPropertyCollection Properties { get; private set; }

		/// <summary>The entry at Path, with the credentials of the search root.</summary>
		public DirectoryEntry GetDirectoryEntry() => new DirectoryEntry(Path, root.Binding.User, root.Binding.Password);
	}

	public class SearchResultCollection : IEnumerable
	{
		readonly List<SearchResult> results;

		internal SearchResultCollection(List<SearchResult> results)
		{
			this.results = results;
		}

		public int Count => results.Count;

		public SearchResult this[int index] => results[index];

		public IEnumerator GetEnumerator() => results.GetEnumerator();

		/// <summary>Holds no connection: the results are read in full by the search.</summary>
		public void Dispose()
		{
		}
	}
}
