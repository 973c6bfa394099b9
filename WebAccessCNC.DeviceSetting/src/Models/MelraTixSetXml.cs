/*
 * Maps the MelraTix settings XML for XmlSerializer: a MelraTixSet root holding one PlugInSet
 * element and one CNC element per device. Element names come from the attribute strings, so a
 * property can be renamed freely, but changing an attribute string changes the file format that is
 * read and written.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    /// <summary>
    /// MelraTix runtime 的設定檔 (registry PMC_MelraTix / NoUI_FilePath)：PlugInSet 與每台 CNC 一個 CNC 元素，
    /// 元素名稱同 MelraTixSettingHelper 的 XML_TAG_*
    /// </summary>
    [XmlRoot("MelraTixSet")]
    public class MelraTixSetXml
    {
        [XmlElement("PlugInSet")]
        public PlugInSetting PlugInSet { get; set; }

        /// <summary>
        /// With XmlElement on a list, each device is written as a repeated CNC element directly
        /// under the root, with no wrapping list element.
        /// </summary>
        [XmlElement("CNC")]
        public List<MelraTixDevice> DeviceList { get; set; }

        /// <summary>
        /// Both members start non-null, so a new object serializes with an empty PlugInSet element
        /// instead of leaving it out, and DeviceList can be added to at once.
        /// </summary>
        public MelraTixSetXml()
        {
            this.PlugInSet = new PlugInSetting();
            this.DeviceList = new List<MelraTixDevice>();
        }

        public class PlugInSetting
        {
            [XmlElement("StartXmlPort")]
            public int StartXmlPort { get; set; }

            [XmlElement("ConnectPwd")]
            public string ConnectPwd { get; set; }

            [XmlElement("WritePwd")]
            public string WritePwd { get; set; }
        }

        public class MelraTixDevice
        {
            [XmlElement("NO")]
            public int NO { get; set; }

            /// <summary>
            /// The property is IsConnect but the element it maps to is SelectMac.
            /// </summary>
            [XmlElement("SelectMac")]
            public bool IsConnect { get; set; }

            [XmlElement("MachineName")]
            public string DeviceName { get; set; }

            [XmlElement("ImgFileName")]
            public string ImgFileName { get; set; }

            [XmlElement("CNCTYPE")]
            public string DeviceType { get; set; }

            [XmlElement("IP")]
            public string IP { get; set; }

            [XmlElement("PORT")]
            public int Port { get; set; }

            [XmlElement("CONTROLLER")]
            public string Controller { get; set; }

            [XmlElement("IsFTP")]
            public bool IsFTP { get; set; }

            [XmlElement("FTPUSER")]
            public string FTPUserName { get; set; }

            [XmlElement("FTPPWD")]
            public string FTPPassword { get; set; }

            [XmlElement("ModuleInfo")]
            public string ModuleInfo { get; set; }
        }
    }
}
