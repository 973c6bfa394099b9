/*
 * Defines BrotherInfo input fields, BrotherDeviceInfo as a discovery result whose Manufacturer is
 * preset, and a comparer that orders and matches these results by DeviceName.
 */
using System.Collections.Generic;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// 表示 Brother 相關專屬之資訊封裝
    /// </summary>
    public class BrotherInfo
    {
        public string BrotherDeviceName { get; set; }

        public string BrotherIP { get; set; }

        public int BrotherPort { get; set; }

        public string BrotherPLC { get; set; }
    }

    /// <summary>
    /// 表示Brother裝置專用的Info
    /// </summary>
    public class BrotherDeviceInfo : BaseDeviceInfo
    {
        public BrotherPLC PLC { get; set; }

        public BrotherDeviceInfo()
        {
            Manufacturer = "Brother";
        }
    }

    /// <summary>
    /// Compare orders by the hash codes of the names, not alphabetically; Equals and GetHashCode
    /// treat two results with the same DeviceName as one, for example in Distinct.
    /// </summary>
    public class BrotherDeviceInfoSortRule : IComparer<BrotherDeviceInfo>, IEqualityComparer<BrotherDeviceInfo>
    {
        public int Compare(BrotherDeviceInfo x, BrotherDeviceInfo y)
        {
            return x.DeviceName.GetHashCode().CompareTo(y.DeviceName.GetHashCode());
        }

        public bool Equals(BrotherDeviceInfo x, BrotherDeviceInfo y)
        {
            return x == y || x.DeviceName == y.DeviceName;
        }

        public int GetHashCode(BrotherDeviceInfo obj)
        {
            // A null name hashes to 0, so GetHashCode does not throw on it.
            return obj.DeviceName == null ? 0 : obj.DeviceName.GetHashCode();
        }
    }
}
