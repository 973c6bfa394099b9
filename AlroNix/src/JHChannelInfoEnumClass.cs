/*
 * Wraps a creatable COM enumerator over channel info items that follows the IEnumVARIANT protocol,
 * with each extern call forwarded by the runtime to the COM object.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("CD9585DF-C94F-41DD-829A-B3C4A4DFB8E5"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class JHChannelInfoEnumClass : stdole.IEnumVARIANT, JHChannelInfoEnum
    {
        /// <summary>
        /// Asks for up to celt items; pceltFetched reports how many were actually returned, which
        /// can be fewer near the end of the sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Clone([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }
}
