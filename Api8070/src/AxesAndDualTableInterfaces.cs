/*
 * Declares managed COM interop views of four interfaces whose implementations live outside .NET;
 * none of the members has a body, so .NET code calls them through runtime callable wrappers. The
 * axes interface is dispatch-only, so each call goes through IDispatch using the DispId on the
 * member. The three table interfaces are dual and are bound by vtable position. Strings cross as
 * BSTRs, VARIANT-typed results arrive as plain objects, and array arguments travel as Array.
 */
namespace Api8070
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Because this interface is dispatch-only, the order of its members does not matter, but each
	/// DispId must match the one the COM object exposes, or the call reaches a different member.
	/// </summary>
	[ComImport, ComConversionLoss, Guid("32A66392-8441-467E-9907-885FCEEC31FB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFCAxes8070
	{
		/// <summary>
		/// channel is a 16-bit value, so a caller holding an int must keep it within -32768 to
		/// 32767 before passing it.
		/// </summary>
		[DispId(2), PreserveSig]
		short ConnectToChannel(short channel, [In, MarshalAs(UnmanagedType.BStr)] string sAxesType, [In, MarshalAs(UnmanagedType.BStr)] string sHiddenAxes);
		[DispId(3), PreserveSig]
		void DisconnectAxes();
		/// <summary>
		/// The result is a bare unmanaged pointer with no marshaling applied, so the caller must
		/// know its layout and ownership to read it.
		/// </summary>
		[DispId(4), PreserveSig]
		IntPtr GetTxtValues();
		/// <summary>
		/// The marshaler copies the returned BSTR into a managed string and then frees the native
		/// copy.
		/// </summary>
		[DispId(5), PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTxtValue(short numAxis);
		[DispId(6), PreserveSig]
		void SetNDecimals(int nDecimals);
		[DispId(7), PreserveSig]
		void SetNIntegers(int nIntegers);
		[DispId(8), PreserveSig]
		void SetPad(bool bPad);
		[DispId(9), PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValuesString();
		[DispId(10), PreserveSig]
		void OpenAxisNameReport();
		[DispId(11), PreserveSig]
		void CloseAxisNameReport();
		[DispId(12), PreserveSig]
		void OpenAxisEnableReport();
		[DispId(13), PreserveSig]
		void CloseAxisEnableReport();
		[DispId(14), PreserveSig]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetConnectedAxisNames();
		[DispId(15), PreserveSig]
		void OpenAxisInhibitReport();
		/// <summary>
		/// DispIds switch to hex here: 0x10 is 16, directly after 15, so the numbering stays
		/// unbroken.
		/// </summary>
		[DispId(0x10), PreserveSig]
		void CloseAxisInhibitReport();
		[DispId(0x11), PreserveSig]
		void OpenAxisGenMpgReport();
		[DispId(0x12), PreserveSig]
		void CloseAxisGenMpgReport();
		[DispId(0x13), PreserveSig]
		void SetFilterDelay(int delay);
	}

	/// <summary>
	/// This interface sets no InterfaceType, so it defaults to dual and is called through the
	/// vtable. Members must keep exactly this order, because inserting or moving one shifts every
	/// later slot and calls the wrong native method.
	/// </summary>
	[ComImport, Guid("58702A67-F465-4439-B7EF-D70AE8E6CF4E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IFCDualApiFixtureTable
	{
		[DispId(1)]
		int OpenReport();
		[DispId(2)]
		int CloseReport();
		[DispId(3)]
		int GetItemCount();
		[DispId(4)]
		int GetFixtureOffset([In] int numFixture, [In] int numAxis);
		[DispId(5)]
		void SetFixtureOffset([In] int numFixture, [In] int numAxis, [In] int offset);
	}

	/// <summary>
	/// The same vtable-order rule applies here as to the fixture table.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D2FB68AF-1087-4D65-8D24-5EDCAD00DE61")]
	public interface IFCDualApiOriginTable
	{
		[DispId(1)]
		int OpenReport();
		[DispId(2)]
		int CloseReport();
		[DispId(3)]
		int GetItemCount();
		[DispId(4)]
		int GetOriginOffset([In] int numOrigin, [In] int numAxis);
		[DispId(5)]
		void SetOriginOffset([In] int numOrigin, [In] int numAxis, [In] int offset);
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetOriginName([In] int numOrigin);
		/// <summary>
		/// valuesArray is marshaled as an in/out VARIANT, so the callee may replace the object that
		/// was passed in. Read it after the call instead of relying on the earlier reference.
		/// </summary>
		[DispId(7)]
		void GetOriginNames([In, Out, MarshalAs(UnmanagedType.Struct)] ref object valuesArray);
		[DispId(8)]
		int GetFineOffset([In] int numOrigin, [In] int numAxis);
		[DispId(9)]
		void SetFineOffset([In] int numOrigin, [In] int numAxis, [In] int offset);
	}

	/// <summary>
	/// The vtable-order rule applies here too; the tableType enum is passed by value.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3C0F3C59-2C8F-430A-826F-14FDDFD52D7E")]
	public interface IFCDualApiPParamTable
	{
		[DispId(1)]
		int GetItemCount([In] PPARAM_TABLE_TYPE_T tableType);
		[DispId(2)]
		int GetFirstItem([In] PPARAM_TABLE_TYPE_T tableType);
		[DispId(3)]
		int OpenReport();
		[DispId(4)]
		int CloseReport();
		/// <summary>
		/// The VARIANT result is converted to a plain object, so callers must cast it to whatever
		/// type the COM side stores in it.
		/// </summary>
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadGlobalPParams([In] short channel);
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadLocalPParams([In] short channel, [In] short level);
		[DispId(7)]
		double ReadGlobalPParam([In] short channel, [In] short index);
		[DispId(8)]
		double ReadLocalPParam([In] short channel, [In] short index, [In] short level);
		[DispId(9)]
		void WriteGlobalPParam([In] short channel, [In] short index, [In] double value);
		[DispId(10)]
		void WriteLocalPParam([In] short channel, [In] short index, [In] short level, [In] double value);
		/// <summary>
		/// By default an Array parameter is marshaled as a SAFEARRAY.
		/// </summary>
		[DispId(11)]
		int WriteGlobalPParams([In] short channel, [In] ref Array valuesArray);
		[DispId(12)]
		int WriteLocalPParams([In] short channel, [In] short level, [In] ref Array valuesArray);
		[DispId(13)]
		int GetTableCount([In] PPARAM_TABLE_TYPE_T tableType);
		[DispId(14)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadCommonPParams();
		[DispId(15)]
		double ReadCommonPParam([In] short index);
		[DispId(0x10)]
		int WriteCommonPParams([In] ref Array valuesArray);
		[DispId(0x11)]
		void WriteCommonPParam([In] short index, [In] double value);
		/// <summary>
		/// The Sim members mirror the read and write members above with identical parameters, using
		/// DispIds 0x12 through 0x1d.
		/// </summary>
		[DispId(0x12)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadGlobalPParamsSim([In] short channel);
		[DispId(0x13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadLocalPParamsSim([In] short channel, [In] short level);
		/// <summary>
		/// DispId 20 is decimal for 0x14, so it fits between 0x13 and 0x15.
		/// </summary>
		[DispId(20)]
		double ReadGlobalPParamSim([In] short channel, [In] short index);
		[DispId(0x15)]
		double ReadLocalPParamSim([In] short channel, [In] short index, [In] short level);
		[DispId(0x16)]
		void WriteGlobalPParamSim([In] short channel, [In] short index, [In] double value);
		[DispId(0x17)]
		void WriteLocalPParamSim([In] short channel, [In] short index, [In] short level, [In] double value);
		[DispId(0x18)]
		int WriteGlobalPParamsSim([In] short channel, [In] ref Array valuesArray);
		[DispId(0x19)]
		int WriteLocalPParamsSim([In] short channel, [In] short level, [In] ref Array valuesArray);
		[DispId(0x1a)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ReadCommonPParamsSim();
		[DispId(0x1b)]
		double ReadCommonPParamSim([In] short index);
		[DispId(0x1c)]
		int WriteCommonPParamsSim([In] ref Array valuesArray);
		[DispId(0x1d)]
		void WriteCommonPParamSim([In] short index, [In] double value);
	}
}
