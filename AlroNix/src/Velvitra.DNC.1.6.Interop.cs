/*
 * Declares COM interop interfaces through which .NET code calls an external machine server:
 * connecting to and configuring connections, reading machine state and run times, passing PLC
 * data, raising and removing remote errors, enumerating program positions and software versions,
 * injecting test input and logging, and collecting trace data. Every interface is a ComImport type
 * whose Guid is the IID the runtime asks for with QueryInterface when a COM object is cast to it.
 * Strings cross the boundary as BSTR, object parameters marked Struct as VARIANT, and System.Array
 * parameters as SAFEARRAY. A client holds an IJHMachine-family object, calls Connect or a
 * ConnectRequest variant with a connection name, and receives further server objects from
 * GetInterface as plain IUnknown, which it must cast to the interface it wants. The runtime builds
 * vtable slots from the declaration order inside each interface, so members must not be reordered,
 * removed or inserted anywhere except at the end.
 */
namespace AlroNix {

    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Base machine interface. TypeLibType 4160 combines FDual and FDispatchable, so the object can
    /// be called both through its vtable and late-bound through IDispatch with the DispIds given
    /// here. Casting a COM object to this type triggers QueryInterface with the Guid above. If the
    /// server does not recognise that IID, the cast throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1CBC6C93-E45A-41D5-9FD6-5EF572A8E106")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHMachine {
        
