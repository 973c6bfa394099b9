using System;
using System.Collections.Generic;
using System.Linq;
using Api8070;
using Kernel8070;
using Xunit;

namespace WebAccessCNC.Tests
{
    // Each report family of Interop.Api8070: two handlers subscribed through the _Event interface's provider both get the
    // kernel's report; after one is removed only the other does.
    public class Api8070EventTests
    {
        /// <summary>
        /// A generic method cannot name an event, so add and remove wrap += and -=; handler turns a
        /// string sink into the delegate type TD, and fire(i) triggers round i's report and returns
        /// its expected text.
        /// </summary>
        static void TwoHandlers<TD>(Func<Action<string>, TD> handler, Action<TD> add, Action<TD> remove, Func<int, string> fire)
        {
            var log = new List<string>();
            // a and b prefix the log, so the comparison also checks that delivery follows
            // subscription order, a before b.
            TD a = handler(s => log.Add("a " + s)), b = handler(s => log.Add("b " + s));
            add(a);
            add(b);
            string first = fire(1);
            Assert.Equal(new[] { "a " + first, "b " + first }, log);
            log.Clear();
            // Only b should see round 2; b stays subscribed after the helper returns, but the next
            // call uses a new log, so it cannot disturb later assertions.
            remove(a);
            string second = fire(2);
            Assert.Equal(new[] { "b " + second }, log);
        }

        [Fact]
        public void InitKernelReport()
        {
            var kernel = new KernelServer();
            var events = kernel.Events<IInitKernelReport_Event>();
            // Round 1 starts the kernel, and the report is expected to carry 1,1; round 2 ends it,
            // giving 0,1.
            TwoHandlers<IInitKernelReport_ReportEventHandler>(r => (p1, p2) => r(p1 + "," + p2), d => events.Report += d, d => events.Report -= d,
                i => i == 1 ? Done(kernel.InitKernel("VH8070"), "1,1") : Done(kernel.EndKernel(), "0,1"));
        }

        [Fact]
        public void VariableReport()
        {
            var kernel = new KernelServer();
            int h = kernel.OpenVariable("G.POS.X");
            // The variable is opened and its report enabled before subscribing, and OpenReport
            // must return 0. Round 1 then writes 1.5 and expects "h,1.5".
            Assert.Equal(0, kernel.OpenReport(h));
            var events = kernel.Events<IEventReport_Event>();
            TwoHandlers<IEventReport_ReportEventHandler>(r => (p1, p2) => r(p1 + "," + p2), d => events.Report += d, d => events.Report -= d,
                i => Done(kernel.WriteDouble(h, i * 1.5), h + "," + i * 1.5));
        }

        [Fact]
        public void ProcessExpressionReport()
        {
            var kernel = new KernelServer();
            // A is set to 2 before "A + B" is compiled and B is written each round, so the value
            // report is 2 + i: 3 in round 1, then 4.
            kernel.WriteDouble(kernel.OpenVariable("A"), 2);
            kernel.Compile("A + B");
            int b = kernel.OpenVariable("B");
            var events = kernel.Events<IEventProcessExpressionReport_Event>();
            TwoHandlers<IEventProcessExpressionReport_ValueReportEventHandler>(r => v => r("" + v), d => events.ValueReport += d, d => events.ValueReport -= d,
                i => Done(kernel.WriteDouble(b, i), "" + (2 + i)));
        }

        [Fact]
        public void FixtureAndOriginReports()
        {
            var kernel = new KernelServer();
            var fixtures = kernel.Events<IFixtureReport_Event>();
            // Each round sets fixture 3, so the fixture report carries 3 both times; the origin
            // rounds change origin i, so they report 1 and then 2.
            TwoHandlers<IFixtureReport_FixtureReportEventHandler>(r => n => r("" + n), d => fixtures.FixtureReport += d, d => fixtures.FixtureReport -= d,
                i => { kernel.SetFixtureOffset(3, 1, i * 10); return "3"; });
            var origins = kernel.Events<IOriginReport_Event>();
            TwoHandlers<IOriginReport_OriginReportEventHandler>(r => n => r("" + n), d => origins.OriginReport += d, d => origins.OriginReport -= d,
                i => { kernel.SetOriginOffset(i, 2, 5); return "" + i; });
        }

