/*
 * Defines ZENRONEXInfo input fields and a comparer that orders ZENRONEXDeviceInfo results by the
 * hash code of DeviceName.
 */
using System.Collections.Generic;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// 表示 ZENRONEX 相關專屬之資訊封裝
    /// </summary>
    public class ZENRONEXInfo
    {
        public string ZENRONEXDeviceName { get; set; }

        public string FANUCIP { get; set; }

        public int ZENRONEXPort { get; set; }

        public string ZENRONEXPath { get; set; }
    }

    public class ZENRONEXDeviceInfoSortRule : IComparer<ZENRONEXDeviceInfo>, IEqualityComparer<ZENRONEXDeviceInfo>
    {
        public int Compare(ZENRONEXDeviceInfo x, ZENRONEXDeviceInfo y)
        {
            return x.DeviceName.GetHashCode().CompareTo(y.DeviceName.GetHashCode());
        }

        /// <summary>
        /// The same reference or the same DeviceName counts as equal; GetHashCode matches this by
        /// hashing the name, giving 0 for null.
        /// </summary>
        public bool Equals(ZENRONEXDeviceInfo x, ZENRONEXDeviceInfo y)
        {
            return x == y || x.DeviceName == y.DeviceName;
        }

        public int GetHashCode(ZENRONEXDeviceInfo obj)
        {
            return obj.DeviceName == null ? 0 : obj.DeviceName.GetHashCode();
        }
    }
}
