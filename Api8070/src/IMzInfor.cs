/*
 * Exposes a hidden COM dispatch object holding six integer magazine settings as read-write
 * properties, plus six parameterless boolean queries.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("85BDDAAE-1149-4789-A73B-9D49EA16A27C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMzInfor
    {
        /// <summary>
        /// The getter and setter share the property's DispId, so IDispatch tells them apart by
        /// invocation kind (property get or put), not by ID.
        /// </summary>
        [DispId(1)]
        int numpos
        {
            [DispId(1)]
            get;

            [DispId(1)]
            set;
        }

        [DispId(2)]
        int rows
        {
            [DispId(2)]
            get;

            [DispId(2)]
            set;
        }

        [DispId(3)]
        int cols
        {
            [DispId(3)]
            get;

            [DispId(3)]
            set;
        }

        [DispId(4)]
        int excessM6
        {
            [DispId(4)]
            get;

            [DispId(4)]
            set;
        }

        [DispId(5)]
        int geomtype
        {
            [DispId(5)]
            get;

            [DispId(5)]
            set;
        }

        [DispId(6)]
        int mztype
        {
            [DispId(6)]
            get;

            [DispId(6)]
            set;
        }

        /// <summary>
        /// The Is* members are methods, not properties, so each is invoked as a call with no
        /// arguments through DispIds 7 to 12.
        /// </summary>
        [DispId(7)]
        bool IsRandom();

        [DispId(8)]
        bool IsCyclic();

        [DispId(9)]
        bool IsPosGround();

        [DispId(10)]
        bool IsRandomSizes();

        [DispId(11)]
        bool IsOptimized();

        [DispId(12)]
        bool IsAuto();
    }
}
