using System.Data.Common;
using System.Data.Odbc;

namespace DatabaseManager
{
    /// <summary>
    /// 操作 ODBC 連線的類別
    /// </summary>
    public class OdbcSqlManager : BaseSqlManager
    {
        private string _connStr;

        /// <summary>
        /// 使用 ODBC 連線字串建立 OdbcSqlManager 實例
        /// </summary>
        /// <param name="odbcConnectSrt">連線字串</param>
        public OdbcSqlManager(string odbcConnectSrt)
        {
            _connStr = odbcConnectSrt;
        }

        protected override DbConnection MakeConnection()
        {
            return new OdbcConnection(_connStr);
        }

        protected override DbParameter MakeParameter(string key, object value)
        {
            return new OdbcParameter(key, value);
        }

    }
}
