/*
 * Tests BwCfgDao over OdbcSqlManager against the database provided by the ScadaNode collection.
 * Each test works under its own project name with a random suffix, so rows from other tests and
 * earlier runs do not collide; Dispose only closes the DAO and removes no rows. AddNode and
 * AddDevice chain inserts with read-backs, because inserts return a row count rather than the
 * generated id. The chain goes from project name to project id, from project id and node name to
 * node id, from node id and port number to comport id, and from comport id and device name to
 * device id. The checks cover insert counts, false results on lookups that find nothing,
 * transactions, and whether the manager recovers after failing queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DatabaseManager;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The collection shares the ScadaNode fixture with DeviceSettingTests; xUnit does not run
    /// tests of one collection in parallel.
    /// </summary>
    [Collection(ScadaNode.Collection)]
    public class DatabaseTests : IDisposable
    {
        readonly OdbcSqlManager manager;
        readonly BwCfgDao dao;
        /// <summary>
        /// A "P" followed by 8 hex characters of a new GUID.
        /// </summary>
        readonly string proj = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public DatabaseTests()
        {
            // Fails early if the node folder is missing, before its connection string is used.
            Assert.NotNull(ScadaNode.Folder);
            manager = new OdbcSqlManager(ScadaNode.ConnectionString);
            dao = new BwCfgDao(manager);
            // Open has to come before any query; Dispose closes the DAO again.
            dao.Open();
        }

        public void Dispose()
        {
            dao.Close();
        }

        NodeVo AddNode(string projName, string nodeName)
        {
            var p = new ProjectVo();
            // The project is inserted only when its name is not found, so repeated AddNode calls
            // under one project reuse it.
            if (!dao.GetProjectData(projName, ref p))
            {
                dao.InsertProject(new ProjectVo { ProjName = projName, ProjDesc = "", ProjPort = 80 });
                dao.GetProjectData(projName, ref p);
            }
            dao.InsertNode(new NodeVo { ProjIdbw = p.ProjIdbw, NodeName = nodeName, PortNbr2 = 14592, expand = true });
            var n = new NodeVo();
            // The node's generated id is learned by reading it back by project id and name.
            dao.GetNodeData(p.ProjIdbw, nodeName, ref n);
            return n;
        }

        DeviceVo AddDevice(NodeVo node, int comportNbr, string name)
        {
            dao.InsertComport(new ComportVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, InterfaceName = "TCPIP", ComportNbr = comportNbr });
            var c = new ComportVo();
            dao.GetComportData(node.ProjNodeIdbw, comportNbr, ref c);
            // The device is linked to both the node and the comport ids; the MelraTix type is what
            // the type-filtered lookup below selects.
            dao.InsertDevice(new DeviceVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, ComportIdbw = c.ComportIdbw, ComportNbr = comportNbr, DeviceName = name, DeviceType = "MelraTix" });
            var d = new DeviceVo();
            dao.GetDeviceData(c.ComportIdbw, name, ref d);
            return d;
        }

        [Fact]
        public void ProjectAndNodeAreStoredAndFoundByName()
        {
            var p = new ProjectVo();
            Assert.False(dao.GetProjectData(proj, ref p));
            // 1 is the number of rows inserted.
            Assert.Equal(1, dao.InsertProject(new ProjectVo { ProjName = proj, ProjDesc = "line 1", ProjPort = 80 }));
            Assert.True(dao.GetProjectData(proj, ref p));
            Assert.True(p.ProjIdbw > 0);
            Assert.Equal("line 1", p.ProjDesc);

            Assert.Equal(1, dao.InsertNode(new NodeVo { ProjIdbw = p.ProjIdbw, NodeName = "N1", PortNbr2 = 14592, expand = true }));
            var n = new NodeVo();
            Assert.True(dao.GetNodeData(p.ProjIdbw, "N1", ref n));
            Assert.True(n.ProjNodeIdbw > 0);
            Assert.True(n.expand);
            // The lookup needs both the project id and the name, so an id that is 1000 higher
            // finds nothing.
            Assert.False(dao.GetNodeData(p.ProjIdbw + 1000, "N1", ref n));
        }

        [Fact]
        public void ComportsAndDevicesOfANode()
        {
            var node = AddNode(proj, "N1");
            var d1 = AddDevice(node, 1, "M1");
            var d2 = AddDevice(node, 3, "M2");
            var n2 = AddNode(proj, "N2");
            // Only this node's port numbers are returned, in ascending order; N2 has none yet.
            Assert.Equal(new List<int> { 1, 3 }, dao.GetUsedComportNumList(node.ProjNodeIdbw));

            Assert.True(d1.DeviceIdbw > 0);
            Assert.NotEqual(d1.DeviceIdbw, d2.DeviceIdbw);
            Assert.Equal("MelraTix", d1.DeviceType);
            // Expand was not set on insert, yet it reads back true.
            Assert.True(d1.Expand);

            var list = new List<DeviceVo>();
            Assert.True(dao.GetDeviceDataListByName(proj, "N1", ref list));
            Assert.Equal(new[] { "M1", "M2" }, list.Select(d => d.DeviceName).OrderBy(x => x));
            // N2 exists but has no devices, which gives false.
            Assert.False(dao.GetDeviceDataListByName(proj, "N2", ref list));

            // Delete takes both node and device ids and reports one row removed.
            Assert.Equal(1, dao.DeleteDevice(node.ProjNodeIdbw, d1.DeviceIdbw));
            var gone = new DeviceVo();
            Assert.False(dao.GetDeviceDataById(d1.DeviceIdbw, ref gone));
            Assert.True(dao.GetDeviceDataListByName(proj, "N1", ref list));
            Assert.Equal("M2", Assert.Single(list).DeviceName);

            // only devices on a TCPIP port of their own node count, not one on a serial port whose number a TCPIP port of another node has
            dao.InsertComport(new ComportVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, InterfaceName = "COM", ComportNbr = 5 });
            var serial = new ComportVo();
            dao.GetComportData(node.ProjNodeIdbw, 5, ref serial);
            dao.InsertDevice(new DeviceVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, ComportIdbw = serial.ComportIdbw, ComportNbr = 5, DeviceName = "M3", DeviceType = "MelraTix" });
            AddDevice(n2, 5, "X5");
            // With a device type given, only M2 qualifies: M3 sits on a COM port of N1, and X5
            // sits on TCPIP port 5 of N2.
            Assert.True(dao.GetDeviceDataListByName(proj, "N1", "MelraTix", ref list));
            Assert.Equal("M2", Assert.Single(list).DeviceName);
        }

        [Fact]
        public void BlocksAndTagsOfTheNamedNodeOnly()
        {
            var node = AddNode(proj, "N1");
            var dev = AddDevice(node, 1, "M1");
            var other = AddNode(proj, "N2");
            dao.InsertBlockCfg(new BlockCfgVo { ProjNodeIdbw = node.ProjNodeIdbw, TagName = "M1", BlockTypeName = "MIT", DeviceIdbw = dev.DeviceIdbw });
            dao.InsertTag(new TagVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, DeviceIdbw = dev.DeviceIdbw, TagName = "M1", TagType = "b" });
            dao.InsertTag(new TagVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = node.ProjNodeIdbw, DeviceIdbw = dev.DeviceIdbw, TagName = "M1:MIT_SpinLoad", TagType = "a" });
            // X1 belongs to the other node of the same project.
            dao.InsertTag(new TagVo { ProjIdbw = node.ProjIdbw, ProjNodeIdbw = other.ProjNodeIdbw, TagName = "X1", TagType = "b" });

            var blocks = new List<BlockCfgVo>();
            Assert.True(dao.GetBlockCfgData(node.ProjNodeIdbw, dev.DeviceIdbw, ref blocks));
            Assert.Equal("MIT", Assert.Single(blocks).BlockTypeName);

            // Filtered by node N1 and tag type "b", only M1 matches; X1 is excluded by its node.
            var tag = Assert.Single(dao.GetAllTagData(proj, "N1", "b"));
            Assert.Equal("M1", tag.TagName);
            Assert.Equal(dev.DeviceIdbw, tag.DeviceIdbw);
            // Without a type filter, both of N1's tags are returned.
            Assert.Equal(2, dao.GetAllTagData(proj, "N1").Count);
            // An unknown node name gives an empty list rather than an exception.
            Assert.Empty(dao.GetAllTagData(proj, "N3", "b"));

            Assert.Equal(1, dao.DeleteTagByTagName(node.ProjNodeIdbw, dev.DeviceIdbw, "M1"));
            Assert.Empty(dao.GetAllTagData(proj, "N1", "b"));
        }

        [Fact]
        public void TemplateParametersOfABlockBecomeTags()
        {
            var node = AddNode(proj, "N1");
            var dev = AddDevice(node, 1, "M1");

            var paras = new List<AnalogVo>();
            // The database's template for block MIT of device type MelraTix holds exactly one
            // analog parameter.
            Assert.True(dao.GetParaAnalog("MelraTix", "MIT", ref paras));
            var para = Assert.Single(paras);
            Assert.Equal("MIT_SpinLoad", para.ParaName);
            Assert.Equal(4, dao.GetBlockTypeNameList("MelraTix").Count);
            // Another device type has no such block, which gives false.
            Assert.False(dao.GetParaAnalog("LNC", "MIT", ref paras));

            // The tag name is the device name, a colon, then the template parameter name; ParaName
            // holds the block type, which is the key the delete at the end uses.
            var vo = new TAnalogVo { ProjNodeIdbw = node.ProjNodeIdbw, TagName = "M1:" + para.ParaName, ParaName = "MIT", DeviceIdbw = dev.DeviceIdbw, Address = para.Address, ReadOnly = para.ReadOnly, ScalingFactor1 = para.ScalingFactor1, SpanHigh = 250.5 };
            Assert.Equal(1, dao.InsertTAnalog(vo));
            var tags = new List<TAnalogVo>();
            Assert.True(dao.GetTAnalogTagDataByDeviceId(dev.DeviceIdbw, ref tags));
            var got = Assert.Single(tags);
            Assert.Equal("M1:MIT_SpinLoad", got.TagName);
            // ReadOnly comes from the template and reads back true.
            Assert.True(got.ReadOnly);
            Assert.Equal(250.5, got.SpanHigh);
            Assert.Equal(1, dao.DeleteTAnalogByParaName(node.ProjNodeIdbw, dev.DeviceIdbw, "MIT"));
        }

        [Fact]
        public void RollbackLeavesNothingAndCommitKeeps()
        {
            var p = new ProjectVo();
            // Inside the transaction the uncommitted insert is already visible to the same DAO.
            dao.BeginTransaction();
            dao.InsertProject(new ProjectVo { ProjName = proj });
            Assert.True(dao.GetProjectData(proj, ref p));
            dao.Rollback();
            Assert.False(dao.GetProjectData(proj, ref p));

            dao.BeginTransaction();
            dao.InsertProject(new ProjectVo { ProjName = proj });
            dao.Commit();
            // A second manager, with a connection of its own, sees the committed project.
            using (var second = new OdbcSqlManager(ScadaNode.ConnectionString))
            {
                var other = new BwCfgDao(second);
                other.Open();
                Assert.True(other.GetProjectData(proj, ref p));
            }
        }

        [Fact]
        public void FailedQueryRaisesAndTheManagerStillWorks()
        {
            AddNode(proj, "N1");
            var p = new ProjectVo();

            // Both tables have ProjIdbw: reading the row fails after the reader is open.
            Assert.Throws<ArgumentException>(() => manager.ExecuteQueryMultiResult("SELECT * FROM pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw"));
            // The manager answers the next query normally after the failure.
            Assert.True(dao.GetProjectData(proj, ref p));
            Assert.Throws<ArgumentException>(() => manager.ExecuteQuerySingleResult("SELECT * FROM pProject INNER JOIN pNode ON pProject.ProjIdbw = pNode.ProjIdbw"));
            Assert.True(dao.GetProjectData(proj, ref p));

            // A missing table raises some exception, and the manager keeps working afterward.
            Assert.ThrowsAny<Exception>(() => manager.ExecuteQueryMultiResult("SELECT * FROM pNoSuchTable"));
            Assert.True(dao.GetProjectData(proj, ref p));

            dao.Close();
            // Once closed, the DAO throws on queries until Open is called again.
            Assert.ThrowsAny<Exception>(() => dao.GetProjectData(proj, ref p));
            dao.Open();
            Assert.True(dao.GetProjectData(proj, ref p));
        }
    }
}
