/*
 * Wraps a creatable COM list of cutter locations that supports adding, removing by index,
 * iteration and output, with every extern member forwarded by the runtime to the COM object.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("FEB9D368-B78D-42BB-ABA0-F5C6EBCB336C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class JHCutterLocation2ListClass : IJHCutterLocation2List, JHCutterLocation2List, IJHLoggingInternal, IEnumerable
    {
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        /// <summary>
        /// Takes the item as a JHCutterLocation COM interface pointer; JHCutterLocationClass
        /// implements that interface, so its instances can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public extern virtual void AddItem([In, MarshalAs(UnmanagedType.Interface)] JHCutterLocation pCutterLocation);
        /// <summary>
        /// Removes by integer position, not by item reference.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveItem([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public extern virtual void Output([In, MarshalAs(UnmanagedType.BStr)] string bstrConnectionName);
    }
}
