/*
 * Wraps a COM object that describes one magazine's configuration; GetMzInformation hands out this
 * type through its out parameter. Six yes/no queries are each exposed twice: as public
 * int-returning methods with DispIds 7 to 12, and as explicit IMzInfor implementations that return
 * bool with PreserveSig. The six integer properties are implemented only explicitly, so they can
 * be reached only through an IMzInfor reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4d44d755-89fc-4978-8086-99bec42759bd")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CNC8070_MzInforClass : IDualIMzInfor, CNC8070_MzInfor, IMzInfor
    {
        /// <summary>
        /// This returns int, whereas the IMzInfor version returns bool; IsCyclic, IsPosGround,
        /// IsRandomSizes, IsOptimized and IsAuto follow the same pattern. Without PreserveSig, a
        /// failing HRESULT is raised as an exception instead of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int IsRandom();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsCyclic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int IsPosGround();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int IsRandomSizes();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsOptimized();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int IsAuto();

        /// <summary>
        /// Both accessors are extern, so a get or set is forwarded to the COM object rather than
        /// touching a managed field. Because this is an explicit implementation, it needs a cast to
        /// IMzInfor, as do rows, cols, excessM6, geomtype and mztype.
        /// </summary>
        extern int IMzInfor.numpos
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IMzInfor.rows
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IMzInfor.cols
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IMzInfor.excessM6
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IMzInfor.geomtype
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int IMzInfor.mztype
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// These PreserveSig versions hand back the native bool directly, with no exception
        /// translation, when the object is used through IMzInfor.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsRandom();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsCyclic();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsPosGround();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsRandomSizes();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsOptimized();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        extern bool IMzInfor.IsAuto();
    }
}
