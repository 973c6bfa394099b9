/*
 * Declares a managed wrapper for a COM class that the runtime creates from the Guid on the class,
 * and every call on it goes to that COM object. No method has a managed body: InternalCall with
 * MethodCodeType.Runtime makes the runtime supply the interop stub. The class implements three
 * interfaces, and a call through any of them reaches the same COM instance. The navigation members
 * return CNC8070_Parameter interface references, while the bulk getters fill a whole array per
 * call and return the int result of the native method.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Api8070
{
    /// <summary>
    /// Because of ComImport with this Guid, new CNC8070_ParameterTableClass() asks COM to create
    /// the class registered under that CLSID. FCanCreate marks the class as creatable, and
    /// ClassInterfaceType.None means no extra class interface is generated, so callers work through
    /// the listed interfaces.
    /// </summary>
    [ComImport, Guid("9A98EF89-AB76-48C1-96E6-1EE28411CC53"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_ParameterTableClass : IDualParameterTable, CNC8070_ParameterTable, IFCParameterTable
    {
        /// <summary>
        /// Each DispId is the dispatch id a late-bound caller uses to find a member, so changing a
        /// number sends IDispatch calls to a different method. PreserveSig is not set, so a failing
        /// HRESULT arrives as an exception and the declared return is the native retval.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter GetAt();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetParameterCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter MoveFirst();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter MoveLast();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter MoveNext();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter MovePrevious();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter AddNew();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Add([In, MarshalAs(UnmanagedType.Interface)] CNC8070_Parameter parameter);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void RemoveAll();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CNC8070_Parameter MoveTo([In] short index);
        /// <summary>
        /// The out Array is marshalled from a SAFEARRAY into a System.Array, so its element type
        /// and lower bound come from the native side. Code that indexes it from 0 assumes a
        /// zero-based array.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetValues(out Array valuesArray);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetTypes(out Array typesArray);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetDefaultValues(out Array defValuesArray);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetLLimits(out Array lLimitsArray);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetULimits(out Array uLimitsArray);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetUnits(out Array unitsArray);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetMnemonics(out Array mnemonicsArray);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetTableRowNames(out Array columnNamesArray);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetSizes(out Array sizesArray);
        /// <summary>
        /// The same out Array marshalling applies here, but the array returned is for the single
        /// parameter picked by paramIndex.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetArrayValues([In] int paramIndex, out Array valuesArray);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetArrayDefaultValues([In] int paramIndex, out Array valuesArray);
        /// <summary>
        /// MarshalAs Struct sends the object as a VARIANT, whose type follows the runtime type of
        /// the value, so a boxed int and a boxed double reach the native side as different variant
        /// types.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual SETPARAM_T SetParameterValue([In, MarshalAs(UnmanagedType.Struct)] object value, [In] int elemIndex);
        /// <summary>
        /// One call fills three separate out arrays for the element at elemIndex.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetEnumValues([In] int elemIndex, out Array valuesArray, out Array textArray, out Array infoIdArray);
        /// <summary>
        /// The BSTR returned by the native side is copied into a managed string, and the marshaller
        /// releases the native copy.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetParamInfor([In] int elemIndex);
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetParamId([In] int elemIndex);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetTableType();
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int FirstParameterCol();
        /// <summary>
        /// The input is passed in as a BSTR, unlike SetParameterValue, which takes a VARIANT, so
        /// the native side receives text and not a typed value.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual SETPARAM_T SetInputValueAsParameterValue([In, MarshalAs(UnmanagedType.BStr)] string value, [In] int elemIndex);
    }
}
