/*
 * Wraps a COM list of cutter locations that offers only iteration and output. Its type library
 * entry does not mark it as creatable.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E98FCAA8-B0AD-4895-8762-D59300CE7A47"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class JHCutterLocationListClass : IJHCutterLocationList, JHCutterLocationList, IJHLoggingInternal, IEnumerable
    {
        /// <summary>
        /// The return marshaler wraps the COM IEnumVARIANT as an IEnumerator, which lets foreach
        /// work over the list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        public extern virtual IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
