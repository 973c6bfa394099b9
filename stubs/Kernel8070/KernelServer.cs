// Stands in for the CNC kernel's automation server (CNC8070_KernelClass, CNC8070_VariablesClass, CNC8070_PlcClass and the
// other CNC8070_* coclasses of Interop.Api8070): a simulated kernel that keeps its tables in memory and fires the report
// events when something in them changes. Return codes: 0 done, -1 refused.
using System;
using System.Collections.Generic;
using System.Linq;
using Api8070;

namespace Kernel8070
{
    public partial class KernelServer
    {
        int starts;
        bool running, plcRunning;
        int bodeStatus;
        readonly List<string> variables = new List<string>();
        readonly Dictionary<int, double> values = new Dictionary<int, double>();
        readonly HashSet<int> reported = new HashSet<int>();
        readonly List<Expression> expressions = new List<Expression>();
        readonly Dictionary<(int, int), int> fixtures = new Dictionary<(int, int), int>();
        readonly Dictionary<(int, int), int> origins = new Dictionary<(int, int), int>();
        readonly Dictionary<(int, int), int> places = new Dictionary<(int, int), int>();
        readonly HashSet<int> tools = new HashSet<int>();
        readonly Dictionary<(short, short, short), double> pparams = new Dictionary<(short, short, short), double>();
        readonly Dictionary<short, string> axisNames = new Dictionary<short, string>();
        readonly Dictionary<(int, int), int> axisFlags = new Dictionary<(int, int), int>();
        readonly Dictionary<JOGKEY_REPORT_T, int> keys = new Dictionary<JOGKEY_REPORT_T, int>();

        sealed class Expression
        {
            public int[] Handles;
            public double Value;
        }

        public KernelServer()
        {
            foreach (Type source in new[] { typeof(IInitKernelReport), typeof(IEventReport), typeof(IEventProcessExpressionReport),
                typeof(IFixtureReport), typeof(IOriginReport), typeof(IMagazineReport), typeof(IToolReport), typeof(IPParamReport),
                typeof(ICYStartReport), typeof(IEventAutoAdjustReport), typeof(IEventAxesReport), typeof(IJogKeyReport) })
                Source(source);
        }

        /// <summary>Starts the kernel once; reports (1, number of starts).</summary>
        public int InitKernel(string szStartMode)
        {
            if (running)
                return -1;
            running = true;
            int n = ++starts;
            Fire<IInitKernelReport>(nameof(IInitKernelReport.Report), 1, n);
            return 0;
        }

        public int EndKernel()
        {
            if (!running)
                return -1;
            running = false;
            Fire<IInitKernelReport>(nameof(IInitKernelReport.Report), 0, starts);
            return 0;
        }

        /// <summary>Handle (from 1) of a kernel variable.</summary>
        public int OpenVariable(string namevar)
        {
            int index = variables.IndexOf(namevar);
            if (index < 0)
            {
                variables.Add(namevar);
                index = variables.Count - 1;
            }
            return index + 1;
        }

        public int OpenReport(int h_var)
        {
            if (h_var < 1 || h_var > variables.Count)
                return -1;
            reported.Add(h_var);
            return 0;
        }

        double ReadDouble(int h_var)
        {
            return values.TryGetValue(h_var, out double value) ? value : 0;
        }

        /// <summary>A changed value is reported on IEventReport (when its report is open) and re-evaluates the compiled expressions.</summary>
        public int WriteDouble(int h_var, double newval)
        {
            if (h_var < 1 || h_var > variables.Count)
                return -1;
            if (ReadDouble(h_var) == newval)
                return 0;
            values[h_var] = newval;
            if (reported.Contains(h_var))
                Fire<IEventReport>(nameof(IEventReport.Report), h_var, newval);
            foreach (Expression expression in expressions.Where(e => e.Handles.Contains(h_var)))
            {
                double value = expression.Handles.Sum(h => ReadDouble(h));
                if (value == expression.Value)
                    continue;
                expression.Value = value;
                Fire<IEventProcessExpressionReport>(nameof(IEventProcessExpressionReport.ValueReport), value);
            }
            return 0;
        }

        /// <summary>An expression "A + B + ..." over kernel variables; its value is reported when it changes.</summary>
        public int Compile(string szExpression)
        {
            int[] handles = szExpression.Split('+').Select(name => OpenVariable(name.Trim())).ToArray();
            expressions.Add(new Expression { Handles = handles, Value = handles.Sum(h => ReadDouble(h)) });
            return 0;
        }

        public void SetFixtureOffset(int numFixture, int numAxis, int offset)
        {
            if (Set(fixtures, (numFixture, numAxis), offset))
                Fire<IFixtureReport>(nameof(IFixtureReport.FixtureReport), numFixture);
        }

