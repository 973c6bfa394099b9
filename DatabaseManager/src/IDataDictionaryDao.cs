using System;
using System.Collections.Generic;

namespace DatabaseManager
{
    public interface ISqlManager : IDisposable
    {
        /// <summary>
        /// 是否已连接state
        /// </summary>
        bool beConnected { get; }

        /// <summary>
        /// 打开连接
        /// </summary>
        void Open();

        /// <summary>
        /// 關閉連接
        /// </summary>
        void Close();

        /// <summary>
        /// 開始交易
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// 交易正式提交
        /// </summary>
        void Commit();

        /// <summary>
        /// 交易回滚、撤销
        /// </summary>
        void Rollback();

        /// <summary>
        /// 執行 SQL语句，且 Scalar = 結果集第1列的第1行
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        object ExecuteScalar(string sql);

        /// <summary>
        /// 執行 非 select 的 SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns>受影响的笔数</returns>
        int ExecuteNonQuery(string sql, Dictionary<string, object> param = null);

        /// <summary>
        /// 【只適合 select】
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>
        /// 回傳 Key = col'name'，Val = col'value'
        /// </returns>
        Dictionary<string, object> ExecuteQuerySingleResult(
                string sql, Dictionary<string, object> param = null);

        /// <summary>
        /// 【只適合 select】
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns>
        /// 回傳 Key = col'name'，Val = col'value'
        /// </returns>
        List<Dictionary<string, object>> ExecuteQueryMultiResult(
                string sql, Dictionary<string, object> param = null);

        /// <summary>
        ///  將 col 整合成 能夠被 SQL 執行順利的字串
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        string EscapeString(DbType dbType, string col);

        /// <summary>
        /// 將多個col 整合成 能夠被 SQL 執行順利的字串
        /// </summary>
        /// <param name="cols"></param>
        /// <returns></returns>
        string[] EscapeStrings(DbType dbType, string[] cols);
    }

    public enum DbType
    {
        DBTYPE_ACCESS = 0,

        DBTYPE_SQL = 1,
        DBTYPE_MYSQL = 12,
        DBTYPE_ORACLE = 13,

        DBTYPE_POSTGRESQL = 14
    }
}
