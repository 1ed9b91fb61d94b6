using System;
using System.Data.Common;
using System.IO;

namespace POSPrintSvr.DAL
{
    /// <summary>
    /// The print server's settings, read from PosPrintSvrSet.ini beside the running program.
    /// </summary>
    public class PosPrintSvrSet
    {
        private DbConnectionStringBuilder dbConnStr = new DbConnectionStringBuilder();

        /// <summary>
        /// Reads the settings file: one Keyword=Value a line; blank lines and lines starting with ';' are skipped.
        /// </summary>
        public void ReadSeting()
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "PosPrintSvrSet.ini")))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.TrimStart().StartsWith(";"))
                {
                    dbConnStr[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        /// <summary>
        /// The SQL Server connection string made from the settings read.
        /// </summary>
        public string GetDbConnStr()
        {
            return dbConnStr.ConnectionString;
        }
    }
}
