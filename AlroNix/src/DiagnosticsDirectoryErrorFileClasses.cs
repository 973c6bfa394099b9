/*
 * Declares COM classes for diagnostics, directory entries, error reporting and file attributes as
 * managed types without bodies. Every member is extern, so the runtime forwards each call to the
 * COM object that `new` on the class creates through CoCreateInstance with the class Guid, and all
 * state lives on the COM side. Directory and error entries are reached through list classes. Their
 * GetEnumerator wraps the COM side's IEnumVARIANT as an IEnumerator, while the enumerator classes
 * expose IEnumVARIANT directly. The four classes that raise events implement _Event interfaces, so
 * their event subscriptions run through the matching event provider.
 */
namespace AlroNix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The ComSourceInterfaces string lists source interfaces separated by null characters and
    /// closed by a double null. The first entry, _DJHDiagnosticsEvents, is the default source.
    /// ClassInterfaceType.None means COM clients see only the listed interfaces and no class
    /// interface. FCanCreate marks the class as creatable in the type library.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("B6223804-6295-499C-BB03-F5341D4A90BE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AlroNix._DJHDiagnosticsEvents\0AlroNix._IJHDiagnosticsEvents" +
        "\0\0")]
    public class JHDiagnosticsClass : IJHDiagnostics, JHDiagnostics, _DJHDiagnosticsEvents_Event {
        /// <summary>
        /// The class implements _DJHDiagnosticsEvents_Event, whose ComEventInterface names
        /// _DJHDiagnosticsEvents_EventProvider. Adding a handler therefore ends in that provider's
        /// add_OnServiceFileCreated. The handler receives the int result the COM side passes.
        /// </summary>
        public virtual extern event _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler OnServiceFileCreated;
        
        /// <summary>
        /// Both arguments go in only. The enum travels as its underlying integer. The password is
        /// passed as a BSTR, and a null string arrives as a null BSTR. Late-bound callers reach
        /// this method by DispId 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAccessMode([In()] DNC_ACCESS_MODE accessMode, [MarshalAs(UnmanagedType.BStr), In()] string bstrPassword);
        
        /// <summary>
        /// Returns nothing. The only outgoing notification this class declares,
        /// OnServiceFileCreated, carries an int result.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StartCreateServiceFile([MarshalAs(UnmanagedType.BStr), In()] string bstrFileName);
        
        /// <summary>
        /// Five SAFEARRAYs go by reference in both directions. After the call, each variable refers
        /// to whatever array the COM side left in that slot, which can be a different object with a
        /// different length. The COM side chooses the element types, so read elements through Array
        /// rather than casting to an assumed element type.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAvailableKeys(
                        [In()] [Out()] ref System.Array ppsaVirtualKeys, 
                        [In()] [Out()] ref System.Array ppsaFunctionalKeys, 
                        [In()] [Out()] ref System.Array ppsaQualifiers, 
                        [In()] [Out()] ref System.Array ppsaActions, 
                        [In()] [Out()] ref System.Array ppsaButtons);
        
        /// <summary>
        /// The two strings go in as BSTRs, and keyAction travels as its integer value. Any integer
        /// cast to DNC_KEYACTION is passed unchecked.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendKey(
                        [MarshalAs(UnmanagedType.BStr), In()] string bstrWmKey, 
                        [MarshalAs(UnmanagedType.BStr), In()] string bstrQualifiers, 
                        [In()] DNC_KEYACTION keyAction);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SendString([MarshalAs(UnmanagedType.BStr), In()] string bstrString);
        
        /// <summary>
        /// The four trailing parameters are optional VARIANTs. An omitted one is passed as
        /// Type.Missing, which the marshaler sends as a VARIANT flagged as parameter-not-found, so
        /// the COM side can tell "omitted" from zero. A supplied value is boxed into a VARIANT of
        /// its own type; for example, an int 640 travels as VT_I4.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeScreenShot(
                        [MarshalAs(UnmanagedType.BStr), In()] string bstrFileName, 
                        [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object xOrigin, 
                        [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object yOrigin, 
                        [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object width, 
                        [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object height);
    }
    
    /// <summary>
    /// Lists the same two source interfaces as JHDiagnosticsClass but implements IEventObject
    /// instead of the diagnostics interfaces. Unlike that class, it carries no FCanCreate flag.
    /// </summary>
    [ComImport()]
    [Guid("D6559CF2-1113-4B86-B77D-FA6D304A2D7A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AlroNix._DJHDiagnosticsEvents\0AlroNix._IJHDiagnosticsEvents" +
        "\0\0")]
    public class JHDiagnosticsEventsClass : IEventObject, JHDiagnosticsEvents, _DJHDiagnosticsEvents_Event {
        /// <summary>
        /// Handlers are connected through the same _DJHDiagnosticsEvents_EventProvider as the
        /// diagnostics class's event.
        /// </summary>
        public virtual extern event _DJHDiagnosticsEvents_OnServiceFileCreatedEventHandler OnServiceFileCreated;
        
        /// <summary>
        /// The argument is marshalled as a raw IUnknown, so any COM object reference passes.
        /// Nothing on the managed side checks which interfaces it supports.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.IUnknown), In()] object pIUnknownOfCncObject);
        
        /// <summary>
        /// This string has no [In] attribute, but a string passed by value is marshalled in only
        /// anyway.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }
    
    /// <summary>
    /// Declares only the hidden Output member and carries no FCanCreate flag.
    /// </summary>
    [ComImport()]
    [Guid("8B7D1EFA-A06C-4B5F-84D6-86AF51234D79")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDirectoryEntryClass : IJHDirectoryEntry, JHDirectoryEntry, IJHLoggingInternal {
        
        /// <summary>
        /// FHidden keeps Output out of type-library browsers. The connection name is passed as a
        /// BSTR.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
    
    /// <summary>
    /// Wraps the COM side's IEnumVARIANT directly, so callers drive it with Next, Skip, Reset and
    /// Clone instead of foreach.
    /// </summary>
    [ComImport()]
    [Guid("873D762A-D1BE-4394-8A29-F3D228816ADF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDirectoryEntryEnumClass : stdole.IEnumVARIANT, JHDirectoryEntryEnum {
        
        /// <summary>
        /// rgvar is a single VARIANT passed by reference, so a call can fill one element. With celt
        /// 1, pceltFetched comes back 1 while elements remain and 0 at the end. The end returns
        /// S_FALSE, a success code, so no exception is thrown and pceltFetched is the only end
        /// signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] uint celt, [In()] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        
        /// <summary>
        /// Moves past celt elements without returning them. Running short also returns S_FALSE and
        /// raises no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] uint celt);
        
        /// <summary>
        /// Returns the position to the first element, so the next Next call starts the sequence
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Produces an enumerator at the same position. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, so the copy is advanced with MoveNext and Current, not
        /// Next.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] out System.Collections.IEnumerator ppenum);
    }
    
    /// <summary>
    /// Implementing IEnumerable lets foreach walk the COM collection through GetEnumerator.
    /// </summary>
    [ComImport()]
    [Guid("E7327C4D-9020-449E-AE79-D5CA2FC60399")]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHDirectoryEntryListClass : IJHDirectoryEntryList, JHDirectoryEntryList, IJHLoggingInternal, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. Both foreach here and for-each in late-bound clients obtain
        /// the enumerator through it, while FRestricted hides the method from direct calls by
        /// scripting clients. Each Current is the element VARIANT converted to an object.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
    
    /// <summary>
    /// Lists _DJHErrorEvents as the default source and _IJHErrorEvents2 as the second source.
    /// </summary>
    [ComImport()]
    [Guid("3FB79E71-A6EB-4DAC-B212-FCEF8E86D7DA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AlroNix._DJHErrorEvents\0AlroNix._IJHErrorEvents2\0\0")]
    public class JHErrorClass : IJHError3, JHError, _DJHErrorEvents_Event, IJHErrorInternal2 {
        /// <summary>
        /// All four events go through _DJHErrorEvents_EventProvider. OnError and OnErrorCleared
        /// deliver plain values, while OnError2 and OnErrorCleared2 deliver a JHErrorEntry object.
        /// </summary>
        public virtual extern event _DJHErrorEvents_OnErrorEventHandler OnError;
        public virtual extern event _DJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared;
        public virtual extern event _DJHErrorEvents_OnError2EventHandler OnError2;
        public virtual extern event _DJHErrorEvents_OnErrorCleared2EventHandler OnErrorCleared2;
        
        /// <summary>
        /// Each object variable is sent as a VARIANT and replaced by the value the COM side writes
        /// back, converted to a boxed .NET value, or null for VT_EMPTY. Check each result's type
        /// before casting.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFirstError(
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pErrorGroup, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object plErrorNumber, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pErrorClass, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pbstrError, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object plChannel);
        
        /// <summary>
        /// Writes the same five outputs in the same order as GetFirstError, so one loop body can
        /// read the results of either call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNextError(
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pErrorGroup, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object plErrorNumber, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pErrorClass, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object pbstrError, 
                        [Out()] [In()] [MarshalAs(UnmanagedType.Struct)] ref object plChannel);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAllErrors();
        
        /// <summary>
        /// The description comes back as a BSTR that the marshaler turns into a managed string.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetErrorDescription([In()] int lErrorNumber, [In()] int lChannel);
        
        /// <summary>
        /// The entry is passed as an interface pointer. An RCW such as a JHErrorEntryClass instance
        /// is unwrapped to its underlying COM object. RegisterRemoteError, UnRegisterRemoteError
        /// and SetRemoteError all take the entry this way.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterRemoteError([MarshalAs(UnmanagedType.Interface), In()] IJHErrorEntry pErrorEntry);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnRegisterRemoteError([MarshalAs(UnmanagedType.Interface), In()] IJHErrorEntry pErrorEntry);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRemoteError([MarshalAs(UnmanagedType.Interface), In()] IJHErrorEntry pErrorEntry);
        
        /// <summary>
        /// The list comes back as a COM interface that the runtime wraps, so it can be enumerated
        /// or cast to JHErrorEntry2ListClass members.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHErrorEntry2List GetErrorList();
        
        /// <summary>
        /// Has no DispId, so it is reached only through the vtable interface. The DateTime is
        /// marshalled as an OLE DATE, and the two enums travel as their integer values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string _GetDescription([In()] int errorNumber, [In()] int errorChannel, [In()] DNC_ERROR_GROUP errorGroup, [In()] DNC_ERROR_CLASS errorClass, [In()] System.DateTime errorTimeStamp);
        
        /// <summary>
        /// Three strings come back through out BSTRs. Each holds the converted text after return,
        /// or null if the COM side left that slot null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _GetDescription2([In()] int errorHandle, [MarshalAs(UnmanagedType.BStr)] out string pbstrCause, [MarshalAs(UnmanagedType.BStr)] out string pbstrAction, [MarshalAs(UnmanagedType.BStr)] out string pbstrInternal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Clear([In()] int errorHandle);
    }
    
    [ComImport()]
    [Guid("FF7F5EC2-8664-49B9-9114-D618281D1FC9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHErrorEntry2EnumClass : stdole.IEnumVARIANT, JHErrorEntry2Enum {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] uint celt, [In()] [MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] out System.Collections.IEnumerator ppenum);
    }
    
    /// <summary>
    /// Combines enumeration with editing: AddItem, RemoveItem and RemoveEntry change the COM-side
    /// list that GetEnumerator walks.
    /// </summary>
    [ComImport()]
    [Guid("0AA1E6D1-0322-445F-9A60-9009AB76BFB1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHErrorEntry2ListClass : IJHErrorEntry2List, JHErrorEntry2List, IJHLoggingInternal, System.Collections.IEnumerable {
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// SpecialName marks get_entry as the getter of an indexed property with DispId 2. It is
        /// keyed by an errorHandle, while RemoveItem takes an index.
        /// </summary>
        [DispId(2)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern JHErrorEntry get_entry([In()] int errorHandle);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddItem([MarshalAs(UnmanagedType.Interface), In()] JHErrorEntry pIJHErrorEntry);
        
        /// <summary>
        /// Removes by int index. RemoveEntry removes by entry object instead, so the caller does
        /// not need the entry's position.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveItem([In()] int index);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveEntry([MarshalAs(UnmanagedType.Interface), In()] JHErrorEntry a_pIJHErrorEntry);
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
    
    /// <summary>
    /// Besides the hidden Output, Clear is the only member declared here; late-bound calls reach it
    /// as DispId 14.
    /// </summary>
    [ComImport()]
    [Guid("037ED973-BC89-4E5C-828B-CF7F67981EFB")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHErrorEntryClass : IJHErrorEntry2, JHErrorEntry, IJHLoggingInternal {
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
    
    [ComImport()]
    [Guid("B353246E-9334-4A97-A512-61F7A678ADCC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHErrorEntryEnumClass : stdole.IEnumVARIANT, JHErrorEntryEnum {
        
        /// <summary>
        /// The attribute order on rgvar has no effect; the same Next contract as the other
        /// enumerators applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] uint celt, [MarshalAs(UnmanagedType.Struct), In()] ref object rgvar, out uint pceltFetched);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] uint celt);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] out System.Collections.IEnumerator ppenum);
    }
    
    /// <summary>
    /// Offers only enumeration and Output. Unlike JHErrorEntry2ListClass, it declares no AddItem,
    /// RemoveItem or RemoveEntry.
    /// </summary>
    [ComImport()]
    [Guid("E0279A07-A5FB-408A-9B33-70E66AA03E56")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHErrorEntryListClass : IJHErrorEntryList, JHErrorEntryList, IJHLoggingInternal, System.Collections.IEnumerable {
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
    
    /// <summary>
    /// Lists three source interfaces. It adds _IJHErrorEvents, which JHErrorClass does not list,
    /// while keeping _DJHErrorEvents as the default.
    /// </summary>
    [ComImport()]
    [Guid("7F18EDB0-B24E-4852-A76A-AB9AEFE0A7D8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AlroNix._DJHErrorEvents\0AlroNix._IJHErrorEvents\0AlroNix." +
        "_IJHErrorEvents2\0\0")]
    public class JHErrorEventsClass : IEventObject, JHErrorEvents, _DJHErrorEvents_Event {
        /// <summary>
        /// These events use the same delegates and provider as JHErrorClass, so one handler method
        /// can serve both classes.
        /// </summary>
        public virtual extern event _DJHErrorEvents_OnErrorEventHandler OnError;
        public virtual extern event _DJHErrorEvents_OnErrorClearedEventHandler OnErrorCleared;
        public virtual extern event _DJHErrorEvents_OnError2EventHandler OnError2;
        public virtual extern event _DJHErrorEvents_OnErrorCleared2EventHandler OnErrorCleared2;
        
        /// <summary>
        /// The COM object to watch is passed as a raw IUnknown; nothing on the managed side checks
        /// its type.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.IUnknown), In()] object pIUnknownOfCncObject);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }
    
    [ComImport()]
    [Guid("83D88391-26A5-4604-AC4A-A6C530C6E24E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JHFileAttributesClass : IJHFileAttributes, JHFileAttributes, IJHLoggingInternal {
        
        /// <summary>
        /// The enum goes in as its integer value, and the name comes back as a BSTR converted to a
        /// string.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAttributeName([In()] DNC_ATTRIBUTE_TYPE attribute);
        
        /// <summary>
        /// For COM interop, a bool return is marshalled from VARIANT_BOOL by default. VARIANT_TRUE
        /// (-1) becomes true and 0 becomes false.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAttributeSet([In()] DNC_ATTRIBUTE_TYPE attribute);
        
        /// <summary>
        /// Each call sets one attribute. ClearAttribute below removes one in the same way.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAttribute([In()] DNC_ATTRIBUTE_TYPE attribute);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAttribute([In()] DNC_ATTRIBUTE_TYPE attribute);
        
        /// <summary>
        /// Hidden from type-library browsers. The connection name is passed as a BSTR.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Output([MarshalAs(UnmanagedType.BStr), In()] string bstrConnectionName);
    }
}
