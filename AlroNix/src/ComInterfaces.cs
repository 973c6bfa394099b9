/*
 * The interfaces that the coclasses, enumerators and event signatures of this library name but that
 * no file declared. Nothing here calls their members, so they carry none: each JH* interface
 * derives from the interface its JH*Class lists first, and the coclasses that raise events also
 * from the _Event interface of their default source interface, as callers subscribe through it.
 */
namespace AlroNix
{
    public interface IJHAxisInfo { }
    public interface IJHAxisPosition { }
    public interface IJHChannelInfo { }
    public interface IJHCutterLocation2 { }
    public interface IJHDataEntry { }
    public interface IJHDataEntry2 { }
    public interface IJHDataEntry2List { }
    public interface IJHDataEntryList { }
    public interface IJHDataEntryProperty { }
    public interface IJHDataEntryProperty2 { }
    public interface IJHDataEntryProperty2List { }
    public interface IJHDataEntryPropertyList { }
    public interface IJHDiagnostics { }
    public interface IJHDirectoryEntry { }
    public interface IJHDirectoryEntryList { }
    public interface IJHError3 { }
    public interface IJHErrorEntry { }
    public interface IJHErrorEntry2 { }
    public interface IJHErrorEntry2List { }
    public interface IJHErrorEntryList { }
    public interface IJHErrorInternal2 { }
    public interface IJHFileAttributes { }
    /// <summary>
    /// Implemented by the data and list classes that carry the hidden Output member, which takes a
    /// connection name.
    /// </summary>
    public interface IJHLoggingInternal { }
    /// <summary>
    /// Used for the tool argument of GetMachinePositionsFromCutterPosition and for the old and new
    /// tool values passed to the OnToolChanged handlers.
    /// </summary>
    public interface IJHToolId { }
    public interface IJHTraceChannel { }
    public interface IJHTraceChannelList { }
    public interface IJHTraceInternal { }
    public interface IJHTraceSample { }
    public interface IJHTraceSampleList { }
    public interface IJHTraceSampleListList { }
    public interface IJHTraceVariable { }
    public interface IJHTraceVariableList { }
    public interface IJHTriggerCondition { }
    public interface IJHTriggerSampling { }
    /// <summary>
    /// Joins the method interface with the event interface, so a variable of this type reaches both
    /// the calls and the six events of JHAutomaticClass.
    /// </summary>
    public interface JHAutomatic : IJHAutomatic4, _DJHAutomaticEvents_Event { }
    /// <summary>
    /// Gives event objects their Init and PutConnectionName members through IEventObject together
    /// with the same automatic events.
    /// </summary>
    public interface JHAutomaticEvents : IEventObject, _DJHAutomaticEvents_Event { }
    public interface JHAxesPositionStreaming : IJHAxesPositionStreaming2, _DJHAxesPositionStreamingEvents_Event { }
    public interface JHAxesPositionStreamingEvents : IEventObject, _DJHAxesPositionStreamingEvents_Event { }
    public interface JHAxisInfo : IJHAxisInfo { }
    /// <summary>
    /// Each enumerator interface derives only from stdole.IEnumVARIANT and adds nothing to it.
    /// </summary>
    public interface JHAxisInfoEnum : stdole.IEnumVARIANT { }
    public interface JHAxisInfoList : IJHAxisInfoList { }
    public interface JHAxisPosition : IJHAxisPosition { }
    public interface JHAxisPositionEnum : stdole.IEnumVARIANT { }
    /// <summary>
    /// This is the parameter type for StorePreset and SetFilterAxesDelta. JHAxisPositionListClass
    /// implements it.
    /// </summary>
    public interface JHAxisPositionList : IJHAxisPositionList { }
    public interface JHAxisPositionListEnum : stdole.IEnumVARIANT { }
    public interface JHAxisPositionListList : IJHAxisPositionListList { }
    /// <summary>
    /// Implemented by JHBreakConditionClass, which exposes its three break settings.
    /// </summary>
    public interface JHBreakCondition : IJHBreakCondition { }
    public interface JHBreakConditionEnum : stdole.IEnumVARIANT { }
    public interface JHBreakConditionList : IJHBreakConditionList { }
    public interface JHChannelInfo : IJHChannelInfo { }
    public interface JHChannelInfoEnum : stdole.IEnumVARIANT { }
    public interface JHChannelInfoList : IJHChannelInfoList { }
    public interface JHConfiguration : IJHConfiguration { }
    /// <summary>
    /// Derives from the interface with the 2 suffix. JHDataEntry, JHDataEntryProperty and
    /// JHErrorEntry follow the same pattern.
    /// </summary>
    public interface JHCutterLocation : IJHCutterLocation2 { }
    public interface JHCutterLocation2Enum : stdole.IEnumVARIANT { }
    public interface JHCutterLocation2List : IJHCutterLocation2List { }
    public interface JHCutterLocationEnum : stdole.IEnumVARIANT { }
    public interface JHCutterLocationList : IJHCutterLocationList { }
    /// <summary>
    /// Unlike the others, this interface has no base. It appears only as the cutter position
    /// argument of GetMachinePositionsFromCutterPosition.
    /// </summary>
    public interface JHCutterPosition { }
    /// <summary>
    /// The data access event provider in this program implements the same
    /// _DJHDataAccessEvents_Event interface that is joined here.
    /// </summary>
    public interface JHDataAccess : IJHDataAccess4, _DJHDataAccessEvents_Event { }
    public interface JHDataAccessEvents : IEventObject, _DJHDataAccessEvents_Event { }
    public interface JHDataEntry : IJHDataEntry2 { }
    public interface JHDataEntry2Enum : stdole.IEnumVARIANT { }
    public interface JHDataEntry2List : IJHDataEntry2List { }
    public interface JHDataEntryEnum : stdole.IEnumVARIANT { }
    public interface JHDataEntryList : IJHDataEntryList { }
    public interface JHDataEntryProperty : IJHDataEntryProperty2 { }
    public interface JHDataEntryProperty2Enum : stdole.IEnumVARIANT { }
    public interface JHDataEntryProperty2List : IJHDataEntryProperty2List { }
    public interface JHDataEntryPropertyEnum : stdole.IEnumVARIANT { }
    public interface JHDataEntryPropertyList : IJHDataEntryPropertyList { }
    /// <summary>
    /// Follows the same pattern as JHAutomatic: a method interface joined with its own events
    /// interface.
    /// </summary>
    public interface JHDiagnostics : IJHDiagnostics, _DJHDiagnosticsEvents_Event { }
    public interface JHDiagnosticsEvents : IEventObject, _DJHDiagnosticsEvents_Event { }
    public interface JHDirectoryEntry : IJHDirectoryEntry { }
    public interface JHDirectoryEntryEnum : stdole.IEnumVARIANT { }
    public interface JHDirectoryEntryList : IJHDirectoryEntryList { }
    /// <summary>
    /// Error access combined with its own events interface. JHErrorEvents below is the matching
    /// event object type.
    /// </summary>
    public interface JHError : IJHError3, _DJHErrorEvents_Event { }
    public interface JHErrorEntry : IJHErrorEntry2 { }
    public interface JHErrorEntry2Enum : stdole.IEnumVARIANT { }
    public interface JHErrorEntry2List : IJHErrorEntry2List { }
    public interface JHErrorEntryEnum : stdole.IEnumVARIANT { }
    public interface JHErrorEntryList : IJHErrorEntryList { }
    public interface JHErrorEvents : IEventObject, _DJHErrorEvents_Event { }
    public interface JHFileAttributes : IJHFileAttributes { }
    /// <summary>
    /// The return type of GetExecutionPoint.
    /// </summary>
    public interface JHProgramPositionList : IJHProgramPositionList { }
    public interface JHRemoteErrorEntry : IJHRemoteErrorEntry { }
    public interface JHToolId : IJHToolId { }
    /// <summary>
    /// Trace access combined with trace events. JHTraceEvents is the matching event object
    /// interface.
    /// </summary>
    public interface JHTrace : IJHTrace, _DJHTraceEvents_Event { }
    public interface JHTraceChannel : IJHTraceChannel { }
    public interface JHTraceChannelEnum : stdole.IEnumVARIANT { }
    public interface JHTraceChannelList : IJHTraceChannelList { }
    public interface JHTraceEvents : IEventObject, _DJHTraceEvents_Event { }
    public interface JHTraceSample : IJHTraceSample { }
    public interface JHTraceSampleEnum : stdole.IEnumVARIANT { }
    public interface JHTraceSampleList : IJHTraceSampleList { }
    public interface JHTraceSampleListEnum : stdole.IEnumVARIANT { }
    public interface JHTraceSampleListList : IJHTraceSampleListList { }
    public interface JHTraceVariable : IJHTraceVariable { }
    public interface JHTraceVariableEnum : stdole.IEnumVARIANT { }
    public interface JHTraceVariableList : IJHTraceVariableList { }
}
