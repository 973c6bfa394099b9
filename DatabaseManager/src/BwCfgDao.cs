/*
 * Reads and writes a configuration database of projects, nodes, ports (pComport), devices, block
 * and parameter templates, tags and system settings. Each data method builds its SQL with
 * positional ? markers and fills a Dictionary whose keys p1, p2, … follow the order of those
 * markers, then hands both to the one ISqlManager held in _manager. Reads go through
 * ExecuteQuerySingleResult or ExecuteQueryMultiResult and are mapped onto value objects with
 * ToValueObject or ToValueObjectList; most bool getters pass the result back through a ref
 * argument and report whether anything was found. Writes go through ExecuteNonQuery and return the
 * count it reports, summed over the items for the list-taking inserts. The class keeps no state
 * besides the manager, so the caller drives connection lifetime and transactions through Open,
 * BeginTransaction, Commit or Rollback, and Close, which delegate straight to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data.Odbc;

namespace DatabaseManager
{
    /// <summary>
    /// Holds no cache or connection of its own and every call goes straight to the manager, so two
    /// instances built on the same manager also share whatever connection and transaction state
    /// that manager keeps.
    /// </summary>
    public class BwCfgDao
    {
        /// <summary>
        /// The only state in the class: set once by the constructor and used by every method, so it
        /// has to be a usable manager before any other call is made.
        /// </summary>
        ISqlManager _manager = null;

        /// <summary>
        /// Stores the manager exactly as given, with no null check; a null manager only shows up
        /// later, as a NullReferenceException in the first method that touches _manager.
        /// </summary>
        public BwCfgDao(ISqlManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Pass-through to the manager. None of the data methods below open or close anything
        /// themselves, so the caller decides when the connection is opened around them and when
        /// Close is called.
        /// </summary>
        public void Open()
        {
            _manager.Open();
        }

        public void Close()
        {
            _manager.Close();
        }

        /// <summary>
        /// Starts a transaction on the manager. The batch inserts such as InsertBlockTypeCfg or
        /// InsertSystem(List) run one statement per item and open no transaction of their own, so
        /// bracketing them with BeginTransaction and then Commit or Rollback is how a caller makes
        /// such a batch all-or-nothing.
        /// </summary>
        public void BeginTransaction()
        {
            _manager.BeginTransaction();
        }

        public void Commit()
        {
            _manager.Commit();
        }

        public void Rollback()
        {
            _manager.Rollback();
        }

        /// <summary>
        /// Looks up one project by name. Success is decided from the mapped object alone: a null or
        /// empty ProjName gives false, so a project row stored with an empty name would also read
        /// as not found. vo is overwritten in both cases.
        /// </summary>
        public bool GetProjectData(string projName, ref ProjectVo vo)
        {
            string strSql = "SELECT * FROM pProject WHERE ProjName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<ProjectVo>();
            if (string.IsNullOrEmpty(vo.ProjName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Finds a node from its numeric project id and the node name; found means the mapped
        /// NodeName is non-empty. The string overload below does the same when only the project
        /// name is known.
        /// </summary>
        public bool GetNodeData(int projId, string nodeName, ref NodeVo vo)
        {
            string strSql = "SELECT * FROM pNode WHERE ProjIdbw=? AND NodeName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projId);
            dict.Add("p2", nodeName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<NodeVo>();
            if (string.IsNullOrEmpty(vo.NodeName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Resolves the project by name through an inner join with pNode, so a single query does
        /// what a GetProjectData call followed by the id-based overload would do. SELECT * returns
        /// columns of both tables and the row is mapped onto NodeVo, with the same empty-NodeName
        /// test deciding the result.
        /// </summary>
        public bool GetNodeData(string projName, string nodeName, ref NodeVo vo)
        {
            string strSql = @"SELECT * FROM pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw WHERE ProjName=? AND NodeName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projName);
            dict.Add("p2", nodeName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<NodeVo>();
            if (string.IsNullOrEmpty(vo.NodeName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Looks up one port of a node by its port number. Found is decided by ComportNbr &gt; 0
        /// rather than by a name, so a stored row whose ComportNbr is 0 or negative makes this
        /// return false even though the row exists.
        /// </summary>
        public bool GetComportData(int nodeId, int comportNum, ref ComportVo vo)
        {
            string strSql = "SELECT * FROM pComport WHERE ProjNodeIdbw=? AND ComportNbr=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", comportNum);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<ComportVo>();
            if (vo.ComportNbr > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns every port row of the node, in whatever order the database yields since there is
        /// no ORDER BY. The caller's list is replaced, not appended to; true only when at least one
        /// row came back.
        /// </summary>
        public bool GetComportDataListByNodeId(int nodeId, ref List<ComportVo> list)
        {
            string strSql = "SELECT * FROM pComport WHERE ProjNodeIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<ComportVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Collects only the port numbers already taken on a node, one entry per pComport row, e.g.
        /// rows with ComportNbr 1, 3 and 4 give [1, 3, 4] in database order. A node with no ports
        /// gives an empty list, never null.
        /// </summary>
        public List<int> GetUsedComportNumList(int nodeId)
        {
            List<int> list = new List<int>();

            string strSql = "SELECT ComportNbr FROM pComport WHERE ProjNodeIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            var records = _manager.ExecuteQueryMultiResult(strSql, dict);
            // Convert.ToInt32 is used instead of a cast, so the column value can arrive as any
            // numeric type the provider hands back and still become an int.
            foreach (var record in records)
                list.Add(Convert.ToInt32(record["ComportNbr"]));
            return list;
        }

        /// <summary>
        /// Same pattern one level down: the UnitNumber of every device on one port, one entry per
        /// pDevice row, so two devices sharing a unit number show that number twice. Empty list
        /// when the port has no devices.
        /// </summary>
        public List<int> GetUsedDeviceUnitNumber(int comportId)
        {
            List<int> list = new List<int>();

            string strSql = "SELECT UnitNumber FROM pDevice WHERE ComportIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", comportId);

            var records = _manager.ExecuteQueryMultiResult(strSql, dict);
            foreach (var record in records)
                list.Add(Convert.ToInt32(record["UnitNumber"]));
            return list;
        }

        /// <summary>
        /// Finds a device by name within one port, identified by its ComportIdbw; found means the
        /// mapped DeviceName is non-empty.
        /// </summary>
        public bool GetDeviceData(int comportId, string deviceName, ref DeviceVo vo)
        {
            string strSql = "SELECT * FROM pDevice WHERE ComportIdbw=? AND DeviceName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", comportId);
            dict.Add("p2", deviceName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<DeviceVo>();
            if (string.IsNullOrEmpty(vo.DeviceName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Walks project, node, port and device with three inner joins, so a device can be found
        /// from names and the port number alone without first fetching each id. Only pDevice.* is
        /// selected, so the mapped DeviceVo sees device columns only. The four values are bound in
        /// the order the markers appear in the WHERE clause: project name, node name, port number,
        /// device name.
        /// </summary>
        public bool GetDeviceData(string projName, string nodeName, int comportNbr, string deviceName, ref DeviceVo vo)
        {
            string strSql = @"SELECT pDevice.* FROM (((pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw) INNER JOIN pComport ON pNode.ProjNodeIdbw = pComport.ProjNodeIdbw) 
                        INNER JOIN pDevice ON pComport.ComportIdbw = pDevice.ComportIdbw) WHERE pProject.ProjName=? AND pNode.NodeName=? AND pComport.ComportNbr=? AND pDevice.DeviceName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projName);
            dict.Add("p2", nodeName);
            dict.Add("p3", comportNbr);
            dict.Add("p4", deviceName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<DeviceVo>();
            if (string.IsNullOrEmpty(vo.DeviceName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Direct lookup by the device's own id. The found test still uses DeviceName, so a device
        /// row with an empty name reads as missing here too.
        /// </summary>
        public bool GetDeviceDataById(int deviceId, ref DeviceVo vo)
        {
            string strSql = "SELECT * FROM pDevice WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<DeviceVo>();
            if (string.IsNullOrEmpty(vo.DeviceName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Reads the pDeviceA row that belongs to a device. There's no name column to test, so a
        /// mapped DeviceIdbw of 0 is what counts as not found; InsertDeviceA writes this id from
        /// vo.DeviceIdbw.
        /// </summary>
        public bool GetDeviceAData(int deviceId, ref DeviceAVo vo)
        {
            string strSql = "SELECT * FROM pDeviceA WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<DeviceAVo>();
            if (vo.DeviceIdbw == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Lists a node's devices, optionally narrowed to one type. A null or empty deviceType
        /// leaves the filter off and returns every type; otherwise " AND DeviceType=?" is appended
        /// and its value becomes p3, matching the third marker.
        /// </summary>
        public bool GetDeviceDataList(int projId, int nodeId, string deviceType, ref List<DeviceVo> list)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            string strSql = "SELECT * FROM pDevice WHERE ProjIdbw=? AND ProjNodeIdbw=?";
            dict.Add("p1", projId);
            dict.Add("p2", nodeId);

            if (!string.IsNullOrEmpty(deviceType))
            {
                strSql += " AND DeviceType=?";
                dict.Add("p3", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DeviceVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /*仅查询TCPIP接口的设备*/
        public bool GetDeviceDataListOnlyTCPIP(int projId, int nodeId, string deviceType, ref List<DeviceVo> list)
        {
            // Same filtering as GetDeviceDataList plus an EXISTS subquery that keeps a device only
            // when its port row has InterfaceName 'TCPIP'. The subquery holds no marker, so the
            // optional type clause appended after it still lines up with p3.
            Dictionary<string, object> dict = new Dictionary<string, object>();

            string strSql = @"SELECT * FROM pDevice WHERE ProjIdbw=? AND ProjNodeIdbw=?
                        AND exists(select 1 from pComport where pDevice.ComportIdbw = pComport.ComportIdbw and pComport.InterfaceName = 'TCPIP')";
            dict.Add("p1", projId);
            dict.Add("p2", nodeId);

            if (!string.IsNullOrEmpty(deviceType))
            {
                strSql += " AND DeviceType=?";
                dict.Add("p3", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DeviceVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Lists a node's devices by project and node names. A null or empty name returns false at
        /// once, before any query, and leaves the caller's list exactly as it was passed in.
        /// </summary>
        public bool GetDeviceDataListByName(string projName, string nodeName, ref List<DeviceVo> list)
        {
           
            if (string.IsNullOrEmpty(projName) || string.IsNullOrEmpty(nodeName))
                return false;

            // The join matches devices to the node on both ProjNodeIdbw and ProjIdbw, so a device
            // row whose project id differs from its node's is left out. The columns are named one
            // by one rather than pDevice.*, so a column added to pDevice doesn't reach DeviceVo
            // until it's added to this list as well.
            string strSql = @"SELECT pDevice.ProjIdbw,pDevice.ProjNodeIdbw,pDevice.ComportIdbw,pDevice.DeviceIdbw,pDevice.DeviceName,pDevice.ComportNbr,pDevice.Description,pDevice.UnitNumber,
                        pDevice.DeviceType,pDevice.SubType,pDevice.DeviceData1,pDevice.DeviceData2,pDevice.DeviceData3,pDevice.DeviceData4,pDevice.DeviceText1,pDevice.DeviceText2,pDevice.expand 
                        FROM pDevice INNER JOIN (pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw) ON pDevice.ProjNodeIdbw = pNode.ProjNodeIdbw AND pDevice.ProjIdbw = pNode.ProjIdbw 
                        WHERE pProject.ProjName=? AND pNode.NodeName=?;";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projName);
            dict.Add("p2", nodeName);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DeviceVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Shares its name with the overload above but filters further: it keeps only devices whose
        /// port has InterfaceName 'TCPIP', and it always applies DeviceType=? with whatever
        /// deviceType holds, with no empty check like GetDeviceDataList's. The same early false
        /// return applies to an empty project or node name.
        /// </summary>
        public bool GetDeviceDataListByName(string projName, string nodeName, string deviceType, ref List<DeviceVo> list)
        {
            if (string.IsNullOrEmpty(projName) || string.IsNullOrEmpty(nodeName))
                return false;

            string strSql = @"SELECT pDevice.ProjIdbw,pDevice.ProjNodeIdbw,pDevice.ComportIdbw,pDevice.DeviceIdbw,pDevice.DeviceName,pDevice.ComportNbr,pDevice.Description,pDevice.UnitNumber,
                        pDevice.DeviceType,pDevice.SubType,pDevice.DeviceData1,pDevice.DeviceData2,pDevice.DeviceData3,pDevice.DeviceData4,pDevice.DeviceText1,pDevice.DeviceText2,pDevice.expand 
                        FROM pDevice INNER JOIN (pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw) ON pDevice.ProjNodeIdbw = pNode.ProjNodeIdbw AND pDevice.ProjIdbw = pNode.ProjIdbw 
                        WHERE pProject.ProjName=? AND pNode.NodeName=? AND pDevice.DeviceType=? 
                        AND exists(select 1 from pComport where pDevice.ComportIdbw=pComport.ComportIdbw and pComport.InterfaceName='TCPIP');";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projName);
            dict.Add("p2", nodeName);
            dict.Add("p3", deviceType);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DeviceVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Devices on one port sorted by UnitNumber ascending, optionally limited to one type. The
        /// typed case replaces the whole statement instead of appending to it because ORDER BY has
        /// to stay at the end; " AND DeviceType=?" appended after it would not be valid SQL.
        /// </summary>
        public bool GetDeviceListByComportId(int comportId, string deviceType, ref List<DeviceVo> list)
        {
            string strSql = "SELECT * FROM pDevice WHERE ComportIdbw=? ORDER BY UnitNumber ASC";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", comportId);

            if (!string.IsNullOrEmpty(deviceType))
            {
                strSql = "SELECT * FROM pDevice WHERE ComportIdbw=? AND DeviceType=? ORDER BY UnitNumber ASC";
                dict.Add("p2", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DeviceVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the BlockTypeName of every pBlockTypeCfg row whose DeviceType equals the
        /// argument. Nothing is de-duplicated, so a block type that has several parameter rows
        /// appears once per row; e.g. three rows for one block type give its name three times.
        /// </summary>
        public List<string> GetBlockTypeNameList(string deviceName)
        {
            List<string> list = new List<string>();

            string strSql = "SELECT * FROM pBlockTypeCfg WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceName);

            var blockTypeCfgList = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<BlockTypeCfgVo>();
            foreach (var blockTypeCfg in blockTypeCfgList)
                list.Add(blockTypeCfg.BlockTypeName);

            return list;
        }

        /// <summary>
        /// Loads a device's block configuration rows on one node. The list is replaced by the query
        /// result; true when at least one row was found.
        /// </summary>
        public bool GetBlockCfgData(int nodeId, int deviceId, ref List<BlockCfgVo> list)
        {
            string strSql = "SELECT * FROM pBlockCfg WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<BlockCfgVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Full pBlockTypeCfg rows for one device type, the row-level counterpart of
        /// GetBlockTypeNameList, which keeps only the names.
        /// </summary>
        public bool GetBlockTypeCfgData(string deviceType, ref List<BlockTypeCfgVo> list)
        {
            string strSql = "SELECT * FROM pBlockTypeCfg WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceType);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<BlockTypeCfgVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        public bool GetTagData(int projId, string tagName, ref TagVo vo)
        {
            string strSql = "SELECT * FROM pTag WHERE ProjIdbw =? AND TagName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projId);
            dict.Add("p2", tagName);

            vo = _manager.ExecuteQuerySingleResult(strSql, dict).ToValueObject<TagVo>();
            if (string.IsNullOrEmpty(vo.TagName))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Reads analog parameter templates for a device type. With a blockTypeName, an IN subquery
        /// keeps only the ParaName values that pBlockTypeCfg lists for that block type under
        /// ParaTable 'pParaAnalog'; with a null or empty blockTypeName, every analog parameter of
        /// the type is returned.
        /// </summary>
        public bool GetParaAnalog(string deviceType, string blockTypeName, ref List<AnalogVo> list)
        {
            string strSql = "SELECT * FROM pParaAnalog WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            // Both branches add deviceType as p1 because DeviceType=? is the first marker in
            // either statement; blockTypeName follows as p2 since its marker sits inside the
            // subquery.
            if (!string.IsNullOrEmpty(blockTypeName))
            {
                strSql += " AND ParaName IN (SELECT ParaName FROM pBlockTypeCfg WHERE BlockTypeName=? AND ParaTable='pParaAnalog')";
                dict.Add("p1", deviceType);
                dict.Add("p2", blockTypeName);
            }
            else
            {
                dict.Add("p1", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<AnalogVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Discrete counterpart of GetParaAnalog with the same two-branch build; the subquery is
        /// restricted to ParaTable 'pParaDiscrete', so block-type entries that name other parameter
        /// tables don't match.
        /// </summary>
        public bool GetParaDiscrete(string deviceType, string blockTypeName, ref List<DiscreteVo> list)
        {
            string strSql = "SELECT * FROM pParaDiscrete WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(blockTypeName))
            {
                strSql += " AND ParaName IN (SELECT ParaName FROM pBlockTypeCfg WHERE BlockTypeName=? AND ParaTable = 'pParaDiscrete')";
                dict.Add("p1", deviceType);
                dict.Add("p2", blockTypeName);
            }
            else
            {
                dict.Add("p1", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<DiscreteVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Text counterpart, with the subquery restricted to ParaTable 'pParaText'. deviceType is
        /// always p1 and blockTypeName, when given, p2.
        /// </summary>
        public bool GetParaText(string deviceType, string blockTypeName, ref List<TextVo> list)
        {
            string strSql = "SELECT * FROM pParaText WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(blockTypeName))
            {
                strSql += " AND ParaName IN (SELECT ParaName FROM pBlockTypeCfg WHERE BlockTypeName=? AND ParaTable = 'pParaText')";
                dict.Add("p1", deviceType);
                dict.Add("p2", blockTypeName);
            }
            else
            {
                dict.Add("p1", deviceType);
            }

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TextVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Appends tag names to the list the caller passes in instead of replacing it, so the list
        /// must already exist and whatever it held is kept. The result looks at the list's total
        /// Count, so a list that was non-empty on entry gives true even when the query found
        /// nothing.
        /// </summary>
        public bool GetTAnalogTagNameByDeviceId(int nodeId, int deviceId, ref List<string> list)
        {
            string strSql = "SELECT * FROM tAnalog WHERE ProjNodeIdbw=? and DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            var vos = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TAnalogVo>();
            foreach (var vo in vos)
                list.Add(vo.TagName);

            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same as GetTAnalogTagNameByDeviceId for tDiscrete, including appending to the caller's
        /// list; passing one list to both methods collects names from both tables, and the result
        /// then counts all of them.
        /// </summary>
        public bool GetTDiscreteTagNameByDeviceId(int nodeId, int deviceId, ref List<string> list)
        {
            string strSql = "SELECT * FROM tDiscrete WHERE ProjNodeIdbw=? and DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            var vos = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TDiscreteVo>();
            foreach (var vo in vos)
                list.Add(vo.TagName);

            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Collects PortNbr2 of every node in the database, across all projects, sorted ascending,
        /// one entry per node. The statement has no markers, so null is passed for the parameters.
        /// </summary>
        public List<int> GetCurrentPortNbr2List()
        {
            List<int> list = new List<int>();

            string strSql = "SELECT PortNbr2 FROM pNode ORDER BY PortNbr2 ASC";

            var records = _manager.ExecuteQueryMultiResult(strSql, null);
            foreach (var record in records)
                list.Add(Convert.ToInt32(record["PortNbr2"]));
            return list;
        }

        #region -1.5.3 系统配置表操作

        /// <summary>
        /// Returns the pSystem settings rows stored for one node of one project; the list is
        /// replaced and true means at least one row.
        /// </summary>
        public bool GetSystemData(int projId, int nodeId, ref List<SystemVo> list)
        {
            string strSql = "SELECT * FROM pSystem WHERE ProjIdbw=? AND ProjNodeIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projId);
            dict.Add("p2", nodeId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<SystemVo>();

            if (list.Count > 0)
                return true;
            else
                return false;
        }


        #endregion

        /// <summary>
        /// Full tAnalog rows of a device. Unlike GetTAnalogTagNameByDeviceId, the filter is the
        /// device id alone, with no node condition, and the list is replaced rather than appended
        /// to.
        /// </summary>
        public bool GetTAnalogTagDataByDeviceId(int deviceId, ref List<TAnalogVo> list)
        {
            string strSql = "SELECT * FROM tAnalog WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TAnalogVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// tDiscrete counterpart, also filtered by device id only and replacing the caller's list.
        /// </summary>
        public bool GetTDiscreteTagDataByDeviceId(int deviceId, ref List<TDiscreteVo> list)
        {
            string strSql = "SELECT * FROM tDiscrete WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TDiscreteVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// tText counterpart with the same rules: device id only, list replaced, true when
        /// non-empty.
        /// </summary>
        public bool GetTTextTagDataByDeviceId(int deviceId, ref List<TTextVo> list)
        {
            string strSql = "SELECT * FROM tText WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            list = _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TTextVo>();
            if (list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sets one column of a project row. A column name can't be a ? parameter, so columnName is
        /// pasted into the SQL text inside square brackets and has to be a real pProject column
        /// name; only the value and the project id are bound. Returns whatever ExecuteNonQuery
        /// reports.
        /// </summary>
        public int UpdateProjectData(int projId, string columnName, object columnValue)
        {
            int result = 0;

            string strSql = "UPDATE pProject SET [" + columnName + "]=? WHERE ProjIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The value is p1 and the id p2 because SET [column]=? comes before WHERE ProjIdbw=?
            // in the text.
            dict.Add("p1", columnValue);
            dict.Add("p2", projId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Node counterpart of UpdateProjectData with the same rules: the bracketed columnName must
        /// be a pNode column, the value is p1 and the node id p2.
        /// </summary>
        public int UpdateNodeData(int nodeId, string columnName, object columnValue)
        {
            int result = 0;

            string strSql = "UPDATE pNode SET [" + columnName + "]=? WHERE ProjNodeIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", columnValue);
            dict.Add("p2", nodeId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes one port of a node by its port number. The statement touches pComport only;
        /// devices and tags on that port have their own Delete methods in this class.
        /// </summary>
        public int DeleteComport(int nodeId, int comportNum)
        {
            int result = 0;

            string strSql = "DELETE FROM pComport WHERE ProjNodeIdbw=? AND ComportNbr=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", comportNum);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Deletes several ports of a node in one statement by building an IN list with one marker
        /// per number. For [2, 5, 7] the SQL ends in "ComportNbr IN (?,?,?)" and the keys are p1 =
        /// node id, p2 = 2, p3 = 5, p4 = 7.
        /// </summary>
        public int DeleteComport(int nodeId, List<int> comNumList)
        {
            // An empty list returns 0 without running anything, since going on would leave "IN ("
            // unclosed. A null list fails here with a NullReferenceException.
            if (comNumList.Count == 0)
                return 0;

            int result = 0;

            string strSql = "DELETE FROM pComport WHERE ProjNodeIdbw=? AND ComportNbr IN (";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            
            for (int i = 0; i < comNumList.Count; i++)
            {
                // The last item closes the list with ")" and every earlier one adds a comma, so
                // the parenthesis is closed exactly once and there is no trailing comma.
                if (i == comNumList.Count - 1)
                    strSql += "?)";
                else
                    strSql += "?,";
                // Numbering starts at p2 because p1 already holds the node id; item i gets key p(2
                // + i).
                dict.Add(string.Format("p{0}", 2 + i), comNumList[i]);
            }

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }


        /// <summary>
        /// Deletes only the pDevice row; the device's pDeviceA, tag, pTag, block and alarm rows are
        /// removed by the separate Delete methods below.
        /// </summary>
        public int DeleteDevice(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM pDevice WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes the pDeviceA row or rows of a device by device id alone, with no node condition.
        /// </summary>
        public int DeleteDeviceA(int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM pDeviceA WHERE DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes every tAnalog tag of a device on a node; DeleteTDiscrete and DeleteTText do the
        /// same for the other two tag tables.
        /// </summary>
        public int DeleteTAnalog(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM tAnalog WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes every tDiscrete tag of the device on the node.
        /// </summary>
        public int DeleteTDiscrete(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM tDiscrete WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes every tText tag of the device on the node.
        /// </summary>
        public int DeleteTText(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM tText WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Narrower delete: only the tAnalog rows of the device on the node whose ParaName matches,
        /// with paraName bound as p3.
        /// </summary>
        public int DeleteTAnalogByParaName(int nodeId, int deviceId, string paraName)
        {
            int result = 0;

            string strSql = "DELETE FROM tAnalog WHERE ProjNodeIdbw=? AND DeviceIdbw=? AND ParaName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);
            dict.Add("p3", paraName);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Same narrowing by ParaName, applied to tDiscrete.
        /// </summary>
        public int DeleteTDiscreteByParaName(int nodeId, int deviceId, string paraName)
        {
            int result = 0;

            string strSql = "DELETE FROM tDiscrete WHERE ProjNodeIdbw=? AND DeviceIdbw=? AND ParaName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);
            dict.Add("p3", paraName);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Same narrowing by ParaName, applied to tText.
        /// </summary>
        public int DeleteTTextByParaName(int nodeId, int deviceId, string paraName)
        {
            int result = 0;

            string strSql = "DELETE FROM tText WHERE ProjNodeIdbw=? AND DeviceIdbw=? AND ParaName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);
            dict.Add("p3", paraName);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes analog alarm rows on the node whose RefTagName is in the list, using the same
        /// IN-list build as DeleteComport(int, List&lt;int&gt;): one ? per name, keys from p2
        /// onward, and 0 returned for an empty list without a query.
        /// </summary>
        public int DeleteAlarmAnalog(int nodeId, List<string> tagNameList)
        {
            if (tagNameList.Count == 0)
                return 0;

            int result = 0;

            string strSql = "DELETE FROM pAlarmAnalog WHERE ProjNodeIdbw=? AND RefTagName IN (";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            for (int i = 0; i < tagNameList.Count; i++)
            {
                if (i == tagNameList.Count - 1)
                    strSql += "?)";
                else
                    strSql += "?,";

                dict.Add(string.Format("p{0}", 2 + i), tagNameList[i]);
            }

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Same IN-list build against pAlarmDiscrete, matched on RefTagName.
        /// </summary>
        public int DeleteAlarmDiscrete(int nodeId, List<string> tagNameList)
        {
            if (tagNameList.Count == 0)
                return 0;

            int result = 0;

            string strSql = "DELETE FROM pAlarmDiscrete WHERE ProjNodeIdbw=? AND RefTagName IN (";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            for (int i = 0; i < tagNameList.Count; i++)
            {
                if (i == tagNameList.Count - 1)
                    strSql += "?)";
                else
                    strSql += "?,";
                dict.Add(string.Format("p{0}", 2 + i), tagNameList[i]);
            }

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Same IN-list build against pAlarmDiscrete2, matched on RefTagName.
        /// </summary>
        public int DeleteAlarmDiscrete2(int nodeId, List<string> tagNameList)
        {
            if (tagNameList.Count == 0)
                return 0;

            int result = 0;

            string strSql = "DELETE FROM pAlarmDiscrete2 WHERE ProjNodeIdbw=? AND RefTagName IN (";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            for (int i = 0; i < tagNameList.Count; i++)
            {
                if (i == tagNameList.Count - 1)
                    strSql += "?)";
                else
                    strSql += "?,";
                dict.Add(string.Format("p{0}", 2 + i), tagNameList[i]);
            }

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Same IN-list build, but pAlarmMDI is matched on its TagName column rather than
        /// RefTagName.
        /// </summary>
        public int DeleteAlarmMDI(int nodeId, List<string> tagNameList)
        {
            if (tagNameList.Count == 0)
                return 0;

            int result = 0;

            string strSql = "DELETE FROM pAlarmMDI WHERE ProjNodeIdbw=? AND TagName IN (";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);

            for (int i = 0; i < tagNameList.Count; i++)
            {
                if (i == tagNameList.Count - 1)
                    strSql += "?)";
                else
                    strSql += "?,";
                dict.Add(string.Format("p{0}", 2 + i), tagNameList[i]);
            }

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes every pBlockCfg row of a device on a node.
        /// </summary>
        public int DeleteBlockCfg(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM pBlockCfg WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes all of the device's entries from pTag, the table GetTagData and GetAllTagData
        /// read and InsertTag writes.
        /// </summary>
        public int DeleteTag(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM pTag WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Removes a single pTag entry by tag name, limited to the given node and device.
        /// </summary>
        public int DeleteTagByTagName(int nodeId, int deviceId, string tagName)
        {
            int result = 0;

            string strSql = "DELETE FROM pTag WHERE ProjNodeIdbw=? AND DeviceIdbw=? AND TagName=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);
            dict.Add("p3", tagName);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }


        #region -1.5.3 系统配置表操作

        /// <summary>
        /// Removes all pSystem settings of one node in one project; InsertSystem(List) can then
        /// write a new set.
        /// </summary>
        public int DeleteSystem(int projId, int nodeId)
        {
            int result = 0;

            string strSql = "DELETE FROM pSystem WHERE ProjIdbw=? AND ProjNodeIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", projId);
            dict.Add("p2", nodeId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;

        }

        #endregion

        /// <summary>
        /// Deletes every analog parameter template of a device type, whatever block type the rows
        /// carry.
        /// </summary>
        public int DeleteParaAnalog(string deviceType)
        {
            int result = 0;

            string strSql = "DELETE FROM pParaAnalog WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceType);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Deletes every discrete parameter template of a device type.
        /// </summary>
        public int DeleteParaDiscrete(string deviceType)
        {
            int result = 0;

            string strSql = "DELETE FROM pParaDiscrete WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceType);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Deletes every text parameter template of a device type.
        /// </summary>
        public int DeleteParaText(string deviceType)
        {
            int result = 0;

            string strSql = "DELETE FROM pParaText WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceType);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Deletes every block-type definition row of a device type, which is what
        /// GetBlockTypeNameList and the Para getters' subqueries read.
        /// </summary>
        public int DeleteBlockTypeCfg(string deviceType)
        {
            int result = 0;

            string strSql = "DELETE FROM pBlockTypeCfg WHERE DeviceType=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", deviceType);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;

        }

        /// <summary>
        /// Issues exactly the same statement as DeleteBlockCfg: all pBlockCfg rows of the device on
        /// the node, with no tag-name condition.
        /// </summary>
        public int DeleteBlockCfgByTagName(int nodeId, int deviceId)
        {
            int result = 0;

            string strSql = "DELETE FROM pBlockCfg WHERE ProjNodeIdbw=? AND DeviceIdbw=?";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", nodeId);
            dict.Add("p2", deviceId);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts a project row. The column list, the ? markers and the p-keys run in the same
        /// order, so adding a column means adding it to all three at the same position. ProjIdbw is
        /// not part of this insert.
        /// </summary>
        public int InsertProject(ProjectVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pProject(ProjName,ProjDesc,ProjPath,ProjIP,ProjPort,ProjTimeOut,AccessSecurityCode,ReservedText1,
                    ReservedText2,ReservedInt1,ReservedInt2) VALUES (?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjName);
            dict.Add("p2", vo.ProjDesc);
            dict.Add("p3", vo.ProjPath);
            dict.Add("p4", vo.ProjIP);
            dict.Add("p5", vo.ProjPort);
            dict.Add("p6", vo.ProjTimeOut);
            dict.Add("p7", vo.AccessSecurityCode);
            dict.Add("p8", vo.ReservedText1);
            dict.Add("p9", vo.ReservedText2);
            dict.Add("p10", vo.ReservedInt1);
            dict.Add("p11", vo.ReservedInt2);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts a node with vo.ProjIdbw written as given; nothing here checks that the project
        /// exists. Seventeen columns map to p1 through p17 in the order listed.
        /// </summary>
        public int InsertNode(NodeVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pNode(ProjIdbw,NodeName,NodeDesc,Address,PortNbr1,PortNbr2,NodeTimeOut,AccessSecurityCode,
                    ReservedText1,ReservedText2,ReservedInt1,ReservedInt2,expand,expandAcc,expandCalc,expandConst,IPList) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjIdbw);
            dict.Add("p2", vo.NodeName);
            dict.Add("p3", vo.NodeDesc);
            dict.Add("p4", vo.Address);
            dict.Add("p5", vo.PortNbr1);
            dict.Add("p6", vo.PortNbr2);
            dict.Add("p7", vo.NodeTimeOut);
            dict.Add("p8", vo.AccessSecurityCode);
            dict.Add("p9", vo.ReservedText1);
            dict.Add("p10", vo.ReservedText2);
            dict.Add("p11", vo.ReservedInt1);
            dict.Add("p12", vo.ReservedInt2);
            dict.Add("p13", vo.expand);
            dict.Add("p14", vo.expandAcc);
            dict.Add("p15", vo.expandCalc);
            dict.Add("p16", vo.expandConst);
            dict.Add("p17", vo.IPList);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts a port row for a node, with ProjIdbw and ProjNodeIdbw taken from vo as given.
        /// Column names are used as they stand in the table, RtsDalayBeforeOff included, and the
        /// keys p1 to p27 must follow this column list rather than the property order of ComportVo.
        /// </summary>
        public int InsertComport(ComportVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pComport(ProjIdbw,ProjNodeIdbw,InterfaceName,ComportNbr,Description,Available,BaudRate,
                    DataBit,StopBit,Parity,ScanTime,TimeOut,RetryCount,AutoRecoverTime,HandShakeRts,HandShakeDtr,RtsDelayAfterOn,
                    RtsDalayBeforeOff,OPCServer,OPCServerType,PortData1,PortData2,PortData3,PortData4,PortText1,PortText2,
                    expand) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjIdbw);
            dict.Add("p2", vo.ProjNodeIdbw);
            dict.Add("p3", vo.InterfaceName);
            dict.Add("p4", vo.ComportNbr);
            dict.Add("p5", vo.Description);
            dict.Add("p6", vo.Available);
            dict.Add("p7", vo.BaudRate);
            dict.Add("p8", vo.DataBit);
            dict.Add("p9", vo.StopBit);
            dict.Add("p10", vo.Parity);
            dict.Add("p11", vo.ScanTime);
            dict.Add("p12", vo.TimeOut);
            dict.Add("p13", vo.RetryCount);
            dict.Add("p14", vo.AutoRecoverTime);
            dict.Add("p15", vo.HandShakeRts);
            dict.Add("p16", vo.HandShakeDtr);
            dict.Add("p17", vo.RtsDelayAfterOn);
            dict.Add("p18", vo.RtsDalayBeforeOff);
            dict.Add("p19", vo.OPCServer);
            dict.Add("p20", vo.OPCServerType);
            dict.Add("p21", vo.PortData1);
            dict.Add("p22", vo.PortData2);
            dict.Add("p23", vo.PortData3);
            dict.Add("p24", vo.PortData4);
            dict.Add("p25", vo.PortText1);
            dict.Add("p26", vo.PortText2);
            dict.Add("p27", vo.Expand);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts a device under the port given by vo.ComportIdbw; ComportNbr is written alongside
        /// it as a separate copy of the port number. Keys p1 to p16 follow the column list.
        /// </summary>
        public int InsertDevice(DeviceVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pDevice(ProjIdbw,ProjNodeIdbw,ComportIdbw,DeviceName,ComportNbr,Description,UnitNumber,
                        DeviceType,SubType,DeviceData1,DeviceData2,DeviceData3,DeviceData4,DeviceText1,DeviceText2,expand) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjIdbw);
            dict.Add("p2", vo.ProjNodeIdbw);
            dict.Add("p3", vo.ComportIdbw);
            dict.Add("p4", vo.DeviceName);
            dict.Add("p5", vo.ComportNbr);
            dict.Add("p6", vo.Description);
            dict.Add("p7", vo.UnitNumber);
            dict.Add("p8", vo.DeviceType);
            dict.Add("p9", vo.SubType);
            dict.Add("p10", vo.DeviceData1);
            dict.Add("p11", vo.DeviceData2);
            dict.Add("p12", vo.DeviceData3);
            dict.Add("p13", vo.DeviceData4);
            dict.Add("p14", vo.DeviceText1);
            dict.Add("p15", vo.DeviceText2);
            dict.Add("p16", vo.Expand);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts the pDeviceA row for a device, keyed by vo.DeviceIdbw; GetDeviceAData finds it
        /// through that id, and a DeviceIdbw of 0 makes it read as missing there.
        /// </summary>
        public int InsertDeviceA(DeviceAVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pDeviceA(ProjNodeIdbw,ComportIdbw,DeviceIdbw,ComportNbr,UnitNumber,DeviceData1,DeviceData2,DeviceData3,DeviceData4,DeviceText1,DeviceText2,DeviceText3,DeviceText4,DeviceText5,DeviceText6,DeviceText7,DeviceText8) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjNodeIdbw);
            dict.Add("p2", vo.ComportIdbw);
            dict.Add("p3", vo.DeviceIdbw);
            dict.Add("p4", vo.ComportNbr);
            dict.Add("p5", vo.UnitNumber);
            dict.Add("p6", vo.DeviceData1);
            dict.Add("p7", vo.DeviceData2);
            dict.Add("p8", vo.DeviceData3);
            dict.Add("p9", vo.DeviceData4);
            dict.Add("p10", vo.DeviceText1);
            dict.Add("p11", vo.DeviceText2);
            dict.Add("p12", vo.DeviceText3);
            dict.Add("p13", vo.DeviceText4);
            dict.Add("p14", vo.DeviceText5);
            dict.Add("p15", vo.DeviceText6);
            dict.Add("p16", vo.DeviceText7);
            dict.Add("p17", vo.DeviceText8);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }


        // 自动修正Offset为空的问题
        public void FixBlockCfgTable()
        {
            // Sets Offset to 0 on every pBlockCfg row where it is NULL or an empty string, across
            // the whole table and with no parameters. InsertBlockCfg always writes 0, so rows it
            // creates already satisfy this.
            string strSql0 = "update pBlockCfg set Offset=0 where Offset is null or Offset = ''";
            _manager.ExecuteNonQuery(strSql0, null);
        }

        /// <summary>
        /// Inserts one block configuration row. Offset is always written as 0, whatever the value
        /// object carries.
        /// </summary>
        public int InsertBlockCfg(BlockCfgVo vo)
        {

            int result = 0;

            string strSql = @"INSERT INTO pBlockCfg(ProjNodeIdbw,TagName,BlockTypeName,DeviceIdbw,Offset) VALUES (?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjNodeIdbw);
            dict.Add("p2", vo.TagName);
            dict.Add("p3", vo.BlockTypeName);
            dict.Add("p4", vo.DeviceIdbw);
            dict.Add("p5", 0);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts each item as its own statement and adds up the counts ExecuteNonQuery returns;
        /// e.g. three items each reporting 1 give 3. An empty list runs nothing and returns 0.
        /// </summary>
        public int InsertBlockTypeCfg(List<BlockTypeCfgVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pBlockTypeCfg(DeviceType,BlockTypeName,ParaName,ParaTable,Address,Description) VALUES (?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                // One dictionary is reused for every row, so it is cleared first; without Clear
                // the second Add of "p1" would throw an ArgumentException for the duplicate key.
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockTypeName);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.ParaTable);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.Description);

                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Batch insert of analog parameter templates from ParaAnalogVo items, 28 columns bound as
        /// p1 to p28, one statement per item with the counts summed. The overload taking
        /// List&lt;AnalogVo&gt; uses the same statement, so a column change has to be made in both.
        /// </summary>
        public int InsertParaAnalog(string deviceType, List<ParaAnalogVo> list)
        {
            int result = 0;

            // [Length] and [Value] are bracketed so the database reads them as column names rather
            // than as SQL words.
            string strSql = @"INSERT INTO pParaAnalog (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,StartBit,[Length],ScalingType,ScalingFactor1,ScalingFactor2,SignalReverse,ReadOnly,[Value],SpanHigh,SpanLow,OutputHigh,OutputLow,EngUnit,IntDspFmt,FraDspFmt,ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.StartBit);
                dict.Add("p9", vo.Length);
                dict.Add("p10", vo.ScalingType);
                dict.Add("p11", vo.ScalingFactor1);
                dict.Add("p12", vo.ScalingFactor2);
                dict.Add("p13", vo.SignalReverse);
                dict.Add("p14", vo.ReadOnly);
                dict.Add("p15", vo.Value);
                dict.Add("p16", vo.SpanHigh);
                dict.Add("p17", vo.SpanLow);
                dict.Add("p18", vo.OutputHigh);
                dict.Add("p19", vo.OutputLow);
                dict.Add("p20", vo.EngUnit);
                dict.Add("p21", vo.IntDspFmt);
                dict.Add("p22", vo.FraDspFmt);
                dict.Add("p23", vo.ReservedInt1);
                dict.Add("p24", vo.ReservedInt2);
                dict.Add("p25", vo.ReservedText1);
                dict.Add("p26", vo.ReservedText2);
                dict.Add("p27", vo.ArrayItemNumber);
                dict.Add("p28", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Discrete counterpart with 26 columns, p1 to p26; State_0 to State_7 go in order as p13
        /// to p20. The overload taking List&lt;DiscreteVo&gt; repeats this statement.
        /// </summary>
        public int InsertParaDiscrete(string deviceType, List<ParaDiscreteVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pParaDiscrete (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,StartBit,[Length],ReadOnly,[Value],SignalReverse,State_0,State_1,State_2,State_3,State_4,State_5,State_6,State_7,ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.StartBit);
                dict.Add("p9", vo.Length);
                dict.Add("p10", vo.ReadOnly);
                dict.Add("p11", vo.Value);
                dict.Add("p12", vo.SignalReverse);
                dict.Add("p13", vo.State_0);
                dict.Add("p14", vo.State_1);
                dict.Add("p15", vo.State_2);
                dict.Add("p16", vo.State_3);
                dict.Add("p17", vo.State_4);
                dict.Add("p18", vo.State_5);
                dict.Add("p19", vo.State_6);
                dict.Add("p20", vo.State_7);
                dict.Add("p21", vo.ReservedInt1);
                dict.Add("p22", vo.ReservedInt2);
                dict.Add("p23", vo.ReservedText1);
                dict.Add("p24", vo.ReservedText2);
                dict.Add("p25", vo.ArrayItemNumber);
                dict.Add("p26", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Text counterpart with 16 columns; it has TextLen and no StartBit, [Length] or scaling
        /// columns. The overload taking List&lt;TextVo&gt; repeats this statement.
        /// </summary>
        public int InsertParaText(string deviceType, List<ParaTextVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pParaText (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,TextLen,ReadOnly,[Value],ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.TextLen);
                dict.Add("p9", vo.ReadOnly);
                dict.Add("p10", vo.Value);
                dict.Add("p11", vo.ReservedInt1);
                dict.Add("p12", vo.ReservedInt2);
                dict.Add("p13", vo.ReservedText1);
                dict.Add("p14", vo.ReservedText2);
                dict.Add("p15", vo.ArrayItemNumber);
                dict.Add("p16", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Same statement and key order as the ParaAnalogVo overload, filled from AnalogVo, the
        /// type GetParaAnalog returns, so rows read with that getter can be passed back in
        /// directly.
        /// </summary>
        public int InsertParaAnalog(string deviceType, List<AnalogVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pParaAnalog (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,StartBit,[Length],ScalingType,ScalingFactor1,ScalingFactor2,SignalReverse,ReadOnly,[Value],SpanHigh,SpanLow,OutputHigh,OutputLow,EngUnit,IntDspFmt,FraDspFmt,ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.StartBit);
                dict.Add("p9", vo.Length);
                dict.Add("p10", vo.ScalingType);
                dict.Add("p11", vo.ScalingFactor1);
                dict.Add("p12", vo.ScalingFactor2);
                dict.Add("p13", vo.SignalReverse);
                dict.Add("p14", vo.ReadOnly);

                dict.Add("p15", vo.Value);
                dict.Add("p16", vo.SpanHigh);
                dict.Add("p17", vo.SpanLow);
                dict.Add("p18", vo.OutputHigh);
                dict.Add("p19", vo.OutputLow);
                dict.Add("p20", vo.EngUnit);
                dict.Add("p21", vo.IntDspFmt);
                dict.Add("p22", vo.FraDspFmt);
                dict.Add("p23", vo.ReservedInt1);
                dict.Add("p24", vo.ReservedInt2);
                dict.Add("p25", vo.ReservedText1);
                dict.Add("p26", vo.ReservedText2);
                dict.Add("p27", vo.ArrayItemNumber);
                dict.Add("p28", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Same statement as the ParaDiscreteVo overload, filled from DiscreteVo, the type
        /// GetParaDiscrete returns.
        /// </summary>
        public int InsertParaDiscrete(string deviceType, List<DiscreteVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pParaDiscrete (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,StartBit,[Length],ReadOnly,[Value],SignalReverse,State_0,State_1,State_2,State_3,State_4,State_5,State_6,State_7,ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.StartBit);
                dict.Add("p9", vo.Length);
                dict.Add("p10", vo.ReadOnly);
                dict.Add("p11", vo.Value);
                dict.Add("p12", vo.SignalReverse);
                dict.Add("p13", vo.State_0);
                dict.Add("p14", vo.State_1);
                dict.Add("p15", vo.State_2);
                dict.Add("p16", vo.State_3);
                dict.Add("p17", vo.State_4);
                dict.Add("p18", vo.State_5);
                dict.Add("p19", vo.State_6);
                dict.Add("p20", vo.State_7);
                dict.Add("p21", vo.ReservedInt1);
                dict.Add("p22", vo.ReservedInt2);
                dict.Add("p23", vo.ReservedText1);
                dict.Add("p24", vo.ReservedText2);
                dict.Add("p25", vo.ArrayItemNumber);
                dict.Add("p26", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Same statement as the ParaTextVo overload, filled from TextVo, the type GetParaText
        /// returns.
        /// </summary>
        public int InsertParaText(string deviceType, List<TextVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pParaText (DeviceType,BlockType,ParaName,Description,Address,ScanType,ConversionCode,TextLen,ReadOnly,[Value],ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,OverView) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (var vo in list)
            {
                dict.Clear();
                dict.Add("p1", vo.DeviceType);
                dict.Add("p2", vo.BlockType);
                dict.Add("p3", vo.ParaName);
                dict.Add("p4", vo.Description);
                dict.Add("p5", vo.Address);
                dict.Add("p6", vo.ScanType);
                dict.Add("p7", vo.ConversionCode);
                dict.Add("p8", vo.TextLen);
                dict.Add("p9", vo.ReadOnly);
                dict.Add("p10", vo.Value);
                dict.Add("p11", vo.ReservedInt1);
                dict.Add("p12", vo.ReservedInt2);
                dict.Add("p13", vo.ReservedText1);
                dict.Add("p14", vo.ReservedText2);
                dict.Add("p15", vo.ArrayItemNumber);
                dict.Add("p16", vo.OverView);
                result += _manager.ExecuteNonQuery(strSql, dict);
            }

            return result;
        }

        /// <summary>
        /// Inserts one analog tag into tAnalog only; pTag entries are written separately by
        /// InsertTag. The keys run p1 to p44 following the 44 listed columns, and [Length] and
        /// [Value] are bracketed as in the parameter inserts.
        /// </summary>
        public int InsertTAnalog(TAnalogVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO tAnalog(ProjNodeIdbw,TagName,Description,ScanType,ParaName,DeviceIdbw,Address,ConversionCode,
                    StartBit,[Length],SignalReverse,ScalingType,ScalingFactor1,ScalingFactor2,Datalog,DataLogDB,ChangeLog,
                    ReadOnly,KeepPrevVal,[Value],SecurityArea,SecurityLevel,SpanHigh,SpanLow,OutputHigh,OutputLow,EngUnit,
                    IntDspFmt,FraDspFmt,ReservedInt1,ReservedInt2,ReservedText1,ReservedText2,ArrayItemNumber,UserDefinedInt1,
                    UserDefinedInt2,UserDefinedInt3,UserDefinedInt4,UserDefinedInt5,UserDefinedText1,UserDefinedText2,UserDefinedText3,
                    UserDefinedText4,UserDefinedText5) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjNodeIdbw);
            dict.Add("p2", vo.TagName);
            dict.Add("p3", vo.Description);
            dict.Add("p4", vo.ScanType);
            dict.Add("p5", vo.ParaName);
            dict.Add("p6", vo.DeviceIdbw);
            dict.Add("p7", vo.Address);
            dict.Add("p8", vo.ConversionCode);
            dict.Add("p9", vo.StartBit);
            dict.Add("p10", vo.Length);
            dict.Add("p11", vo.SignalReverse);
            dict.Add("p12", vo.ScalingType);
            dict.Add("p13", vo.ScalingFactor1);
            dict.Add("p14", vo.ScalingFactor2);
            dict.Add("p15", vo.Datalog);
            dict.Add("p16", vo.DataLogDB);
            dict.Add("p17", vo.ChangeLog);
            dict.Add("p18", vo.ReadOnly);
            dict.Add("p19", vo.KeepPrevVal);
            dict.Add("p20", vo.Value);
            dict.Add("p21", vo.SecurityArea);
            dict.Add("p22", vo.SecurityLevel);
            dict.Add("p23", vo.SpanHigh);
            dict.Add("p24", vo.SpanLow);
            dict.Add("p25", vo.OutputHigh);
            dict.Add("p26", vo.OutputLow);
            dict.Add("p27", vo.EngUnit);
            dict.Add("p28", vo.IntDspFmt);
            dict.Add("p29", vo.FraDspFmt);
            dict.Add("p30", vo.ReservedInt1);
            dict.Add("p31", vo.ReservedInt2);
            dict.Add("p32", vo.ReservedText1);
            dict.Add("p33", vo.ReservedText2);
            dict.Add("p34", vo.ArrayItemNumber);
            dict.Add("p35", vo.UserDefinedInt1);
            dict.Add("p36", vo.UserDefinedInt2);
            dict.Add("p37", vo.UserDefinedInt3);
            dict.Add("p38", vo.UserDefinedInt4);
            dict.Add("p39", vo.UserDefinedInt5);
            dict.Add("p40", vo.UserDefinedText1);
            dict.Add("p41", vo.UserDefinedText2);
            dict.Add("p42", vo.UserDefinedText3);
            dict.Add("p43", vo.UserDefinedText4);
            dict.Add("p44", vo.UserDefinedText5);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts one discrete tag into tDiscrete: 42 columns bound as p1 to p42, with State_0 to
        /// State_7 as p20 to p27 and no scaling or span columns.
        /// </summary>
        public int InsertTDiscrete(TDiscreteVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO tDiscrete(ProjNodeIdbw,TagName,Description,ScanType,ParaName,DeviceIdbw,Address,ConversionCode,
                StartBit,[Length],SignalReverse,Datalog,DataLogDB,ChangeLog,ReadOnly,KeepPrevVal,[Value],SecurityArea,
                SecurityLevel,State_0,State_1,State_2,State_3,State_4,State_5,State_6,State_7,ReservedInt1,ReservedInt2,
                ReservedText1,ReservedText2,ArrayItemNumber,UserDefinedInt1,UserDefinedInt2,UserDefinedInt3,UserDefinedInt4,
                UserDefinedInt5,UserDefinedText1,UserDefinedText2,UserDefinedText3,UserDefinedText4,UserDefinedText5) 
                VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";


            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjNodeIdbw);
            dict.Add("p2", vo.TagName);
            dict.Add("p3", vo.Description);
            dict.Add("p4", vo.ScanType);
            dict.Add("p5", vo.ParaName);
            dict.Add("p6", vo.DeviceIdbw);
            dict.Add("p7", vo.Address);
            dict.Add("p8", vo.ConversionCode);
            dict.Add("p9", vo.StartBit);
            dict.Add("p10", vo.Length);
            dict.Add("p11", vo.SignalReverse);
            dict.Add("p12", vo.Datalog);
            dict.Add("p13", vo.DataLogDB);
            dict.Add("p14", vo.ChangeLog);
            dict.Add("p15", vo.ReadOnly);
            dict.Add("p16", vo.KeepPrevVal);
            dict.Add("p17", vo.Value);
            dict.Add("p18", vo.SecurityArea);
            dict.Add("p19", vo.SecurityLevel);
            dict.Add("p20", vo.State_0);
            dict.Add("p21", vo.State_1);
            dict.Add("p22", vo.State_2);
            dict.Add("p23", vo.State_3);
            dict.Add("p24", vo.State_4);
            dict.Add("p25", vo.State_5);
            dict.Add("p26", vo.State_6);
            dict.Add("p27", vo.State_7);
            dict.Add("p28", vo.ReservedInt1);
            dict.Add("p29", vo.ReservedInt2);
            dict.Add("p30", vo.ReservedText1);
            dict.Add("p31", vo.ReservedText2);
            dict.Add("p32", vo.ArrayItemNumber);
            dict.Add("p33", vo.UserDefinedInt1);
            dict.Add("p34", vo.UserDefinedInt2);
            dict.Add("p35", vo.UserDefinedInt3);
            dict.Add("p36", vo.UserDefinedInt4);
            dict.Add("p37", vo.UserDefinedInt5);
            dict.Add("p38", vo.UserDefinedText1);
            dict.Add("p39", vo.UserDefinedText2);
            dict.Add("p40", vo.UserDefinedText3);
            dict.Add("p41", vo.UserDefinedText4);
            dict.Add("p42", vo.UserDefinedText5);


            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts one text tag into tText: 30 columns bound as p1 to p30, with TextLen in place of
        /// the bit, scaling and Datalog columns.
        /// </summary>
        public int InsertTText(TTextVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO tText(ProjNodeIdbw,TagName,Description,ScanType,ParaName,DeviceIdbw,Address,ConversionCode,
                    TextLen,ChangeLog,ReadOnly,KeepPrevVal,[Value],SecurityArea,SecurityLevel,ReservedInt1,ReservedInt2,ReservedText1,
                    ReservedText2,ArrayItemNumber,UserDefinedInt1,UserDefinedInt2,UserDefinedInt3,UserDefinedInt4,UserDefinedInt5,
                    UserDefinedText1,UserDefinedText2,UserDefinedText3,UserDefinedText4,UserDefinedText5) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjNodeIdbw);
            dict.Add("p2", vo.TagName);
            dict.Add("p3", vo.Description);
            dict.Add("p4", vo.ScanType);
            dict.Add("p5", vo.ParaName);
            dict.Add("p6", vo.DeviceIdbw);
            dict.Add("p7", vo.Address);
            dict.Add("p8", vo.ConversionCode);
            dict.Add("p9", vo.TextLen);
            dict.Add("p10", vo.ChangeLog);
            dict.Add("p11", vo.ReadOnly);
            dict.Add("p12", vo.KeepPrevVal);
            dict.Add("p13", vo.Value);
            dict.Add("p14", vo.SecurityArea);
            dict.Add("p15", vo.SecurityLevel);
            dict.Add("p16", vo.ReservedInt1);
            dict.Add("p17", vo.ReservedInt2);
            dict.Add("p18", vo.ReservedText1);
            dict.Add("p19", vo.ReservedText2);
            dict.Add("p20", vo.ArrayItemNumber);
            dict.Add("p21", vo.UserDefinedInt1);
            dict.Add("p22", vo.UserDefinedInt2);
            dict.Add("p23", vo.UserDefinedInt3);
            dict.Add("p24", vo.UserDefinedInt4);
            dict.Add("p25", vo.UserDefinedInt5);
            dict.Add("p26", vo.UserDefinedText1);
            dict.Add("p27", vo.UserDefinedText2);
            dict.Add("p28", vo.UserDefinedText3);
            dict.Add("p29", vo.UserDefinedText4);
            dict.Add("p30", vo.UserDefinedText5);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Reads the pTag entries of node NodeName in project ProjName through nested subqueries,
        /// each capped with LIMIT 1, so only the first matching project and node are used. NodeName
        /// is p1 and ProjName p2 because the node condition comes first in the text. The type
        /// filter is added only when TagType is non-null, so an empty string still filters on
        /// TagType=''. Returns the list directly, possibly empty.
        /// </summary>
        public List<TagVo> GetAllTagData(string ProjName, string NodeName, string TagType = null)
        {
            string strSql = "SELECT * FROM pTag WHERE ProjNodeIdbw in (SELECT ProjNodeIdbw FROM pNode WHERE NodeName=? AND ProjIdbw in (SELECT ProjIdbw from pProject WHERE ProjName=? LIMIT 1) LIMIT 1)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", NodeName);
            dict.Add("p2", ProjName);
            
            // p3 can be added before the statement is swapped because only the key order has to
            // match the markers of the statement that finally runs.
            if (TagType != null)
            {
                dict.Add("p3", TagType);
                strSql = "SELECT * FROM pTag WHERE ProjNodeIdbw in (SELECT ProjNodeIdbw FROM pNode WHERE NodeName=? AND ProjIdbw in (SELECT ProjIdbw from pProject WHERE ProjName=? LIMIT 1) LIMIT 1) AND TagType=?";
            }

            return _manager.ExecuteQueryMultiResult(strSql, dict).ToValueObjectList<TagVo>();
        }
        /// <summary>
        /// Adds the pTag entry that ties a tag name and type to its project, node, port and device
        /// ids; GetTagData finds it by project id and name, and DeleteTag or DeleteTagByTagName
        /// remove it.
        /// </summary>
        public int InsertTag(TagVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pTag(ProjIdbw,ProjNodeIdbw,ComportIdbw,DeviceIdbw,TagName,TagType) VALUES (?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjIdbw);
            dict.Add("p2", vo.ProjNodeIdbw);
            dict.Add("p3", vo.ComportIdbw);
            dict.Add("p4", vo.DeviceIdbw);
            dict.Add("p5", vo.TagName);
            dict.Add("p6", vo.TagType);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Inserts one settings row. Every column name is bracketed, which covers names such as Key
        /// and Value that could otherwise clash with SQL words.
        /// </summary>
        public int InsertSystem(SystemVo vo)
        {
            int result = 0;

            string strSql = @"INSERT INTO pSystem([ProjIdbw],[ProjNodeIdbw],[Section],[Key],[Value],[Enable],[TakeProjDefault]) VALUES (?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("p1", vo.ProjIdbw);
            dict.Add("p2", vo.ProjNodeIdbw);
            dict.Add("p3", vo.Section);
            dict.Add("p4", vo.Key);
            dict.Add("p5", vo.Value);
            dict.Add("p6", vo.Enable);
            dict.Add("p7", vo.TakeProjDefault);

            result = _manager.ExecuteNonQuery(strSql, dict);

            return result;
        }

        /// <summary>
        /// Batch form of InsertSystem: one INSERT per item on a reused, cleared dictionary,
        /// returning the summed counts; an empty list returns 0 without a query.
        /// </summary>
        public int InsertSystem(List<SystemVo> list)
        {
            int result = 0;

            string strSql = @"INSERT INTO pSystem([ProjIdbw],[ProjNodeIdbw],[Section],[Key],[Value],[Enable],[TakeProjDefault]) VALUES (?,?,?,?,?,?,?)";

            Dictionary<string, object> dict = new Dictionary<string, object>();

            foreach (SystemVo vo in list)
            {
                dict.Clear();

                dict.Add("p1", vo.ProjIdbw);
                dict.Add("p2", vo.ProjNodeIdbw);
                dict.Add("p3", vo.Section);
                dict.Add("p4", vo.Key);
                dict.Add("p5", vo.Value);
                dict.Add("p6", vo.Enable);
                dict.Add("p7", vo.TakeProjDefault);

                result += _manager.ExecuteNonQuery(strSql, dict);
            }
            return result;
        }

    }
}
