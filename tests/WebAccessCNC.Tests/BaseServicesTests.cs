using System;
using System.Collections.Generic;
using System.Linq;
using DatabaseManager;
using WebAccessCNC.Services;
using Xunit;

namespace WebAccessCNC.Tests
{
    /// <summary>
    /// The configuration database rules every import rests on (BaseServices), against the SCADA node stand-in.
    /// </summary>
    [Collection(ScadaNode.Collection)]
    public class BaseServicesTests : IDisposable
    {
        // Reaches the protected steps the brand services call, on the default constructor's own database.
        class Steps : BaseServices
        {
            public BwCfgDao Dao { get { return bwCfgDao; } }
            public int Project(string name) { return openOrCreateProject("host", name, ""); }
            public int Node(int projId, string name) { return openOrCreateNode("host", projId, name, ""); }
            public int FreeComport(int nodeId) { return getValidCompotNum(nodeId); }
            /// <summary>
            /// Only the comport id varies; the other three arguments of getUnitNumber are fixed at
            /// 0.
            /// </summary>
            public int FreeUnit(int comportId) { return getUnitNumber(0, 0, comportId, 0); }
            public void DeleteOrigin(int projId, int nodeId, string type, params string[] keep) { deleteOriginDeviceData(projId, nodeId, type, keep.ToList()); }
        }

        readonly Steps steps;
        /// <summary>
        /// "S" plus 8 hex digits of a new Guid, renewed for each test instance, keeps project names
        /// apart across tests and runs.
        /// </summary>
        readonly string proj = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public BaseServicesTests()
        {
            Assert.NotNull(ScadaNode.Folder);
            steps = new Steps();
            steps.Dao.Open();
        }

        public void Dispose()
        {
            steps.Dispose();
        }

        ComportVo AddComport(int projId, int nodeId, int nbr)
        {
            // The comport is read back by node and number to get the ComportIdbw the database
            // assigned, which devices need.
            steps.Dao.InsertComport(new ComportVo { ProjIdbw = projId, ProjNodeIdbw = nodeId, InterfaceName = "TCPIP", ComportNbr = nbr });
            var c = new ComportVo();
            steps.Dao.GetComportData(nodeId, nbr, ref c);
            return c;
        }

        void AddDevice(ComportVo c, string name, string type, int unit)
        {
            steps.Dao.InsertDevice(new DeviceVo { ProjIdbw = c.ProjIdbw, ProjNodeIdbw = c.ProjNodeIdbw, ComportIdbw = c.ComportIdbw, ComportNbr = c.ComportNbr, DeviceName = name, DeviceType = type, UnitNumber = unit });
        }

        [Fact]
        public void ProjectAndNodeAreCreatedOnceAndFoundAgain()
        {
            int projId = steps.Project(proj);
            Assert.True(projId > 0);
            Assert.Equal(projId, steps.Project(proj));

            int nodeId = steps.Node(projId, "N1");
            Assert.True(nodeId > 0);
            Assert.Equal(nodeId, steps.Node(projId, "N1"));
            Assert.NotEqual(nodeId, steps.Node(projId, "N2"));
        }

        [Fact]
        public void ComportAndUnitNumbersTakeTheSmallestFree()
        {
            int projId = steps.Project(proj);
            int nodeId = steps.Node(projId, "N1");
            Assert.Equal(1, steps.FreeComport(nodeId));

            ComportVo c1 = AddComport(projId, nodeId, 1);
            AddComport(projId, nodeId, 3);
            // Numbers 1 and 3 are used, so the smallest free one is 2.
            Assert.Equal(2, steps.FreeComport(nodeId));

            Assert.Equal(1, steps.FreeUnit(c1.ComportIdbw));
            AddDevice(c1, "D1", "KND", 1);
            AddDevice(c1, "D2", "KND", 2);
            AddDevice(c1, "D4", "KND", 4);
            // Units 1, 2 and 4 are used on comport 1, so the smallest free one is 3.
            Assert.Equal(3, steps.FreeUnit(c1.ComportIdbw));
        }

        [Fact]
        public void DeleteOriginRemovesOnlyThatTypeOutsideTheKeepList()
        {
            int projId = steps.Project(proj);
            int nodeId = steps.Node(projId, "N1");
            ComportVo shared = AddComport(projId, nodeId, 1);
            ComportVo alone = AddComport(projId, nodeId, 2);
            AddDevice(shared, "KEEP", "KND", 1);
            AddDevice(shared, "OTHER", "MelraTix", 2);
            AddDevice(alone, "GONE", "KND", 1);

            // KEEP is spared by the keep list and OTHER by its type, while GONE is deleted; the
            // used comports are then expected to be only 1, so comport 2, left without devices,
            // goes too.
            steps.DeleteOrigin(projId, nodeId, "KND", "KEEP");

            var left = new List<DeviceVo>();
            steps.Dao.GetDeviceDataList(projId, nodeId, "", ref left);
            Assert.Equal(new[] { "KEEP", "OTHER" }, left.Select(d => d.DeviceName).OrderBy(n => n));
            Assert.Equal(new List<int> { 1 }, steps.Dao.GetUsedComportNumList(nodeId));
        }

        [Fact]
        public void ErrorCodeMessagesComeFromTheEmbeddedResource()
        {
            Assert.Equal("Error code 5", ErrorCodeUtil.GetMessage(5));
            // A negative code is expected to follow the same message format as a positive one.
            Assert.Equal("Error code -2", ErrorCodeUtil.GetMessage(-2));
        }
    }
}
