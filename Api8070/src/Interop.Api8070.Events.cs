/*
 * Turns the dispatch-only sink interfaces into ordinary .NET events. Each _Event interface carries
 * a ComEventInterface attribute that names the sink interface whose methods its events mirror and
 * the provider class that serves subscriptions. A class that implements an _Event interface, such
 * as FCProcessExpressionClass for ValueReport, lets callers use += and -=. Each provider
 * implements its _Event interface explicitly and forwards add and remove to its own add_ and
 * remove_ methods for the same event name. As a result, the events are reachable only through the
 * interface type.
 */
namespace Api8070
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) and FHidden keep this interface out of COM and type-library browsing, so
    /// only .NET code uses it. Its four event names match the four methods of IEventAxesReport.
    /// </summary>
    [ComEventInterface(typeof(IEventAxesReport), typeof(IEventAxesReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IEventAxesReport_Event
    {
        event IEventAxesReport_AxisNameReportEventHandler AxisNameReport;
        event IEventAxesReport_AxisEnableReportEventHandler AxisEnableReport;
        event IEventAxesReport_AxisInhibitReportEventHandler AxisInhibitReport;
        event IEventAxesReport_AxisGenMpgReportEventHandler AxisGenMpgReport;
    }

    partial class IEventAxesReport_EventProvider
    {
        /// <summary>
        /// On an IEventAxesReport_Event reference, += passes the delegate to add_AxisNameReport and
        /// -= passes it to remove_AxisNameReport. The three lines below follow the same pattern for
        /// their own events, and the explicit implementation compiles only because the class
        /// implements IEventAxesReport_Event.
        /// </summary>
        event IEventAxesReport_AxisNameReportEventHandler IEventAxesReport_Event.AxisNameReport { add { this.add_AxisNameReport(value); } remove { this.remove_AxisNameReport(value); } }
        event IEventAxesReport_AxisEnableReportEventHandler IEventAxesReport_Event.AxisEnableReport { add { this.add_AxisEnableReport(value); } remove { this.remove_AxisEnableReport(value); } }
        event IEventAxesReport_AxisInhibitReportEventHandler IEventAxesReport_Event.AxisInhibitReport { add { this.add_AxisInhibitReport(value); } remove { this.remove_AxisInhibitReport(value); } }
        event IEventAxesReport_AxisGenMpgReportEventHandler IEventAxesReport_Event.AxisGenMpgReport { add { this.add_AxisGenMpgReport(value); } remove { this.remove_AxisGenMpgReport(value); } }
    }

    /// <summary>
    /// The name Report also appears in IEventAutoAdjustReport_Event and IEventReport_Event, but
    /// each is bound to a different delegate type and belongs to a different interface, so they are
    /// separate events.
    /// </summary>
    [ComEventInterface(typeof(IInitKernelReport), typeof(IInitKernelReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IInitKernelReport_Event
    {
        event IInitKernelReport_ReportEventHandler Report;
    }

    partial class IInitKernelReport_EventProvider
    {
        event IInitKernelReport_ReportEventHandler IInitKernelReport_Event.Report { add { this.add_Report(value); } remove { this.remove_Report(value); } }
    }

    [ComEventInterface(typeof(IFixtureReport), typeof(IFixtureReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IFixtureReport_Event
    {
        event IFixtureReport_FixtureReportEventHandler FixtureReport;
    }

    partial class IFixtureReport_EventProvider
    {
        event IFixtureReport_FixtureReportEventHandler IFixtureReport_Event.FixtureReport { add { this.add_FixtureReport(value); } remove { this.remove_FixtureReport(value); } }
    }

    /// <summary>
    /// KeyReport and KeyReport2 have separate delegate types and separate add_ and remove_ methods
    /// in the provider, so subscribing to one does not subscribe to the other.
    /// </summary>
    [ComEventInterface(typeof(IJogKeyReport), typeof(IJogKeyReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IJogKeyReport_Event
    {
        event IJogKeyReport_KeyReportEventHandler KeyReport;
        event IJogKeyReport_KeyReport2EventHandler KeyReport2;
    }

    partial class IJogKeyReport_EventProvider
    {
        event IJogKeyReport_KeyReportEventHandler IJogKeyReport_Event.KeyReport { add { this.add_KeyReport(value); } remove { this.remove_KeyReport(value); } }
        event IJogKeyReport_KeyReport2EventHandler IJogKeyReport_Event.KeyReport2 { add { this.add_KeyReport2(value); } remove { this.remove_KeyReport2(value); } }
    }

    /// <summary>
    /// FCProcessExpressionClass implements this interface, so its ValueReport event is the one
    /// declared here and is served by IEventProcessExpressionReport_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IEventProcessExpressionReport), typeof(IEventProcessExpressionReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IEventProcessExpressionReport_Event
    {
        event IEventProcessExpressionReport_ValueReportEventHandler ValueReport;
    }

    partial class IEventProcessExpressionReport_EventProvider
    {
        event IEventProcessExpressionReport_ValueReportEventHandler IEventProcessExpressionReport_Event.ValueReport { add { this.add_ValueReport(value); } remove { this.remove_ValueReport(value); } }
    }

    /// <summary>
    /// Report here uses IEventAutoAdjustReport_ReportEventHandler, whose two int parameters match
    /// IEventAutoAdjustReport.Report; AutoAdjustBodeStatusReport takes the single int of its sink
    /// method.
    /// </summary>
    [ComEventInterface(typeof(IEventAutoAdjustReport), typeof(IEventAutoAdjustReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IEventAutoAdjustReport_Event
    {
        event IEventAutoAdjustReport_ReportEventHandler Report;
        event IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler AutoAdjustBodeStatusReport;
    }

    partial class IEventAutoAdjustReport_EventProvider
    {
        /// <summary>
        /// Both events forward to the provider's own add_ and remove_ methods, keyed by event name,
        /// so Report and AutoAdjustBodeStatusReport keep independent subscriber lists on the
        /// provider side.
        /// </summary>
        event IEventAutoAdjustReport_ReportEventHandler IEventAutoAdjustReport_Event.Report { add { this.add_Report(value); } remove { this.remove_Report(value); } }
        event IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler IEventAutoAdjustReport_Event.AutoAdjustBodeStatusReport { add { this.add_AutoAdjustBodeStatusReport(value); } remove { this.remove_AutoAdjustBodeStatusReport(value); } }
    }

    [ComEventInterface(typeof(IEventReport), typeof(IEventReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IEventReport_Event
    {
        event IEventReport_ReportEventHandler Report;
    }

    partial class IEventReport_EventProvider
    {
        event IEventReport_ReportEventHandler IEventReport_Event.Report { add { this.add_Report(value); } remove { this.remove_Report(value); } }
    }

    [ComEventInterface(typeof(IMagazineReport), typeof(IMagazineReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IMagazineReport_Event
    {
        event IMagazineReport_MagazineReportEventHandler MagazineReport;
    }

    partial class IMagazineReport_EventProvider
    {
        event IMagazineReport_MagazineReportEventHandler IMagazineReport_Event.MagazineReport { add { this.add_MagazineReport(value); } remove { this.remove_MagazineReport(value); } }
    }

    [ComEventInterface(typeof(IToolReport), typeof(IToolReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IToolReport_Event
    {
        event IToolReport_ToolReportEventHandler ToolReport;
    }

    partial class IToolReport_EventProvider
    {
        event IToolReport_ToolReportEventHandler IToolReport_Event.ToolReport { add { this.add_ToolReport(value); } remove { this.remove_ToolReport(value); } }
    }

    [ComEventInterface(typeof(IPParamReport), typeof(IPParamReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPParamReport_Event
    {
        event IPParamReport_PParamReportEventHandler PParamReport;
    }

    partial class IPParamReport_EventProvider
    {
        event IPParamReport_PParamReportEventHandler IPParamReport_Event.PParamReport { add { this.add_PParamReport(value); } remove { this.remove_PParamReport(value); } }
    }

    /// <summary>
    /// CYStartReport takes no arguments and CYStartChannelReport takes the channel number, matching
    /// the two delegates declared with ICYStartReport.
    /// </summary>
    [ComEventInterface(typeof(ICYStartReport), typeof(ICYStartReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ICYStartReport_Event
    {
        event ICYStartReport_CYStartReportEventHandler CYStartReport;
        event ICYStartReport_CYStartChannelReportEventHandler CYStartChannelReport;
    }

    partial class ICYStartReport_EventProvider
    {
        /// <summary>
        /// Explicit forwarding as in the other providers; the two events go to distinct add_ and
        /// remove_ methods even though both names start with CYStart.
        /// </summary>
        event ICYStartReport_CYStartReportEventHandler ICYStartReport_Event.CYStartReport { add { this.add_CYStartReport(value); } remove { this.remove_CYStartReport(value); } }
        event ICYStartReport_CYStartChannelReportEventHandler ICYStartReport_Event.CYStartChannelReport { add { this.add_CYStartChannelReport(value); } remove { this.remove_CYStartChannelReport(value); } }
    }

    [ComEventInterface(typeof(IOriginReport), typeof(IOriginReport_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IOriginReport_Event
    {
        event IOriginReport_OriginReportEventHandler OriginReport;
    }

    partial class IOriginReport_EventProvider
    {
        /// <summary>
        /// The same explicit add and remove forwarding applies here, with OriginReport reachable
        /// only through an IOriginReport_Event reference.
        /// </summary>
        event IOriginReport_OriginReportEventHandler IOriginReport_Event.OriginReport { add { this.add_OriginReport(value); } remove { this.remove_OriginReport(value); } }
    }
}
