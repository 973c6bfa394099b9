/*
 * Declares four COM interfaces that managed code uses to call an external automation server: one
 * for named values, per-axis items, captures and Bode jobs; one for connecting to a channel's axes
 * and formatting their values; one for reading an error; and one for getting and setting two
 * window handles. Nothing here has a body. ComImport with a Guid makes the runtime bind each
 * interface to an existing COM interface, and calls reach the server either early-bound through
 * the vtable or late-bound through IDispatch by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070 {
    /// <summary>
    /// Because the interface is dual and has no InterfaceType attribute, the runtime places its
    /// methods after the IUnknown and IDispatch slots in the order declared here. Inserting,
    /// removing or reordering members shifts every later slot and sends early-bound calls to the
    /// wrong method.
    /// </summary>
    [ComImport, Guid("6AF656DD-832F-4AB8-82BB-074B0C01C6DF"),
     TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFCDualAutoAdjust {

        /// <summary>
        /// InternalCall with no body marks each member as a runtime stub that forwards to the COM
        /// object. BStr marshaling passes strings in and out as COM BSTRs, which the interop
        /// marshaler allocates and frees.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LeerPM([In] [MarshalAs(UnmanagedType.BStr)] string namevar);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void EscribirPM([In] [MarshalAs(UnmanagedType.BStr)] string namevar, [In] [MarshalAs(UnmanagedType.BStr)] string valor);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RestaurarPM([In] [MarshalAs(UnmanagedType.BStr)] string namevar);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void ValidarPM([In] [MarshalAs(UnmanagedType.BStr)] string namevar);

        /// <summary>
        /// The four LeerVSercos_ methods share the same three ushort keys and differ only in the
        /// returned type: byte, unsigned 16-bit, signed 32-bit or BSTR. The Escribir ones take the
        /// same keys plus a value of the matching type, so the caller must pick the variant whose
        /// width fits the item.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        byte LeerVSercos_BYTE([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        ushort LeerVSercos_WORD([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int LeerVSercos_LONG([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LeerVSercos_STRING([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void EscribirVSercos_BYTE([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] byte value);

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void EscribirVSercos_WORD([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] ushort value);

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void EscribirVSercos_LONG([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] int value);

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void EscribirVSercos_STRING([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, [In] [MarshalAs(UnmanagedType.BStr)] string value);

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetSercos([In] ushort logAxisNr);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void EjecutarComandoSercos([In] ushort logAxisNr, [In] ushort sercosID);

        /// <summary>
        /// All capture settings go in one call. nMuestras is a ushort, so it is capped at 65535,
        /// and tMuestreo is unsigned 32-bit.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigurarCaptura([In] [MarshalAs(UnmanagedType.BStr)] string variable1, [In] [MarshalAs(UnmanagedType.BStr)] string variable2, [In] [MarshalAs(UnmanagedType.BStr)] string variable3, [In] [MarshalAs(UnmanagedType.BStr)] string variable4, [In] ushort nMuestras, [In] uint tMuestreo, [In] int bTrigger, [In] ushort canal, [In] ushort flanco, [In] double nivel, [In] ushort posicion);

        /// <summary>
        /// bForzarCaptura defaults to 1, and the C# compiler inserts that value at the call site
        /// when it is omitted.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void Capturar([In] [MarshalAs(UnmanagedType.BStr)] string output, [In] int bForzarCaptura = 1);

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void DetenerCaptura();

        /// <summary>
        /// With no PreserveSig, a failing HRESULT from any void member is raised as an exception,
        /// and there is no managed value to read afterwards.
        /// </summary>
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void EstadoCaptura();

        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        void VSercos_ID([In] ushort logAxisNr, [In] [MarshalAs(UnmanagedType.BStr)] string nombre);

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void VSercos_Type([In] ushort logAxisNr, [In] ushort sercosID);

        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void VSercos_TieneSets([In] ushort logAxisNr, [In] ushort sercosID);

        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void ResultadoUltimaCaptura();

        /// <summary>
        /// The out parameter arrives as an untyped System.Array, so the caller must check or cast
        /// its elements, because this declaration does not fix their type.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        void LeerVSercos_WORD_Array([In] ushort logAxisNr, [In] ushort sercosID, [In] ushort set, out Array valor);

        /// <summary>
        /// Without PreserveSig, the int each Bode method returns is the value the server writes to
        /// its retval slot, not the HRESULT. A failing HRESULT becomes an exception instead.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        int BodeConfigurate([In] [MarshalAs(UnmanagedType.BStr)] string axis, [In] [MarshalAs(UnmanagedType.BStr)] string bodeType, [In] double startingPosition, [In] double feedrate, [In] uint means, [In] [MarshalAs(UnmanagedType.BStr)] string @in, [In] [MarshalAs(UnmanagedType.BStr)] string @out, [In] ushort entryPoint, [In] ushort nSamples, [In] uint tSample, [In] double prbsAmplitude, [In] [MarshalAs(UnmanagedType.BStr)] string excitationAxis, [In] [MarshalAs(UnmanagedType.BStr)] string program);

        /// <summary>
        /// BodeStart has both an out int and an int return, so in the COM signature retval is a
        /// plain out pointer and the returned int is the final retval pointer after it.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        int BodeStart([In] [MarshalAs(UnmanagedType.BStr)] string outputPath, [In] [MarshalAs(UnmanagedType.BStr)] string outputFile, [In] [MarshalAs(UnmanagedType.BStr)] string outputMode, out int retval);

        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        int BodeStop();

        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        int BodeStatus(out int pBodeStatus);

        /// <summary>
        /// TypeLibFunc only records a type library flag for this member in metadata. It does not
        /// change how the member is called, and the member keeps the last vtable slot.
        /// </summary>
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(64)]
        int LanzarReportBodeStatus([In] int newStatus);

    }

    /// <summary>
    /// DispIds here start at 2. Late-bound calls need these numbers to match the server's, while
    /// early-bound calls use declaration order, so both the number and the position of each member
    /// matter.
    /// </summary>
    [ComImport, Guid("3850531A-3E71-40C9-82DA-7C344939BC98"),
     TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFCDualAxes8070 {

        /// <summary>
        /// sHiddenAxes is optional for C# callers only, because the compiler supplies the default
        /// at the call site.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        short ConnectToChannel([In] short channel, [In] [MarshalAs(UnmanagedType.BStr)] string sAxesType, [In] [MarshalAs(UnmanagedType.BStr)] string sHiddenAxes = "");

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void DisconnectAxes();

        /// <summary>
        /// MarshalAs Struct returns a COM VARIANT unwrapped to object, so the caller has to test
        /// its runtime type before using it.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetTxtValues();

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTxtValue([In] short numAxis);

        /// <summary>
        /// These setters return nothing, and whatever they change is held in the server object
        /// rather than on the managed side.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNDecimals([In] int nDecimals);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNIntegers([In] int nIntegers);

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPad([In] int bPad);

        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValuesString();

        /// <summary>
        /// Each Open*Report member is declared directly before its Close*Report counterpart. Moving
        /// either one shifts the vtable slots of everything after it.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenAxisNameReport();

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseAxisNameReport();

        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenAxisEnableReport();

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseAxisEnableReport();

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConnectedAxisNames();

        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenAxisInhibitReport();

        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseAxisInhibitReport();

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void OpenAxisGenMpgReport();

        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseAxisGenMpgReport();

        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFilterDelay([In] int delay);

    }

    /// <summary>
    /// None of these getters takes an argument, so each one reads state the server object already
    /// holds. The two enum results are marshaled as their underlying integer values.
    /// </summary>
    [ComImport, Guid("38DA9A85-B8AD-421C-9358-907FFA09A344"),
     TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFCDualError {

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ERROR_SOURCE_T GetErrorSource();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetErrorID();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorHeading();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorDescription();

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        ERROR_TYPE_T GetErrorType();

    }

    /// <summary>
    /// Both window handles pass as 32-bit int in the getters and in the setters.
    /// </summary>
    [ComImport, Guid("91A6EFCA-08AB-4856-9E51-09E610118294"),
     TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFCDualF3DGrafCtrlHandles {

        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int GetF3DGrafCtrlHandle();

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void SetF3DGrafCtrlHandle(int hWnd);

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int GetF3DGrafCtrlSimuHandle();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetF3DGrafCtrlSimuHandle(int hWnd);

    }
}
