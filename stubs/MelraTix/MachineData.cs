// Stands in for the MelraTix CNC runtime (MelraTix.exe): the rest of one machine's APIs, the tables it keeps in memory:
// tool offsets, work coordinates, macros, tool data, pockets, presets, the Siemens tool table, maintenance items,
// managed tools and PLC words. Rows without a model class (offsets, work data, tools, pockets, presets) go out as C1..Cn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WebAccessCNC.Models;

namespace MelraTix
{
    public partial class Machine
    {
        #region Offsets, work coordinates, macros

        public void OffsetTitle(OffsetTitleXmlOutput output)
        {
            foreach (string t in new[] { "Geom(H)", "Wear(H)", "Geom(D)", "Wear(D)" })
                output.TitleList.Add(new OffsetTitleXmlOutput.ToolOffsetTitle { Title = t });
        }

        public IEnumerable<XElement> OffsetAll() { return Rows("Offset", offsets.Select(r => r.Cast<object>())); }

        public void SetOffsetSingle(SetOffsetSingleXmlInput input, XElement request)
        {
            List<string> values = Values(request, "Offset");
            if (input.Para.OfNumber < 1 || input.Para.OfNumber > offsets.Count) throw NotFound();
            if (values.Count != offsets[0].Length) throw new ApiException(ErrCodes.BadPara);
            offsets[input.Para.OfNumber - 1] = values.Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        public void WorkCoordTitle(WorkCoordTitleXmlOutput output)
        {
            foreach (string a in axes) output.TitleList.Add(new WorkCoordTitleXmlOutput.WorkCoordTitle { Title = a });
        }

        public IEnumerable<XElement> WorkCoordAll()
        {
            return workCoords.Select(w => new XElement("WorkData", new XElement("CoordName", w.Key), w.Value.Select((v, i) => new XElement("Axis" + (i + 1), v))));
        }

        public void SetWorkCoordSingle(XElement request)
        {
            string name = (string)request.Descendants("CoordName").FirstOrDefault();
            int i = workCoords.FindIndex(w => w.Key == name);
            if (i < 0) throw NotFound();
            List<string> values = Values(request, "WorkData");
            if (values.Count != axes.Length) throw new ApiException(ErrCodes.BadPara);
            workCoords[i] = new KeyValuePair<string, double[]>(name, values.Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        public void MacroAll(MacroAllXmlOutput output)
        {
            foreach (KeyValuePair<int, double> m in macros)
                output.MacroList.Add(new MacroAllXmlOutput.Macro { MacroNumber = m.Key, MacroData = m.Value });
        }

        public void SetMacroSingle(SetMacroSingleXmlInput input)
        {
            if (!macros.ContainsKey(input.Para.Macro.MacroNumber)) throw NotFound();
            macros[input.Para.Macro.MacroNumber] = input.Para.Macro.MacroData;
        }

        #endregion

        #region Tools, pockets, presets, Siemens tool table

        public void ToolTitle(ToolTitleXmlOutput output)
        {
            foreach (string t in new[] { "Tool No.", "Name", "Length", "Radius" }) output.TitleList.Add(new ToolTitleXmlOutput.ToolTitle { Title = t });
        }

        public IEnumerable<XElement> ToolData() { return Rows("ToolData", tools); }

        public void SetToolData(XElement request) { ReplaceRow(tools, Values(request, "ToolData")); }

        public void PocketTitle(PocketTitleXmlOutput output)
        {
            foreach (string t in new[] { "Pocket", "Tool No.", "Type" }) output.TitleList.Add(new PocketTitleXmlOutput.PocketTitle { Title = t });
        }

        public IEnumerable<XElement> PocketData() { return Rows("PocketData", pockets); }

        public void SetPocketData(XElement request) { ReplaceRow(pockets, Values(request, "Pocket")); }

        List<string[]> Preset(string name)
        {
            if (name == null || !presets.TryGetValue(name, out List<string[]> rows)) throw NotFound();
            return rows;
        }

        public void PresetTitle(PresetTitleXmlInput input, PresetTitleXmlOutput output)
        {
            Preset(input.Para.PresetName);
            output.PresetTitle.AddRange(new[] { "No.", "Length", "Radius" });
        }

        public IEnumerable<XElement> PresetData(PresetDataXmlInput input) { return Rows("PresetData", Preset(input.Para.PresetName)); }

        public void SetPresetData(SetPresetDataXmlInput input, XElement request) { ReplaceRow(Preset(input.Para.PresetName), Values(request, "PresetData")); }

        public void ToolDataSiemens(ToolDataSiemensXmlOutput output)
        {
            foreach (string[] t in tools)
                output.ToolDataList.Add(new WebAccessCNC.Models.ToolDataSiemens { ToolMemeryNo = t[0], ToolPlace = pockets.Where(p => p[1] == t[0]).Select(p => p[0]).FirstOrDefault() ?? string.Empty, ToolName = t[1], EdgeCount = "1" });
        }

        // One cutting edge per tool; its parameters are the tool's length and radius from the tool table.
        public void ToolEdgeParameterSiemens(ToolEdgeParameterSiemensXmlInput input, ToolEdgeParameterSiemensXmlOutput output)
        {
            string[] tool = tools.FirstOrDefault(t => t[0] == input.ToolMemeryNo);
            if (tool == null) throw NotFound();
            output.ToolMemeryNo = tool[0];
            var edge = new ToolEdgeParameterSiemensXmlOutput.EdgeData { EdgeNo = "1" };
            edge.ParameterList.Add(new ToolEdgeParameterSiemensXmlOutput.ParamData { ParamNo = "1", ParamValue = "120" });
            edge.ParameterList.Add(new ToolEdgeParameterSiemensXmlOutput.ParamData { ParamNo = "3", ParamValue = tool[2] });
            edge.ParameterList.Add(new ToolEdgeParameterSiemensXmlOutput.ParamData { ParamNo = "6", ParamValue = tool[3] });
            output.EdgeDataList.Add(edge);
        }

        #endregion

        #region Maintenance items

        public void MaintTitle(MaintTitleXmlOutput output)
        {
            output.Title.NameList.AddRange(new[] { "ItemName", "UseTime", "LifeTime", "PlcNode", "Spec", "Supplier", "Contact", "Telephone" });
        }

        public void MaintAll(MaintAllXmlOutput output) { output.MaintDataList.AddRange(maintItems); }

        MaintData Maint(string name)
        {
            MaintData item = maintItems.FirstOrDefault(m => m.ItemName == name);
            if (item == null) throw NotFound();
            return item;
        }

        public void AddMaintSingle(AddMaintSingleXmlInput input)
        {
            AddMaintSingleXmlInput.ParaElement p = input.Para;
            if (string.IsNullOrEmpty(p.ItemName)) throw new ApiException(ErrCodes.BadPara);
            if (maintItems.Any(m => m.ItemName == p.ItemName)) throw new ApiException(ErrCodes.Exists);
            maintItems.Add(new MaintData { ItemName = p.ItemName, UseTime = p.UseTime, LifeTime = p.LifeTime, PlcNode = p.PlcNode, Spec = p.Spec, Supplier = p.Supplier, Contact = p.Contact, Telephone = p.Telephone });
        }

        public void SetMaintSingle(SetMaintSingleXmlInput input)
        {
            SetMaintSingleXmlInput.ParaElement p = input.Para;
            MaintData item = Maint(p.OriginalItemName);
            if (p.ItemName != p.OriginalItemName && maintItems.Any(m => m.ItemName == p.ItemName)) throw new ApiException(ErrCodes.Exists);
            item.ItemName = p.ItemName; item.LifeTime = p.LifeTime; item.PlcNode = p.PlcNode; item.Spec = p.Spec;
            item.Supplier = p.Supplier; item.Contact = p.Contact; item.Telephone = p.Telephone;
        }

        public void SetMaintSingleUseTime(SetMaintSingleUseTimeXmlInput input) { Maint(input.Para.ItemName).UseTime = input.Para.UseTime; }

        public void DelMaintSingle(DelMaintSingleXmlInput input) { maintItems.Remove(Maint(input.Para.ItemName)); }

        #endregion

        #region Managed tools

        public void ToolManageTitle(ToolManageTitleXmlOutput output)
        {
            output.Title.NameList.AddRange(new[] { "ToolNo", "ToolType", "CycleTime", "LifeTime", "PartCount", "LifePartCount", "FeedRate", "SpindleSpeed", "WorkMaterial", "ToolMaterial", "Diameter", "ToolLength", "Supplier", "Contact", "Telephone" });
        }

        public void ToolManageAll(ToolManageAllXmlOutput output) { output.ToolDataList.AddRange(managedTools); }

        ToolManageData Managed(int no)
        {
            ToolManageData tool = managedTools.FirstOrDefault(t => t.ToolNo == no);
            if (tool == null) throw NotFound();
            return tool;
        }

        public void AddToolManageSingle(AddToolManageSingleXmlInput input)
        {
            AddToolManageSingleXmlInput.ParaElement p = input.Para;
            if (p.ToolNo <= 0) throw new ApiException(ErrCodes.BadPara);
            if (managedTools.Any(t => t.ToolNo == p.ToolNo)) throw new ApiException(ErrCodes.Exists);
            managedTools.Add(new ToolManageData
            {
                ToolNo = p.ToolNo, ToolType = p.ToolType, CycleTime = p.CycleTime, LifeTime = p.LifeTime, PartCount = p.PartCount, LifePartCount = p.LifePartCount,
                FeedRate = p.FeedRate, SpindleSpeed = p.SpindleSpeed, WorkMaterial = p.WorkMaterial, ToolMaterial = p.ToolMaterial, Diameter = p.Diameter,
                ToolLength = p.ToolLength, Supplier = p.Supplier, Contact = p.Contact, Telephone = p.Telephone,
            });
        }

        public void SetToolManageSingle(SetToolManageSingleXmlInput input)
        {
            SetToolManageSingleXmlInput.ParaElement p = input.Para;
            ToolManageData t = Managed(p.OriginalToolNo);
            if (p.ToolNo != p.OriginalToolNo && managedTools.Any(x => x.ToolNo == p.ToolNo)) throw new ApiException(ErrCodes.Exists);
            t.ToolNo = p.ToolNo; t.ToolType = p.ToolType; t.LifeTime = p.LifeTime; t.LifePartCount = p.LifePartCount; t.FeedRate = p.FeedRate;
            t.SpindleSpeed = p.SpindleSpeed; t.WorkMaterial = p.WorkMaterial; t.ToolMaterial = p.ToolMaterial; t.Diameter = p.Diameter;
            t.ToolLength = p.ToolLength; t.Supplier = p.Supplier; t.Contact = p.Contact; t.Telephone = p.Telephone;
        }

        public void SetToolSingleCycleTime(SetToolSingleCycleTimeXmlInput input) { Managed(input.Para.ToolNo).CycleTime = input.Para.CycleTime; }

        public void SetToolSinglePartCount(SetToolSinglePartCountXmlInput input) { Managed(input.Para.ToolNo).PartCount = input.Para.PartCount; }

        public void DelToolSingle(DelToolSingleXmlInput input) { managedTools.Remove(Managed(input.Para.ToolNo)); }

        #endregion

        #region PLC

        const string plcVersion = "PLC-2.10";
        static readonly Dictionary<string, WebAccessCNC.Models.PlcAddr> plcRanges = new Dictionary<string, WebAccessCNC.Models.PlcAddr>
        {
            { "X", new WebAccessCNC.Models.PlcAddr { PlcStart = 0, PlcEnd = 255, PlcType = 0 } },
            { "Y", new WebAccessCNC.Models.PlcAddr { PlcStart = 0, PlcEnd = 255, PlcType = 0 } },
            { "M", new WebAccessCNC.Models.PlcAddr { PlcStart = 0, PlcEnd = 8191, PlcType = 0 } },
            { "D", new WebAccessCNC.Models.PlcAddr { PlcStart = 0, PlcEnd = 9999, PlcType = 1 } },
            { "R", new WebAccessCNC.Models.PlcAddr { PlcStart = 0, PlcEnd = 9999, PlcType = 1 } },
        };

        public void PlcVer(PlcVerXmlOutput output)
        {
            output.Version = plcVersion;
            output.Date = started.ToString("yyyy-MM-dd");
            output.Designed = Setting.CncType;
        }

        WebAccessCNC.Models.PlcAddr Range(string addr)
        {
            if (addr == null || !plcRanges.TryGetValue(addr, out WebAccessCNC.Models.PlcAddr range)) throw NotFound();
            return range;
        }

        public void PlcAddr(PlcAddrXmlInput input, PlcAddrXmlOutput output)
        {
            output.PlcAddrList.Add(Range(input.Para?.Addr));
        }

        // Y0 follows the run state; every other word is what was last set (0 at start).
        string Word(string addr, int number)
        {
            WebAccessCNC.Models.PlcAddr range = Range(addr);
            if (number < range.PlcStart || number > range.PlcEnd) throw new ApiException(ErrCodes.BadPara);
            if (addr == "Y" && number == 0) return Running ? "1" : "0";
            return plcWords.TryGetValue(addr + number, out string value) ? value : "0";
        }

        public void PlcStatus(PlcStatusXmlInput input, PlcStatusXmlOutput output)
        {
            foreach (PlcStatusParameter p in input.ParaList)
                output.PlcStatusList.Add(new WebAccessCNC.Models.PlcStatus { PlcNumber = p.PlcNumber, PlcType = Range(p.Addr).PlcType, PlcData = Word(p.Addr, p.PlcNumber) });
        }

        public void SetPlcStatus(SetPlcStatusXmlInput input)
        {
            foreach (WebAccessCNC.Models.SetPlcStatus p in input.Para.PlcStatusList)
            {
                Word(p.Addr, p.PlcNumber);
                bool bit = Range(p.Addr).PlcType == 0;
                if (bit ? p.PlcData != "0" && p.PlcData != "1" : !short.TryParse(p.PlcData, out short word)) throw new ApiException(ErrCodes.BadPara);
                plcWords[p.Addr + p.PlcNumber] = p.PlcData;
            }
        }

        // Siemens addresses (e.g. DB10.DBW2) are kept by their full text.
        public void PlcStatusSiemens(PlcStatusSiemensXmlInput input, PlcStatusSiemensXmlOutput output)
        {
            foreach (PlcStatusSiemensParameter p in input.ParaList)
                output.PlcStatusList.Add(new WebAccessCNC.Models.PlcStatusSiemens { PlcAddress = p.Addr, PlcValue = short.TryParse(plcWords.TryGetValue(p.Addr ?? "", out string v) ? v : "0", out short s) ? s : (short)0 });
        }

        #endregion
    }
}
