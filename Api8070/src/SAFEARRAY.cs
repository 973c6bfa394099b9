/*
 * Mirrors the OLE Automation SAFEARRAY header with 4-byte packing: dimension count, feature flags,
 * element size, lock count and a pointer to the element data.
 */
using System;
using System.Runtime.InteropServices;

namespace Api8070
{
    [ComConversionLoss()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SAFEARRAY
    {
        public ushort cDims;
        public ushort fFeatures;
        public uint cbElements;
        public uint cLocks;
        public IntPtr pvData;
        [ComConversionLoss]
        public IntPtr rgsabound;
    }
}
