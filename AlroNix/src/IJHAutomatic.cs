/*
 * COM import of an automatic-mode interface covering program start and status, DNC mode, override
 * percentages, and execution point and cutter location queries. Every method is InternalCall with
 * no managed body, so the runtime forwards each call to the COM object's vtable in declaration
 * order. Reordering, inserting or removing a member therefore sends calls to the wrong slot.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("526BDD1B-0961-45FB-B417-A396A9E9DC4F"), TypeLibType((short)4160)]
    public interface IJHAutomatic
    {
        /// <summary>
        /// TypeLibFunc 0x40 marks this method hidden in the type library; StartProgram on
        /// IJHAutomatic2 takes the same name plus break conditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(1)]
        void StartProgram0([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        DNC_STS_PROGRAM GetProgramStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        DNC_MODE GetDncMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ClearControl();
        /// <summary>
        /// Each argument is a VARIANT passed by reference in both directions, so the callee can
        /// replace each boxed value and callers read feed, speed and rapid after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetOverrideInfo([In, MarshalAs(UnmanagedType.Struct), Out] ref object pFeed, [In, MarshalAs(UnmanagedType.Struct), Out] ref object pSpeed, [In, MarshalAs(UnmanagedType.Struct), Out] ref object pRapid);
        /// <summary>
        /// Besides the returned list interface, pSelectedProgram is an in/out VARIANT, so a second
        /// result can come back through that argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        JHProgramPositionList GetExecutionPoint([In, MarshalAs(UnmanagedType.Struct), Out] ref object pSelectedProgram);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        JHCutterLocationList GetCutterLocation([In] int lChannel);
        /// <summary>
        /// The three override setters take plain 32-bit percentages; this declaration places no
        /// range on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetOverrideFeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetOverrideRapid([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SetOverrideSpeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        DNC_EXEC_MODE GetExecutionMode();
    }
}
