/*
 * Wraps a COM machine-parameter component so managed code can read, edit, validate and save
 * parameter tables addressed by int ids. Callers can look up an id from an axis name or a logical
 * axis number, fetch a table, change parameters through UpdateParameter or UpdateArrayParameter,
 * and write the table back with SetDataTable. Backup and restore calls come in pairs with matching
 * argument lists, either for a folder or for a single file. Every method is an extern call that
 * the runtime routes to the registered coclass, so the wrapper holds no state.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None stops the runtime from generating a class interface, so COM clients see
    /// only the interfaces listed here.
    /// </summary>
    [Guid("15B3718B-C9DC-4E76-9F04-892278E14407"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CNC8070_MachineParametersClass : IFCDualMachineParameters, CNC8070_MachineParameters, IFCMachineParameters
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CNC8070_ParameterTable GetDataTable([In] int datatable);
        /// <summary>
        /// Both out parameters arrive as untyped Array instances marshalled from COM safe arrays,
        /// so callers must cast the elements themselves.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetTableList(out Array idArray, out Array textArray);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefaultValueName([In] int idParameter, [In] int datatable);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateParameter([In] int datatable, [In, MarshalAs(UnmanagedType.Interface)] CNC8070_Parameter parameter);
        /// <summary>
        /// Differs from UpdateParameter only by the extra int index that is passed through to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void UpdateArrayParameter([In] int datatable, [In] int index, [In, MarshalAs(UnmanagedType.Interface)] CNC8070_Parameter parameter);
        /// <summary>
        /// mmInches is a short, while the backup and restore calls take their bInches flag as an
        /// int, so passing a bInches value here needs an explicit cast to short.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateDataTable([In] int datatable, [In] short mmInches);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CanGetDataTable([In] int datatable);
        /// <summary>
        /// TABLE is marshalled as a COM interface of the same type that GetDataTable returns, so a
        /// fetched table can be handed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void SetDataTable([In] int datatable, [In, MarshalAs(UnmanagedType.Interface)] CNC8070_ParameterTable TABLE);
        /// <summary>
        /// Maps an axis name, passed as a BSTR, to an int table id.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAxisDataTableID_FromName([In, MarshalAs(UnmanagedType.BStr)] string nombre);
        /// <summary>
        /// GetLogAxisNum in the kernel class returns a short, so its result needs an explicit cast
        /// to ushort before it can be passed here.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetAxisDataTableID_FromLogAxisNr([In] ushort logAxisNr);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BringTablesUpToDate();
        /// <summary>
        /// The folder backups take a directory path. The machine-parameter pair also takes the int
        /// bInches flag, but the drive-parameter pair does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern int BackupToFolder_MachineParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrFolder, [In] int bInches);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BackupToFolder_DriveParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrFolder);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RestoreFromFolder_MachineParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrFolder, [In] int bInches);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RestoreFromFolder_DriveParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrFolder);
        /// <summary>
        /// From here on the DispIds run consecutively from 0x10 (16) to 0x26 (38), written partly
        /// in hex and partly in decimal: 0x13 is 19, then 20, then 0x15 is 21, and 0x1d is 29, then
        /// 30, then 0x1f is 31. Late-bound callers use these numbers, so a new member needs an
        /// unused one.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GenMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GenMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        /// <summary>
        /// axisNr is an int, unlike the ushort taken by GetAxisDataTableID_FromLogAxisNr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern int AxisMP_BackupToFile([In] int axisNr, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AxisMP_RestoreFromFile([In] int axisNr, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ManualMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ManualMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MFunctionMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MFunctionMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern int KinMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern int KinMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MzMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern int MzMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DRVMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        public virtual extern int DRVMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MTBMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern int MTBMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CAMMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CAMMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        public virtual extern int HMIMP_BackupToFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int HMIMP_RestoreFromFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        /// <summary>
        /// Returns an int id, the same type that datatable arguments such as the one in
        /// MPTable_BackupToFile take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        public virtual extern int GetGeneralDataTableID();
        /// <summary>
        /// Unlike the per-group pairs, this pair takes a table id first, so any table, including
        /// ones found through the id lookups above, can be saved or loaded by number.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MPTable_BackupToFile([In] int datatable, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        public virtual extern int MPTable_RestoreFromFile([In] int datatable, [In, MarshalAs(UnmanagedType.BStr)] string bstrFile, [In] int bInches);
    }
}
