/*
 * Describes a device reached through a MelraTix endpoint and decides when two such descriptions
 * match. MelraTixInfo carries the endpoint address, port and two keys. MelraTixDeviceInfo adds the
 * device fields and defines equality over seven of them, with a hash taken from OriDeviceName
 * alone. MelraTixDeviceInfoComparer repeats that equality for collections and adds an ordering
 * built from string hash codes rather than text order.
 */
using System.Collections.Generic;

namespace WebAccessCNC.Models
{
    public class MelraTixInfo
    {
        public string MelraTixIP { get; set; }
        public int MelraTixPort { get; set; }
        public string ConnKey { get; set; }
        public string WriteKey { get; set; }

        /// <summary>
        /// Leaves all four properties at their defaults: null strings and port 0.
        /// </summary>
        public MelraTixInfo()
        {
        }

        /// <summary>
        /// Copies the four values field by field; info must not be null.
        /// </summary>
        public MelraTixInfo(MelraTixInfo info)
        {
            MelraTixIP = info.MelraTixIP;
            MelraTixPort = info.MelraTixPort;
            ConnKey = info.ConnKey;
            WriteKey = info.WriteKey;
        }
    }

    /// <summary>
    /// Equality covers MelraTixIP, MelraTixPort, OriDeviceName, DeviceIP, DevicePort, Manufacturer
    /// and PlugInPort. DeviceName, IsExist, ConnKey and WriteKey are ignored, so two objects that
    /// differ only in those compare equal.
    /// </summary>
    public class MelraTixDeviceInfo : MelraTixInfo, System.IEquatable<MelraTixDeviceInfo>
    {
        public string DeviceName { get; set; }
        public string OriDeviceName { get; set; }
        public string DeviceIP { get; set; }
        public int DevicePort { get; set; }
        public string Manufacturer { get; set; }
        public int PlugInPort { get; set; }
        public bool IsExist { get; set; }

        /// <summary>
        /// Starts the device strings empty and the numbers at 0, while the inherited MelraTixInfo
        /// properties stay null or 0.
        /// </summary>
        public MelraTixDeviceInfo() : base()
        {
            DeviceName = string.Empty;
            OriDeviceName = string.Empty;
            DeviceIP = string.Empty;
            DevicePort = 0;
            Manufacturer = string.Empty;
            PlugInPort = 0;
            IsExist = false;
        }

        /// <summary>
        /// With no == overload declared here, the first check tests references. The exact GetType
        /// match means an instance of a derived type never equals a base instance, even when the
        /// fields agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            if (obj == null || obj.GetType() != GetType()) return false;
            if (Equals((MelraTixDeviceInfo)obj))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes only OriDeviceName, which is one of the compared fields, so equal objects always
        /// hash alike; a null name hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return OriDeviceName == null ? 0 : OriDeviceName.GetHashCode();
        }

        #region IEquatable<MelraTixDeviceInfo> Members

        /// <summary>
        /// String == is ordinal and case-sensitive, so address or name texts that differ only in
        /// case or spacing make the objects unequal.
        /// </summary>
        public bool Equals(MelraTixDeviceInfo info)
        {
            if (this == info) return true;
            if (info == null) return false;
            if (MelraTixIP == info.MelraTixIP && MelraTixPort == info.MelraTixPort &&
                OriDeviceName == info.OriDeviceName && DeviceIP == info.DeviceIP &&
                DevicePort == info.DevicePort && Manufacturer == info.Manufacturer &&
                PlugInPort == info.PlugInPort)
            {
                return true;
            }
            return false;
        }

        #endregion
    }

    public class MelraTixDeviceInfoComparer : IComparer<MelraTixDeviceInfo>, IEqualityComparer<MelraTixDeviceInfo>
    {
        #region IEqualityComparer<MelraTixDeviceInfo> Members

        /// <summary>
        /// Two null arguments are equal through the reference check, but a single null argument
        /// throws NullReferenceException when its fields are read.
        /// </summary>
        public bool Equals(MelraTixDeviceInfo x, MelraTixDeviceInfo y)
        {
            if (x == y) return true;
            if (x.MelraTixIP == y.MelraTixIP && x.MelraTixPort == y.MelraTixPort &&
                x.OriDeviceName == y.OriDeviceName && x.DeviceIP == y.DeviceIP &&
                x.DevicePort == y.DevicePort && x.Manufacturer == y.Manufacturer &&
                x.PlugInPort == y.PlugInPort)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches the instance GetHashCode, so sets and dictionaries using this comparer group
        /// objects the same way; obj must not be null.
        /// </summary>
        public int GetHashCode(MelraTixDeviceInfo obj)
        {
            return obj.OriDeviceName == null ? 0 : obj.OriDeviceName.GetHashCode();
        }

        #endregion

        #region IComparer<MelraTixDeviceInfo> Members

        /// <summary>
        /// When IP and port are equal, the OriDeviceName hash codes decide, and equal hashes return
        /// 0. Otherwise, and also when x's name hash is larger, the result is -1 if x's IP hash is
        /// smaller and 1 in every other case. Example: same endpoint, name hashes 5 and 9 gives -1;
        /// name hashes 9 and 5 fall through, the IP hashes are equal, so the result is 1. The order
        /// follows hash values rather than text, and string hashes can change between process runs.
        /// </summary>
        public int Compare(MelraTixDeviceInfo x, MelraTixDeviceInfo y)
        {
            if (x.MelraTixIP == y.MelraTixIP && x.MelraTixPort == y.MelraTixPort)
            {
                if (x.OriDeviceName.GetHashCode() == y.OriDeviceName.GetHashCode()) return 0;
                if (x.OriDeviceName.GetHashCode() < y.OriDeviceName.GetHashCode()) return -1;
            }
            if (x.MelraTixIP.GetHashCode() < y.MelraTixIP.GetHashCode()) return -1;
            return 1;
        }

        #endregion
    }
}
