/*
 * Declares managed views of COM interfaces: a configuration object that returns axis and channel
 * lists, connections that are configured by a type and protocol and read or written one property
 * at a time, a list that creates, holds and finds connections, cutter location lists, and a chain
 * of data access interfaces. These interfaces fetch data entries by selection string, lock tables
 * and configuration, and subscribe to entries. No member has a managed body; each is InternalCall,
 * so the runtime forwards the call to the COM object through the vtable slot given by declaration
 * order. Each versioned interface extends its predecessor and redeclares every inherited member
 * first, in the same order, so its own members land on the right slots.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid means no managed class implements the interface; casting a runtime
    /// callable wrapper to it queries the COM object for this IID, so the cast fails if the Guid
    /// changes.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("7C52B717-7AA2-4C20-A3BC-C6DE77C34C26")]
    [ComImport()]
    public interface IJHConfiguration
    {
        
        /// <summary>
        /// Takes no argument, so the COM object alone decides which axes the returned list holds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        JHAxisInfoList GetAxesInfo();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        JHChannelInfoList GetChannelInfo();
    }
    
    /// <summary>
    /// Deriving from IEnumerable lets foreach run over a connection, using the redeclared
    /// GetEnumerator below rather than any managed implementation.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("9A4222BC-CD66-49F9-BECA-91EFF53EFF68")]
    [ComImport()]
    public interface IJHConnection : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Clone is typed as the base interface, so a caller needing Configure or propertyValue
        /// must cast the result to IJHConnection2, which queries the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        IJHConnection Clone();

        /// <summary>
        /// DispId -4 is the standard COM id of the _NewEnum member; the custom marshaler wraps the
        /// IEnumVARIANT the object returns in a managed IEnumerator, and new is needed because
        /// IEnumerable already declares GetEnumerator.
        /// </summary>
        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// SpecialName with a get_ prefix exposes a COM property that takes an argument as a plain
        /// method, because C# has no named properties with parameters; the enum value picks which
        /// property object is returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(5)]
        IJHConnectionProperty get_ConnectionProperty([In()] DNC_CONNECTION_PROPERTY conProp);
    }
    
    /// <summary>
    /// Repeats the three IJHConnection members in the same order before adding its own, because
    /// interop builds the vtable only from members declared on this interface; dropping or
    /// reordering them would shift Configure and the rest onto the wrong slots.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("BCB5C2C2-45AF-4357-A4DB-2FDFE6638975")]
    [ComImport()]
    public interface IJHConnection2 : IJHConnection
    {
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new IJHConnection Clone();

        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(5)]
        new IJHConnectionProperty get_ConnectionProperty([In()] DNC_CONNECTION_PROPERTY conProp);
        
        /// <summary>
        /// Returns nothing, so a failure shows up only as an exception mapped from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Configure([In()] DNC_CNC_TYPE cncType, [In()] DNC_PROTOCOL protocol);
        
        /// <summary>
        /// Getter and setter of one parameterized property share DispId 10; the value travels as a
        /// VARIANT, so its runtime type depends on the property asked for.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(10)]
        object get_propertyValue([In()] DNC_CONNECTION_PROPERTY conProp);
        
        /// <summary>
        /// Declaration order of this pair decides which vtable slot each accessor uses, so swapping
        /// it would route reads and writes to each other's slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(10)]
        void set_propertyValue([In()] DNC_CONNECTION_PROPERTY conProp, [MarshalAs(UnmanagedType.Struct)] [In()] object pPropertyValue);
    }
    
    /// <summary>
    /// Combines positional access, lookup by name and a factory for new connections.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("72E5D2A3-1CBE-451F-A777-800060355605")]
    [ComImport()]
    public interface IJHConnectionList : System.Collections.IEnumerable
    {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void AddConnection([MarshalAs(UnmanagedType.Interface)] [In()] IJHConnection pNewConnection);
        
        /// <summary>
        /// Removes by position; the index base and the result of an out-of-range value are set by
        /// the COM object and reported as an HRESULT turned into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void RemoveConnection([In()] int lIndex);
        
        /// <summary>
        /// DispId 0 makes this indexer the default member, so late-bound callers reach it without
        /// naming it.
        /// </summary>
        [DispId(0)]
        IJHConnection this[[In()] int lIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(3)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }
        
        /// <summary>
        /// The name is sent as a BSTR; this and the indexer are the two ways to reach a connection
        /// already in the list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(5)]
        IJHConnection get_Connection([MarshalAs(UnmanagedType.BStr)] [In()] string bstrConnectionName);
        
        /// <summary>
        /// Takes the same type and protocol pair that IJHConnection2.Configure takes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        IJHConnection NewConnection([In()] DNC_CNC_TYPE newType, [In()] DNC_PROTOCOL newProtocol);
    }
    
    [TypeLibType(((short)(4160)))]
    [Guid("37EF3631-3F91-4679-AE17-FA9AB7231588")]
    [ComImport()]
    public interface IJHConnectionProperty
    {
        
        /// <summary>
        /// Get and set share DispId 2; setting marshals the object as a VARIANT, so it must be a
        /// type that can be converted to one.
        /// </summary>
        [DispId(2)]
        object value {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Read-only, so the kind of a property object is fixed by whatever returned it, such as
        /// get_ConnectionProperty.
        /// </summary>
        [DispId(3)]
        DNC_CONNECTION_PROPERTY kind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }
    }

    /// <summary>
    /// Unlike IJHCutterLocationList, this list can be changed, but it has no Count or indexer, so
    /// items are read only by enumeration.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("681A39DC-EBD9-42E9-B2FE-527E72BC1E93")]
    [ComImport()]
    public interface IJHCutterLocation2List : System.Collections.IEnumerable
    {
        
        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void AddItem([MarshalAs(UnmanagedType.Interface)] [In()] JHCutterLocation pCutterLocation);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void RemoveItem([In()] int index);
    }
    
    [TypeLibType(((short)(4160)))]
    [Guid("40604A5D-0DD2-482E-8DA6-F9F540E9AD91")]
    [ComImport()]
    public interface IJHCutterLocationList : System.Collections.IEnumerable
    {

        /// <summary>
        /// The only member, so this list can be enumerated but not counted, indexed or changed
        /// through this interface.
        /// </summary>
        [TypeLibFuncAttribute(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f" +
            "7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Base of a four-step chain; each later version repeats the earlier members with the same
    /// DispIds and appends its own after them.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("932CCA6F-11B3-470C-A399-5AED665A23A0")]
    [ComImport()]
    public interface IJHDataAccess
    {
        
        /// <summary>
        /// The selection string decides which entry comes back; its syntax is not checked on the
        /// managed side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        IJHDataEntry GetDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection);
    }
    
    [TypeLibType(((short)(4160)))]
    [Guid("C195736F-EF3E-4152-83CE-63003E010FBD")]
    [ComImport()]
    public interface IJHDataAccess2 : IJHDataAccess
    {
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new IJHDataEntry GetDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection);
        
        /// <summary>
        /// Mode and password go in one call, the password marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetAccessMode([In()] DNC_ACCESS_MODE accessMode, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrPassword);
    }
    
    [TypeLibType(((short)(4160)))]
    [Guid("FCCCC580-4A70-4C64-9579-6A4338E36CD4")]
    [ComImport()]
    public interface IJHDataAccess3 : IJHDataAccess2
    {
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new IJHDataEntry GetDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        new void SetAccessMode([In()] DNC_ACCESS_MODE accessMode, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrPassword);
        
        /// <summary>
        /// Differs from GetDataEntry in returning the JHDataEntry type and taking a unit selection
        /// and an asString flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        JHDataEntry GetDataEntry2([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection, [In()] DNC_DATA_UNIT_SELECT unitSelect, [In()] bool asString);
        
        /// <summary>
        /// UnlockTable takes an int rather than the selection string, so the int returned here has
        /// to be kept to call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int LockTable([MarshalAs(UnmanagedType.BStr)] [In()] string bstrTableSelection);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void UnlockTable([In()] int lockHandle);
    }
    
    /// <summary>
    /// Adds entry management, configuration locking and a PLC option after repeating the five
    /// IJHDataAccess3 members in order.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [Guid("D5AC09FE-C9BD-4035-B02F-C7A61FEC97EE")]
    [ComImport()]
    public interface IJHDataAccess4 : IJHDataAccess3
    {
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        new IJHDataEntry GetDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        new void SetAccessMode([In()] DNC_ACCESS_MODE accessMode, [MarshalAs(UnmanagedType.BStr)] [In()] string bstrPassword);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new JHDataEntry GetDataEntry2([MarshalAs(UnmanagedType.BStr)] [In()] string bstrDataSelection, [In()] DNC_DATA_UNIT_SELECT unitSelect, [In()] bool asString);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        new int LockTable([MarshalAs(UnmanagedType.BStr)] [In()] string bstrTableSelection);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        new void UnlockTable([In()] int lockHandle);
        
        /// <summary>
        /// The storage path is an optional VARIANT; when a C# caller leaves it out, interop passes
        /// the missing-value marker instead of null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void AddDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFullIdent, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In()] object varbstrStoragePath);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void RemoveDataEntry([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFullIdent);
        
        /// <summary>
        /// Both arrays are SAFEARRAYs; the results array is passed by ref in and out, so the COM
        /// object may fill or replace it and the caller reads results from the same variable
        /// afterwards.
        /// </summary>
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void LockConfig([In()] System.Array bstrIdentsToLock, [In()] [Out()] ref System.Array ppsafLockResults);
        
        [TypeLibFuncAttribute(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void UnlockConfig([In()] System.Array bstrIdentsToUnlock, [In()] [Out()] ref System.Array ppsafUnlockResults);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SetPlcOption([In()] DNC_PLC_OPTION plcOption, [In()] bool bActivate);
    }
    
    /// <summary>
    /// Its members take data entries or full path names and fill lists, read and write property
    /// values, and subscribe or unsubscribe.
    /// </summary>
    [TypeLibType(((short)(4176)))]
    [Guid("B9DFE360-2ED0-4C05-AFCB-E3128371B507")]
    [ComImport()]
    public interface IJHDataAccessInternal
    {
        
        /// <summary>
        /// The list is passed by ref with In and Out, so the COM object can add to the caller's
        /// list or hand back another one; only the variable's value after the call is reliable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void _AddBranches([MarshalAs(UnmanagedType.Interface)] [In()] IJHDataEntry pIParentEntry, [MarshalAs(UnmanagedType.Interface)] [In(), Out()] ref JHDataEntryList ppIChildList);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void _AddProperties([MarshalAs(UnmanagedType.Interface)] [In()] IJHDataEntry pIDataEntry, [MarshalAs(UnmanagedType.Interface)] [In(), Out()] ref JHDataEntryPropertyList ppIPropertyList);
        
        /// <summary>
        /// Returns an int, the type _UnSubscribe takes; _Subscribe2 hands back an int through an
        /// out parameter along with the subscribed entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int _Subscribe([MarshalAs(UnmanagedType.Interface)] [In()] IJHDataEntry pIDataEntry, [MarshalAs(UnmanagedType.Interface)] [In()] IJHTriggerCondition pITriggerCondition, [MarshalAs(UnmanagedType.Interface)] [In()] IJHTriggerSampling pITriggerSampling);
        
        /// <summary>
        /// Addresses the property by full path name as a BSTR rather than by entry object, and
        /// moves the value as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        object _get_propertyValue([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFullPathName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void _put_propertyValue([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFullPathName, [MarshalAs(UnmanagedType.Struct)] [In()] object varNewPropertyVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void _UnSubscribe([In()] int lSubscribeHandle);
        
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        object _GetPropertyValue([MarshalAs(UnmanagedType.BStr)] [In()] string bstrFullPathName, [In()] DNC_DATAENTRY_PROPKIND kind, [In()] DNC_DATA_UNIT_SELECT unitSelect, [In()] bool asString);
        
        /// <summary>
        /// Uses out rather than ref, so any value the caller's variable held is not passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void _GetPropertyValueList([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntry pParentEntry, [In()] DNC_DATAENTRY_PROPKIND kind, [MarshalAs(UnmanagedType.Interface)] out JHDataEntry ppNewDataEntry);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void _Subscribe2([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntry pParentEntry, [MarshalAs(UnmanagedType.Interface)] [In()] IJHTriggerCondition pITriggerCondition, [MarshalAs(UnmanagedType.Interface)] [In()] IJHTriggerSampling pITriggerSampling, out int plSubscribeHandle, [MarshalAs(UnmanagedType.Interface)] out JHDataEntry ppSubscribedDataEntry);
        
        /// <summary>
        /// bWithFlush is passed on each call; _WritePropertyValue takes the same flag for a single
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void _WriteTreeValues([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntry pEntry, [In()] bool bWithFlush);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void _WritePropertyValue([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntryProperty pProperty, [In()] bool bWithFlush);
        
        /// <summary>
        /// Takes the JHDataEntry type and the 2 list type in place of the interface and list types
        /// of _AddProperties; the list follows the same in-out rule as _AddBranches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void _AddProperties2([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntry a_pIJHDataEntry, [MarshalAs(UnmanagedType.Interface)] [In(), Out()] ref JHDataEntryProperty2List ppIJHDataEntryPropertyList);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void _AddBranches2([MarshalAs(UnmanagedType.Interface)] [In()] JHDataEntry pIParentEntry, [MarshalAs(UnmanagedType.Interface)] [In(), Out()] ref JHDataEntry2List ppIJHDataEntryList);
    }
}
