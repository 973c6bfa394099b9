/*
 * Exposes a registered COM object to .NET code: channel connection, status checks, per-axis
 * values, spindle, sync, tool and part data. Every member is extern with no body, so no logic runs
 * in C# and each call or property access goes straight to the COM object. The public virtual
 * methods carry DispIds and mostly return int. The explicit IFCGrafData members repeat many of
 * those names, often returning bool, and add properties and an axis indexer. Which set a caller
 * reaches depends on the reference it holds: the class or CNC8070_GrafData, or a cast to
 * IFCGrafData.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{

    /// <summary>
    /// ComImport with this Guid makes `new CNC8070_GrafDataClass()` activate the COM class
    /// registered under that CLSID, and creation throws a COMException if that class is not
    /// registered on the machine. ClassInterfaceType.None means no class interface is generated, so
    /// the object is reached only through the interfaces listed on the next line.
    /// </summary>
    [ComImport, Guid("0DF2C589-C3B4-4907-A4E6-86D3E714ECFA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CNC8070_GrafDataClass : IFCDualGrafData, CNC8070_GrafData, IFCGrafData
    {
        // Methods
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Actualize([In] int channel);
        /// <summary>
        /// Connect takes a channel and a CNC_MODE_T. As with the other int-returning methods here,
        /// the int is whatever the COM method hands back; its meaning is defined by the COM server,
        /// not by this wrapper, so check it against the server's codes rather than assuming zero or
        /// nonzero.
        /// </summary>
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Connect([In] int channel, [In] CNC_MODE_T mode);
        /// <summary>
        /// Disconnect takes only the channel, not the mode that Connect received. DisconnectNotify
        /// (DispId 60) is the variant that takes both the channel and the mode.
        /// </summary>
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Disconnect([In] int channel);
        /// <summary>
        /// DispId 0x17 is decimal 23, following Disconnect's 22. The ids in this class are written
        /// partly in decimal and partly in hex, but they form one numbering, so read them as
        /// numbers when adding or matching members.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsBlockEnd();
        /// <summary>
        /// The Is... queries take no arguments, so whatever they report comes from state inside the
        /// COM object rather than from anything passed in this call.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsBlockChange();
        /// <summary>
        /// On this public surface the result is an int. The explicit IFCGrafData.IsFifoFull further
        /// down is declared separately and returns bool.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsFifoFull();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsCompensatedMov();
        /// <summary>
        /// Like the neighbouring status queries, this has no PreserveSig, so a failing HRESULT from
        /// the COM call is raised as an exception instead of being returned as the int.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsCannedCycle();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsThreadTapping();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsZoneChange();
        /// <summary>
        /// DispId(30) is 0x1e, which fills the place between IsZoneChange at 0x1d (29) and
        /// IsToolChange at 0x1f (31).
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsPartZeroChange();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsToolChange();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsPlaneChange();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsG0();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsLinealMov();
        /// <summary>
        /// The get_ and set_ declarations share DispId 0x24, so for a late-bound IDispatch caller
        /// they are the read and write halves of one property indexed by a short axis number.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_AxisTheoreticValue([In] short numAxis);
        /// <summary>
        /// In the setter the value being written comes after the index, which is the property-put
        /// layout for an indexed dispatch property. The parameter named retval is the value being
        /// written, not a result.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_AxisTheoreticValue([In] short numAxis, [In] int retval);
        /// <summary>
        /// Takes the same short axis number as the AxisTheoreticValue accessors and returns an int.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsValidAxisData([In] short numAxis);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsBallbarActive([In] int channel);
        /// <summary>
        /// ActivateBallbar returns nothing. Without PreserveSig, a failing HRESULT shows up only as
        /// a thrown exception, not as a status value.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ActivateBallbar([In] int channel);
        /// <summary>
        /// Unlike ActivateBallbar, IsBallbarActive and ActualizeBallbar, DeactivateBallbar takes no
        /// channel argument.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DeactivateBallbar();
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ActualizeBallbar([In] int channel);
        /// <summary>
        /// This accessor takes two index arguments: the axis number by value and numLog by
        /// reference. The [In] attribute marks numLog as going into the call. The getter and setter
        /// at DispId 0x36 share both index arguments, and the setter puts the written value last.
        /// </summary>
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_AxisRealMachineValue([In] short numAxis, [In] ref int numLog);
        /// <summary>
        /// The setter repeats both index arguments in the same order as the getter, so a late-bound
        /// caller must pass numAxis and then numLog before the new value.
        /// </summary>
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_AxisRealMachineValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        /// <summary>
        /// DispId 0x37 gives the theoretic counterpart of the real machine value at 0x36. The index
        /// arguments and their order are the same.
        /// </summary>
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_AxisTheoreticMachineValue([In] short numAxis, [In] ref int numLog);
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_AxisTheoreticMachineValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        /// <summary>
        /// IsNuevaG33 returns an int here. Its IFCGrafData counterpart returns bool.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsNuevaG33();
        /// <summary>
        /// DispId 60 is 0x3c, directly after IsNuevaG33 at 0x39 plus the two values in between.
        /// DisconnectNotify takes the same channel and CNC_MODE_T pair as Connect.
        /// </summary>
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DisconnectNotify([In] int channel, [In] CNC_MODE_T mode);
        /// <summary>
        /// DispIds 0x3d and 0x3e repeat the two-index shape of 0x36 and 0x37, again as a real
        /// variant and a theoretic variant.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_AxisRealMachineBaseValue([In] short numAxis, [In] ref int numLog);
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_AxisRealMachineBaseValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        /// <summary>
        /// As with the other machine-value accessors, the theoretic base value is read and written
        /// through one dispatch id shared by its get_ and set_ halves.
        /// </summary>
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_AxisTheoreticMachineBaseValue([In] short numAxis, [In] ref int numLog);
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_AxisTheoreticMachineBaseValue([In] short numAxis, [In] ref int numLog, [In] int retval);
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsKinematicChange();
        /// <summary>
        /// The axis name is marshalled as a BSTR that the marshaller allocates for the call and
        /// frees afterwards. The result is an int. By contrast, GetLogAxis below takes a short
        /// index and returns a short.
        /// </summary>
        [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetAxisLog([In, MarshalAs(UnmanagedType.BStr)] string str_axis);
        /// <summary>
        /// Takes a channel argument, like Connect and the Activate methods.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsChannelInDGWZ([In] int channel);
        /// <summary>
        /// The index is a short and the result is a short. The int-based GetAxisLog is the
        /// name-keyed lookup.
        /// </summary>
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern short GetLogAxis([In] short index);
        [DispId(0x46), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsNewInfo();
        /// <summary>
        /// GetLazoCount returns a uint, so it cannot report a negative value. A count above
        /// int.MaxValue, for example 3000000000, fits in this result but would overflow if cast to
        /// int.
        /// </summary>
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern uint GetLazoCount();
        /// <summary>
        /// Actualize2 has the same signature as Actualize (DispId 20), an int channel in and an int
        /// out, but it is a separate dispatch member at 0x49.
        /// </summary>
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Actualize2([In] int channel);
        [DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsProgramStarted();
        /// <summary>
        /// ActivateGraf and ActivateGrafSimu each take a channel and return an int, and each has a
        /// matching Deactivate method at the next dispatch ids.
        /// </summary>
        [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ActivateGraf([In] int channel);
        [DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ActivateGrafSimu([In] int channel);
        /// <summary>
        /// DeactivateGraf pairs with ActivateGraf at 0x4b. DeactivateGrafSimu at 0x4e pairs with
        /// ActivateGrafSimu at 0x4c.
        /// </summary>
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DeactivateGraf([In] int channel);
        [DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DeactivateGrafSimu([In] int channel);
        /// <summary>
        /// DispIds 0x4f through 0x51 group a spindle status-change flag with two getters indexed by
        /// a short.
        /// </summary>
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsSpdlStatusChange();
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern short GetSpdlStatus([In] short index);
        /// <summary>
        /// GetSpdlSpeed and its IFCGrafData counterpart are the only members in this class that
        /// return double.
        /// </summary>
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern double GetSpdlSpeed([In] short index);
        /// <summary>
        /// IsStateChange, IsForcedOutput and IsNewMachine return int flags, like the other public
        /// Is... queries.
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsStateChange();
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsForcedOutput();
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsNewMachine();
        /// <summary>
        /// The returned BSTR is turned into a managed string by the marshaller, which also frees
        /// the native copy, so the caller owns only the managed string.
        /// </summary>
        [DispId(0x55), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMachineFile([In] short modo);
        /// <summary>
        /// GetOffset takes a short index and returns an int.
        /// </summary>
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetOffset([In] short index);
        /// <summary>
        /// GetPieceType returns a short while GetPieceAxis returns an int, so the two are not
        /// interchangeable in assignments without a cast.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern short GetPieceType();
        [DispId(0x58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetPieceAxis();
        /// <summary>
        /// DispIds 0x59 through 0x5c group the sync queries: a block flag, a command, a mark, and
        /// channels indexed by a short.
        /// </summary>
        [DispId(0x59), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int IsSyncBlock();
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetSyncCommand();
        [DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetSyncMark();
        /// <summary>
        /// GetSyncChannels takes a short index, like the spindle getters, and returns a short.
        /// </summary>
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern short GetSyncChannels([In] short index);
        /// <summary>
        /// From here on the members are explicit IFCGrafData implementations, reachable only
        /// through an IFCGrafData reference. These methods carry PreserveSig, so the native return
        /// is handed back as declared and no HRESULT-to-exception translation is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.Actualize(int channel);
        /// <summary>
        /// This has the same channel and mode parameters as the public Connect but is typed bool.
        /// It is a separate declaration from the int version on the class surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.Connect(int channel, CNC_MODE_T mode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.Disconnect(int channel);
        /// <summary>
        /// This returns uint, matching the public GetLazoCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern uint IFCGrafData.GetLazoCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IFCGrafData.GetLogAxis(short index);
        /// <summary>
        /// The MarshalAs on the return makes the marshaller read the result as a BSTR and convert
        /// it to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IFCGrafData.GetMachineFile(short modo);
        /// <summary>
        /// GetOffset keeps the int result of the public version, so not every IFCGrafData member is
        /// turned into bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.GetOffset(short index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.GetPieceAxis();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IFCGrafData.GetPieceType();
        /// <summary>
        /// GetSpdlSpeed returns double here as well. The index stays a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern double IFCGrafData.GetSpdlSpeed(short index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IFCGrafData.GetSpdlStatus(short index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern short IFCGrafData.GetSyncChannels(short index);
        /// <summary>
        /// GetSyncCommand and GetSyncMark keep int results on IFCGrafData.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.GetSyncCommand();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.GetSyncMark();
        /// <summary>
        /// An indexer keyed by a short axis number, written as `data[axis]` on an IFCGrafData
        /// reference. Both accessors are forwarded to the COM object. It takes one index, unlike
        /// the two-index machine-value accessors on the class surface.
        /// </summary>
        extern int IFCGrafData.this[short numAxis] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// The ballbar members on IFCGrafData return bool for the check and the update, and void
        /// for activation and deactivation.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsBallbarActive(int channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCGrafData.ActivateBallbar(int channel);
        /// <summary>
        /// DeactivateBallbar takes no channel on this interface either.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IFCGrafData.DeactivateBallbar();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.ActualizeBallbar(int channel);
        /// <summary>
        /// The IFCGrafData status checks from here down return bool instead of the public int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsBlockChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsBlockEnd();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsCannedCycle();
        /// <summary>
        /// IsChannelInDGWZ takes a channel argument here, as it does on the class surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsChannelInDGWZ(int channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsCompensatedMov();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsFifoFull();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsForcedOutput();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsG0();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsKinematicChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsLinealMov();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsNewInfo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsNuevaG33();
        /// <summary>
        /// DisconnectNotify takes the same channel and CNC_MODE_T pair as Connect and returns bool
        /// on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.DisconnectNotify(int channel, CNC_MODE_T mode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsPartZeroChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsPlaneChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsProgramStarted();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsSpdlStatusChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsStateChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsSyncBlock();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsThreadTapping();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsToolChange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsNewMachine();
        /// <summary>
        /// The parameter is named axisNumber here and numAxis on the public version. Names do not
        /// affect the call; only position and type are marshalled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsValidAxisData(short axisNumber);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern bool IFCGrafData.IsZoneChange();
        /// <summary>
        /// These explicit members return int like their public counterparts, unlike the
        /// bool-returning checks above.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.Actualize2(int channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.ActivateGraf(int channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.ActivateGrafSimu(int channel);
        /// <summary>
        /// DeactivateGraf and DeactivateGrafSimu take a channel, matching the Activate methods just
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.DeactivateGraf(int channel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.DeactivateGrafSimu(int channel);
        /// <summary>
        /// The axis name is marshalled as a BSTR for the duration of the call, and the result is an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern int IFCGrafData.GetAxisLog([MarshalAs(UnmanagedType.BStr)] string axisName);
        /// <summary>
        /// The properties from here through ToolType use InternalCall without PreserveSig, so a
        /// failing HRESULT from a get or set is raised as an exception. Each read or assignment is
        /// a separate call into the COM object.
        /// </summary>
        extern short IFCGrafData.AxisPlane1 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// AxisPlane1, AxisPlane2 and AxisPlane3 are three separate short properties with
        /// independent getters and setters.
        /// </summary>
        extern short IFCGrafData.AxisPlane2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern short IFCGrafData.AxisPlane3 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// The nine int part properties are a minimum, a maximum and a zero for each of X, Y and Z.
        /// Assigning one sends a put for that value alone, so setting several means several
        /// separate calls.
        /// </summary>
        extern int IFCGrafData.PartMinX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartMinY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartMinZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// The PartMax properties pair with the PartMin properties above by axis letter.
        /// </summary>
        extern int IFCGrafData.PartMaxX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartMaxY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartMaxZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// PartZeroX, PartZeroY and PartZeroZ are int properties, like the bounds.
        /// </summary>
        extern int IFCGrafData.PartZeroX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartZeroY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.PartZeroZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// PasoG33 is an int while EjeG33 is a short, so the two do not share a type.
        /// </summary>
        extern int IFCGrafData.PasoG33 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern short IFCGrafData.EjeG33 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// PieceInDGWZ is a short property, separate from the IsChannelInDGWZ method that takes a
        /// channel.
        /// </summary>
        extern short IFCGrafData.PieceInDGWZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// ToolAxis, CorrectorMode and TipoGraf are short properties.
        /// </summary>
        extern short IFCGrafData.ToolAxis { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern short IFCGrafData.CorrectorMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern short IFCGrafData.TipoGraf { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// The tool properties from ToolNumber on are ints, except ToolLocationCode, which is a
        /// short.
        /// </summary>
        extern int IFCGrafData.ToolNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolLength { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolRadius { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// ToolNosea and ToolNosew are distinct properties whose names differ by one letter. Check
        /// the name when reading or writing either.
        /// </summary>
        extern int IFCGrafData.ToolNosea { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolNosew { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolCuta { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolTipRadius { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// ToolLocationCode is the only short among the tool properties.
        /// </summary>
        extern short IFCGrafData.ToolLocationCode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolLc { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolFixori { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// ToolTyp and ToolType are two distinct properties. Reading or writing one does not touch
        /// the other.
        /// </summary>
        extern int IFCGrafData.ToolTyp { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolSubTyp { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.ToolType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// From SpindlePosIncrement to the end, the accessors carry PreserveSig, unlike the plane,
        /// part and tool properties above, so they skip the HRESULT-to-exception step.
        /// </summary>
        extern int IFCGrafData.SpindlePosIncrement { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// SpindlePosReal and SpindlePosTheoretic are ints, like SpindlePosIncrement.
        /// </summary>
        extern int IFCGrafData.SpindlePosReal { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        extern int IFCGrafData.SpindlePosTheoretic { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// VelocidadGrafSimu is an int property with PreserveSig accessors, like the spindle
        /// position properties.
        /// </summary>
        extern int IFCGrafData.VelocidadGrafSimu { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// ActiveKinId is an int with PreserveSig accessors.
        /// </summary>
        extern int IFCGrafData.ActiveKinId { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
        /// <summary>
        /// SpindleLogNumber is the only short among the PreserveSig properties at the end of the
        /// class.
        /// </summary>
        extern short IFCGrafData.SpindleLogNumber { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set; }
    }

}
