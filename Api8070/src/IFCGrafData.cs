/*
 * Gives managed code access to an external COM object through late-bound IDispatch calls, with
 * each member reaching the server by the DispId attached to it. The members fall into several
 * groups: per-channel lifecycle calls (Connect, Disconnect, DisconnectNotify, Actualize,
 * Actualize2, and the Activate/Deactivate pairs), parameterless Is* flag queries, read-write
 * properties for planes, tool and part extents, and per-axis or per-spindle lookups keyed by short
 * numbers. The flag queries and most properties take no channel. What they report therefore
 * depends on state held inside the COM object, not on any argument. Nothing declared here enforces
 * a call order between these groups.
 */
namespace Api8070
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport marks this as the definition of an existing COM interface, used by casting a COM
    /// object to it. InterfaceType(2) makes it IDispatch-only, so each call goes through Invoke
    /// with the member's DispId rather than through a vtable slot. The order of members here
    /// therefore has no effect, but every DispId must match the server's. A DispId the server does
    /// not know surfaces as a COMException when the call runs, not when the code compiles.
    /// </summary>
    [ComImport()]
    [Guid("74BD760D-6D27-4F43-BCEA-1430269BC088")]
    [TypeLibType(4112)]
    [InterfaceType(2)]
    public interface IFCGrafData
    {
        /// <summary>
        /// The getter and setter of each property share one DispId, and dispatch tells them apart
        /// as property-get versus property-put. Both accessors must keep the same number, as every
        /// property in this interface does.
        /// </summary>
        [DispId(1)]
        short AxisPlane1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            set;
        }
        
        [DispId(2)]
        short AxisPlane2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            set;
        }
        
        [DispId(3)]
        short ToolAxis
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            set;
        }
        
        [DispId(4)]
        short CorrectorMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            set;
        }
        
        /// <summary>
        /// PartMinX through PartZeroZ are nine separate int properties at DispIds 5 to 13. Nothing
        /// declared here ties a Min to its Max or to the Zero value, so each is read and written on
        /// its own.
        /// </summary>
        [DispId(5)]
        int PartMinX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            set;
        }
        
        [DispId(6)]
        int PartMinY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            set;
        }
        
        [DispId(7)]
        int PartMinZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
        }
        
        [DispId(8)]
        int PartMaxX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            set;
        }
        
        [DispId(9)]
        int PartMaxY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            set;
        }
        
        [DispId(10)]
        int PartMaxZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            set;
        }
        
        [DispId(11)]
        int PartZeroX
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            set;
        }
        
        [DispId(12)]
        int PartZeroY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            set;
        }
        
        [DispId(13)]
        int PartZeroZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            set;
        }
        
        /// <summary>
        /// ToolNumber through ToolFixori take consecutive DispIds 14 to 23. ToolLocationCode is the
        /// one short among them, so assigning an int value to it needs an explicit cast in C#.
        /// </summary>
        [DispId(14)]
        int ToolNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            set;
        }
        
        [DispId(15)]
        int ToolLength
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(15)]
            set;
        }
        
        [DispId(16)]
        int ToolRadius
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            set;
        }
        
        [DispId(17)]
        int ToolNosea
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(17)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(17)]
            set;
        }
        
        [DispId(18)]
        int ToolNosew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            set;
        }
        
        [DispId(19)]
        int ToolCuta
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            set;
        }
        
        [DispId(20)]
        int ToolTipRadius
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            set;
        }
        
        [DispId(21)]
        short ToolLocationCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            set;
        }
        
        [DispId(22)]
        int ToolLc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(22)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(22)]
            set;
        }
        
        [DispId(23)]
        int ToolFixori
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(23)]
            set;
        }
        
        /// <summary>
        /// AxisPlane3 sits at DispId 49, apart from AxisPlane1 and AxisPlane2 at 1 and 2. Binding
        /// is by number, so the gap changes nothing about how the three are called.
        /// </summary>
        [DispId(49)]
        short AxisPlane3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(49)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(49)]
            set;
        }
        
        [DispId(50)]
        short TipoGraf
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(50)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(50)]
            set;
        }
        
        /// <summary>
        /// ToolTyp at DispId 52 and ToolType at DispId 72 are separate dispatch members. This
        /// declaration does not make one an alias of the other, and a read through one is a
        /// different server call from a read through the other.
        /// </summary>
        [DispId(52)]
        int ToolTyp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            set;
        }
        
        [DispId(53)]
        int ToolSubTyp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(53)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(53)]
            set;
        }
        
        /// <summary>
        /// PasoG33 is an int and EjeG33 a short, each with its own DispId. IsNuevaG33 further down
        /// is a separate parameterless query, and no link between the three is declared here.
        /// </summary>
        [DispId(58)]
        int PasoG33
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(58)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(58)]
            set;
        }
        
        [DispId(59)]
        short EjeG33
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(59)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(59)]
            set;
        }
        
        /// <summary>
        /// PieceInDGWZ is a short property that takes no channel. IsChannelInDGWZ below is a
        /// separate bool query that takes one, and this interface does not relate their values.
        /// </summary>
        [DispId(67)]
        short PieceInDGWZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(67)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(67)]
            set;
        }
        
        [DispId(72)]
        int ToolType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(72)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(72)]
            set;
        }
        
        /// <summary>
        /// Returns a bool for the given channel, while Actualize2 further down returns an int for
        /// the same kind of argument. They are distinct server members, so one result cannot stand
        /// in for the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool Actualize(int channel);
        
        /// <summary>
        /// Connect and DisconnectNotify both take a channel plus a CNC_MODE_T, whereas plain
        /// Disconnect takes only the channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        bool Connect(int channel, CNC_MODE_T mode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool Disconnect(int channel);
        
        /// <summary>
        /// Like every Is* query below, this takes no argument, so a caller cannot name a channel
        /// here. The answer comes from whatever the COM object currently holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        bool IsBlockEnd();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool IsBlockChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        bool IsFifoFull();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        bool IsCompensatedMov();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        bool IsCannedCycle();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        bool IsThreadTapping();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        bool IsZoneChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        bool IsPartZeroChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        bool IsToolChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        bool IsPlaneChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        bool IsG0();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        bool IsLinealMov();
        
        /// <summary>
        /// IndexerName makes C# reach this DispId 44 property as this[numAxis], while metadata and
        /// other languages see it as AxisRealValue. For example, data[(short)1] calls the getter
        /// with numAxis 1. Because the index is a short, an int axis number must be cast first.
        /// </summary>
        [IndexerName("AxisRealValue")]
        [DispId(44)]
        int this[short numAxis]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(44)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(44)]
            set;
        }
        
        /// <summary>
        /// AxisTheoreticValue is a parameterized property that C# cannot declare by name. It
        /// therefore appears as a SpecialName get_/set_ method pair sharing DispId 45, and callers
        /// invoke get_AxisTheoreticValue(axis) and set_AxisTheoreticValue(axis, value) directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(45)]
        int get_AxisTheoreticValue(short numAxis);
        
        /// <summary>
        /// p1 is the value being written. It comes last, after the numAxis index, as the COM
        /// property-put convention places the assigned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(45)]
        void set_AxisTheoreticValue(short numAxis, int p1);
        
        /// <summary>
        /// Takes the same short axis number type as the AxisRealValue indexer and the
        /// AxisTheoreticValue pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        bool IsValidAxisData(short axisNumber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        bool IsBallbarActive(int channel);
        
        /// <summary>
        /// ActivateBallbar and IsBallbarActive name a channel, but DeactivateBallbar below takes
        /// none. Deactivation therefore acts on whatever the object holds, not on a channel the
        /// caller picks.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        void ActivateBallbar(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        void DeactivateBallbar();
        
        /// <summary>
        /// Returns a bool per channel, matching Actualize rather than the int-returning Actualize2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        bool ActualizeBallbar(int channel);
        
        /// <summary>
        /// SpindlePosIncrement, SpindlePosReal and SpindlePosTheoretic take no spindle number. By
        /// contrast, GetSpdlStatus and GetSpdlSpeed further down each select a spindle by a short
        /// index.
        /// </summary>
        [DispId(46)]
        int SpindlePosIncrement
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(46)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(46)]
            set;
        }
        
        [DispId(47)]
        int SpindlePosReal
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(47)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(47)]
            set;
        }
        
        [DispId(48)]
        int SpindlePosTheoretic
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(48)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(48)]
            set;
        }
        
        /// <summary>
        /// A two-argument parameterized property at DispId 54. numAxis and numLog both reach the
        /// server. Because numLog is passed by reference with In and Out, the caller's value goes
        /// in and whatever the server leaves there is copied back into the caller's variable after
        /// the call. The variable needs a value beforehand and may hold a different one afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(54)]
        int get_AxisRealMachineValue(short numAxis, [In] [Out] ref int numLog);
        
        /// <summary>
        /// p2 is the value written. numLog is still passed by reference, so the call needs an
        /// assignable variable, not a constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(54)]
        void set_AxisRealMachineValue(short numAxis, [In] [Out] ref int numLog, int p2);
        
        /// <summary>
        /// Has the same argument shape as the AxisRealMachineValue pair, but at DispId 55. The two
        /// pairs are separate server members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(55)]
        int get_AxisTheoreticMachineValue(short numAxis, [In] [Out] ref int numLog);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(55)]
        void set_AxisTheoreticMachineValue(short numAxis, [In] [Out] ref int numLog, int p2);
        
        /// <summary>
        /// An int property at DispId 56, read and written like the properties above.
        /// </summary>
        [DispId(56)]
        int VelocidadGrafSimu
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(56)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(56)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        bool IsNuevaG33();
        
        /// <summary>
        /// Returns a bool like Disconnect, but also takes the CNC_MODE_T that Connect takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        bool DisconnectNotify(int channel, CNC_MODE_T mode);
        
        /// <summary>
        /// The Base pairs at DispIds 61 and 62 repeat the shape of 54 and 55, including the
        /// by-reference numLog that the server may overwrite.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(61)]
        int get_AxisRealMachineBaseValue(short numAxis, [In] [Out] ref int numLog);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(61)]
        void set_AxisRealMachineBaseValue(short numAxis, [In] [Out] ref int numLog, int p2);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(62)]
        int get_AxisTheoreticMachineBaseValue(short numAxis, [In] [Out] ref int numLog);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(62)]
        void set_AxisTheoreticMachineBaseValue(short numAxis, [In] [Out] ref int numLog, int p2);
        
        /// <summary>
        /// Takes no argument. ActiveKinId below is a separate writable int property at DispId 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        bool IsKinematicChange();
        
        [DispId(64)]
        int ActiveKinId
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(64)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(64)]
            set;
        }
        
        /// <summary>
        /// A short property, unlike the int values returned by GetAxisLog and GetPieceAxis.
        /// </summary>
        [DispId(65)]
        short SpindleLogNumber
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(65)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(65)]
            set;
        }
        
        /// <summary>
        /// The managed string is passed to the server as a BSTR built for the call, so the server
        /// only gets it for the duration of that call. The result is an int, whereas GetLogAxis
        /// below maps a short index to a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        int GetAxisLog([MarshalAs(UnmanagedType.BStr)] string axisName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        bool IsChannelInDGWZ(int channel);
        
        /// <summary>
        /// Takes and returns a short, so both sides of the mapping must fit in 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        short GetLogAxis(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        bool IsNewInfo();
        
        /// <summary>
        /// Returns an unsigned int, the only uint in this interface. Storing it in an int needs a
        /// cast, and values above int.MaxValue would not fit without wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        uint GetLazoCount();
        
        /// <summary>
        /// Takes a channel like Actualize but returns an int. Any meaning of that number comes from
        /// the server, not from anything declared here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(73)]
        int Actualize2(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        bool IsProgramStarted();
        
        /// <summary>
        /// ActivateGraf, ActivateGrafSimu, DeactivateGraf and DeactivateGrafSimu each take a
        /// channel and return an int rather than a bool. In this they differ from Connect,
        /// Disconnect and the ballbar calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        int ActivateGraf(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        int ActivateGrafSimu(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        int DeactivateGraf(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        int DeactivateGrafSimu(int channel);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        bool IsSpdlStatusChange();
        
        /// <summary>
        /// GetSpdlStatus returns a short and GetSpdlSpeed a double for the same short index.
        /// GetSpdlSpeed is the only member here that returns a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        short GetSpdlStatus(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        double GetSpdlSpeed(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        bool IsStateChange();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        bool IsForcedOutput();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        bool IsNewMachine();
        
        /// <summary>
        /// The server's BSTR result is converted by the marshaler into an ordinary managed string.
        /// The short modo argument selects what is returned, as decided by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMachineFile(short modo);
        
        /// <summary>
        /// GetOffset, GetPieceType and GetPieceAxis are plain getter methods, not properties, so
        /// each read is an explicit call and none can be assigned to.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        int GetOffset(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        short GetPieceType();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        int GetPieceAxis();
        
        /// <summary>
        /// Takes no argument. GetSyncCommand and GetSyncMark below also take none, and each returns
        /// an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        bool IsSyncBlock();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        int GetSyncCommand();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        int GetSyncMark();
        
        /// <summary>
        /// The only sync member indexed by a short, returning a short for each index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        short GetSyncChannels(short index);
    }
}
