/*
 * Declares managed views of late-bound COM dispinterfaces, plus two delegates, so .NET code can
 * call a COM server that exposes these interface IDs. Each interface is ComImport with
 * InterfaceIsIDispatch, so every call goes through IDispatch::Invoke and the server chooses the
 * method by its DispId, not by its C# name or position. A caller gets a runtime callable wrapper
 * for the server object and casts it to one of these interfaces, which queries the object for that
 * interface's GUID. Strings cross as BSTRs and object parameters marked Struct cross as VARIANTs,
 * and a failing HRESULT surfaces as a COMException. The delegates repeat the signatures of the
 * callback interfaces' single methods.
 */
namespace Api8070 {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID that the cast queries for, and each DispId must equal the
    /// number the server assigns. Changing either number makes calls fail or reach a different
    /// server method, while renaming or reordering members changes nothing at run time.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("FB1C62DB-5B4B-4472-B518-78D6AAE25736")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
        public interface IFCAutoAdjust {
                        
            /// <summary>
            /// The value parameter is a BSTR passed by reference, so the server can replace it and
            /// the marshaler converts the new string back into the caller's variable. C# requires
            /// the caller to assign that variable before the call.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            int LeerPM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nombre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string valor);
                        
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            int EscribirPM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nombre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string valor);
                        
            /// <summary>
            /// Follows the same shape as LeerPM: nombre goes in and a string comes back through the
            /// ref BSTR, with the int as the direct result.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            int RestaurarPM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nombre, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string valor);
                        
            /// <summary>
            /// Takes only the name, so the returned int is its only result.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            int ValidarPM([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nombre);
                        
            /// <summary>
            /// The four readers differ only in the ref type (byte, ushort, int or BSTR string). All
            /// three leading arguments are ushort, so each is limited to 0 through 65535, and a
            /// negative int needs an explicit cast before it can be passed.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            int LeerVSercos_BYTE(ushort logAxisNr, ushort sercosID, ushort set, ref byte value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            int LeerVSercos_WORD(ushort logAxisNr, ushort sercosID, ushort set, ref ushort value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            int LeerVSercos_LONG(ushort logAxisNr, ushort sercosID, ushort set, ref int value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            int LeerVSercos_STRING(ushort logAxisNr, ushort sercosID, ushort set, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value);
                        
            /// <summary>
            /// The writers mirror the readers but take the value by value, so nothing comes back
            /// except the int result.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            int EscribirVSercos_BYTE(ushort logAxisNr, ushort sercosID, ushort set, byte value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            int EscribirVSercos_WORD(ushort logAxisNr, ushort sercosID, ushort set, ushort value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            int EscribirVSercos_LONG(ushort logAxisNr, ushort sercosID, ushort set, int value);
                        
            /// <summary>
            /// Here the string parameter is declared with UnmanagedType.LPWStr, while the other
            /// string parameters in this file use BStr.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            int EscribirVSercos_STRING(ushort logAxisNr, ushort sercosID, ushort set, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string value);
                        
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            int ResetSercos(ushort logAxisNr);
                        
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            int EjecutarComandoSercos(ushort logAxisNr, ushort sercosID);
                        
