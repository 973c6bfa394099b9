/*
 * Declares a COM interop interface that managed code uses to call a native graphics-data object.
 * Every member is an InternalCall stub, so each call is forwarded by the runtime to the COM object
 * and returns the native result unchanged. Most parameters are a channel, an axis number or an
 * index, and most results are plain int rather than bool or richer managed types. Accessor pairs
 * marked SpecialName share one DispId and together form indexed properties whose getter and setter
 * take the same axis arguments. Because the interface is ComImport, the order in which members are
 * declared fixes the slot each call reaches, so members must not be reordered, inserted or
 * removed.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// The GUID is the interface identifier the runtime asks the COM object for when casting to
    /// this interface, so it must match the native declaration exactly.
    /// </summary>
    [ComImport, Guid("B199418D-20BD-46E6-9F53-F8FACB28E210"), TypeLibType(0x1040)]
    public interface IFCDualGrafData
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        int Actualize([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        int Connect([In] int channel, [In] CNC_MODE_T mode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        int Disconnect([In] int channel);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        int IsBlockEnd();
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        int IsBlockChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        int IsFifoFull();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        int IsCompensatedMov();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        int IsCannedCycle();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        int IsThreadTapping();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        int IsZoneChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        int IsPartZeroChange();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        int IsToolChange();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        int IsPlaneChange();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        int IsG0();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        int IsLinealMov();
        [SpecialName, DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        int get_AxisTheoreticValue([In] short numAxis);
        [SpecialName, DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        void set_AxisTheoreticValue([In] short numAxis, [In] int retval);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidAxisData([In] short numAxis);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        int IsBallbarActive([In] int channel);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivateBallbar([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        void DeactivateBallbar();
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        int ActualizeBallbar([In] int channel);
        [SpecialName, DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        int get_AxisRealMachineValue([In] short numAxis, [In] ref int numLog);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x36)]
        void set_AxisRealMachineValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37), SpecialName]
        int get_AxisTheoreticMachineValue([In] short numAxis, [In] ref int numLog);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        void set_AxisTheoreticMachineValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        int IsNuevaG33();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        int DisconnectNotify([In] int channel, [In] CNC_MODE_T mode);
        [SpecialName, DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        int get_AxisRealMachineBaseValue([In] short numAxis, [In] ref int numLog);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d)]
        void set_AxisRealMachineBaseValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_AxisTheoreticMachineBaseValue([In] short numAxis, [In] ref int numLog);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e), SpecialName]
        void set_AxisTheoreticMachineBaseValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f)]
        int IsKinematicChange();
        [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall)]
        int GetAxisLog([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall)]
        int IsChannelInDGWZ([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)]
        short GetLogAxis([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        int IsNewInfo();
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall)]
        uint GetLazoCount();
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall)]
        int Actualize2([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4a)]
        int IsProgramStarted();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4b)]
        int ActivateGraf([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4c)]
        int ActivateGrafSimu([In] int channel);
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall)]
        int DeactivateGraf([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4e)]
        int DeactivateGrafSimu([In] int channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4f)]
        int IsSpdlStatusChange();
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall)]
        short GetSpdlStatus([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x51)]
        double GetSpdlSpeed([In] short index);
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall)]
        int IsStateChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x53)]
        int IsForcedOutput();
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall)]
        int IsNewMachine();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x55)]
        string GetMachineFile([In] short modo);
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall)]
        int GetOffset([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x57)]
        short GetPieceType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x58)]
        int GetPieceAxis();
        [DispId(0x59), MethodImpl(MethodImplOptions.InternalCall)]
        int IsSyncBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(90)]
        int GetSyncCommand();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x5b)]
        int GetSyncMark();
        /// <summary>
        /// Unlike GetSyncCommand and GetSyncMark, which take nothing, this getter is indexed by a
        /// short.
        /// </summary>
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall)]
        short GetSyncChannels([In] short index);
    }
}
