/*
 * Wraps a creatable COM OPC server object whose only two operations, start and stop, are forwarded
 * to the native server and return an int result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("f3b5732f-351c-4aa5-bea9-9cb1e201633a")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_OpcServerClass : IFCDualOpcServer, CNC8070_OpcServer, IFCOpcServer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int start();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int stop();
    }
}
