/*
 * Declares COM wrapper classes for a tracing API. Creating one with new makes the runtime activate
 * the COM object registered under the class Guid, and the runtime's COM interop forwards every
 * extern call to that object. Data moves along the return types. JHTraceClass hands out a channel
 * list and a variable list. A variable looked up by id or name can be set up with a SetType method
 * and passed to SelectVariable. GetTraceData returns a list of sample lists that can be read per
 * channel id. The list classes expose GetEnumerator under dispatch id -4 so foreach works, and the
 * Enum classes are the IEnumVARIANT cursors behind those enumerators.
 */
namespace AlroNix
{

	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// With ClassInterfaceType.None the runtime generates no class interface, so COM clients see
	/// only the listed interfaces. The Guid is the class id used when the object is created with
	/// new.
	/// </summary>
	[Guid("2B4BCAF3-BBF4-45D8-AE05-E131974616E5")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType((short)2)]
	public class JHTraceChannelClass : IJHTraceChannel, JHTraceChannel, IJHLoggingInternal
	{
		/// <summary>
		/// The variable is passed as a COM interface pointer, so a JHTraceVariable from
		/// JHTraceVariableList or from JHTraceVariable.Clone can be handed straight through.
		/// JHTraceClass has a form that takes a channel id instead of a channel object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SelectVariable([MarshalAs(UnmanagedType.Interface)][In] JHTraceVariable pTraceVariable);

		/// <summary>
		/// The connection name is marshaled as a BSTR that the runtime allocates for the call and
		/// frees afterwards. Every class here that lists IJHLoggingInternal declares this same
		/// Output signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	/// <summary>
	/// IEnumVARIANT cursor. The Sample, SampleList and Variable Enum classes declare the same four
	/// members with the same marshaling, so what is said here holds for them too.
	/// </summary>
	[Guid("ED77E667-83ED-4145-B95C-75270B9EE850")]
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class JHTraceChannelEnumClass : stdole.IEnumVARIANT, JHTraceChannelEnum
	{
		/// <summary>
		/// rgvar is marshaled as a single VARIANT, so one call has room for one element and celt
		/// should be 1. pceltFetched tells how many were written, 0 once the end is passed. The
		/// method is not PreserveSig, and the S_FALSE that IEnumVARIANT returns at the end is a
		/// success code, so nothing is thrown: a loop must stop on pceltFetched, not on an
		/// exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In] uint celt, [In][MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

		/// <summary>
		/// Advances the cursor by celt elements without returning them. Skipping past the end is
		/// also reported as S_FALSE and raises no exception here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] uint celt);

		/// <summary>
		/// Puts the cursor back before the first element so that the next Next call starts over.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		/// <summary>
		/// The custom marshaler wraps the cloned IEnumVARIANT in a managed IEnumerator, so the
		/// clone is read with MoveNext and Current rather than with Next.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
	}

