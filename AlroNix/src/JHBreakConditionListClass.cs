/*
 * Wraps a creatable COM list of break conditions whose items can be added, removed by index and
 * iterated, with every extern member forwarded to the COM object by the runtime.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6E846DAE-D525-4718-83E8-2DA2279BB1BC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class JHBreakConditionListClass : IJHBreakConditionList, JHBreakConditionList, IJHLoggingInternal, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enumerator member, so foreach over this list asks the COM
        /// side for an IEnumVARIANT, which the custom marshaler presents as an IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public extern virtual void AddItem([MarshalAs(UnmanagedType.Interface), In] JHBreakCondition pBreakCondition);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveItem([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
