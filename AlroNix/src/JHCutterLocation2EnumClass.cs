/*
 * Wraps a creatable COM enumerator over cutter location items for the second list kind, following
 * the IEnumVARIANT protocol; each extern member is forwarded to the COM object.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("BC1721EF-F824-4C60-9FB4-2DE3E386E399"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class JHCutterLocation2EnumClass : stdole.IEnumVARIANT, JHCutterLocation2Enum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Skip([In] uint celt);
        /// <summary>
        /// Returns the enumerator to the start of its sequence, so the next call to Next begins
        /// with the first item again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out IEnumerator ppenum);
    }
}
