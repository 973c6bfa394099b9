/*
 * Wraps a COM enumerator class, created by its CLSID, that yields break condition items through
 * the standard IEnumVARIANT calls. Every extern member is forwarded by the runtime to the COM
 * object, so no managed logic runs here.
 */
namespace AlroNix
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("DE0BE30E-D14A-46FF-8F3D-472FBF1910F2"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class JHBreakConditionEnumClass : stdole.IEnumVARIANT, JHBreakConditionEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Next([In] uint celt, [MarshalAs(UnmanagedType.Struct), In] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Reset();
        /// <summary>
        /// The custom marshaler turns the returned COM enumerator copy into a .NET IEnumerator that
        /// starts at this enumerator's current position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Clone([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }
}