        [Fact]
        public void MagazineAndToolReports()
        {
            var kernel = new KernelServer();
            var magazine = kernel.Events<IMagazineReport_Event>();
            // ManualLoad(1, 10 + i, i) is expected to report tool 10 + i: 11 in round 1, then 12.
            TwoHandlers<IMagazineReport_MagazineReportEventHandler>(r => t => r("" + t), d => magazine.MagazineReport += d, d => magazine.MagazineReport -= d,
                i => Done(kernel.ManualLoad(1, 10 + i, i), "" + (10 + i)));
            var tools = kernel.Events<IToolReport_Event>();
            TwoHandlers<IToolReport_ToolReportEventHandler>(r => t => r("" + t), d => tools.ToolReport += d, d => tools.ToolReport -= d,
                i => Done(kernel.CreateTool(i), "" + i));
        }

        [Fact]
        public void PParamReport()
        {
            var kernel = new KernelServer();
            var events = kernel.Events<IPParamReport_Event>();
            // The delegate has ref Array parameters, so the lambda must declare every parameter
            // type; only element 0 of each array is read, giving "1,1,0,0.5" in round 1.
            TwoHandlers<IPParamReport_PParamReportEventHandler>(
                r => (int channel, ref Array index, ref Array level, ref Array value) => r(channel + "," + index.GetValue(0) + "," + level.GetValue(0) + "," + value.GetValue(0)),
                d => events.PParamReport += d, d => events.PParamReport -= d,
                i => { kernel.WriteLocalPParamSim(1, (short)i, 0, i * 0.5); return "1," + i + ",0," + i * 0.5; });
        }

        [Fact]
        public void CycleStartReports()
        {
            var kernel = new KernelServer();
            // The PLC run command comes before any cycle command here, as it does in the remove
            // test below.
            kernel.PlcRequest(PLC_INTERFACE_T.API_PLC_COMMAND_RUN, 0, 0);
            var events = kernel.Events<ICYStartReport_Event>();
            TwoHandlers<ICYStartReport_CYStartReportEventHandler>(r => () => r(""), d => events.CYStartReport += d, d => events.CYStartReport -= d,
                i => Done(kernel.PlcRequest(PLC_INTERFACE_T.API_PLC_COMMAND_CYCLE, i, 0), ""));
            // The same cycle request with channel i also raises the channel report; the b left on
            // CYStartReport by the call above logs into that call's own list, not this one.
            TwoHandlers<ICYStartReport_CYStartChannelReportEventHandler>(r => c => r("" + c), d => events.CYStartChannelReport += d, d => events.CYStartChannelReport -= d,
                i => Done(kernel.PlcRequest(PLC_INTERFACE_T.API_PLC_COMMAND_CYCLE, i, 0), "" + i));
        }

        [Fact]
        public void AutoAdjustReports()
        {
            var kernel = new KernelServer();
            var events = kernel.Events<IEventAutoAdjustReport_Event>();
            // LanzarReportBodeStatus(i) is expected to raise Report with (i - 1, i), giving "0,1"
            // then "1,2", and the status report with its argument, giving 6 then 7.
            TwoHandlers<IEventAutoAdjustReport_ReportEventHandler>(r => (p1, p2) => r(p1 + "," + p2), d => events.Report += d, d => events.Report -= d,
                i => Done(kernel.LanzarReportBodeStatus(i), (i - 1) + "," + i));
            TwoHandlers<IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler>(r => s => r("" + s), d => events.AutoAdjustBodeStatusReport += d, d => events.AutoAdjustBodeStatusReport -= d,
                i => Done(kernel.LanzarReportBodeStatus(5 + i), "" + (5 + i)));
        }