            /// <summary>
            /// All eleven arguments are passed by position in the dispatch call, so their order
            /// must match the server's parameter list. nivel is the only floating-point argument,
            /// and tMuestreo is unsigned 32-bit.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            int ConfigurarCaptura([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string variable1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string variable2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string variable3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string variable4, ushort nMuestras, uint tMuestreo, int bTrigger, ushort canal, ushort flanco, double nivel, 
                                ushort posicion);
                        
            /// <summary>
            /// bForzarCaptura is optional. The C# compiler writes its default of 1 into each call
            /// site that omits it, so a changed default reaches only callers that are recompiled.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            int Capturar([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string output, [System.Runtime.InteropServices.In()] int bForzarCaptura = 1);
                        
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            int DetenerCaptura();
                        
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            int EstadoCaptura();
                        
            /// <summary>
            /// Unlike its neighbours, this member returns a ushort directly rather than an int.
            /// That type matches the sercosID parameters taken elsewhere in this interface.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            ushort VSercos_ID(ushort logAxisNr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nombre);
                        
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            int VSercos_Type(ushort logAxisNr, ushort sercosID);
                        
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            int VSercos_TieneSets(ushort logAxisNr, ushort sercosID);
                        
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            int ResultadoUltimaCaptura();
                        
            /// <summary>
            /// The array is passed by reference as a SAFEARRAY with no declared element type. The
            /// server may hand back a different array, and the caller must cast its elements.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            int LeerVSercos_WORD_Array(ushort logAxisNr, ushort sercosID, ushort set, ref System.Array valor);
                        
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            int BodeConfigurate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string axis, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bodeType, double startingPosition, double feedrate, uint means, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string @in, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string @out, ushort entryPoint, ushort nSamples, uint tSample, double prbsAmplitude, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string excitationAxis, 
                                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string program);
                        
            /// <summary>
            /// Yields two integers: the method's own int result and a second value written through
            /// retval, which the caller must initialise before passing it by ref.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            int BodeStart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string outputPath, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string outputFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string outputMode, ref int retval);
                        
            [System.Runtime.InteropServices.DispIdAttribute(26)]
            int BodeStop();
                        
            /// <summary>
            /// The status value comes back only through the ref int; the return value is a separate
            /// int.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(27)]
            int BodeStatus(ref int pBodeStatus);
        }
    
        /// <summary>
        /// ComVisible(false) keeps this delegate out of COM's view. Its parameter list repeats
        /// IEventReport.Report, so a method that fits one fits the other.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void IEventReport_ReportEventHandler(int param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param2);

    /// <summary>
    /// A callback dispinterface: the server invokes its single member by DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("35F0E437-057F-491C-9F36-7D6A223A32E9")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IEventReport {
        /// <summary>
        /// param2 arrives as a VARIANT converted to object, so its runtime type depends on what the
        /// server stored in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Report(int param1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object param2);
    }

        /// <summary>
        /// The members come in pairs. DispIds 18 to 25 repeat 5 to 12 with Sim appended, and 26 to
        /// 29 repeat 14 to 17, so ReadGlobalPParam at 7 has ReadGlobalPParamSim at 20.
        /// GetTableCount at 13 has no Sim twin. FHidden hides the interface from type-library
        /// browsers.
        /// </summary>
        [System.Runtime.InteropServices.ComImport]
        [System.Runtime.InteropServices.ComConversionLossAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D9B79514-52A5-4126-9C6E-8F60C8D3C3B9")]
        [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
        [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        public interface IFCApiPParamTable {

            [System.Runtime.InteropServices.DispIdAttribute(1)]
            int GetItemCount(PPARAM_TABLE_TYPE_T tableType);

            [System.Runtime.InteropServices.DispIdAttribute(2)]
            int GetFirstItem(PPARAM_TABLE_TYPE_T tableType);

            [System.Runtime.InteropServices.DispIdAttribute(3)]
            int OpenReport();

            [System.Runtime.InteropServices.DispIdAttribute(4)]
            int CloseReport();

            /// <summary>
            /// Returns a raw pointer that the marshaler passes through unchanged. The interface
            /// states neither the layout of the data nor who frees it, so reading it needs Marshal
            /// methods and knowledge of the server.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            System.IntPtr ReadGlobalPParams(short nChannel);

            [System.Runtime.InteropServices.DispIdAttribute(6)]
            System.IntPtr ReadLocalPParams(short nChannel, short level);

            /// <summary>
            /// Returns one value as a double. nChannel, index and level are signed 16-bit, so each
            /// ranges from -32768 to 32767.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            double ReadGlobalPParam(short nChannel, short index);

            [System.Runtime.InteropServices.DispIdAttribute(8)]
            double ReadLocalPParam(short nChannel, short index, short level);

            /// <summary>
            /// Because the single-value writers return void, they signal failure only through an
            /// exception raised from a failing HRESULT. The bulk writers also return an int.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            void WriteGlobalPParam(short nChannel, short index, double value);

            [System.Runtime.InteropServices.DispIdAttribute(10)]
            void WriteLocalPParam(short nChannel, short index, short level, double value);

            /// <summary>
            /// valuesArray is marshaled as a VARIANT, so a managed array is wrapped in a SAFEARRAY.
            /// The element type the server expects is not declared here.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            int WriteGlobalPParams(short nChannel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(12)]
            int WriteLocalPParams(short nChannel, short level, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(13)]
            int GetTableCount(PPARAM_TABLE_TYPE_T tableType);

            /// <summary>
            /// The Common group takes no channel or level, only an index.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            System.IntPtr ReadCommonPParams();

            [System.Runtime.InteropServices.DispIdAttribute(15)]
            double ReadCommonPParam(short index);

            [System.Runtime.InteropServices.DispIdAttribute(16)]
            int WriteCommonPParams([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(17)]
            void WriteCommonPParam(short index, double value);

            [System.Runtime.InteropServices.DispIdAttribute(18)]
            System.IntPtr ReadGlobalPParamsSim(short nChannel);

            [System.Runtime.InteropServices.DispIdAttribute(19)]
            System.IntPtr ReadLocalPParamsSim(short nChannel, short level);

            [System.Runtime.InteropServices.DispIdAttribute(20)]
            double ReadGlobalPParamSim(short nChannel, short index);

            [System.Runtime.InteropServices.DispIdAttribute(21)]
            double ReadLocalPParamSim(short nChannel, short index, short level);

            [System.Runtime.InteropServices.DispIdAttribute(22)]
            void WriteGlobalPParamSim(short nChannel, short index, double value);

            [System.Runtime.InteropServices.DispIdAttribute(23)]
            void WriteLocalPParamSim(short nChannel, short index, short level, double value);

            [System.Runtime.InteropServices.DispIdAttribute(24)]
            int WriteGlobalPParamsSim(short nChannel, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(25)]
            int WriteLocalPParamsSim(short nChannel, short level, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(26)]
            System.IntPtr ReadCommonPParamsSim();

            [System.Runtime.InteropServices.DispIdAttribute(27)]
            double ReadCommonPParamSim(short index);

            [System.Runtime.InteropServices.DispIdAttribute(28)]
            int WriteCommonPParamsSim([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object valuesArray);

            [System.Runtime.InteropServices.DispIdAttribute(29)]
            void WriteCommonPParamSim(short index, double value);
    }

        /// <summary>
        /// A callback dispinterface with one member, DispId 1, that carries a single double. The
        /// delegate below has the same signature.
        /// </summary>
        [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("174D6AD5-7F5C-4FC5-A941-28EA4B8D92E1")]
        [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
        [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        public interface IEventProcessExpressionReport {

            [System.Runtime.InteropServices.DispIdAttribute(1)]
            void ValueReport(double value);
    }

/// <summary>
/// ComVisible(false) keeps this delegate out of COM's view; its single double parameter matches
/// ValueReport.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IEventProcessExpressionReport_ValueReportEventHandler(double value);

        /// <summary>
        /// Fixture offsets are read and written as int rather than double and are addressed by
        /// fixture number, then axis number.
        /// </summary>
        [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("87073454-A638-4B2B-BEC5-193FE793F4F3")]
        [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
        [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        public interface IFCApiFixtureTable {

            [System.Runtime.InteropServices.DispIdAttribute(1)]
            int OpenReport();

            [System.Runtime.InteropServices.DispIdAttribute(2)]
            int CloseReport();

            [System.Runtime.InteropServices.DispIdAttribute(3)]
            int GetItemCount();

            /// <summary>
            /// Both indices are full 32-bit ints, so the short range limits of the parameter table
            /// do not apply here.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            int GetFixtureOffset(int numFixture, int numAxis);

            [System.Runtime.InteropServices.DispIdAttribute(5)]
            void SetFixtureOffset(int numFixture, int numAxis, int offset);
    }

        /// <summary>
        /// DispIds 1 to 5 line up member for member with IFCApiFixtureTable, with origin in place
        /// of fixture. Names follow at 6 and 7, and fine offsets at 8 and 9.
        /// </summary>
        [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("AEEE4A22-4BDA-44CD-8802-629E2DF07017")]
        [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
        [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
        public interface IFCApiOriginTable {
            
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            int OpenReport();

            [System.Runtime.InteropServices.DispIdAttribute(2)]
            int CloseReport();

            [System.Runtime.InteropServices.DispIdAttribute(3)]
            int GetItemCount();

            [System.Runtime.InteropServices.DispIdAttribute(4)]
            int GetOriginOffset(int numOrigin, int numAxis);

            [System.Runtime.InteropServices.DispIdAttribute(5)]
            void SetOriginOffset(int numOrigin, int numAxis, int offset);

            /// <summary>
            /// The BSTR result is converted to a managed string, and the marshaler frees the native
            /// copy.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string GetOriginName(int numOrigin);

            /// <summary>
            /// The names come back by overwriting the caller's object through a ref VARIANT. The
            /// caller may pass any value in and must then cast the result to whatever type the
            /// server stored.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            void GetOriginNames([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object valuesArray);

            /// <summary>
            /// Fine offsets use the same origin-then-axis addressing and the same int type as the
            /// main origin offsets.
            /// </summary>
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            int GetFineOffset(int numOrigin, int numAxis);

            [System.Runtime.InteropServices.DispIdAttribute(9)]
            void SetFineOffset(int numOrigin, int numAxis, int offset);
    }
}
