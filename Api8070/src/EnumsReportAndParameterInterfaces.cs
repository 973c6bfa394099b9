/*
 * Declares the managed side of a COM type library for a CNC control. It holds numeric enums passed
 * to and from native code, a fixed-layout struct, a creatable coclass that compiles and evaluates
 * expressions, dual interfaces over tables and parameters, and dispatch-only sink interfaces with
 * matching delegate types. No member has a managed body: calls go through the runtime's COM
 * interop to the native object, so enum numbers, field order, DispIds and GUIDs must match the
 * type library exactly. The sink interfaces here are used by the _Event interfaces in
 * Interop.Api8070.Events.cs. Warning 1591 (missing XML doc comment) is disabled for these
 * declarations and restored after the namespace.
 */
#pragma warning disable 1591

namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values are explicit and contiguous from 0 to 11, so a raw integer from native code casts
    /// straight to a member. An integer outside that range still casts but matches no name, so a
    /// switch over this type needs a default branch.
    /// </summary>
    public enum CNCModel_t
    {
        ENUM_MOD_8070M = 0,
        ENUM_MOD_8070T = 1,
        ENUM_MOD_8070GP = 2,
        ENUM_MOD_8070MC = 3,
        ENUM_MOD_8065M = 4,
        ENUM_MOD_8065T = 5,
        ENUM_MOD_8065TT = 6,
        ENUM_MOD_8070BL = 7,
        ENUM_MOD_8065M_POWER = 8,
        ENUM_MOD_8065T_POWER = 9,
        ENUM_MOD_8060M = 10,
        ENUM_MOD_8060T = 11,
    }

    /// <summary>
    /// Members have no explicit values, so C# numbers them from 0 in declaration order:
    /// EJECUTION_MODE is 0 and SIMULATION_MODE is 1. Reordering or inserting members here, or in
    /// the other implicitly numbered enums below, changes the numbers exchanged with native code.
    /// </summary>
    public enum CNC_MODE_T
    {
        EJECUTION_MODE,
        SIMULATION_MODE
    }

    public enum COLORS_T
    {
        RGB_MSG_BACKGR = 0x2c8064,
        /// <summary>
        /// This member is 0, which is also default(COLORS_T), so an unset field of this type reads
        /// as RGB_MSG_FOREGR.
        /// </summary>
        RGB_MSG_FOREGR = 0
    }

    /// <summary>
    /// Values are explicit and skip 5, so (CYCLE_EDITORS_T)5 is a legal cast that matches no
    /// member. default(CYCLE_EDITORS_T) is 0, which also has no name.
    /// </summary>
    public enum CYCLE_EDITORS_T
    {
        CE_MILLING = 1,
        CE_TURNING = 2,
        CE_MILL_PROBING = 3,
        CE_LATHE_PROBING = 4,
        CE_INCLINE_PLANES = 6,
        CE_GEOM_HELP = 7
    }

    /// <summary>
    /// Every nonzero positive value has a negative counterpart of the same magnitude, for example 4
    /// and -4, or 0x13 and -19. The negative values are exactly the _REPOSICIONANDO members plus
    /// CHK_ERROR_REPOS, so a value &lt; 0 test selects that group. -2 has no positive partner, and
    /// 0 has no negative one.
    /// </summary>
    public enum CheckRepos_t
    {
        CHK_EJE_YA_REPOS = 0,
        CHK_EJE_NO_REPOS = 1,
        CHK_CABEZAL_M3 = 3,
        CHK_CABEZAL_M4 = 4,
        CHK_CABEZAL_M5 = 5,
        /// <summary>
        /// 0x13 is 19, the magnitude of CHK_CABEZAL_M19_REPOSICIONANDO (-19).
        /// </summary>
        CHK_CABEZAL_M19 = 0x13,
        CHK_EJE_REPOSICIONANDO = -1,
        CHK_CABEZAL_M3_REPOSICIONANDO = -3,
        CHK_CABEZAL_M4_REPOSICIONANDO = -4,
        CHK_CABEZAL_M5_REPOSICIONANDO = -5,
        CHK_CABEZAL_M19_REPOSICIONANDO = -19,
        CHK_ERROR_REPOS = -2
    }

    /// <summary>
    /// The first eight members are multiples of 0x100 within bits 8–11, and they are not single
    /// bits (0x300 is 0x100 | 0x200), so they are compared as whole values. API_F_ARRAY (0x1000)
    /// and API_F_RANGE (0x2000) each sit on a single higher bit. An OR of one of them with a lower
    /// member, for example 0x1000 | 0x300 = 0x1300, can be split back apart by masking with 0xF00
    /// and 0x3000. The enum carries no [Flags] attribute.
    /// </summary>
    public enum DATE_SUBTYPES_T
    {
        API_F_SIMPLE = 0x100,
        API_F_ENUM = 0x200,
        API_F_COMBO = 0x300,
        API_F_YESNO = 0x400,
        API_F_POSNEG = 0x500,
        API_F_CUSTOM = 0x600,
        API_F_COMMENT = 0x700,
        API_F_CHECKBOX = 0x800,
        API_F_ARRAY = 0x1000,
        API_F_RANGE = 0x2000
    }

    public enum DRIVE8070_T
    {
        /// <summary>
        /// -1 marks an unknown drive, and the known values start at 0. So default(DRIVE8070_T) is
        /// API_D8070_MASTER, not the unknown value.
        /// </summary>
        API_D8070_UNKNOWN = -1,
        API_D8070_MASTER = 0,
        API_D8070_OEM = 1,
        API_D8070_USER = 2
    }

    /// <summary>
    /// As in DRIVE8070_T, -1 is the unknown value, and default(DRIVESTATUS8070_T) is 0, which is
    /// API_DS8070_PROTECTED.
    /// </summary>
    public enum DRIVESTATUS8070_T
    {
        API_DS8070_UNKNOWN = -1,
        API_DS8070_PROTECTED = 0,
        API_DS8070_UNPROTECTED = 1
    }

    public enum ERROR_SOURCE_T
    {
        PLC_ERROR,
        NC_ERROR,
        MSG_ERROR,
        MACHINE_PARAMETER_ERROR,
        MMI_ERROR
    }

    /// <summary>
    /// Implicit values 0, 1 and 2 follow declaration order, so WARNING_MODE &lt; ERROR_MODE &lt;
    /// FATALERROR_MODE numerically. A comparison such as type &gt;= ERROR_MODE depends on that
    /// order being kept.
    /// </summary>
    public enum ERROR_TYPE_T
    {
        WARNING_MODE,
        ERROR_MODE,
        FATALERROR_MODE
    }

    public enum EdgeMonitType_t
    {
        MONIT_NONE,
        MONIT_TIME,
        MONIT_OPERATIONS
    }

    /// <summary>
    /// Sixteen members are numbered 0–15 by position. EDGENOSUBTYPE is 0, so default(EdgeSubType_t)
    /// reads as the no-subtype member, and inserting a member shifts every later number.
    /// </summary>
    public enum EdgeSubType_t
    {
        EDGENOSUBTYPE,
        EDGES_PLANO,
        EDGES_ESFERICO,
        EDGES_TORICO,
        EDGES_MACHOROSCAR,
        EDGES_CUCHILLA,
        EDGES_DISCOTRONZAR,
        EDGES_BROCA,
        EDGES_FRESAPLANEAR,
        EDGES_ESCARIADOR,
        EDGES_MANDRINO,
        EDGES_PLACAROMBICA,
        EDGES_PLACACUADRADA,
        EDGES_PLACAREDONDA,
        EDGES_SONDAMED_M,
        EDGES_SONDAMED_T
    }

    /// <summary>
    /// Eleven members are numbered 0–10 by position, with EDGENOTYPE as 0 and therefore as the
    /// default.
    /// </summary>
    public enum EdgeType_t
    {
        EDGENOTYPE,
        EDGE_FRESADO,
        EDGE_TALADRADO,
        EDGE_PLANEADO,
        EDGE_ESCARIADO,
        EDGE_MANDRINADO,
        EDGE_ROSCADO,
        EDGE_RANURADO,
        EDGE_TORNEADO,
        EDGE_OTROS,
        EDGE_SONDAMEDICION
    }

    /// <summary>
    /// Sequential layout with Pack = 4 keeps the fields in declaration order when marshaling and
    /// aligns no field beyond 4 bytes. Reordering the fields or changing Pack changes the native
    /// layout the struct is copied to and from.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FCOffset_t
    {
        /// <summary>
        /// ByValArray writes the array inline inside the struct as exactly SizeConst = 3 elements
        /// rather than as a pointer. ArraySubType sets how each element is converted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=3, ArraySubType=(UnmanagedType)80)]
        public ushort[] sEjeOffset;
        public int iOffset;
        public int iOffsetWear;
    }

    /// <summary>
    /// Runtime-callable wrapper for a creatable COM class identified by the Guid. Creating an
    /// instance with new asks COM to create the native object, and every member is extern and
    /// forwarded to it. ComSourceInterfaces names IEventProcessExpressionReport as the event
    /// source; the double null ends the interface list. Two call styles coexist: the DispId members
    /// throw on a failing HRESULT, while the PreserveSig members return the native int unchanged.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Api8070.IEventProcessExpressionReport\0\0"), Guid("7186468B-2B6F-46BA-83B4-02145024BF7B")]
    public class FCProcessExpressionClass : IFCDualProcessExpression, FCProcessExpression, IEventProcessExpressionReport_Event, IFCProcessExpression
    {
        /// <summary>
        /// The event is declared by IEventProcessExpressionReport_Event, whose ComEventInterface
        /// attribute routes += and -= to IEventProcessExpressionReport_EventProvider.
        /// </summary>
        public virtual extern event IEventProcessExpressionReport_ValueReportEventHandler ValueReport;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void SetDualVar([In, MarshalAs(UnmanagedType.IDispatch)] object pVar);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT is turned into an exception and the int return is
        /// the native retval. The token, flag, VARIANT (UnmanagedType.Struct on object) and count
        /// all come back as out values, so callers need not initialise them.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Compile([In, MarshalAs(UnmanagedType.IDispatch)] object pControl, [MarshalAs(UnmanagedType.IDispatch), In] object pReport, [In, MarshalAs(UnmanagedType.BStr)] string szExpression, [MarshalAs(UnmanagedType.BStr)] out string token, out int bAllReportVar, [MarshalAs(UnmanagedType.Struct)] out object ArrayHVar, out int nCount);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ActivateControl([In, MarshalAs(UnmanagedType.IDispatch)] object pControl, [In] int bActivate);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Evaluate([In, MarshalAs(UnmanagedType.IDispatch)] object pControl, out double result);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ForceOpenReportExpresion([In, MarshalAs(UnmanagedType.IDispatch)] object pControl);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RemoveControl([In, MarshalAs(UnmanagedType.IDispatch)] object pControl);

        /// <summary>
        /// The members from here on use PreserveSig, so the native int is returned directly and is
        /// not turned into an exception; callers must check it themselves. All of them except
        /// Compile are explicit implementations of IFCProcessExpression, reachable only through a
        /// reference of that interface type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCProcessExpression.SetDualVar([MarshalAs(UnmanagedType.IDispatch)] object pVar);
        /// <summary>
        /// This Compile is public, not explicit. It overloads the one above by taking name as an
        /// input string instead of returning token as an out string. The last three arguments are
        /// ref, so the caller's starting values are marshaled in and then read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int Compile([MarshalAs(UnmanagedType.IDispatch)] object pControl, [MarshalAs(UnmanagedType.IDispatch)] object pReport, [MarshalAs(UnmanagedType.BStr)] string szExpression, [MarshalAs(UnmanagedType.BStr)] string name, ref int bAllReportVar, [MarshalAs(UnmanagedType.Struct)] ref object ArrayHVar, ref int nCount);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCProcessExpression.ActivateControl([MarshalAs(UnmanagedType.IDispatch)] object pControl, int bActivate);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCProcessExpression.Evaluate([MarshalAs(UnmanagedType.IDispatch)] object pControl, ref double result);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCProcessExpression.ForceOpenReportExpresion([MarshalAs(UnmanagedType.IDispatch)] object pControl);
        /// <summary>
        /// Explicit indexer keyed by an IDispatch control object. Both get and set use PreserveSig,
        /// so the int travels as is, with no HRESULT translation.
        /// </summary>
        extern int IFCProcessExpression.this[[MarshalAs(UnmanagedType.IDispatch)] object pControl] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCProcessExpression.RemoveControl([MarshalAs(UnmanagedType.IDispatch)] object pControl);
    }

    public enum FM_COMMS_T
    {
        API_FM_INCH_MM = 0x807
    }

    public enum FixOrientation_t
    {
        FACE_AXIS_ORI,
        LONG_AXIS_ORI
    }

    public enum GRAPHTYPE_T
    {
        GTYPE_HORIZ_XUP_ZRIGTH,
        GTYPE_HORIZ_XDOWN_ZRIGHT,
        GTYPE_VERT_ZUP_XRIGHT,
        GTYPE_VERT_ZUP_XLEFT,
        GTYPE_HORIZ_XUP_ZLEFT,
        GTYPE_HORIZ_XDOWN_ZLEFT,
        GTYPE_VERT_ZDOWN_XRIGHT,
        GTYPE_VERT_ZDOWN_XLEFT
    }

    public enum GRIDCELLTYPE_T
    {
        GVC_NORMAL,
        GVC_CHECK,
        GVC_COMBO,
        GVC_DATETIME,
        GVC_NUMERIC,
        GVC_URLCell
    }

    public enum GeomType_t
    {
        NO_GEOM,
        GEOM_PLANAR,
        GEOM_LINEAL
    }

    /// <summary>
    /// Both sentinels are negative, so a test for -1 alone does not catch the -2 case.
    /// </summary>
    public enum HVAR_VALUES_T
    {
        API_RET_INVALID_HVAR = -1,
        API_RET_RPC_SERVER_UNAVAILABLE = -2
    }

    /// <summary>
    /// Dispatch-only interface, called late-bound through IDispatch by DispId. ICYStartReport_Event
    /// uses it as the source for its CYStartReport and CYStartChannelReport events.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B433167B-C579-4A84-8947-711349A0A144")]
    public interface ICYStartReport
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void CYStartReport();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void CYStartChannelReport(int channel);
    }

    /// <summary>
    /// Each delegate copies the parameters of one sink method, and ComVisible(false) keeps it out
    /// of what is exported to COM. The _Event interfaces declare their events with these types; the
    /// same pattern applies to the delegates further down.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICYStartReport_CYStartChannelReportEventHandler(int channel);

    [ComVisible(false)]
    public delegate void ICYStartReport_CYStartReportEventHandler();

    /// <summary>
    /// Dual interface, callable both through the vtable and through IDispatch by DispId. None of
    /// its methods uses PreserveSig, so a failing HRESULT becomes an exception and each declared
    /// return is the native retval.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("67F89564-5D7B-42BD-B5B1-3733FFAB36AD")]
    public interface IDualApiTables
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_FixtureTable GetFixtureTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_OriginTable GetOriginTable();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_PParamTable GetPParamTable();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int ReleaseAllTables();
    }

    /// <summary>
    /// The six methods carry DispIds 7 to 12, which late-bound callers use to address them, so the
    /// numbers must stay as the type library defines them. Each returns an int, not a bool, to
    /// match a 4-byte native integer.
    /// </summary>
    [ComImport, Guid("CF2D0EEF-F361-45C5-B8A5-9112B8520237"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDualIMzInfor
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int IsRandom();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        int IsCyclic();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        int IsPosGround();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        int IsRandomSizes();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        int IsOptimized();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        int IsAuto();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("790CBEBE-72F1-4E00-9AA4-10BB0592A441")]
    public interface IDualParameter
    {
        /// <summary>
        /// index is a short, which caps it at 32767. UnmanagedType.Struct marshals the value as a
        /// VARIANT, so it arrives as a boxed object whose runtime type depends on the native value.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]
        object GetArrayValue([In] short index);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void SetArrayValue([In, MarshalAs(UnmanagedType.Struct)] object value, [In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)][return: MarshalAs(UnmanagedType.Struct)]
        object GetArrayDefaultValue([In] short index);
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        int GetDataType();
    }

    /// <summary>
    /// MoveFirst, MoveLast, MoveNext, MovePrevious, MoveTo, GetAt and AddNew each return a
    /// CNC8070_Parameter, while the Get* methods return int statuses with out arrays. MoveTo takes
    /// a short index, whereas the per-element methods take int indexes. The DispIds mix decimal and
    /// hex within one rising sequence: for example, 0x13 is 19 and is followed by 20 for
    /// GetArrayValues.
    /// </summary>
    [ComImport, Guid("C786F7A5-167B-44EF-8197-65482A3054F1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDualParameterTable
    {
        [return: MarshalAs(UnmanagedType.Interface)][DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        CNC8070_Parameter GetAt();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetParameterCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Parameter MoveFirst();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        CNC8070_Parameter MoveLast();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Parameter MoveNext();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Parameter MovePrevious();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Parameter AddNew();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void Add([MarshalAs(UnmanagedType.Interface), In] CNC8070_Parameter parameter);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CNC8070_Parameter MoveTo([In] short index);
        /// <summary>
        /// Each of these getters returns an int status and hands back a SAFEARRAY through out
        /// Array, so the element type is known only at run time. The out argument is assigned by
        /// the call and never read from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        int GetValues(out Array valuesArray);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        int GetTypes(out Array typesArray);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        int GetDefaultValues(out Array defValuesArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        int GetLLimits(out Array lLimitsArray);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        int GetULimits(out Array uLimitsArray);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        int GetUnits(out Array unitsArray);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        int GetMnemonics(out Array mnemonicsArray);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        int GetTableRowNames(out Array columnNamesArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        int GetSizes(out Array sizesArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        int GetArrayValues([In] int paramIndex, out Array valuesArray);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        int GetArrayDefaultValues([In] int paramIndex, out Array valuesArray);
        /// <summary>
        /// The outcome is reported through the SETPARAM_T return value, but a failing HRESULT still
        /// throws because PreserveSig is absent. SetInputValueAsParameterValue takes its value as a
        /// BSTR string instead of a VARIANT.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        SETPARAM_T SetParameterValue([In, MarshalAs(UnmanagedType.Struct)] object value, [In] int elemIndex);
        /// <summary>
        /// One call fills three separate out arrays for the element at elemIndex.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        int GetEnumValues([In] int elemIndex, out Array valuesArray, out Array textArray, out Array infoIdArray);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        string GetParamInfor([In] int elemIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        int GetParamId([In] int elemIndex);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        int GetTableType();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        int FirstParameterCol();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        SETPARAM_T SetInputValueAsParameterValue([In, MarshalAs(UnmanagedType.BStr)] string value, [In] int elemIndex);
    }

    /// <summary>
    /// Sink interface dispatched by DispId. IEventAutoAdjustReport_Event exposes its two methods as
    /// events using the two delegates below.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A6BFFA8E-6328-478C-AE1D-E813D07C311B"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IEventAutoAdjustReport
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void Report(int param1, int param2);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void AutoAdjustBodeStatusReport(int BodeStatus);
    }

    [ComVisible(false)]
    public delegate void IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler(int BodeStatus);

    [ComVisible(false)]
    public delegate void IEventAutoAdjustReport_ReportEventHandler(int param1, int param2);

    /// <summary>
    /// Every method takes a short axis number, and the on/off states are passed as ints.
    /// IEventAxesReport_Event turns the four methods into events whose delegates match these
    /// parameters one for one.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("AFDBEBD0-49AF-424E-B8E7-F50A28394D36"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEventAxesReport
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void AxisNameReport(short axisNumber, [MarshalAs(UnmanagedType.BStr)] string sNewName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void AxisEnableReport(short axisNumber, int bEnable);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void AxisInhibitReport(short axisNumber, int bEnable);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void AxisGenMpgReport(short axisNumber, int bSelected);
    }

    [ComVisible(false)]
    public delegate void IEventAxesReport_AxisEnableReportEventHandler(short axisNumber, int bEnable);

    [ComVisible(false)]
    public delegate void IEventAxesReport_AxisGenMpgReportEventHandler(short axisNumber, int bSelected);

    [ComVisible(false)]
    public delegate void IEventAxesReport_AxisInhibitReportEventHandler(short axisNumber, int bEnable);

    /// <summary>
    /// The new name arrives as a BSTR and is marshaled to a .NET string before the handler sees it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEventAxesReport_AxisNameReportEventHandler(short axisNumber, [MarshalAs(UnmanagedType.BStr)] string sNewName);
}

#pragma warning restore 1591
