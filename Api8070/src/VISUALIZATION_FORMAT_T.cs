/*
 * Bits 0 to 3 are independent flags, while bits 4 and up hold a format number from 0 to 11 shifted
 * left by 4, so API_F_INT | API_F_PATH is 1 + 32 = 33.
 */
namespace Api8070
{
    public enum VISUALIZATION_FORMAT_T
    {
        API_F_INT = 1 << 0,  // 1
        API_F_54 = 1 << 1,  // 2
        API_F_45 = 1 << 2,  // 4
        API_F_CAPITAL = 1 << 3,  // 8
        /// <summary>
        /// API_F_EDIT is 0, so it applies whenever the upper field is empty and cannot be detected
        /// with AND.
        /// </summary>
        API_F_EDIT = 0 << 4,  // 0
        API_F_TEACHIN = 1 << 4,  // 16
        API_F_PATH = 2 << 4,  // 32
        API_F_FILE = 3 << 4,  // 48
        API_F_FILE_EXE = 4 << 4,  // 64
        API_F_FILE_OEMSUB = 5 << 4,  // 80
        API_F_MASKED = 6 << 4,  // 96
        API_F_BINEDIT = 7 << 4,  // 112
        API_F_HEXEDIT = 8 << 4,  // 128
        API_F_CAMEDIT = 9 << 4,  // 144
        API_F_MVEDIT = 10 << 4,  // 160
        API_F_VFORMAT = 11 << 4,  // 176
    }
}
