/*
 * Describes a jog keyboard as a flat block of 16-bit fields, laid out in declaration order with
 * 2-byte packing so it matches a native structure field for field.
 */
using System.Runtime.InteropServices;

namespace Api8070
{
    /// <summary>
    /// Because every field is a short and Pack is 2, there is no padding: the 50 fields take
    /// exactly 100 bytes. Inserting, removing or reordering any field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct JOGKEYBOARD_T
    {
        public short userKey1;
        public short userKey2;
        public short userKey3;
        public short userKey4;
        public short userKey5;
        public short userKey6;
        public short userKey7;
        public short userKey8;
        public short userKey9;
        public short userKey10;
        public short userKey11;
        public short userKey12;
        public short userKey13;
        public short userKey14;
        public short userKey15;
        public short userKey16;
        public short moveKey0;
        public short moveKey1;
        public short moveKey2;
        public short moveKey3;
        public short moveKey4;
        public short moveKey5;
        public short moveKey6;
        /// <summary>
        /// fast sits between moveKey6 and moveKey7, so the moveKey numbering does not follow
        /// consecutive offsets across it.
        /// </summary>
        public short fast;
        public short moveKey7;
        public short moveKey8;
        public short moveKey9;
        public short moveKey10;
        public short moveKey11;
        public short moveKey12;
        public short moveKey13;
        /// <summary>
        /// The dummy fields only hold positions in the layout; removing one would move every
        /// following key to a different offset.
        /// </summary>
        public short dummy1;
        public short sr_minus;
        public short m3;
        public short m19;
        public short m5;
        public short sr_plus;
        public short m4;
        public short start;
        public short stop;
        public short dummy2;
        public short zero;
        public short dummy3;
        public short singleBlock;
        public short dummy4;
        public short reset;
        public short ovr_pos;
        public short dummy5;
        public short manual_mode;
        public short dummy6;
    }
}
