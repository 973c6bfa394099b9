/*
 * Exposes kernel axis queries from a registered COM component as managed methods; each extern call
 * is handed by the runtime to the coclass named by the Guid, and the class keeps no state of its
 * own.
 */
namespace Api8070
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DAAF6D0F-63C3-11D5-9C5E-00C04FC704AC"), ClassInterface(ClassInterfaceType.None)]
    public class CNC8070_KernelMParamClass : IFCDualKernelMParam, CNC8070_KernelMParam, IFCKernelMParam
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetLogAxisNum([In] short shAxisNum);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetSlaveAxisLogNum([In] short shAxisNum);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short GetNumAxis();
        /// <summary>
        /// The return value is marshalled from a COM BSTR into a managed string.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAxisName([In] short shAxisNum);
    }
}
