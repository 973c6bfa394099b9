/*
 * Gives concrete database managers a shared way to run parameterised SQL and quote identifiers,
 * while subclasses only supply the provider's connection and parameter objects. Open lazily builds
 * one connection and one command, and every Execute method then reuses that single command,
 * clearing its parameters and replacing its text each time. BeginTransaction attaches the
 * transaction to the same command, so statements run between it and Commit or Rollback take part
 * in it. Close, also reached through Dispose, disposes both objects and nulls them so the next
 * Open builds fresh ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DatabaseManager
{
    /*
     * 각 DB별 구현자의 경우...
     * 1. DbConnection, DbCommand의 ConnectionString, CommandText 값이 변경되면 DbConnection, DbCommand를 Dispose를 호출해줘야 한다. 반드시!! 그렇지 않으면 Connection Pool의 갯수 제한 때문에 ECommandText 에러가 날 수 있다.
     */

    public abstract class BaseSqlManager: ISqlManager, IDisposable
    {
        /// <summary>
        /// DB와의 연결 상태. Close 상태 또는 Open 상태.
        /// </summary>
        public bool beConnected { get { return _conn != null && _conn.State == ConnectionState.Open; } }

        /// <summary>
        /// Called from _Init on the first Open and on each Open after a Close; the returned
        /// connection is opened straight afterwards by Open.
        /// </summary>
        protected abstract DbConnection MakeConnection();
        /// <summary>
        /// Receives DBNull.Value in place of null dictionary values, so implementations never see a
        /// null value from the Execute methods.
        /// </summary>
        protected abstract DbParameter MakeParameter(string key, object value);

        /// <summary>
        /// Nothing is created here; the connection and command only exist after Open, so any
        /// Execute or transaction call made before Open dereferences a null command.
        /// </summary>
        public BaseSqlManager()
        {
            _conn = null;
            _cmd = null;
        }

        /// <summary>
        /// The command is created from the new connection so the two always belong together.
        /// </summary>
        private void _Init()
        {
            _conn = MakeConnection();
            _cmd = _conn.CreateCommand();
        }

        /// <summary>
        /// Shared by every call on this instance, so each Execute overwrites the text and
        /// parameters left by the previous one.
        /// </summary>
        private DbConnection _conn;
        private DbCommand _cmd;

        #region 트랜잭션 처리

        /// <summary>
        /// Requires Open first, since both _conn and _cmd are null until then.
        /// </summary>
        public void BeginTransaction()
        {
            _cmd.Transaction = _conn.BeginTransaction();
        }

        public void Commit()
        {
            // Without a prior BeginTransaction the transaction is null and Commit does nothing.
            if (_cmd.Transaction != null)
                _cmd.Transaction.Commit();
        }

        public void Rollback()
        {
            if (_cmd.Transaction != null)
                _cmd.Transaction.Rollback();
        }

        #endregion

        /// <summary>
        /// DB연결을 시작한다.
        /// </summary>
        public void Open()
        {
            // Either field being null rebuilds both, which is the state Close leaves behind.
            if (_conn == null || _cmd == null)
            {
                _Init();
            }

            if (_conn != null)
                _conn.Open();
        }

        /// <summary>
        /// DB연결을 끊는다. 트랜잭션의 경우에는 Commit되지 않은 상태에서 DB를 끊으면 자동으로 Rollback처리가 된다. 
        /// </summary>
        /// <remarks>
        /// 주의 : 주의 : Transaction Object의 Close메소드는 트랜잭션을 중간에 종료시키고 데이타 변경을 Rollback하는 것을 의미합니다.
        /// </remarks>
        public void Close()
        {
            // The command is disposed before the connection it came from, and the null checks let
            // Close run twice, or before any Open, without throwing.
            if (_cmd != null) _cmd.Dispose();
            if (_conn != null)
            {
                _conn.Close();
                _conn.Dispose();
            }

            // Nulling the fields makes beConnected false and makes the next Open call _Init again.
            _cmd = null;
            _conn = null;
        }

        #region IDisposable 멤버

        public void Dispose()
        {
            Close();
        }

        #endregion

        /// <summary>
        /// INSERT, UPDATE, DELETE 쿼리를 수행하고 반영된 row수를 리턴한다.
        /// </summary>
        /// <param name="sql">쿼리문</param>
        /// <param name="param">파라메터 Dictionary, 파라메터를 하나라도 사용했으면 파라메터가 많아지더라도 파라메터 Dictionary을 사용해야 한다. (가독성)</param>
        /// <returns>반영된 row의 갯수</returns>
        public int ExecuteNonQuery(string sql, Dictionary<string, object> param = null)
        {
            int nRet = 0;

            // Clearing is needed because the command is shared; without it parameters from the
            // previous call would be sent along with this one.
            _cmd.Parameters.Clear();
            _cmd.CommandText = sql;

            if (param != null)
            {
                foreach (KeyValuePair<string, object> item in param)
                {
                    // A null value becomes DBNull.Value, so an entry such as name mapped to null
                    // binds SQL NULL.
                    if (item.Value == null)
                        _cmd.Parameters.Add(MakeParameter(item.Key, DBNull.Value));
                    else
                        _cmd.Parameters.Add(MakeParameter(item.Key, item.Value));
                }
            }
            // Returns the provider's affected-row count for the statement.
            nRet = _cmd.ExecuteNonQuery();

            return nRet;
        }

        /// <summary>
        /// SELECT 쿼리를 수행하고 결과를 Dictionary형의 List로 리턴한다.
        /// </summary>
        /// <param name="sql">쿼리문</param>
        /// <param name="param">파라메터 Dictionary, 파라메터를 하나라도 사용했으면 파라메터가 많아지더라도 파라메터 Dictionary을 사용해야 한다. (가독성)</param>
        /// <returns>결과 Dictionary들</returns>
        public List<Dictionary<string, object>> ExecuteQueryMultiResult(string sql, Dictionary<string, object> param = null)
        {
            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            _cmd.Parameters.Clear();
            _cmd.CommandText = sql;

            if (param != null)
            {
                foreach (KeyValuePair<string, object> item in param)
                {
                    if (item.Value == null)
                        _cmd.Parameters.Add(MakeParameter(item.Key, DBNull.Value));
                    else
                        _cmd.Parameters.Add(MakeParameter(item.Key, item.Value));
                }
            }

            DbDataReader dr = _cmd.ExecuteReader();

            try
            {
                while (dr.Read())
                {
                    Dictionary<string, object> item = new Dictionary<string, object>();
                    // Each row becomes a dictionary keyed by column name; Dictionary.Add throws if
                    // two columns share a name, so a join returning two id columns needs aliases.
                    for (int i = 0; i < dr.FieldCount; ++i)
                    {
                        // SQL NULL comes back as C# null, mirroring how null parameters are sent
                        // as DBNull.Value.
                        if (dr[i] == DBNull.Value)
                            item.Add(dr.GetName(i), null);
                        else
                            item.Add(dr.GetName(i), dr[i]);
                    }
                    retList.Add(item);
                }
            }
            finally
            {
                // Closing in finally releases the reader even when reading throws, so the shared
                // command can run the next statement.
                dr.Close();
            }

            return retList;
        }

        /// <summary>
        /// SELECT 쿼리를 수행하고 첫번째 row만 Dictionary에 담아서 리턴한다.
        /// </summary>
        /// <param name="sql">쿼리문</param>
        /// <param name="param">파라메터 Dictionary, 파라메터를 하나라도 사용했으면 파라메터가 많아지더라도 파라메터 Dictionary을 사용해야 한다. (가독성)</param>
        /// <returns>Dictionary 단행 결과</returns>
        public Dictionary<string, object> ExecuteQuerySingleResult(string sql, Dictionary<string, object> param = null)
        {
            // If the query returns no rows the caller gets this empty dictionary, not null.
            Dictionary<string, object> retItem = new Dictionary<string, object>();

            _cmd.Parameters.Clear();
            _cmd.CommandText = sql;

            if (param != null)
            {
                foreach (KeyValuePair<string, object> item in param)
                {
                    if (item.Value == null)
                        _cmd.Parameters.Add(MakeParameter(item.Key, DBNull.Value));
                    else
                        _cmd.Parameters.Add(MakeParameter(item.Key, item.Value));
                }
            }
            DbDataReader dr = _cmd.ExecuteReader();

            try
            {
                // Only the first row is read; any further rows are discarded when the reader
                // closes.
                if (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; ++i)
                    {
                        if (dr[i] == DBNull.Value)
                            retItem.Add(dr.GetName(i), null);
                        else
                            retItem.Add(dr.GetName(i), dr[i]);
                    }
                }
            }
            finally
            {
                dr.Close();
            }

            return retItem;
        }

        public object ExecuteScalar(string sql)
        {
            // Runs the text as given and returns the provider's first column of the first row.
            _cmd.CommandText = sql;
            return _cmd.ExecuteScalar();
        }

        /// <summary>
        /// Quotes one identifier for the given dialect by wrapping it in that dialect's delimiters
        /// and doubling any closing delimiter inside it, so for MySQL a`b becomes `a``b`.
        /// </summary>
        public string EscapeString(DbType dbType, string col)
        {
            if (col == null)
            {
                throw new Exception("OdbcUtil.Escape col is null");
            }

            string returnStr = "";

            switch (dbType)
            {
                case DbType.DBTYPE_ACCESS:
                    returnStr = "[" + col.Replace("]", "]]") + "]";
                    break;
                case DbType.DBTYPE_MYSQL:
                    returnStr = "`" + col.Replace("`", "``") + "`";
                    break;
                case DbType.DBTYPE_POSTGRESQL:
                    returnStr = "\"" + col.Replace("\"", "\"\"") + "\"";
                    break;
                case DbType.DBTYPE_ORACLE:
                    // Oracle also upper-cases the name before quoting, so order becomes "ORDER".
                    returnStr = "\"" + col.ToUpper().Replace("\"", "\"\"") + "\"";
                    break;
                case DbType.DBTYPE_SQL:
                    returnStr = "[" + col.Replace("]", "]]") + "]";
                    break;
                default:
                    // Any other dialect gets the name back unquoted and unchanged.
                    returnStr = col;
                    break;
            }

            return returnStr;
        }

        /// <summary>
        /// Applies the same per-dialect rules as EscapeString to each element, keeping order and
        /// length; an empty array yields an empty array.
        /// </summary>
        public string[] EscapeStrings(DbType dbType, string[] cols)
        {
            if (cols == null)
            {
                throw new Exception("OdbcUtil.Escape cols is null");
            }

            string[] returnStrs = new string[cols.Length];

            switch (dbType)
            {
                case DbType.DBTYPE_ACCESS:
                    for (int i = 0; i < cols.Length; i++)
                    {
                        returnStrs[i] = "[" + cols[i].Replace("]", "]]") + "]";
                    }
                    break;
                case DbType.DBTYPE_MYSQL:
                    for (int i = 0; i < cols.Length; i++)
                    {
                        returnStrs[i] = "`" + cols[i].Replace("`", "``") + "`";
                    }
                    break;
                case DbType.DBTYPE_POSTGRESQL:
                    for (int i = 0; i < cols.Length; i++)
                    {
                        returnStrs[i] = "\"" + cols[i].Replace("\"", "\"\"") + "\"";
                    }
                    break;
                case DbType.DBTYPE_ORACLE:
                    for (int i = 0; i < cols.Length; i++)
                    {
                        returnStrs[i] = "\"" + cols[i].ToUpper().Replace("\"", "\"\"") + "\"";
                    }
                    break;
                case DbType.DBTYPE_SQL:
                    for (int i = 0; i < cols.Length; i++)
                    {
                        returnStrs[i] = "[" + cols[i].Replace("]", "]]") + "]";
                    }
                    break;
                default:
                    // The fallback copies the names as they are, while the quoting branches throw
                    // if an element is null because Replace is called on it.
                    Array.Copy(cols, returnStrs, cols.Length);
                    break;
            }

            return returnStrs;
        }

    }
}
