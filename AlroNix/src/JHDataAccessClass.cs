/*
 * Wraps the COM data access object. Callers read data entries by selection string, set the access
 * mode, lock tables or configuration, and subscribe entries under trigger conditions and sampling,
 * while OnData and OnData2 events come back. Handles tie call pairs together: LockTable returns
 * the handle that UnlockTable takes, and _Subscribe or _Subscribe2 return the handle that
 * _UnSubscribe takes. Members with an underscore prefix carry no DispId.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names the two COM event source interfaces, separated by null characters
    /// and ended by a double null, and the runtime wires managed handlers to them through
    /// connection points.
    /// </summary>
    [ComSourceInterfaces("AlroNix._DJHDataAccessEvents\0AlroNix._IJHDataAccessEvents2\0\0"), ClassInterface(ClassInterfaceType.None), Guid("69B9E1AF-7530-41BF-BCCB-71828DD0D0EE"), ComImport]
    public class JHDataAccessClass : IJHDataAccess4, JHDataAccess, _DJHDataAccessEvents_Event, IJHDataAccessInternal
    {
        /// <summary>
        /// Adding a handler advises a sink on the COM connection point, and removing it unadvises
        /// that sink.
        /// </summary>
        public virtual extern event _DJHDataAccessEvents_OnDataEventHandler OnData;
        public virtual extern event _DJHDataAccessEvents_OnData2EventHandler OnData2;
        /// <summary>
        /// Returns an entry for the selection string; GetDataEntry2 adds a unit selection and a
        /// flag asking for values as strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IJHDataEntry GetDataEntry([In, MarshalAs(UnmanagedType.BStr)] string bstrDataSelection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public extern virtual void SetAccessMode([In] DNC_ACCESS_MODE accessMode, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual JHDataEntry GetDataEntry2([In, MarshalAs(UnmanagedType.BStr)] string bstrDataSelection, [In] DNC_DATA_UNIT_SELECT unitSelect, [In] bool asString);
        /// <summary>
        /// Returns an int lock handle. Keep it, because UnlockTable identifies the lock only
        /// through that handle.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int LockTable([In, MarshalAs(UnmanagedType.BStr)] string bstrTableSelection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public extern virtual void UnlockTable([In] int lockHandle);
        /// <summary>
        /// If the storage path is left out, Type.Missing is passed, which COM interop sends as a
        /// missing-parameter VARIANT rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public extern virtual void AddDataEntry([In, MarshalAs(UnmanagedType.BStr)] string bstrFullIdent, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varbstrStoragePath);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public extern virtual void RemoveDataEntry([In, MarshalAs(UnmanagedType.BStr)] string bstrFullIdent);
        /// <summary>
        /// Idents go in as a SAFEARRAY and results come back through the ref array, so read that
        /// array after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(8)]
        public extern virtual void LockConfig([In] Array bstrIdentsToLock, [In, Out] ref Array ppsafLockResults);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void UnlockConfig([In] Array bstrIdentsToUnlock, [In, Out] ref Array ppsafUnlockResults);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public extern virtual void SetPlcOption([In] DNC_PLC_OPTION plcOption, [In] bool bActivate);
        /// <summary>
        /// The child list is passed by reference in both directions: the caller supplies a list and
        /// reads back the updated or replaced one. The other _Add members use the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _AddBranches([In, MarshalAs(UnmanagedType.Interface)] IJHDataEntry pIParentEntry, [Out, In, MarshalAs(UnmanagedType.Interface)] ref JHDataEntryList ppIChildList);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _AddProperties([In, MarshalAs(UnmanagedType.Interface)] IJHDataEntry pIDataEntry, [In, Out, MarshalAs(UnmanagedType.Interface)] ref JHDataEntryPropertyList ppIPropertyList);
        /// <summary>
        /// Returns a subscription handle for the entry under the given condition and sampling; pass
        /// it to _UnSubscribe to end the subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int _Subscribe([In, MarshalAs(UnmanagedType.Interface)] IJHDataEntry pIDataEntry, [In, MarshalAs(UnmanagedType.Interface)] IJHTriggerCondition pITriggerCondition, [In, MarshalAs(UnmanagedType.Interface)] IJHTriggerSampling pITriggerSampling);
        /// <summary>
        /// Reads a property by its full path name as a VARIANT; _put_propertyValue writes one using
        /// the same path form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object _get_propertyValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFullPathName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _put_propertyValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFullPathName, [MarshalAs(UnmanagedType.Struct), In] object varNewPropertyVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _UnSubscribe([In] int lSubscribeHandle);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object _GetPropertyValue([In, MarshalAs(UnmanagedType.BStr)] string bstrFullPathName, [In] DNC_DATAENTRY_PROPKIND kind, [In] DNC_DATA_UNIT_SELECT unitSelect, [In] bool asString);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _GetPropertyValueList([In, MarshalAs(UnmanagedType.Interface)] JHDataEntry pParentEntry, [In] DNC_DATAENTRY_PROPKIND kind, [MarshalAs(UnmanagedType.Interface)] out JHDataEntry ppNewDataEntry);
        /// <summary>
        /// Returns the subscription handle and the subscribed entry through out parameters;
        /// _UnSubscribe takes that handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _Subscribe2([In, MarshalAs(UnmanagedType.Interface)] JHDataEntry pParentEntry, [MarshalAs(UnmanagedType.Interface), In] IJHTriggerCondition pITriggerCondition, [In, MarshalAs(UnmanagedType.Interface)] IJHTriggerSampling pITriggerSampling, out int plSubscribeHandle, [Out, MarshalAs(UnmanagedType.Interface)] out JHDataEntry ppSubscribedDataEntry);
        /// <summary>
        /// bWithFlush is passed to the COM side as is, and _WritePropertyValue takes the same flag
        /// for a single property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _WriteTreeValues([In, MarshalAs(UnmanagedType.Interface)] JHDataEntry pEntry, [In] bool bWithFlush);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _WritePropertyValue([In, MarshalAs(UnmanagedType.Interface)] JHDataEntryProperty pProperty, [In] bool bWithFlush);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _AddProperties2([In, MarshalAs(UnmanagedType.Interface)] JHDataEntry a_pIJHDataEntry, [Out, In, MarshalAs(UnmanagedType.Interface)] ref JHDataEntryProperty2List ppIJHDataEntryPropertyList);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void _AddBranches2([In, MarshalAs(UnmanagedType.Interface)] JHDataEntry pIParentEntry, [In, Out, MarshalAs(UnmanagedType.Interface)] ref JHDataEntry2List ppIJHDataEntryList);
    }
}
