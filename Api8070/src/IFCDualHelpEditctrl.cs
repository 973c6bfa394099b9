/*
 * Declares a two-method COM interface; neither method takes arguments, and each returns a list as
 * a BSTR that the runtime converts to a managed string.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, TypeLibType(0x1040), Guid("1E09A328-92C0-4EA4-A181-4FE4B31CE096")]
    public interface IFCDualHelpEditctrl
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSentenceList();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        string GetFlowControlList();
    }
}
