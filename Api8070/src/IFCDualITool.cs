/*
 * Declares a COM interface for a tool's size and status. GetSize returns one value and reports two
 * more through out parameters, and SetSize takes those two back as inputs together with the size.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, TypeLibType(0x1040), Guid("099472BF-8AF1-45F8-86C2-C995636AF455")]
    public interface IFCDualITool
    {
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        int GetSize(out int toLeft, out int toRight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void SetSize([In] int size, [In] int toLeft, [In] int toRight);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int GetStatus();
        /// <summary>
        /// The status is changed through two separate int arguments, bitsRemove and bitsAdd, rather
        /// than by passing a complete new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void SetStatus([In] int bitsRemove, [In] int bitsAdd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void ToolCopy(out int pTool, [In] int iSize);
    }
}
