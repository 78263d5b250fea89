// Replaces the property collections of System.DirectoryServices (Windows' ADSI) off Windows, for
// the calls this program makes: ADSI can't be had here, and Mono's own collections hold strings
// only, where ADSI types each value by its attribute's syntax (long, int, bool, byte[], string).
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices
{
	/// <summary>The attributes of a DirectoryEntry by name, ignoring case.</summary>
	public class PropertyCollection
	{
		readonly Dictionary<string, PropertyValueCollection> properties = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

		internal PropertyCollection(Dictionary<string, object[]> values)
		{
			foreach (KeyValuePair<string, object[]> pair in values)
				properties[pair.Key] = new PropertyValueCollection(pair.Key, pair.Value);
		}

		/// <summary>The values of an attribute; an empty collection when the entry lacks it.</summary>
		public PropertyValueCollection this[string propertyName]
		{
			get
			{
				PropertyValueCollection values;
				if (!properties.TryGetValue(propertyName, out values))
					properties[propertyName] = values = new PropertyValueCollection(propertyName, new object[0]);
				return values;
			}
		}

		internal IEnumerable<PropertyValueCollection> Changed
		{
			get
			{
				foreach (PropertyValueCollection values in properties.Values)
				{
					if (values.IsChanged)
						yield return values;
				}
			}
		}
	}

	/// <summary>The values of one attribute of a DirectoryEntry, written by CommitChanges once changed.</summary>
	public class PropertyValueCollection : IEnumerable
	{
		readonly List<object> values;

		internal PropertyValueCollection(string propertyName, object[] values)
		{
			PropertyName = propertyName;
			this.values = new List<object>(values);
		}

		public string PropertyName { get; private set; }

		/// <summary>
		/// Null when empty, the value when one, an object[] when several. Setting null clears, an
		/// array (other than byte[]) sets several values, anything else one value.
		/// </summary>
		public object Value
		{
			get
			{
				if (values.Count == 0)
					return null;
				return values.Count == 1 ? values[0] : values.ToArray();
			}
			set
			{
				values.Clear();
				if (value is Array && !(value is byte[]))
				{
					foreach (object item in (Array)value)
						values.Add(item);
				}
				else if (value != null)
					values.Add(value);
				IsChanged = true;
			}
		}

		public object this[int index] => values[index];

		public int Count => values.Count;

		public int Add(object value)
		{
			values.Add(value);
			IsChanged = true;
			return values.Count - 1;
		}

		public IEnumerator GetEnumerator() => values.GetEnumerator();

		internal bool IsChanged { get; private set; }

		internal IEnumerable<object> Values => values;
	}

	/// <summary>The attributes of a SearchResult by name, ignoring case.</summary>
	public class ResultPropertyCollection
	{
		readonly Dictionary<string, object[]> properties;

		internal ResultPropertyCollection(Dictionary<string, object[]> properties)
		{
			this.properties = properties;
		}

		/// <summary>The values of an attribute; an empty collection when the result lacks it.</summary>
		public ResultPropertyValueCollection this[string name]
		{
			get
			{
				object[] values;
				return new ResultPropertyValueCollection(properties.TryGetValue(name, out values) ? values : new object[0]);
			}
		}

		public bool Contains(string propertyName) => properties.ContainsKey(propertyName);
	}

	/// <summary>The values of one attribute of a SearchResult.</summary>
	public class ResultPropertyValueCollection : IEnumerable
	{
		readonly object[] values;

		internal ResultPropertyValueCollection(object[] values)
		{
			this.values = values;
		}

		public object this[int index] => values[index];

		public int Count => values.Length;

		public IEnumerator GetEnumerator() => values.GetEnumerator();
	}
}
