/*
 * Reads and writes device-driver parameter rows (analog, discrete and text), custom block-type
 * parameter sets and event/tag rows through two ISqlManager connections. Almost everything uses
 * the config connection; only the four GetBwNodeDefault lookups use the node connection. Most
 * methods build SQL with ? placeholders and fill the one shared _param dictionary, clearing it
 * first, so calls on one instance must not overlap. Table names come from a fixed switch, a
 * DBTableNameAttribute, or a caller-supplied string wrapped by QuoteTableName.
 * DelFromEventTagTable must run before DelFromEventLogTable, because it finds its EventLogIds in
 * the pEventLogA rows that the latter deletes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.UI.WebControls;
using NLog;

using DatabaseManager;

namespace WebAccessCNC.Models
{
    #region DeviceDriverModel 驅動程式的 Model
    /// <summary>
    /// 驅動程式
    /// </summary>
    public class DeviceDriverModel
    {
        /// <summary>
        /// Scratch parameter set shared by every query method. Each method clears it before adding
        /// values, because Dictionary.Add throws on a key that is already present. Values are added
        /// in the same order as the ? markers they fill.
        /// </summary>
        private Dictionary<string, object> _param;
        /// <summary>
        /// Config database connection; every query here runs on it except the four GetBwNodeDefault
        /// lookups.
        /// </summary>
        private ISqlManager _bwCfgSql;
        /// <summary>
        /// Node database connection, read only by GetBwNodeDefaultBlock and the three
        /// GetBwNodeDefault*Paramter methods.
        /// </summary>
        private ISqlManager _bwNodeSql;

        /// <summary>
        /// Stores both connections as given, with no null check, and creates the empty shared
        /// parameter dictionary.
        /// </summary>
        public DeviceDriverModel(ISqlManager bwCfgSql, ISqlManager bwNodeSql)
        {
            _bwCfgSql = bwCfgSql;
            _bwNodeSql = bwNodeSql;
            _param = new Dictionary<string, object>();
        }

        /// <summary>
        /// 將資料表名稱加上識別字引號
        /// </summary>
        private static string QuoteTableName(string tableName)
        {
            // Doubles any backtick inside the name so it cannot close the quoting early, e.g.
            // my`tab becomes `my``tab`; null becomes an empty quoted name.
            return "`" + (tableName ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// 取得參數清單
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public IEnumerable<ParamVo> GetParameterList(string deviceType)
        {
            // The old contents must go first, or the Add calls below would throw on the existing
            // p1 to p3 keys.
            _param.Clear();
            // The same deviceType is bound three times, once for the ? in each of the three
            // SELECTs.
            _param.Add("p1", deviceType);
            _param.Add("p2", deviceType);
            _param.Add("p3", deviceType);

            // Each branch tags its rows with a literal ParaType ('analog', 'discrete', 'text').
            // These match the strings GetTableNameByParamType accepts, so a row's ParaType can be
            // passed back to DeleteParameter.
            var sql = @"
                (SELECT `ParaName`, `Description`, `Address`, 'analog' AS `ParaType` FROM `pParaAnalog` WHERE `DeviceType`=? ORDER BY `ParaName` ASC)
                UNION ALL
                (SELECT `ParaName`, `Description`, `Address`, 'discrete' AS `ParaType` FROM `pParaDiscrete` WHERE `DeviceType`=? ORDER BY `ParaName` ASC)
                UNION ALL
                (SELECT `ParaName`, `Description`, `Address`, 'text' AS `ParaType` FROM `pParaText` WHERE `DeviceType`=? ORDER BY `ParaName` ASC)
            ";

            // All three result sets are combined by UNION ALL into one list, which is mapped to
            // ParamVo objects.
            var parameterList = _bwCfgSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<ParamVo>();

            return parameterList;
        }

        /// <summary>
        /// 刪除參數
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="paramName"></param>
        /// <param name="paramType"></param>
        /// <returns></returns>
        public int DeleteParameter(string deviceType, string paramName, string paramType)
        {
            _param.Clear();
            _param.Add("p1", deviceType);
            _param.Add("p2", paramName);
            // The table name is spliced into the SQL unquoted, but it can only be one of the three
            // fixed names from the switch. An unknown paramType deletes from pParaAnalog.
            string tableName = GetTableNameByParamType(paramType);
           var sql = @"
                DELETE FROM " + tableName + @" WHERE `DeviceType`=? AND `ParaName`=?
            ";

            // Returns whatever count ExecuteNonQuery reports for the DELETE.
            int execNum = _bwCfgSql.ExecuteNonQuery(sql, _param);

            return execNum;
        }
        /// <summary>
        /// 蓋新裝置的時候取BwNode的Default紀錄
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public IEnumerable<BlockTypeCfgVo> GetBwNodeDefaultBlock(string deviceType)
        {
            _param.Clear();
            _param.Add("p1", deviceType);
            // Reads from the node database (_bwNodeSql), not the config one; the three methods
            // below follow the same pattern for the analog, discrete and text tables.
            var sql = @"
                SELECT * FROM pBlockTypeCfg WHERE DeviceType=?
            ";

            var DefaultBlock = _bwNodeSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<BlockTypeCfgVo>();

            return DefaultBlock;
        }
        /// <summary>
        /// 蓋新裝置的時候取BwNode的Default紀錄
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public IEnumerable<ParaAnalogVo> GetBwNodeDefaultAnalogParamter(string deviceType)
        {
            _param.Clear();
            _param.Add("p1", deviceType);
            // Same lookup as GetBwNodeDefaultBlock, but returns every pParaAnalog row for the
            // device type from the node database.
            var sql = @"
                SELECT * FROM pParaAnalog WHERE DeviceType=?
            ";

            var DefaultBlock = _bwNodeSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<ParaAnalogVo>();

            return DefaultBlock;
        }
        /// <summary>
        /// 蓋新裝置的時候取BwNode的Default紀錄
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public IEnumerable<ParaDiscreteVo> GetBwNodeDefaultDiscreteParamter(string deviceType)
        {
            _param.Clear();
            _param.Add("p1", deviceType);
            var sql = @"
                SELECT * FROM pParaDiscrete WHERE DeviceType=?
            ";

            var DefaultBlock = _bwNodeSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<ParaDiscreteVo>();

            return DefaultBlock;
        }
        /// <summary>
        /// 蓋新裝置的時候取BwNode的Default紀錄
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public IEnumerable<ParaTextVo> GetBwNodeDefaultTextParamter(string deviceType)
        {
            _param.Clear();
            _param.Add("p1", deviceType);
            var sql = @"
                SELECT * FROM pParaText WHERE DeviceType=?
            ";

            var DefaultBlock = _bwNodeSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<ParaTextVo>();

            return DefaultBlock;
        }
        /// <summary>
        /// 根據參數類別取得Table Name
        /// </summary>
        /// <param name="paramType"></param>
        /// <returns></returns>
        public string GetTableNameByParamType(string paramType)
        {
            string tableName = null;
            // The match is exact and case-sensitive. "discrete" gives pParaDiscrete, while
            // "Discrete", null or an empty string all fall to default.
            switch (paramType)
            {
                case "analog":
                    tableName = "pParaAnalog";
                    break;
                case "discrete":
                    tableName = "pParaDiscrete";
                    break;
                case "text":
                    tableName = "pParaText";
                    break;
                default:
                    // Unknown types fall back to the analog table rather than failing, so callers
                    // always get a usable name.
                    tableName = "pParaAnalog";
                    break;
            }

            return tableName;
        }
        /// <summary>
        /// 新增類比位置清單
        /// </summary>
        /// <param name="analog"></param>
        /// <returns></returns>
        public int CreateAnalogParameter(ParaAnalogVo analog)
        {
            List<string> parameterColumnList = new List<string>();
            Type classType = typeof(ParaAnalogVo);
            // Every public property of ParaAnalogVo becomes one insert column, so the property
            // names must match the pParaAnalog column names.
            PropertyInfo[] baseInfos = classType.GetProperties();

            _param.Clear();

            foreach (var info in baseInfos)
            {
                // The column name and its value are added in the same pass, so the columns and
                // parameters stay aligned. The Count after each Add numbers the keys p1, p2, and
                // so on.
                parameterColumnList.Add("[" + info.Name + "]");
                _param.Add(string.Format("p{0}", parameterColumnList.Count), info.GetValue(analog, null));
            }

            // With properties A, B and C this yields INSERT INTO pParaAnalog([A],[B],[C]) VALUES
            // (?,?,?), with p1 to p3 holding their values.
            string sql = @"
                INSERT INTO pParaAnalog(" + string.Join(",", parameterColumnList) + ")\r\n"
                + "                VALUES (" + string.Join(",", Enumerable.Repeat("?", parameterColumnList.Count)) + ")\r\n            ";

            int execNum = _bwCfgSql.ExecuteNonQuery(sql, _param);

            return execNum;
        }
        /// <summary>
        /// 新增Discrete位置清單
        /// </summary>
        /// <param name="discrete"></param>
        /// <returns></returns>
        public int CreateDiscreteParameter(ParaDiscreteVo discrete)
        {
            List<string> parameterColumnList = new List<string>();
            Type classType = typeof(ParaDiscreteVo);
            // Same reflection-built insert as CreateAnalogParameter, driven by ParaDiscreteVo's
            // public properties and targeting pParaDiscrete.
            PropertyInfo[] baseInfos = classType.GetProperties();

            _param.Clear();

            foreach (var info in baseInfos)
            {
                parameterColumnList.Add("[" + info.Name + "]");
                _param.Add(string.Format("p{0}", parameterColumnList.Count), info.GetValue(discrete, null));
            }

            string sql = @"
                INSERT INTO pParaDiscrete(" + string.Join(",", parameterColumnList) + ")\r\n"
                + "                VALUES (" + string.Join(",", Enumerable.Repeat("?", parameterColumnList.Count)) + ")\r\n            ";

            int execNum = _bwCfgSql.ExecuteNonQuery(sql, _param);

            return execNum;
        }
        /// <summary>
        /// 新增Text位置清單
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public int CreateTextParameter(ParaTextVo text)
        {
            List<string> parameterColumnList = new List<string>();
            Type classType = typeof(ParaTextVo);
            // Same reflection-built insert as CreateAnalogParameter, driven by ParaTextVo's public
            // properties and targeting pParaText.
            PropertyInfo[] baseInfos = classType.GetProperties();

            _param.Clear();

            foreach (var info in baseInfos)
            {
                parameterColumnList.Add("[" + info.Name + "]");
                _param.Add(string.Format("p{0}", parameterColumnList.Count), info.GetValue(text, null));
            }

            string sql = @"
                INSERT INTO pParaText(" + string.Join(",", parameterColumnList) + ")\r\n"
                + "                VALUES (" + string.Join(",", Enumerable.Repeat("?", parameterColumnList.Count)) + ")\r\n            ";

            int execNum = _bwCfgSql.ExecuteNonQuery(sql, _param);

            return execNum;
        }
        /// <summary>
        /// 檢查參數是否已存在於任一指定的資料表
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="ParaName"></param>
        /// <param name="chktableName"></param>
        /// <returns></returns>
        public bool CheckParaExistInDB(string deviceName, string ParaName,string[] chktableName)
        {
            bool exists = false;
            // Checks the tables in order and returns true at the first match. An empty array
            // returns false without querying, and a null array throws at Length.
            for (int i = 0; i < chktableName.Length;i++)
            {
                _param.Clear();
                var sql = @"
                SELECT * FROM " + QuoteTableName(chktableName[i]) + " WHERE DeviceType = ? AND ParaName = ?";

                // The keys start at p2 here, but the values still follow the order of the two ?
                // markers: device type first, then parameter name.
                _param.Add("p2", deviceName);
                _param.Add("p3", ParaName);

                // A non-empty single-row result means the device type and parameter name pair
                // already exists in this table.
                exists = (_bwCfgSql.ExecuteQuerySingleResult(sql, _param).Count > 0);
                if (exists == true)
                    return exists;
            }
            return exists;
        }
        /// <summary>
        /// 檢查區塊類型名稱是否已存在
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="BlockTypeName"></param>
        /// <returns></returns>
        public bool CheckBlockTypeNameExistInDB(string deviceName, string BlockTypeName)
        {
            bool exists = false;
            _param.Clear();
            var sql = @"SELECT * FROM  pBlockTypeCfg WHERE DeviceType = ? AND BlockTypeName = ?";

            _param.Add("p2", deviceName);
            _param.Add("p3", BlockTypeName);

            // Both branches return the same value; the result is simply whether pBlockTypeCfg has
            // a row for this device type and block type name.
            exists = (_bwCfgSql.ExecuteQuerySingleResult(sql, _param).Count > 0);
            if (exists == true)
                return exists;
            else
                return exists;
        }
        /// <summary>
        /// 取得原始參數資訊
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="paraName"></param>
        /// <returns></returns>
        public T GetOldDataInDB<T>(string deviceType, string paraName) where T : class ,new()
        {
            _param.Clear();
            T dcttable = new T();

            var rowClass = typeof(T);
            // T must carry DBTableNameAttribute. Without it, dbTable is null and reading TableName
            // on the next line throws.
            DBTableNameAttribute dbTable = (DBTableNameAttribute)Attribute.GetCustomAttribute(rowClass, typeof(DBTableNameAttribute));

            var sql = @"SELECT * FROM " + dbTable.TableName + @" WHERE deviceType=? AND paraName=? ";
            _param.Add("p1", deviceType);
            _param.Add("p2", paraName);

            // The new T() created above is replaced by whatever ToValueObject builds from the
            // single result row.
            dcttable = _bwCfgSql.ExecuteQuerySingleResult(sql, _param).ToValueObject<T>();

            return dcttable;
        }
         /// <summary>
        /// 新增進去DB
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void InsertAnologParameter(string deviceType, ParaAnalogVo data)
        {

            // A fresh BwCfgDao is built on the config connection for each call; the insert logic
            // itself lives in that DAO.
            BwCfgDao bwTableDao = new BwCfgDao(_bwCfgSql);


            // The single row is wrapped in a one-item list because the DAO's insert takes a list.
            bwTableDao.InsertParaAnalog(deviceType, new List<ParaAnalogVo> { data });


        }
        /// <summary>
        /// 新增進去DB
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void InsertDiscreteParameter(string deviceType, ParaDiscreteVo data)
        {

            // Same as InsertAnologParameter, but for one discrete row through InsertParaDiscrete.
            BwCfgDao bwTableDao = new BwCfgDao(_bwCfgSql);


            bwTableDao.InsertParaDiscrete(deviceType, new List<ParaDiscreteVo> { data });


        }
        /// <summary>
        /// 新增進去DB
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void InsertTextParameter(string deviceType, ParaTextVo data)
        {

            // Same as InsertAnologParameter, but for one text row through InsertParaText.
            BwCfgDao bwTableDao = new BwCfgDao(_bwCfgSql);


            bwTableDao.InsertParaText(deviceType, new List<ParaTextVo> { data });


        }
        /// <summary>
        /// 更新進去DB
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="paraName"></param>
        /// <param name="oringinParaName"></param>
        /// <param name="data"></param>
        public void UpdateAnologParameter(string tableName, string paraName, string oringinParaName, ParaAnalogVo data)
        {
             string sql = "";
            _param.Clear();
            // Values p1 to p28 follow the 28 SET columns of the UPDATE in order; p29 and p30 fill
            // the WHERE clause.
            _param.Add("p1", data.DeviceType);
            _param.Add("p2", data.BlockType);
            _param.Add("p3", data.ParaName);
            _param.Add("p4", data.Description);
            _param.Add("p5", data.Address);
            _param.Add("p6", data.ScanType);
            _param.Add("p7", data.ConversionCode);
            _param.Add("p8", data.StartBit);
            _param.Add("p9", data.Length);
            _param.Add("p10", data.ScalingType);
            _param.Add("p11", data.ScalingFactor1);
            _param.Add("p12", data.ScalingFactor2);
            _param.Add("p13", data.SignalReverse);
            _param.Add("p14", data.ReadOnly);
            _param.Add("p15", data.Value);
            _param.Add("p16", data.SpanHigh);
            _param.Add("p17", data.SpanLow);
            _param.Add("p18", data.OutputHigh);
            _param.Add("p19", data.OutputLow);
            _param.Add("p20", data.EngUnit);
            _param.Add("p21", data.IntDspFmt);
            _param.Add("p22", data.FraDspFmt);
            _param.Add("p23", data.ReservedInt1);
            _param.Add("p24", data.ReservedInt2);
            _param.Add("p25", data.ReservedText1);
            _param.Add("p26", data.ReservedText2);
            _param.Add("p27", data.ArrayItemNumber);
            _param.Add("p28", data.OverView);
            // Both branches use the same SQL and differ only in the name used to find the row.
            // When renaming Temp to Temp2 (paraName Temp2, oringinParaName Temp), the row is found
            // by Temp and its ParaName is set from data.ParaName.
            if (paraName == oringinParaName)
            {
                _param.Add("p29", paraName);
                // The row is located by data.DeviceType, which is also the value written to
                // DeviceType, so an update never moves a row to another device type.
                _param.Add("p30", data.DeviceType);
                sql =
                    "UPDATE pParaAnalog SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?," +
                    " StartBit=?, Length=?, ScalingType=?, ScalingFactor1=?, ScalingFactor2=?, SignalReverse=?, ReadOnly=?," +
                    " `Value`=?, SpanHigh=?, SpanLow=?, OutputHigh=?, OutputLow=?, EngUnit=?, IntDspFmt=?, FraDspFmt=?," +
                    " ReservedInt1=?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }
            else
            {
                _param.Add("p29", oringinParaName);
                _param.Add("p30", data.DeviceType);
                sql =
                  "UPDATE pParaAnalog SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?," +
                  " StartBit=?, Length=?, ScalingType=?, ScalingFactor1=?, ScalingFactor2=?, SignalReverse=?, ReadOnly=?," +
                  " `Value`=?, SpanHigh=?, SpanLow=?, OutputHigh=?, OutputLow=?, EngUnit=?, IntDspFmt=?, FraDspFmt=?," +
                  " ReservedInt1=?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }


            // The count ExecuteNonQuery reports is discarded; a WHERE that matches nothing passes
            // silently.
            _bwCfgSql.ExecuteNonQuery(sql, _param);


        }
        /// <summary>
        /// 更新進去DB
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="paraName"></param>
        /// <param name="oringinParaName"></param>
        /// <param name="data"></param>
        public void UpdateDiscreteParameter(string tableName, string paraName, string oringinParaName, ParaDiscreteVo data)
        {
            string sql = "";
            _param.Clear();
            // Values p1 to p26 follow the 26 SET columns of the pParaDiscrete UPDATE in order,
            // including State_0 to State_7.
            _param.Add("p1", data.DeviceType);
            _param.Add("p2", data.BlockType);
            _param.Add("p3", data.ParaName);
            _param.Add("p4", data.Description);
            _param.Add("p5", data.Address);
            _param.Add("p6", data.ScanType);
            _param.Add("p7", data.ConversionCode);
            _param.Add("p8", data.StartBit);
            _param.Add("p9", data.Length);
            _param.Add("p10", data.ReadOnly);
            _param.Add("p11", data.Value);
            _param.Add("p12", data.SignalReverse);
            _param.Add("p13", data.State_0);
            _param.Add("p14", data.State_1);
            _param.Add("p15", data.State_2);
            _param.Add("p16", data.State_3);
            _param.Add("p17", data.State_4);
            _param.Add("p18", data.State_5);
            _param.Add("p19", data.State_6);
            _param.Add("p20", data.State_7);
            _param.Add("p21", data.ReservedInt1);
            _param.Add("p22", data.ReservedInt2);
            _param.Add("p23", data.ReservedText1);
            _param.Add("p24", data.ReservedText2);
            _param.Add("p25", data.ArrayItemNumber);
            _param.Add("p26", data.OverView);
            // As with the analog update, p27 is the name used to find the row (the original name
            // when renaming) and p28 is data.DeviceType.
            if (paraName == oringinParaName)
            {
                _param.Add("p27", paraName);
                _param.Add("p28", data.DeviceType);
                sql =
                    "UPDATE pParaDiscrete SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?," +
                    " StartBit=?, Length=?,  ReadOnly=?,`Value`=?, SignalReverse=?,  State_0=?, State_1=?, State_2=?, State_3=?, State_4=?, State_5=?, State_6=? ,State_7 =?," +
                    " ReservedInt1 =?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }
            else
            {
                _param.Add("p27", oringinParaName);
                _param.Add("p28", data.DeviceType);
                sql =
                    "UPDATE pParaDiscrete SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?," +
                    " StartBit=?, Length=?,  ReadOnly=?,`Value`=?, SignalReverse=?,  State_0=?, State_1=?, State_2=?, State_3=?, State_4=?, State_5=?, State_6=? ,State_7 =?," +
                    " ReservedInt1 =?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }

            _bwCfgSql.ExecuteNonQuery(sql, _param);


        }
        /// <summary>
        /// 更新進去DB
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="paraName"></param>
        /// <param name="oringinParaName"></param>
        /// <param name="data"></param>
        public void UpdateTextParameter(string tableName, string paraName, string oringinParaName, ParaTextVo data)
        {
             string sql = "";
            _param.Clear();
            // Values p1 to p16 follow the 16 SET columns of the pParaText UPDATE in order, with
            // TextLen in place of the bit and scaling fields.
            _param.Add("p1", data.DeviceType);
            _param.Add("p2", data.BlockType);
            _param.Add("p3", data.ParaName);
            _param.Add("p4", data.Description);
            _param.Add("p5", data.Address);
            _param.Add("p6", data.ScanType);
            _param.Add("p7", data.ConversionCode);
            _param.Add("p8", data.TextLen);
            _param.Add("p9", data.ReadOnly);
            _param.Add("p10", data.Value);
            _param.Add("p11", data.ReservedInt1);
            _param.Add("p12", data.ReservedInt2);
            _param.Add("p13", data.ReservedText1);
            _param.Add("p14", data.ReservedText2);
            _param.Add("p15", data.ArrayItemNumber);
            _param.Add("p16", data.OverView);
            // p17 selects the row by its current or original name and p18 by data.DeviceType, the
            // same as the analog and discrete updates.
            if (paraName == oringinParaName)
            {
                _param.Add("p17", paraName);
                _param.Add("p18", data.DeviceType);
                sql =
                    "UPDATE pParaText SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?, TextLen=?,  ReadOnly=?,`Value`=?," +
                    " ReservedInt1 =?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }
            else
            {
                _param.Add("p17", oringinParaName);
                _param.Add("p18", data.DeviceType);
                sql =
                    "UPDATE pParaText SET DeviceType=?, BlockType=?, ParaName=?, Description=?, Address=?, ScanType=?, ConversionCode=?, TextLen=?,  ReadOnly=?,`Value`=?," +
                    " ReservedInt1 =?, ReservedInt2=?, ReservedText1=?, ReservedText2=?, ArrayItemNumber=?, OverView=? WHERE ParaName = ? AND DeviceType = ?";
            }


            _bwCfgSql.ExecuteNonQuery(sql, _param);
        }
        /// <summary>
        ///  新增自訂區塊參數集
        /// </summary>
        public void InsertBlockTypeParameter(string DeviceType, string BlockTypeName, string descritption, List<BlockTypeCfgVo> parametersList, DeviceDriverModel deviceDriverModel)
        {
            // The rows in parametersList are inserted as they are through a new BwCfgDao on the
            // config connection.
            BwCfgDao bwTableDao = new BwCfgDao(_bwCfgSql);
            bwTableDao.InsertBlockTypeCfg(parametersList);
        }
        /// <summary>
        /// 比較修改區塊參數前後差異
        /// </summary>
        public List<BlockTypeCfgVo> compareUpdateParaWithDB(List<BlockTypeCfgVo> updateParaList, string deviceType, string blockTypeName,
            DeviceDriverModel mdl)
        {
          // The stored rows are loaded through mdl, so the query uses mdl's own parameter
          // dictionary.
          List<BlockTypeCfgVo> dbParaList = mdl.getSelfDefinedBlockParametersInDB(deviceType, blockTypeName);
          List<BlockTypeCfgVo> deleteParaList = new List<BlockTypeCfgVo>();
         
            bool cntFlag = true;
            // Keeps each stored row whose ParaName is missing from updateParaList. With stored A,
            // B, C and updated A, C, D, it returns only B; the new D is not reported.
            foreach(var ditem in dbParaList){
                cntFlag = true;
                foreach (var uitem in updateParaList)
                {
                    // Names are compared with ==, which is exact and case-sensitive, so a change
                    // of case alone counts as a missing parameter.
                    if (ditem.ParaName == uitem.ParaName)
                    {
                        cntFlag = false;
                        break;
                    }
                }
                if (cntFlag)
                    deleteParaList.Add(ditem);
            }
           
           
            return deleteParaList;
        }
        /// <summary>
        /// 取出在自訂參數集裏的參數
        /// </summary>
        public List<BlockTypeCfgVo> getSelfDefinedBlockParametersInDB(string deviceType, string blockTypeName)
        {
            List<BlockTypeCfgVo> selfDefinedParaList = new List<BlockTypeCfgVo>();
            // Reads the block-type set from the config database, unlike GetBwNodeDefaultBlock,
            // which reads from the node database.
            var sql = @"SELECT * FROM pBlockTypeCfg WHERE DeviceType =? AND BlockTypeName = ?";
            _param.Clear();
            _param.Add("p1", deviceType);
            _param.Add("p2", blockTypeName);
            selfDefinedParaList = _bwCfgSql.ExecuteQueryMultiResult(sql, _param).ToValueObjectList<BlockTypeCfgVo>();
           

            return selfDefinedParaList;
        }
        public void ClearEventTagTableCol(int nodeId, string blkTagname)
        {

            List<Dictionary<string, dynamic>> eventLogIdList = new List<Dictionary<string, dynamic>>();
            // Collects every event log of the node; the tag filter is applied only in the UPDATE
            // below.
            var sql = @"SELECT EventLogId FROM pEventLogA WHERE ProjNodeIdbw = ?";
            _param.Clear();
            _param.Add("p1", nodeId);
            eventLogIdList = _bwCfgSql.ExecuteQueryMultiResult(sql, _param);

            // The id list is fully loaded before the loop, so reusing _param and sql inside it
            // does not disturb the iteration.
            foreach (var item in eventLogIdList)
            {
                // Blanks the TagName instead of deleting the row, so each event tag row stays
                // linked to its EventLogId.
                sql = @"UPDATE pEventTagA SET TagName ='' WHERE EventLogId= ? AND TagName=?";
                // Cleared on each pass because the previous pass's p1 and p2 keys would make Add
                // throw.
                _param.Clear();
                _param.Add("p1", item["EventLogId"]);
                _param.Add("p2", blkTagname);
                _bwCfgSql.ExecuteNonQuery(sql, _param);
            }
        }
        public void DelFromEventTagTable(int nodeId, string blkTagname)
        {
            List<Dictionary<string, dynamic>> eventLogIdList = new List<Dictionary<string, dynamic>>();
            // Only event logs whose own EventTag is this tag are selected, unlike
            // ClearEventTagTableCol, which takes every log of the node.
            var sql = @"SELECT EventLogId FROM pEventLogA WHERE ProjNodeIdbw = ? AND EventTag= ?";
            _param.Clear();
            _param.Add("p1", nodeId);
            _param.Add("p2", blkTagname);
            eventLogIdList = _bwCfgSql.ExecuteQueryMultiResult(sql, _param);
            
            foreach (var item in eventLogIdList)
            {
                // Deletes every tag row of each matched event log, not only the rows named
                // blkTagname.
                sql = @"DELETE FROM pEventTagA WHERE EventLogId=?";
                _param.Clear();
                _param.Add("p1", item["EventLogId"]);
                _bwCfgSql.ExecuteNonQuery(sql, _param);
            }
        }
        public void DelFromEventLogTable(int nodeId, string blkTagname)
        {
            // Removes the event log rows that DelFromEventTagTable uses to find its ids, so it
            // must run after that method.
            var sql = @"DELETE FROM pEventLogA WHERE ProjNodeIdbw=? AND EventTag=?";
            _param.Clear();
            _param.Add("p1", nodeId);
            _param.Add("p2", blkTagname);
            // The DELETE is sent through ExecuteQueryMultiResult, and any rows it returns are
            // ignored.
            _bwCfgSql.ExecuteQueryMultiResult(sql, _param);
        }
        public void DeletefromtAnatDistTexMDIAndOtherTables(string tableName, int nodeId, string blkTagname)
        {
            var sql = "";
            _param.Clear();
_param.Add("p1", nodeId);
_param.Add("p2", blkTagname);
            // Only the exact name ModbusSrvTags keys rows by ProjNodeId; every other table is
            // matched on ProjNodeIdbw. Both names are quoted before splicing.
            if (tableName == "ModbusSrvTags")
                sql = @"DELETE FROM " + QuoteTableName(tableName) + " WHERE ProjNodeId =? AND TagName=?";
            else
            sql = @"DELETE FROM " + QuoteTableName(tableName) + " WHERE ProjNodeIdbw =? AND TagName=?";
            _bwCfgSql.ExecuteNonQuery(sql, _param);
        }
        public void DeletefrompAlarmAnaDisTable(string tableName, int nodeId, string blkTagname)
        {
            var sql = "";
            _param.Clear();
_param.Add("p1", nodeId);
_param.Add("p2", blkTagname);
            // Alarm tables refer to the tag through RefTagName, not TagName, and are matched on
            // ProjNodeIdbw.
            sql = @"DELETE FROM " + QuoteTableName(tableName) + " WHERE ProjNodeIdbw =? AND RefTagName=?";
            _bwCfgSql.ExecuteNonQuery(sql, _param);
        }
    }
    #endregion// END OF DeviceDriverModel
}
