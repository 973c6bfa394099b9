/*
 * Wraps a creatable COM enumerator over cutter location items that uses the IEnumVARIANT protocol;
 * the runtime forwards each extern call to the COM object.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("BF31D888-3803-4CA9-86A0-D80BB236ACC5"), ComImport]
    public class JHCutterLocationEnumClass : stdole.IEnumVARIANT, JHCutterLocationEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        /// <summary>
        /// Advances the position by celt items without returning them, so the next call to Next
        /// starts after those items.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out IEnumerator ppenum);
    }
}