        // [in] ist der Name des Verbindungsobjektes in der Verbindungsliste
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName);
        
        // Verbindung mit NC schliessen.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Disconnect();
        
        /// <summary>
        /// The result is marshaled as a bare IUnknown, so the caller gets an untyped runtime
        /// callable wrapper and must cast it to the interface it expects. That cast runs
        /// QueryInterface, and it throws InvalidCastException if the object returned for
        /// requestedInterface does not implement that interface. Which object each
        /// DNC_INTERFACE_OBJECT value yields is decided by the server, not by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] DNC_INTERFACE_OBJECT requestedInterface);
        
        // Verbindung in der lokalen Verbindungsliste bearbeiten.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void ConfigureConnection([System.Runtime.InteropServices.InAttribute()] DNC_CONFIGURE_MODE mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pbstrConnectionName);
        
        // [out,retval]  Liste aller IJHConnection
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IJHConnectionList ListConnections();
    }
    
    /// <summary>
    /// Extends IJHMachine by first redeclaring its five members, in the same order and with the
    /// same DispIds, before adding its own. For ComImport interfaces the runtime does not lay out
    /// vtable slots for inherited members. A derived COM interface must therefore repeat its base
    /// members first, or its own methods would be called through the slots that belong to Connect,
    /// Disconnect and the rest.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B43D20F9-C04C-4530-B36D-9014C35B39CA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHMachine2 : IJHMachine {
        
        // [in] ist der Name des Verbindungsobjektes in der Verbindungsliste
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName);
        
        // Verbindung mit NC schliessen.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Disconnect();
        
        /// <summary>
        /// Keeps GetInterface in the third vtable slot, as in IJHMachine. This redeclaration hides
        /// the base member, so calls made through an IJHMachine2 reference bind here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] DNC_INTERFACE_OBJECT requestedInterface);
        
        // Verbindung in der lokalen Verbindungsliste bearbeiten.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void ConfigureConnection([System.Runtime.InteropServices.InAttribute()] DNC_CONFIGURE_MODE mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pbstrConnectionName);
        
        // [out,retval]  Liste aller IJHConnection
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IJHConnectionList ListConnections();
        
        // [retval,out]  Status der Maschine
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        DNC_STATE GetState();
        
        /// <summary>
        /// Takes the connection name as a BSTR exactly like Connect, but under DispId 9 and its own
        /// vtable slot. Whatever differs between the two calls is decided by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void ConnectRequest([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName);
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden, which hides the method from type library browsers but leaves
        /// it fully callable. Both arguments are passed through unchanged: the enum as its integer
        /// value and the password as a BSTR, with a null string becoming a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SetAccessMode([System.Runtime.InteropServices.InAttribute()] DNC_ACCESS_MODE accessMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        // [out,retval]  Versionsstring des COM-Object
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetVersionComInterface();
    }
    
    /// <summary>
    /// Third machine interface. It repeats the entire IJHMachine2 sequence, with DispIds 1 to 5 and
    /// then 8 to 11, in the same order, and then appends ConnectRequest2 and ConnectRequest3. Under
    /// the same vtable rule, any further member belongs after ConnectRequest3. Inserting one
    /// earlier would shift every later slot and send calls to the wrong native method.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5748A4D4-59A9-4D6D-80E2-EE2286170E11")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHMachine3 : IJHMachine2 {
        
        // [in] ist der Name des Verbindungsobjektes in der Verbindungsliste
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName);
        
        // Verbindung mit NC schliessen.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Disconnect();
        
        /// <summary>
        /// Kept as the third declared member so that its vtable slot matches IJHMachine and
        /// IJHMachine2. Casting the returned IUnknown works the same way as for the base
        /// declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterface([System.Runtime.InteropServices.InAttribute()] DNC_INTERFACE_OBJECT requestedInterface);
        
        // Verbindung in der lokalen Verbindungsliste bearbeiten.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void ConfigureConnection([System.Runtime.InteropServices.InAttribute()] DNC_CONFIGURE_MODE mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pbstrConnectionName);
        
        // [out,retval]  Liste aller IJHConnection
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IJHConnectionList ListConnections();
        
        // [retval,out]  Status der Maschine
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        DNC_STATE GetState();
        
        /// <summary>
        /// Redeclared in the same position as in IJHMachine2, so its slot sits after GetState and
        /// before SetAccessMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void ConnectRequest([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName);
        
        /// <summary>
        /// Remains hidden through FHidden, as in IJHMachine2. Its position between ConnectRequest
        /// and GetVersionComInterface must be kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SetAccessMode([System.Runtime.InteropServices.InAttribute()] DNC_ACCESS_MODE accessMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        // [out,retval]  Versionsstring des COM-Object
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetVersionComInterface();
        
        /// <summary>
        /// Adds a client name and a client GUID to ConnectRequest, both passed as VARIANT. Because
        /// they carry OptionalAttribute and have the object type, C# callers may leave them out.
        /// The compiler then passes Type.Missing, which reaches the server as a VARIANT of type
        /// VT_ERROR holding DISP_E_PARAMNOTFOUND. A supplied string arrives as VT_BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void ConnectRequest2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConnectionName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbstrClientName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbstrClientGUID);
        
        /// <summary>
        /// Identifies the connection by an IJHConnection2 interface pointer rather than by name. A
        /// null reference is marshaled as a null pointer. The two optional client values behave as
        /// in ConnectRequest2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void ConnectRequest3([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IJHConnection2 pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbstrClientName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbstrClientGUID);
    }
    
    // Info fuer das externe PLC-Interface
    [System.Runtime.InteropServices.GuidAttribute("9350EF31-0B81-4517-A7D8-DB355F48ECD2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHPlc {
        
        // PLC-Info setzen
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SetPlcData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPlcString, [System.Runtime.InteropServices.InAttribute()] ref System.Array lPlcMarkers, [System.Runtime.InteropServices.InAttribute()] ref System.Array lPlcDWords);
    }
    
    // Interface zur Abfrage von Prozessdaten
    [System.Runtime.InteropServices.GuidAttribute("E04E196B-ADCD-435D-BC1F-7963DC27E6AC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHProcessData {
        
        // Laufzeit der Steuerung
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void GetNcUpTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pHours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pMinutes);
        
        // Laufzeit der Maschine (seit dem Einschalten)
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void GetMachineUpTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pHours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pMinutes);
        
        // Spindellaufzeit
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void GetSpindleRunningTime([System.Runtime.InteropServices.InAttribute()] int timerId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pHours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pMinutes);
        
        // Maschinenlaufzeit
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void GetMachineRunningTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pHours, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pMinutes);
    }
    
    /// <summary>
    /// Collection whose only declared member is its enumerator. Callers can walk it with foreach,
    /// but no count or indexer is declared here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3A3EDD9A-2A0C-4C8E-81B6-15D7183FFE37")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHProgramPositionList : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard slot through which the server hands out an
        /// IEnumVARIANT. TypeLibFunc 1 is FRestricted, which keeps the method out of scripting
        /// views. The custom marshaler wraps that IEnumVARIANT as an IEnumerator, so each element
        /// comes back as a boxed VARIANT value. The marshaler's assembly-qualified name is one
        /// concatenated constant and must resolve when the call is made. The new modifier makes
        /// foreach bind here rather than to IEnumerable.GetEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Vers" +
            "ion=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Factory for remote error entries. TypeLibType 4288 adds FNonExtensible to FDual and
    /// FDispatchable, so late-bound callers cannot expect members to be added at run time.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("36CEE569-A706-42A0-ABA2-D5B2F51486E9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHRemoteError {
        
        /// <summary>
        /// Takes an error number, an error class and a text, and returns the entry object through
        /// its interface pointer. The returned JHRemoteErrorEntry is also the type that
        /// IJHRemoteErrorInternal._Raise expects as its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        JHRemoteErrorEntry CreateEntry([System.Runtime.InteropServices.InAttribute()] int errorNumber, [System.Runtime.InteropServices.InAttribute()] DNC_ERROR_CLASS errorClass, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrErrorString);
    }
    
    /// <summary>
    /// Operations on one error entry. Its DispIds start at 17 rather than 1, and late-bound callers
    /// must use these numbers exactly.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6CF60643-F645-475D-B9D2-9A6CCDA01AB9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHRemoteErrorEntry {
        
        /// <summary>
        /// varbWithRemoveAck is optional. When it is omitted, Type.Missing is sent and arrives as
        /// VT_ERROR with DISP_E_PARAMNOTFOUND. The same VARIANT appears as a required argument of
        /// _Raise, and the acknowledge-remove idea reappears as the bAllow flag of the
        /// _AcknowledgeRemoveRequest methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void Raise([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbWithRemoveAck);
        
        /// <summary>
        /// Takes no arguments and acts on this entry. The handle-based counterpart is _Remove on
        /// IJHRemoteErrorInternal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void Remove();
    }
    
    /// <summary>
    /// TypeLibType 4176 adds FHidden to FDual and FDispatchable, so the interface is hidden from
    /// type library browsers. It can still be obtained by casting, like any other interface here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5BEF2706-7769-49C5-BB9F-93C5B144460B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHRemoteErrorEntryInternal {
        
        /// <summary>
        /// In COM interop methods, bool is marshaled by default as VARIANT_BOOL, so true crosses
        /// the boundary as -1 and false as 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void _AcknowledgeRemoveRequest([System.Runtime.InteropServices.InAttribute()] bool bAllow);
    }
    
    /// <summary>
    /// Handle-based counterpart to the entry interfaces. Handles are plain int values, so the
    /// caller must keep each one until it is passed to _Remove or to _AcknowledgeRemoveRequest.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3F289040-2237-4793-9290-14699981A0CB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHRemoteErrorInternal {
        
        /// <summary>
        /// Requires the parent entry and the acknowledge VARIANT. Unlike Raise, the VARIANT is not
        /// optional here, so callers must pass Type.Missing explicitly if they have no value.
        /// _Raise is the only member of the remote-error interfaces that returns an int, which is
        /// the kind of value _Remove and _AcknowledgeRemoveRequest take as their handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        int _Raise([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] JHRemoteErrorEntry pParent, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varbWithRemoveAck);
        
        /// <summary>
        /// Takes the int handle unchecked on the managed side. Any rejection of an unknown or stale
        /// handle comes back from the server as a failed HRESULT, which the runtime turns into an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void _Remove([System.Runtime.InteropServices.InAttribute()] int lHandle);
        
        /// <summary>
        /// Takes both the raised-error handle and the decision. The bool is marshaled as
        /// VARIANT_BOOL, as in IJHRemoteErrorEntryInternal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void _AcknowledgeRemoveRequest([System.Runtime.InteropServices.InAttribute()] int lRaisedErrorHandle, [System.Runtime.InteropServices.InAttribute()] bool bAllow);
    }
    
    /// <summary>
    /// Enumerable collection built on the same pattern as IJHProgramPositionList, and likewise
    /// declaring no count or indexer.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("767579FC-1C6E-4FA8-B700-32BE11099021")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHSoftwareVersionList : System.Collections.IEnumerable {
        
        /// <summary>
        /// Exposed as DISPID_NEWENUM with FRestricted, and wrapped by the same custom marshaler, so
        /// foreach yields each VARIANT element as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Vers" +
            "ion=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Groups calls that inject key, character and mouse input, start and stop file logging and
    /// playback, capture screenshots and query GUI process state. All of them use only integers,
    /// bools, enums and BSTRs, apart from the VARIANT and SAFEARRAY parameters of MakeScreenShot
    /// and GetAvailableKeys.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A7FF715B-1A3C-4F13-82C9-A39455F57105")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHTest {
        
        /// <summary>
        /// Sends one BSTR. A null string becomes a null BSTR, and an empty string becomes a
        /// zero-length BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SendString([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrString);
        
        /// <summary>
        /// Identifies the key and its qualifiers by strings rather than numeric codes.
        /// GetAvailableKeys returns arrays whose names match bstrWmKey and bstrQualifiers.
        /// keyAction is passed as the integer value of DNC_KEYACTION.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void SendKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrWmKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQualifiers, [System.Runtime.InteropServices.InAttribute()] DNC_KEYACTION keyAction);
        
        /// <summary>
        /// Same signature as IJHMachine2.SetAccessMode, but here it has DispId 3 and is not hidden,
        /// so late-bound callers must use the number that belongs to this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void SetAccessMode([System.Runtime.InteropServices.InAttribute()] DNC_ACCESS_MODE accessMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPassword);
        
        /// <summary>
        /// Takes a file name as a BSTR. The file name is resolved by the server process, not by the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void StartPositionLogging([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes no arguments. It is declared right after StartPositionLogging, and its slot must
        /// stay in that position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void StopPositionLogging();
        
        /// <summary>
        /// Uses the same file-name pattern as StartPositionLogging, for user logging.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void StartUserLogging([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        /// <summary>
        /// Takes no arguments and is the counterpart of StartUserLogging.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void StopUserLogging();
        
        /// <summary>
        /// Takes no file name. Playback is started without naming a log in this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void StartUserLogPlayback();
        
        /// <summary>
        /// Takes no arguments and is the counterpart of StartUserLogPlayback.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void StopUserLogPlayback();
        
        /// <summary>
        /// Passes one raw key event. Key, function key and qualifiers go as strings, while code,
        /// scanCode and time go as unsigned 32-bit values, so numbers above int.MaxValue cross
        /// unchanged. isDown and isRepeat go as VARIANT_BOOL, and the cursor position goes as
        /// signed ints, which allows negative coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void WmKeyEventRaw([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrWmKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFuncKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQualifiers, [System.Runtime.InteropServices.InAttribute()] uint code, [System.Runtime.InteropServices.InAttribute()] uint scanCode, [System.Runtime.InteropServices.InAttribute()] bool isDown, [System.Runtime.InteropServices.InAttribute()] bool isRepeat, [System.Runtime.InteropServices.InAttribute()] uint time, [System.Runtime.InteropServices.InAttribute()] int mouseCoordX, [System.Runtime.InteropServices.InAttribute()] int mouseCoordY);
        
        /// <summary>
        /// character is a signed 32-bit int, not a char. A UTF-16 code unit such as 65 passes as
        /// is. The remaining parameters follow the pattern of WmKeyEventRaw, without the isDown
        /// flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void WmCharEventRaw([System.Runtime.InteropServices.InAttribute()] int character, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQualifiers, [System.Runtime.InteropServices.InAttribute()] bool isRepeat, [System.Runtime.InteropServices.InAttribute()] uint time, [System.Runtime.InteropServices.InAttribute()] int mouseCoordX, [System.Runtime.InteropServices.InAttribute()] int mouseCoordY);
        
        /// <summary>
        /// Describes the mouse event by string event type, button and qualifiers, plus an unsigned
        /// flags word and time. The coordinates are signed ints, as in the key and character
        /// variants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void WmMouseEventRaw([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrEventType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrButton, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQualifiers, [System.Runtime.InteropServices.InAttribute()] uint flags, [System.Runtime.InteropServices.InAttribute()] uint time, [System.Runtime.InteropServices.InAttribute()] int mouseCoordX, [System.Runtime.InteropServices.InAttribute()] int mouseCoordY);
        
        /// <summary>
        /// Higher-level mouse call without the flags and time of WmMouseEventRaw. bstrAction and
        /// bstrButton match by name the actions and buttons arrays that GetAvailableKeys returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void SendMouse([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrButton, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQualifiers, [System.Runtime.InteropServices.InAttribute()] int mouseCoordX, [System.Runtime.InteropServices.InAttribute()] int mouseCoordY);
        
        /// <summary>
        /// Only the file name is required. The four region values are optional VARIANTs, and any
        /// that are left out reach the server as VT_ERROR with DISP_E_PARAMNOTFOUND, so the server
        /// decides the region for those.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void MakeScreenShot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object xOrigin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object yOrigin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object width, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object height);
        
        // Abfrage der verfügbaren Keycodes, Qualifiern, etc.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void GetAvailableKeys([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ppsaVirtualKeys, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ppsaFunctionalKeys, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ppsaQualifiers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ppsaActions, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array ppsaButtons);
        
        /// <summary>
        /// Sends the process name as a BSTR and returns the state as a BSTR. The format of the
        /// returned text is set by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetGuiProcessState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGuiProcessName);
    }
    
    /// <summary>
    /// Trace interface. Channels and variables are listed through their own list objects, and the
    /// recorded samples come back as a list of lists.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CCBC9BFD-DEA3-4A33-BB92-46B80FE97A53")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface IJHTrace {
        
        /// <summary>
        /// Returns an interface pointer wrapped in a runtime callable wrapper. The caller holds a
        /// COM reference until the wrapper is released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        JHTraceChannelList GetAvailableTraceChannels();
        
        /// <summary>
        /// Returns the variable list in the same way as the channel list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        JHTraceVariableList GetAvailableTraceVariables();
        
        /// <summary>
        /// Takes no arguments. GetTraceData and StopTracing are declared after it and occupy the
        /// next two vtable slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void StartTracing();
        
        /// <summary>
        /// Returns JHTraceSampleListList, one list holding further sample lists, as an interface
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        JHTraceSampleListList GetTraceData();
        
        /// <summary>
        /// Takes no arguments and is the last vtable slot of IJHTrace, so any new member must go
        /// after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void StopTracing();
    }
}
