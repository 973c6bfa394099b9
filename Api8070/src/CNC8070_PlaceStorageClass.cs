/*
 * Wraps a COM class so that .NET code can check, enable, disable, load and unload a storage place
 * and its left and right sides. The runtime creates the object from the Guid and supplies each
 * method body. Every operation is declared twice. The public DispId members come from the dual
 * interface, report failure as exceptions and return int flags. The explicit IFCIPlaceStorage
 * members use PreserveSig and return bool or raw values. The version that runs depends on the
 * reference type at the call site, not on the object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Api8070
{
    /// <summary>
    /// ComImport with this Guid makes construction ask COM for the registered class. With
    /// ClassInterfaceType.None, callers use one of the three listed interfaces or the public
    /// members.
    /// </summary>
    [ComImport, Guid("1CB2B178-CBA6-489F-81AC-A611BB785B05"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_PlaceStorageClass : IFCDualIPlaceStorage, CNC8070_PlaceStorage, IFCIPlaceStorage
    {
        /// <summary>
        /// On the dual interface these checks return int, so callers test against zero. The same
        /// checks on IFCIPlaceStorage further down return bool.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsFree();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsFreeLeft();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsFreeRight();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsLoaded();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsLoadedLeft();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int IsLoadedRight();
        /// <summary>
        /// Enable and Disable also return an int flag here and a bool through IFCIPlaceStorage.
        /// Without PreserveSig, a failing HRESULT from these calls becomes an exception instead of
        /// a result.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int Enable();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int Disable();
        /// <summary>
        /// The tool id is passed by value as a 32-bit int, and nothing is returned. Whether the
        /// load took effect is only visible by querying afterwards, for example with IsLoaded or
        /// GetToolID.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void Load([In] int toolID);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void UnLoad();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetRight();
        /// <summary>
        /// LoadRight and LoadLeft take a tool id in the same way as Load, but for one side of the
        /// place. They also return nothing, so IsLoadedRight or IsLoadedLeft is the way to check
        /// them.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void LoadRight([In] int toolID);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void UnLoadRight();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetLeft();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void LoadLeft([In] int toolID);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void UnLoadLeft();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetToolID();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetToolID2();
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int GetStatus();
        /// <summary>
        /// These explicit implementations run only when the object is called through an
        /// IFCIPlaceStorage reference. PreserveSig returns the native value directly, without
        /// HRESULT translation. The default bool marshalling reads a 4-byte Win32 BOOL, so any
        /// nonzero value becomes true: a native 2 yields true, and 0 yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsFree();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsFreeLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsFreeRight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsLoaded();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsLoadedLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.IsLoadedRight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.Enable();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCIPlaceStorage.Disable();
        /// <summary>
        /// A void member with PreserveSig passes nothing back, so a caller using IFCIPlaceStorage
        /// gets neither a result nor an exception from Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.Load(int toolID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.UnLoad();
        /// <summary>
        /// These int getters pass back whatever the native method returns, with no HRESULT check,
        /// so an error code and a valid value look the same to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCIPlaceStorage.GetRight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.LoadRight(int toolID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.UnLoadRight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCIPlaceStorage.GetLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.LoadLeft(int toolID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCIPlaceStorage.UnLoadLeft();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCIPlaceStorage.GetToolID();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCIPlaceStorage.GetToolID2();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCIPlaceStorage.GetStatus();
    }
}
