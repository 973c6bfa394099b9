/*
 * COM import of an extended automatic interface that inherits IJHAutomatic. COM interop does not
 * place base members into a derived interface's vtable, so every inherited method is redeclared
 * with new, in the same order and with the same dispatch IDs, ahead of the three added methods.
 * Dropping or reordering one of these shifts the slot of each method after it, and calls then land
 * on the wrong native function. The added methods store a preset, set the execution mode, and
 * start a program with optional break conditions.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F7D0D8D6-CCDE-4A38-821B-7DA726DD40F2"), TypeLibType((short)4160)]
    public interface IJHAutomatic2 : IJHAutomatic
    {
        /// <summary>
        /// Redeclared with the same hidden flag and dispatch ID so that it keeps the first slot of
        /// the base layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(1)]
        new void StartProgram0([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        new DNC_STS_PROGRAM GetProgramStatus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        new DNC_MODE GetDncMode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        new void ClearControl();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        new void GetOverrideInfo([In, MarshalAs(UnmanagedType.Struct), Out] ref object pFeed, [In, MarshalAs(UnmanagedType.Struct), Out] ref object pSpeed, [In, MarshalAs(UnmanagedType.Struct), Out] ref object pRapid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new JHProgramPositionList GetExecutionPoint([In, MarshalAs(UnmanagedType.Struct), Out] ref object pSelectedProgram);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new JHCutterLocationList GetCutterLocation([In] int lChannel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        new void SetOverrideFeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        new void SetOverrideRapid([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        new void SetOverrideSpeed([In] int lPercentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        new DNC_EXEC_MODE GetExecutionMode();
        /// <summary>
        /// Passes channel and preset entry as ints, and mcsPositions, wcsPositions and wcsRotations
        /// as COM interface pointers to axis position lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void StorePreset([In] int lChannel, [In] int lPresetEntry, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList mcsPositions, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList wcsPositions, [In, MarshalAs(UnmanagedType.Interface)] JHAxisPositionList wcsRotations);
        /// <summary>
        /// Setter counterpart of GetExecutionMode, taking the same enum type that the getter
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SetExecutionMode([In] DNC_EXEC_MODE executionMode);
        /// <summary>
        /// The break condition list is an optional VARIANT passed by reference; because this is a
        /// COM import, C# callers may omit it and the compiler passes Type.Missing in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void StartProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgramName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object pBreakConditionList);
    }
}