	/// <summary>
	/// Listing IEnumerable together with a GetEnumerator under dispatch id -4 lets both C# foreach
	/// and late-bound clients enumerate the list.
	/// </summary>
	[Guid("F8AA9211-7A5A-4798-AD89-5965EB9BBF32")]
	[TypeLibType((short)2)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class JHTraceChannelListClass : IJHTraceChannelList, JHTraceChannelList, IJHLoggingInternal, IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the standard COM id for a new enumerator. The native list hands back
		/// an IEnumVARIANT, and EnumeratorToEnumVariantMarshaler turns it into the IEnumerator that
		/// foreach consumes. Each element arrives as an object and has to be cast to the interface
		/// the caller expects.
		/// </summary>
		[TypeLibFunc((short)1)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Takes the same int channel id that JHTraceClass.SwitchChannelState and SelectVariable
		/// use. Because the method is not PreserveSig, a failing HRESULT from the native call is
		/// thrown as a .NET exception.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern JHTraceChannel GetChannel([In] int traceChannelId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	/// <summary>
	/// ComSourceInterfaces lists two event source interfaces, separated by a null character and
	/// closed by a double null as the attribute format requires. The runtime connects handlers
	/// added to the events below to those sources.
	/// </summary>
	[Guid("E6290E90-847D-4068-956F-3F4C8BF3B69B")]
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("AlroNix._DJHTraceEvents\0AlroNix._IJHTraceEvents\0\0")]
	[ComImport]
	public class JHTraceClass : IJHTrace, JHTrace, _DJHTraceEvents_Event, IJHTraceInternal
	{
		/// <summary>
		/// Adding a handler makes the runtime advise an event sink on the object's connection
		/// point, and removing handlers detaches it again. No events reach managed code until a
		/// handler is added.
		/// </summary>
		public virtual extern event _DJHTraceEvents_OnTraceDataAvailableEventHandler OnTraceDataAvailable;
		public virtual extern event _DJHTraceEvents_OnTracingAbortedEventHandler OnTracingAborted;
		/// <summary>
		/// Returns the channels as one list object. Single channels are then reached with
		/// GetChannel or by enumerating the list.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern JHTraceChannelList GetAvailableTraceChannels();

		/// <summary>
		/// A variable taken from this list through GetVariableById or GetVariableByName can be set
		/// up with one of its SetType methods and then passed to SelectVariable.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern JHTraceVariableList GetAvailableTraceVariables();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartTracing();

		/// <summary>
		/// The result is a list of sample lists.
		/// JHTraceSampleListListClass.GetSampleListByTraceChannelId selects the list kept under one
		/// channel id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JHTraceSampleListList GetTraceData();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopTracing();

		/// <summary>
		/// bActive is a bool, and for COM interop the runtime marshals it as VARIANT_BOOL by
		/// default, so true arrives on the native side as -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SwitchChannelState([In] int traceChannelId, [In] bool bActive);

		/// <summary>
		/// Channel-id form of JHTraceChannelClass.SelectVariable, for a caller that holds a channel
		/// id rather than a channel object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SelectVariable([In] int traceChannelId, [In][MarshalAs(UnmanagedType.Interface)] JHTraceVariable pTraceVariable);
	}

	/// <summary>
	/// Offers the same two events as JHTraceClass but none of its trace methods. Init takes another
	/// COM object, and PutConnectionName takes a name.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5807308B-A006-4A11-BC11-EC045E31CD8F")]
	[ComSourceInterfaces("AlroNix._DJHTraceEvents\0AlroNix._IJHTraceEvents\0\0")]
	[ComImport]
	public class JHTraceEventsClass : IEventObject, JHTraceEvents, _DJHTraceEvents_Event
	{
		public virtual extern event _DJHTraceEvents_OnTraceDataAvailableEventHandler OnTraceDataAvailable;
		public virtual extern event _DJHTraceEvents_OnTracingAbortedEventHandler OnTracingAborted;
		/// <summary>
		/// The argument is passed as its IUnknown pointer, so any COM object reference compiles.
		/// Any check of its actual type is left to the native side.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Init([In][MarshalAs(UnmanagedType.IUnknown)] object pIUnknownOfCncObject);

		/// <summary>
		/// Same BSTR marshaling of the connection name as the Output methods. The missing In
		/// attribute changes nothing for a string passed by value.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
	}

	[Guid("7669C5F4-E7A8-4B7C-9988-AF9D3E07952F")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType((short)2)]
	[ComImport]
	public class JHTraceSampleClass : IJHTraceSample, JHTraceSample, IJHLoggingInternal
	{
		[TypeLibFunc((short)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	[Guid("205DFA6D-94E5-43F5-BD18-8A8DE37A3586")]
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class JHTraceSampleEnumClass : stdole.IEnumVARIANT, JHTraceSampleEnum
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In] uint celt, [In][MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] uint celt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
	}

	/// <summary>
	/// This is the list type that GetSampleListByTraceChannelId returns. It is enumerable in the
	/// same way as the channel list.
	/// </summary>
	[Guid("24A447DC-B948-4AFD-829F-C06D1CA387F3")]
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class JHTraceSampleListClass : IJHTraceSampleList, JHTraceSampleList, IJHLoggingInternal, IEnumerable
	{
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();

		[TypeLibFunc((short)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	[Guid("0EFBA4D0-2980-48FA-AC7E-58A8949DC007")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType((short)2)]
	[ComImport]
	public class JHTraceSampleListEnumClass : stdole.IEnumVARIANT, JHTraceSampleListEnum
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In] uint celt, [In][MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] uint celt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
	}

	/// <summary>
	/// The outer collection returned by JHTraceClass.GetTraceData. It can be enumerated as a whole
	/// or read one channel id at a time.
	/// </summary>
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5F25867F-B93B-48A9-B6D7-2A5FB6EECE4F")]
	[ComImport]
	public class JHTraceSampleListListClass : IJHTraceSampleListList, JHTraceSampleListList, IJHLoggingInternal, IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Takes the same int channel id as the channel methods and returns the sample list stored
		/// for that id as an interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JHTraceSampleList GetSampleListByTraceChannelId([In] int traceChannelId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	/// <summary>
	/// Every SetType method takes the same double rate first, followed by nothing, an axis id, a
	/// channel id, a path string, or a path string with a bool.
	/// </summary>
	[Guid("E4B28184-F3A1-4FF9-BE01-C1B6EA595F16")]
	[TypeLibType((short)2)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class JHTraceVariableClass : IJHTraceVariable, JHTraceVariable, IJHLoggingInternal
	{
		/// <summary>
		/// The result comes back through the out parameter, not as the return value, and is typed
		/// as the JHTraceVariable interface.
		/// </summary>
		[TypeLibFunc((short)64)]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out JHTraceVariable ppClone);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern void SetTypeNormal([In] double dSamplingRateInMsec);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTypeAxis([In] double dSamplingRateInMsec, [In] int axisId);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTypeChannel([In] double dSamplingRateInMsec, [In] int channelId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern void SetTypePath([In] double dSamplingRateInMsec, [In][MarshalAs(UnmanagedType.BStr)] string bstrPath);

		/// <summary>
		/// bPlcPrePgmNotPost is marshaled as VARIANT_BOOL by default, like every bool parameter in
		/// these COM interop methods.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTypePlcPath([In] double dSamplingRateInMsec, [In][MarshalAs(UnmanagedType.BStr)] string bstrPath, [In] bool bPlcPrePgmNotPost);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)64)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}

	[Guid("1BD12CDE-2CCD-4A53-B948-2AAA62C04113")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType((short)2)]
	public class JHTraceVariableEnumClass : stdole.IEnumVARIANT, JHTraceVariableEnum
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In] uint celt, [In][MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] uint celt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
	}

	/// <summary>
	/// Collection of trace variables that can be enumerated or searched by id or by name.
	/// </summary>
	[TypeLibType((short)2)]
	[Guid("F0A5DBD6-1C88-417E-9B28-30756A2BFCDA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class JHTraceVariableListClass : IJHTraceVariableList, JHTraceVariableList, IJHLoggingInternal, IEnumerable
	{
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Takes a DNC_TRACE_VARIABLE_ID value, while GetVariableByName takes the name as a BSTR.
		/// Both return the variable as an interface pointer, and a failing HRESULT is thrown.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern JHTraceVariable GetVariableById([In] DNC_TRACE_VARIABLE_ID traceVariableId);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JHTraceVariable GetVariableByName([In][MarshalAs(UnmanagedType.BStr)] string bstrTraceVariableName);

		[TypeLibFunc((short)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Output([MarshalAs(UnmanagedType.BStr)][In] string bstrConnectionName);
	}
}
