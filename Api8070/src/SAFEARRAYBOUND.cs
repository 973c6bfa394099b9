/*
 * Bounds of one dimension: valid indices run from lLbound to lLbound + cElements - 1.
 */
using System.Runtime.InteropServices;

namespace Api8070
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SAFEARRAYBOUND
    {
        public uint cElements;
        public int lLbound;
    }
}
