/*
 * Declares COM wrappers for an error object, an auto-adjust object with PM, VSercos, capture and
 * Bode methods, and a set of graphics handles. Each class exposes its members in two ways. The
 * public methods with dispatch ids turn a failing HRESULT into an exception and hand the native
 * retval output back as the return value. The explicit implementations of a second interface are
 * marked PreserveSig: they return the native value as is and pass results through ref parameters.
 * Which way runs depends on the reference. A class or dual-interface reference reaches the first;
 * a cast to IFCError, IFCAutoAdjust or IFCF3DGrafCtrlHandles reaches the second.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    /// <summary>
    /// Error object with five getters: source, id, heading, description and type. Each is reachable
    /// in both ways.
    /// </summary>
    [ComImport]
    [Guid("EB0A741E-F051-43CD-B88E-C693FBFBFE08")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNC8070_ErrorClass : IFCDualError, CNC8070_Error, IFCError
    {
        /// <summary>
        /// In this dual form a failing HRESULT is thrown. The IFCError form of the same getter
        /// returns the ERROR_SOURCE_T directly and checks no HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public extern virtual ERROR_SOURCE_T GetErrorSource();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual int GetErrorID();

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native copy,
        /// so the caller has nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetErrorHeading();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetErrorDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual ERROR_TYPE_T GetErrorType();

        /// <summary>
        /// PreserveSig makes the native return value the method's result. No HRESULT is checked
        /// here, so a failure raises no exception on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern ERROR_SOURCE_T IFCError.GetErrorSource();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCError.GetErrorID();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IFCError.GetErrorHeading();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IFCError.GetErrorDescription();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern ERROR_TYPE_T IFCError.GetErrorType();
    }

    /// <summary>
    /// The two events come from the IEventAutoAdjustReport source interface named in
    /// ComSourceInterfaces. Adding a handler to either event advises a sink on that interface.
    /// </summary>
    [ComImport]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E17055F6-6E46-41F6-9CBA-2C6A0A9411AC")]
    [ComSourceInterfaces("Api8070.IEventAutoAdjustReport\0\0")]
    public class CNC8070_FCAutoAdjustClass : IFCDualAutoAdjust, CNC8070_FCAutoAdjust, IEventAutoAdjustReport_Event, IFCAutoAdjust
    {
        public virtual extern event IEventAutoAdjustReport_ReportEventHandler Report;
        public virtual extern event IEventAutoAdjustReport_AutoAdjustBodeStatusReportEventHandler AutoAdjustBodeStatusReport;
        /// <summary>
        /// Dual form: it takes a name and returns the value as a string. The public PreserveSig
        /// overload LeerPM(string, ref string) instead returns an int status and writes the value
        /// into its ref argument. So the overload picked by the argument count decides whether an
        /// error is thrown or returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string LeerPM([In][MarshalAs(UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// Both arguments are BSTRs. The IFCAutoAdjust form is an explicit implementation and is
        /// reached only through a cast to that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual void EscribirPM([In][MarshalAs(UnmanagedType.BStr)] string namevar, [In][MarshalAs(UnmanagedType.BStr)] string valor);

        /// <summary>
        /// Like LeerPM, it has a public PreserveSig overload that takes a ref string, with the same
        /// split between thrown and returned errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string RestaurarPM([In][MarshalAs(UnmanagedType.BStr)] string namevar);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern virtual void ValidarPM([In][MarshalAs(UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// The four LeerVSercos getters share the logAxisNr, sercosID and set arguments and differ
        /// only in the value's type: byte, ushort, int or BSTR string. Each also has a public
        /// PreserveSig overload with an extra ref argument for the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual byte LeerVSercos_BYTE([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual ushort LeerVSercos_WORD([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual int LeerVSercos_LONG([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string LeerVSercos_STRING([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        /// <summary>
        /// The EscribirVSercos setters mirror the getters and add the value as a last input. Their
        /// PreserveSig forms are explicit IFCAutoAdjust members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern virtual void EscribirVSercos_BYTE([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] byte value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public extern virtual void EscribirVSercos_WORD([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] ushort value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public extern virtual void EscribirVSercos_LONG([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public extern virtual void EscribirVSercos_STRING([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In][MarshalAs(UnmanagedType.BStr)] string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public extern virtual void ResetSercos([In] ushort logAxisNr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public extern virtual void EjecutarComandoSercos([In] ushort logAxisNr, [In] ushort sercosID);

        /// <summary>
        /// bTrigger is an int, not a bool, so the caller's value reaches the native side as a plain
        /// 32-bit number with no VARIANT_BOOL conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public extern virtual void ConfigurarCaptura([In][MarshalAs(UnmanagedType.BStr)] string variable1, [In][MarshalAs(UnmanagedType.BStr)] string variable2, [In][MarshalAs(UnmanagedType.BStr)] string variable3, [In][MarshalAs(UnmanagedType.BStr)] string variable4, [In] ushort nMuestras, [In] uint tMuestreo, [In] int bTrigger, [In] ushort canal, [In] ushort flanco, [In] double nivel, [In] ushort posicion);

        /// <summary>
        /// When bForzarCaptura is left out, 1 is used. A C# default is compiled into each call
        /// site, so changing it here affects a caller only after that caller is recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public extern virtual void Capturar([In][MarshalAs(UnmanagedType.BStr)] string output, [In] int bForzarCaptura = 1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public extern virtual void DetenerCaptura();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public extern virtual void EstadoCaptura();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public extern virtual void VSercos_ID([In] ushort logAxisNr, [In][MarshalAs(UnmanagedType.BStr)] string nombre);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public extern virtual void VSercos_Type([In] ushort logAxisNr, [In] ushort sercosID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public extern virtual void VSercos_TieneSets([In] ushort logAxisNr, [In] ushort sercosID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public extern virtual void ResultadoUltimaCaptura();

        /// <summary>
        /// The dual form receives a new Array through out. The IFCAutoAdjust form takes the Array
        /// by ref, so a caller's array is sent in and the reference may be replaced by the one that
        /// comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public extern virtual void LeerVSercos_WORD_Array([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, out Array valor);

        /// <summary>
        /// Because the method is not PreserveSig, the int result is the native retval output,
        /// separate from the HRESULT that is turned into an exception. The in and out parameters
        /// need the @ prefix because they are C# keywords.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public extern virtual int BodeConfigurate([In][MarshalAs(UnmanagedType.BStr)] string axis, [In][MarshalAs(UnmanagedType.BStr)] string bodeType, [In] double startingPosition, [In] double feedrate, [In] uint means, [In][MarshalAs(UnmanagedType.BStr)] string @in, [In][MarshalAs(UnmanagedType.BStr)] string @out, [In] ushort entryPoint, [In] ushort nSamples, [In] uint tSample, [In] double prbsAmplitude, [In][MarshalAs(UnmanagedType.BStr)] string excitationAxis, [In][MarshalAs(UnmanagedType.BStr)] string program);

        /// <summary>
        /// Hands back two values: the native retval output as the return value, and the retval
        /// parameter through out. In the IFCAutoAdjust form retval is ref, so C# requires the
        /// caller to assign it before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public extern virtual int BodeStart([In][MarshalAs(UnmanagedType.BStr)] string outputPath, [In][MarshalAs(UnmanagedType.BStr)] string outputFile, [In][MarshalAs(UnmanagedType.BStr)] string outputMode, out int retval);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public extern virtual int BodeStop();

        /// <summary>
        /// The status comes back through pBodeStatus. In the IFCAutoAdjust form pBodeStatus is
        /// passed by ref and the int result is the raw native return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public extern virtual int BodeStatus(out int pBodeStatus);

        /// <summary>
        /// There is no IFCAutoAdjust counterpart in this class, so this method is reachable only in
        /// the dual form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [TypeLibFunc((short)0x40)]
        public extern virtual int LanzarReportBodeStatus([In] int newStatus);

        /// <summary>
        /// Being public and virtual, it implements IFCAutoAdjust.LeerPM implicitly and at the same
        /// time overloads the dual LeerPM(string) on the class. valor must be assigned before the
        /// call because it is ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int LeerPM([MarshalAs(UnmanagedType.BStr)] string nombre, [MarshalAs(UnmanagedType.BStr)] ref string valor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EscribirPM([MarshalAs(UnmanagedType.BStr)] string nombre, [MarshalAs(UnmanagedType.BStr)] string valor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int RestaurarPM([MarshalAs(UnmanagedType.BStr)] string nombre, [MarshalAs(UnmanagedType.BStr)] ref string valor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.ValidarPM([MarshalAs(UnmanagedType.BStr)] string nombre);

        /// <summary>
        /// The native method writes into value and returns its int status. That status has to be
        /// checked, because PreserveSig means no exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int LeerVSercos_BYTE(ushort logAxisNr, ushort sercosID, ushort set, ref byte value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int LeerVSercos_WORD(ushort logAxisNr, ushort sercosID, ushort set, ref ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int LeerVSercos_LONG(ushort logAxisNr, ushort sercosID, ushort set, ref int value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public extern virtual int LeerVSercos_STRING(ushort logAxisNr, ushort sercosID, ushort set, [MarshalAs(UnmanagedType.BStr)] ref string value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EscribirVSercos_BYTE(ushort logAxisNr, ushort sercosID, ushort set, byte value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EscribirVSercos_WORD(ushort logAxisNr, ushort sercosID, ushort set, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EscribirVSercos_LONG(ushort logAxisNr, ushort sercosID, ushort set, int value);

        /// <summary>
        /// Unlike every other string argument in this class, value is marshaled as LPWStr, a
        /// null-terminated UTF-16 pointer, not a BSTR, so the native side gets no length prefix for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EscribirVSercos_STRING(ushort logAxisNr, ushort sercosID, ushort set, [MarshalAs(UnmanagedType.LPWStr)] string value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.ResetSercos(ushort logAxisNr);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EjecutarComandoSercos(ushort logAxisNr, ushort sercosID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.ConfigurarCaptura([MarshalAs(UnmanagedType.BStr)] string variable1, [MarshalAs(UnmanagedType.BStr)] string variable2, [MarshalAs(UnmanagedType.BStr)] string variable3, [MarshalAs(UnmanagedType.BStr)] string variable4, ushort nMuestras, uint tMuestreo, int bTrigger, ushort canal, ushort flanco, double nivel, ushort posicion);

        /// <summary>
        /// Keeps the default of 1 for bForzarCaptura. This default applies only to calls made
        /// through an IFCAutoAdjust reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.Capturar([MarshalAs(UnmanagedType.BStr)] string output, [In] int bForzarCaptura = 1);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.DetenerCaptura();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.EstadoCaptura();

        /// <summary>
        /// Returns a ushort instead of an int status, so under PreserveSig the native return value
        /// is the result itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern ushort IFCAutoAdjust.VSercos_ID(ushort logAxisNr, [MarshalAs(UnmanagedType.BStr)] string nombre);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.VSercos_Type(ushort logAxisNr, ushort sercosID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.VSercos_TieneSets(ushort logAxisNr, ushort sercosID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.ResultadoUltimaCaptura();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.LeerVSercos_WORD_Array(ushort logAxisNr, ushort sercosID, ushort set, ref Array valor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.BodeConfigurate([MarshalAs(UnmanagedType.BStr)] string axis, [MarshalAs(UnmanagedType.BStr)] string bodeType, double startingPosition, double feedrate, uint means, [MarshalAs(UnmanagedType.BStr)] string @in, [MarshalAs(UnmanagedType.BStr)] string @out, ushort entryPoint, ushort nSamples, uint tSample, double prbsAmplitude, [MarshalAs(UnmanagedType.BStr)] string excitationAxis, [MarshalAs(UnmanagedType.BStr)] string program);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.BodeStart([MarshalAs(UnmanagedType.BStr)] string outputPath, [MarshalAs(UnmanagedType.BStr)] string outputFile, [MarshalAs(UnmanagedType.BStr)] string outputMode, ref int retval);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.BodeStop();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCAutoAdjust.BodeStatus(ref int pBodeStatus);
    }

    /// <summary>
    /// Exposes get and set pairs for two handles, each passed as an int hWnd.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6CAC57BE-F832-4ACC-A5D9-8F3F31ED3012")]
    [TypeLibType(2)]
    public class CNC8070_FCF3DGrafCtrlHandlesClass : IFCDualF3DGrafCtrlHandles, CNC8070_FCF3DGrafCtrlHandles, IFCF3DGrafCtrlHandles
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public extern virtual int GetF3DGrafCtrlHandle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual void SetF3DGrafCtrlHandle(int hWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual int GetF3DGrafCtrlSimuHandle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern virtual void SetF3DGrafCtrlSimuHandle(int hWnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCF3DGrafCtrlHandles.GetF3DGrafCtrlHandle();

        /// <summary>
        /// With PreserveSig and a void return, the native method's return value is not read, so no
        /// result or exception reaches the caller on this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCF3DGrafCtrlHandles.SetF3DGrafCtrlHandle(int hWnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCF3DGrafCtrlHandles.GetF3DGrafCtrlSimuHandle();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCF3DGrafCtrlHandles.SetF3DGrafCtrlSimuHandle(int hWnd);
    }
}
