/*
 * Declares the COM wrapper for a fixture table. It has OpenReport and CloseReport, the
 * FixtureReport event, an item count, and an int offset that is read and written per fixture
 * number and axis number. As in the other classes, the public methods throw on a failing HRESULT.
 * The explicit IFCApiFixtureTable forms are PreserveSig and return the native value as is.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This attribute names the creatable type-library flag directly and lists IFixtureReport as
    /// the only event source.
    /// </summary>
    [ComImport, Guid("4F5DFDAC-02FF-4487-81EA-D58D45667E8D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Api8070.IFixtureReport\0\0")]
    public class CNC8070_FixtureTableClass : IFCDualApiFixtureTable, CNC8070_FixtureTable, IFixtureReport_Event, IFCApiFixtureTable
    {
        public virtual extern event IFixtureReport_FixtureReportEventHandler FixtureReport;
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int OpenReport();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int CloseReport();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int GetItemCount();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetFixtureOffset([In] int numFixture, [In] int numAxis);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetFixtureOffset([In] int numFixture, [In] int numAxis, [In] int offset);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiFixtureTable.OpenReport();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiFixtureTable.CloseReport();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiFixtureTable.GetItemCount();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern int IFCApiFixtureTable.GetFixtureOffset(int numFixture, int numAxis);

        /// <summary>
        /// Under PreserveSig with a void return nothing is reported back. A failure is thrown only
        /// on the public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern void IFCApiFixtureTable.SetFixtureOffset(int numFixture, int numAxis, int offset);
    }
}
