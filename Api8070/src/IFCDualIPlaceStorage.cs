/*
 * Declares a COM interface for a storage place that can hold tools. Methods with Left and Right
 * suffixes mirror the unsuffixed ones. Load, LoadLeft and LoadRight each take an int tool ID, and
 * the UnLoad variants take nothing. As with the other ComImport interfaces, the order of these
 * declarations fixes the slot each call reaches.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, TypeLibType(0x1040), Guid("272423BD-5DCB-4507-8DBD-D34532A66D84")]
    public interface IFCDualIPlaceStorage
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int IsFree();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int IsFreeLeft();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int IsFreeRight();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int IsLoaded();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int IsLoadedLeft();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int IsLoadedRight();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int Enable();
        /// <summary>
        /// Enable and Disable return an int, whereas Load and the UnLoad variants return nothing,
        /// so those calls give the caller no result to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        int Disable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void Load([In] int toolID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void UnLoad();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        int GetRight();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void LoadRight([In] int toolID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void UnLoadRight();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int GetLeft();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void LoadLeft([In] int toolID);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void UnLoadLeft();
        /// <summary>
        /// GetToolID and GetToolID2 are separate entries with consecutive DispIds, and both return
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        int GetToolID();
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        int GetToolID2();
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        int GetStatus();
    }
}
