/*
 * Declares a COM interface that .NET code uses to call a COM object by late binding through
 * IDispatch. It exposes 45 readable and writable 16-bit integer properties and six void methods.
 * Each member is found on the COM side by its DispId, not by its name or position. The interface
 * holds no state and enforces no call order, so any ordering among the client-registration methods
 * and the property accesses is up to the COM object.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime build a wrapper for an existing COM object
    /// instead of a managed class. InterfaceIsIDispatch sends every call through IDispatch::Invoke,
    /// and the FHidden flag keeps the type out of type-library browsers.
    /// </summary>
    [ComImport, Guid("A010587D-49FE-47C5-A575-2E28A455D9D9"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFCJog
    {
        /// <summary>
        /// Getter and setter share DispId 1, and IDispatch tells a read from a write by its invoke
        /// flags. InternalCall means the runtime's COM interop supplies the bodies, so no managed
        /// implementation exists.
        /// </summary>
        [DispId(1)]
        short userKey1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }

        [DispId(2)]
        short userKey2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }

        [DispId(3)]
        short userKey3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }

        [DispId(4)]
        short userKey4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }

        [DispId(5)]
        short userKey5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }

        [DispId(6)]
        short userKey6 { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }

        [DispId(7)]
        short userKey7 { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }

        [DispId(8)]
        short userKey8 { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }

        [DispId(9)]
        short userKey9 { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }

        [DispId(10)]
        short userKey10 { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] set; }

        [DispId(11)]
        short userKey11 { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] set; }

        [DispId(12)]
        short userKey12 { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }

        [DispId(13)]
        short userKey13 { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] set; }

        [DispId(14)]
        short userKey14 { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] set; }

        [DispId(15)]
        short userKey15 { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] set; }

        /// <summary>
        /// The DispIds written in hex are ordinary integers: 0x10 is 16, so userKey1 to userKey16
        /// use the unbroken range 1 to 16.
        /// </summary>
        [DispId(0x10)]
        short userKey16 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] set; }

        /// <summary>
        /// moveKey0 is out of sequence with the other moveKey properties. Its 0x2c is 44, so it
        /// sits between manualMode (43) and ActivateJog (45), while moveKey1 starts at 17.
        /// </summary>
        [DispId(0x2c)]
        short moveKey0 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)] set; }

        /// <summary>
        /// moveKey1 to moveKey14 take 0x11 to 30, that is 17 to 30, and continue straight on from
        /// userKey16.
        /// </summary>
        [DispId(0x11)]
        short moveKey1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] set; }

        [DispId(0x12)]
        short moveKey2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] set; }

        [DispId(0x13)]
        short moveKey3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] set; }

        [DispId(20)]
        short moveKey4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] set; }

        [DispId(0x15)]
        short moveKey5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] set; }

        [DispId(0x16)]
        short moveKey6 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] set; }

        [DispId(0x17)]
        short moveKey7 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] set; }

        [DispId(0x18)]
        short moveKey8 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] set; }

        [DispId(0x19)]
        short moveKey9 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] set; }

        [DispId(0x1a)]
        short moveKey10 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] set; }

        [DispId(0x1b)]
        short moveKey11 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)] set; }

        [DispId(0x1c)]
        short moveKey12 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] set; }

        [DispId(0x1d)]
        short moveKey13 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] set; }

        [DispId(30)]
        short moveKey14 { [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] set; }

        /// <summary>
        /// The remaining properties, from m3 at 0x1f (31) to manualMode at 0x2b (43), fill the gap
        /// after moveKey14. The 45 property DispIds are all distinct and cover 1 to 45 with no
        /// holes.
        /// </summary>
        [DispId(0x1f)]
        short m3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] set; }

        [DispId(0x20)]
        short srMinus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] set; }

        [DispId(0x21)]
        short m19 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] set; }

        [DispId(0x22)]
        short m5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)] set; }

        [DispId(0x23)]
        short srPlus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)] set; }

        [DispId(0x24)]
        short m4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)] set; }

        [DispId(0x25)]
        short start { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)] set; }

        [DispId(0x26)]
        short stop { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)] set; }

        [DispId(0x27)]
        short zero { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)] set; }

        [DispId(40)]
        short singleBlock { [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] set; }

        [DispId(0x29)]
        short reset { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)] set; }

        [DispId(0x2a)]
        short ovrPos { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)] set; }

        /// <summary>
        /// Because binding is by DispId, reordering or renaming these members changes nothing at
        /// run time. Changing a DispId would send the call to a different member of the COM object,
        /// or to none.
        /// </summary>
        [DispId(0x2b)]
        short manualMode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)] set; }

        /// <summary>
        /// ActivateJog at 0x2d (45) is the last property. The method DispIds follow at 46 to 51.
        /// </summary>
        [DispId(0x2d)]
        short ActivateJog { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)] set; }

        /// <summary>
        /// SetJogClient takes no arguments, while SetJogClient2 takes a sink object. Both are
        /// dispatched like the properties, by DispId through Invoke.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetJogClient();
        
        /// <summary>
        /// ResetStateJog takes no arguments and returns nothing to the caller. Any effect it has is
        /// visible only by reading the properties afterwards.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ResetStateJog();
        
        /// <summary>
        /// ReleaseJogClient takes no arguments, like SetJogClient. This interface does not check
        /// that it is called only after SetJogClient.
        /// </summary>
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ReleaseJogClient();
        
        /// <summary>
        /// bActivate is declared as a 32-bit int, not a .NET bool, so callers pass a plain integer.
        /// </summary>
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ExtendedJogKeyReports(int bActivate);
        
        /// <summary>
        /// MarshalAs IUnknown makes the runtime pass the sink's IUnknown pointer, so pSink must be
        /// an object that COM can reach, such as a COM-visible managed object.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SetJogClient2([MarshalAs(UnmanagedType.IUnknown)] object pSink);
        
        /// <summary>
        /// ReleaseJogClient2 also takes a sink. Nothing here ties it to the object given to
        /// SetJogClient2, so the caller has to keep that reference and pass it back.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ReleaseJogClient2([MarshalAs(UnmanagedType.IUnknown)] object pSink);
    }
}