        [Fact]
        public void AxesReports()
        {
            var kernel = new KernelServer();
            var events = kernel.Events<IEventAxesReport_Event>();
            TwoHandlers<IEventAxesReport_AxisNameReportEventHandler>(r => (a, n) => r(a + "," + n), d => events.AxisNameReport += d, d => events.AxisNameReport -= d,
                i => { kernel.SetAxisName(1, "X" + i); return "1,X" + i; });
            // i % 2 enables axis 2 in round 1 and disables it in round 2.
            TwoHandlers<IEventAxesReport_AxisEnableReportEventHandler>(r => (a, v) => r(a + "," + v), d => events.AxisEnableReport += d, d => events.AxisEnableReport -= d,
                i => { kernel.SetAxisEnable(2, i % 2); return "2," + i % 2; });
            TwoHandlers<IEventAxesReport_AxisInhibitReportEventHandler>(r => (a, v) => r(a + "," + v), d => events.AxisInhibitReport += d, d => events.AxisInhibitReport -= d,
                i => { kernel.SetAxisInhibit((short)i, 1); return i + ",1"; });
            TwoHandlers<IEventAxesReport_AxisGenMpgReportEventHandler>(r => (a, v) => r(a + "," + v), d => events.AxisGenMpgReport += d, d => events.AxisGenMpgReport -= d,
                i => { kernel.SetAxisGenMpg(3, i); return "3," + i; });
        }

        [Fact]
        public void JogKeyReports()
        {
            var kernel = new KernelServer();
            var events = kernel.Events<IJogKeyReport_Event>();
            TwoHandlers<IJogKeyReport_KeyReportEventHandler>(r => (k, v) => r(k + "," + v), d => events.KeyReport += d, d => events.KeyReport -= d,
                i => { kernel.PressJogKey(JOGKEY_REPORT_T.JOG_USERKEY2, i); return "JOG_USERKEY2," + i; });
            // old is expected to hold the key's previous value: 0 before the first press of 10,
            // then 10 before the press of 20.
            TwoHandlers<IJogKeyReport_KeyReport2EventHandler>(r => (JOGKEY_REPORT_T k, int v, ref object old) => r(k + "," + v + "," + old),
                d => events.KeyReport2 += d, d => events.KeyReport2 -= d,
                i => { kernel.PressJogKey(JOGKEY_REPORT_T.JOG_USERKEY1, 10 * i); return "JOG_USERKEY1," + 10 * i + "," + 10 * (i - 1); });
        }

        // remove_X takes the first subscription of that very handler on that event only: a handler added twice still fires
        // once, an unknown handler or one of another event of the family removes nothing (both provider layouts).
        [Fact]
        public void RemoveTakesOneSubscriptionOfThatHandlerAndEvent()
        {
            var kernel = new KernelServer();
            var log = new List<string>();
            var plc = kernel.Events<ICYStartReport_Event>();
            ICYStartReport_CYStartReportEventHandler start = () => log.Add("start");
            ICYStartReport_CYStartChannelReportEventHandler channel = c => log.Add("channel " + c);
            plc.CYStartReport += start;
            plc.CYStartReport += start;
            plc.CYStartChannelReport += channel;
            plc.CYStartReport -= () => log.Add("other");
            plc.CYStartReport -= start;
            kernel.PlcRequest(PLC_INTERFACE_T.API_PLC_COMMAND_RUN, 0, 0);
            kernel.PlcRequest(PLC_INTERFACE_T.API_PLC_COMMAND_CYCLE, 4, 0);
            // Trace: start is added twice, removing a new lambda takes nothing, and removing start
            // takes one, so one "start" and the channel report for channel 4 remain.
            Assert.Equal(new[] { "start", "channel 4" }, log);

            log.Clear();
            var axes = kernel.Events<IEventAxesReport_Event>();
            IEventAxesReport_AxisEnableReportEventHandler enable = (a, v) => log.Add("enable " + a + "," + v);
            IEventAxesReport_AxisInhibitReportEventHandler inhibit = (a, v) => log.Add("inhibit " + a + "," + v);
            axes.AxisEnableReport += enable;
            axes.AxisEnableReport += enable;
            axes.AxisInhibitReport += inhibit;
            axes.AxisEnableReport -= (a, v) => log.Add("other");
            axes.AxisEnableReport -= enable;
            kernel.SetAxisEnable(1, 1);
            kernel.SetAxisInhibit(1, 1);
            // The same trace on the axes provider: enable is left once, and the inhibit
            // subscription is untouched by the enable removals.
            Assert.Equal(new[] { "enable 1,1", "inhibit 1,1" }, log);
        }

        static string Done(int result, string expected)
        {
            Assert.Equal(0, result);
            return expected;
        }
    }
}