        public void SetOriginOffset(int numOrigin, int numAxis, int offset)
        {
            if (Set(origins, (numOrigin, numAxis), offset))
                Fire<IOriginReport>(nameof(IOriginReport.OriginReport), numOrigin);
        }

        public int ManualLoad(int numAlmacen, int toolID, int pos)
        {
            if (places.ContainsKey((numAlmacen, pos)) || places.ContainsValue(toolID))
                return -1;
            places.Add((numAlmacen, pos), toolID);
            Fire<IMagazineReport>(nameof(IMagazineReport.MagazineReport), toolID);
            return 0;
        }

        public int CreateTool(int idTool)
        {
            if (!tools.Add(idTool))
                return -1;
            Fire<IToolReport>(nameof(IToolReport.ToolReport), idTool);
            return 0;
        }

        /// <summary>A changed local arithmetic parameter is reported with its index, level and value.</summary>
        public void WriteLocalPParamSim(short nChannel, short index, short level, double value)
        {
            if (pparams.TryGetValue((nChannel, index, level), out double old) && old == value)
                return;
            pparams[(nChannel, index, level)] = value;
            Array indexes = new[] { index }, levels = new[] { level }, changed = new[] { value };
            Fire<IPParamReport>(nameof(IPParamReport.PParamReport), nChannel, indexes, levels, changed);
        }

        /// <summary>RUN / STOP switch the PLC; CYCLE (cycle start) is refused while it is stopped and reported while it runs.</summary>
        public int PlcRequest(PLC_INTERFACE_T action, int channel, short key)
        {
            switch (action)
            {
                case PLC_INTERFACE_T.API_PLC_COMMAND_RUN:
                    plcRunning = true;
                    return 0;
                case PLC_INTERFACE_T.API_PLC_COMMAND_STOP:
                    plcRunning = false;
                    return 0;
                case PLC_INTERFACE_T.API_PLC_COMMAND_CYCLE:
                    if (!plcRunning)
                        return -1;
                    Fire<ICYStartReport>(nameof(ICYStartReport.CYStartReport));
                    Fire<ICYStartReport>(nameof(ICYStartReport.CYStartChannelReport), channel);
                    return 0;
            }
            return -1;
        }

        /// <summary>Sets the Bode status: Report gets (old, new), AutoAdjustBodeStatusReport the new one.</summary>
        public int LanzarReportBodeStatus(int newStatus)
        {
            int old = bodeStatus;
            bodeStatus = newStatus;
            Fire<IEventAutoAdjustReport>(nameof(IEventAutoAdjustReport.Report), old, newStatus);
            Fire<IEventAutoAdjustReport>(nameof(IEventAutoAdjustReport.AutoAdjustBodeStatusReport), newStatus);
            return 0;
        }

        public void SetAxisName(short axisNumber, string sNewName)
        {
            if (axisNames.TryGetValue(axisNumber, out string old) && old == sNewName)
                return;
            axisNames[axisNumber] = sNewName;
            Fire<IEventAxesReport>(nameof(IEventAxesReport.AxisNameReport), axisNumber, sNewName);
        }

        public void SetAxisEnable(short axisNumber, int bEnable)
        {
            if (Set(axisFlags, (1, axisNumber), bEnable))
                Fire<IEventAxesReport>(nameof(IEventAxesReport.AxisEnableReport), axisNumber, bEnable);
        }

        public void SetAxisInhibit(short axisNumber, int bEnable)
        {
            if (Set(axisFlags, (2, axisNumber), bEnable))
                Fire<IEventAxesReport>(nameof(IEventAxesReport.AxisInhibitReport), axisNumber, bEnable);
        }

        public void SetAxisGenMpg(short axisNumber, int bSelected)
        {
            if (Set(axisFlags, (3, axisNumber), bSelected))
                Fire<IEventAxesReport>(nameof(IEventAxesReport.AxisGenMpgReport), axisNumber, bSelected);
        }

        /// <summary>A jog key changes state: KeyReport gets the new value, KeyReport2 also the previous one.</summary>
        public void PressJogKey(JOGKEY_REPORT_T jogKey, int value)
        {
            keys.TryGetValue(jogKey, out int old);
            keys[jogKey] = value;
            object previous = old;
            Fire<IJogKeyReport>(nameof(IJogKeyReport.KeyReport), jogKey, value);
            Fire<IJogKeyReport>(nameof(IJogKeyReport.KeyReport2), jogKey, value, previous);
        }

        static bool Set(Dictionary<(int, int), int> table, (int, int) key, int value)
        {
            if (table.TryGetValue(key, out int old) && old == value)
                return false;
            table[key] = value;
            return true;
        }
    }
}
