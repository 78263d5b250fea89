using System;
using System.Text;

namespace ActiveDirectoryExport
{
    /// <summary>
    /// The per-object result log of an export or import: one line for each object, shown to the
    /// user and written under logs/.
    /// </summary>
    class UserDisplayLog
    {
        private StringBuilder lines = new StringBuilder();

        public void addLine(string line)
        {
            lines.Append(line + Environment.NewLine);
        }

        public string getLog()
        {
            return lines.ToString();
        }
    }
}
