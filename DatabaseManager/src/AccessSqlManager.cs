/*
 * Builds OLE DB connections to an Access database file for BaseSqlManager. The constructor
 * resolves the source to a file path and stores a Jet connection string. UseAceConnection can swap
 * that string for an ACE one. MakeConnection reads whichever string is current, so the swap
 * affects only connections made after it.
 */
using System.Data.OleDb;
using System.Data.Common;
using Microsoft.Win32;

namespace DatabaseManager
{
    public class AccessSqlManager : BaseSqlManager
    {
        private string _mdbFile;
        private string _connectionStr;

        public AccessSqlManager(string source)
        {
            // A registered DSN with a DBQ value wins. Otherwise the empty result makes the raw
            // source itself the file path.
            _mdbFile = GetOdbcDBQ(source);
            if (string.IsNullOrEmpty(_mdbFile))
                _mdbFile = source;
 
            _connectionStr = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};",
                                            _mdbFile);
        }

        public void UseAceConnection()
        {
            // _mdbFile is empty only when both the DSN lookup and the source gave nothing; in that
            // case the Jet string stays.
            if (!string.IsNullOrEmpty(_mdbFile))
                _connectionStr = string.Format("Provider=Microsoft.ACE.Oledb.12.0;Data Source={0};",
                                            _mdbFile);
        }

        /// <summary>
        /// Looks in the native ODBC.INI key first, then in the Wow6432Node copy where 32-bit data
        /// sources live on 64-bit Windows. Returns "" when neither key exists or the key has no DBQ
        /// value.
        /// </summary>
        public string GetOdbcDBQ(string dsnName)
        {
            string keyName, keyWow6432Name;
            RegistryKey key;

            keyName = "SOFTWARE\\ODBC\\ODBC.INI\\" + dsnName;
            keyWow6432Name = @"SOFTWARE\Wow6432Node\ODBC\ODBC.INI\" + dsnName;

            key = Registry.LocalMachine;
            key = key.OpenSubKey(keyName);
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(keyWow6432Name);
            }   //if (key == null)
            if (key == null)
            {
                return "";
            }   //if (key == null)

            object dbq = key.GetValue("DBQ");
            key.Close();
            return dbq == null ? "" : dbq.ToString();

        }   //public string GetOdbcDBQ(string dsnName)
        
        protected override DbConnection MakeConnection()
        {
            return new OleDbConnection(_connectionStr);
        }

        protected override DbParameter MakeParameter(string key, object value)
        {
            return new OleDbParameter(key, value);
        }


    }
}
