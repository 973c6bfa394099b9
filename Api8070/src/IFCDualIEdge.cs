/*
 * Declares a COM interface whose AddOffset and DeleteOffset identify an offset by an axis name
 * marshaled as a BSTR, while EdgeCopy hands back data through an out parameter.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, Guid("6ED87B0D-F661-4A65-B65C-FD63EE129540"), TypeLibType(0x1040)]
    public interface IFCDualIEdge
    {
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void AddOffset([In, MarshalAs(UnmanagedType.BStr)] string sAxis, [In] int iOffset, [In] int iOffsetWear);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteOffset([In, MarshalAs(UnmanagedType.BStr)] string sAxis);
        /// <summary>
        /// The callee fills pEdge, and iSize is passed by value alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void EdgeCopy(out int pEdge, [In] int iSize);
    }
}
