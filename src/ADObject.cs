/*
 * Holds one directory object's schema class, name, critical-system flag and a two-column table of
 * property name and value rows, and turns that table into CSV text. The two CSV methods walk the
 * same rows in the same order, so a header line and a value line built from the same object line
 * up column for column.
 */
using System;
using System.Data;

namespace ActiveDirectoryExport
{
	public class ADObject
	{
		public String Type;
		public String Name;
		public DataTable Properties ; 
		public bool isCriticalSystemObject;

		public ADObject()
		{
			// The column order matters: every reader below takes index 0 as the name and index 1
			// as the value.
			Properties = new DataTable();
			Properties.Columns.Add("Property Name");
			Properties.Columns.Add("Property Value");
		}

		/// <summary>
		/// Scans rows in order with exact, case-sensitive comparison and returns the first match,
		/// so a property that is absent and one stored as an empty value both give "".
		/// </summary>
		public string getProperty(string key)
		{
			foreach(DataRow row in Properties.Rows)
			{
				if(row != null)
				{
					String rowKey = row.ItemArray[0].ToString();
					if(rowKey == key)
					{
						return row.ItemArray[1].ToString();
					}
				}
			}
			return "";
		}

		public string toCSVHeaderString()
		{
			System.Text.StringBuilder headerString = new System.Text.StringBuilder();
			bool firstTime = true;
			// For rows named sn and mail this yields "sn","mail"; values containing quotes are
			// appended unchanged.
			foreach(DataRow row in Properties.Rows)
			{
				if(row != null)
				{
					if(firstTime == true)
					{
						headerString.Append("\"" + row.ItemArray[0].ToString() + "\"");
						firstTime = false;
					}
					else
					{
						headerString.Append(",\"" + row.ItemArray[0].ToString() + "\"");
					}
					
				}
			}
			return headerString.ToString();
		}

		/// <summary>
		/// The schema class name, which ExportSelection compares with names such as "user".
		/// </summary>
		public override string ToString()
		{
			return Type;
		}

		public string toCSVString()
		{
			System.Text.StringBuilder headerString = new System.Text.StringBuilder();
			bool firstTime = true;
			foreach(DataRow row in Properties.Rows)
			{
				if(row != null)
				{
					if(firstTime == true)
					{
						headerString.Append("\"" + row.ItemArray[1].ToString() + "\"");
						firstTime = false;
					}
					else
					{
						headerString.Append(",\"" + row.ItemArray[1].ToString() + "\"");
					}
					
				}
			}
			return headerString.ToString();
		}
	}
}
