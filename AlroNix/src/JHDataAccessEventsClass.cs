/*
 * Wraps a COM event object that raises the same OnData and OnData2 events as the data access
 * class. Init hands it a CNC object's IUnknown, and PutConnectionName gives it a connection name.
 */
namespace AlroNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComSourceInterfaces("AlroNix._DJHDataAccessEvents\0AlroNix._IJHDataAccessEvents2\0\0"), ClassInterface(ClassInterfaceType.None), ComImport, Guid("97D5F510-06D3-46DB-A322-2AC8CE32A6C4")]
    public class JHDataAccessEventsClass : IEventObject, JHDataAccessEvents, _DJHDataAccessEvents_Event
    {
        public virtual extern event _DJHDataAccessEvents_OnDataEventHandler OnData;
        public virtual extern event _DJHDataAccessEvents_OnData2EventHandler OnData2;
        /// <summary>
        /// The argument is marshaled as a plain IUnknown, so no specific interface is needed to
        /// pass the CNC object.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Init([In, MarshalAs(UnmanagedType.IUnknown)] object pIUnknownOfCncObject);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void PutConnectionName([MarshalAs(UnmanagedType.BStr)] string connectionName);
    }
}
