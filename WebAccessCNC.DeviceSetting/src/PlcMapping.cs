/*
 * Serializable set of PLC mappings, one PlcParameter per machine value: alarm, emergency stop,
 * machine and distance positions, M/F/T/S codes, actual feed rate and spindle speed, servo and
 * spindle load, speed and temperature, spindle vibration and part count. XmlSerializer writes each
 * property as a child element named by its XmlElement attribute, with the PlcParameter's
 * attributes and text inside. The constructor gives all eighteen properties a default
 * PlcParameter, so a new mapping serializes with every element present, and reading a document
 * that omits an element leaves that property at its defaults instead of null.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.DeviceSetting
{
    /// <summary>
    /// With no name given, the root element takes the class name.
    /// </summary>
    [XmlRoot]
    public class PlcMapping
    {
        [XmlElement("Alarm")]
        public PlcParameter Alarm { get; set; }

        [XmlElement("Emg")]
        public PlcParameter Emg { get; set; }

        [XmlElement("MachinePos")]
        public PlcParameter MachinePos { get; set; }

        [XmlElement("DistPos")]
        public PlcParameter DistPos { get; set; }

        [XmlElement("MCode")]
        public PlcParameter MCode { get; set; }

        [XmlElement("FCode")]
        public PlcParameter FCode { get; set; }

        [XmlElement("TCode")]
        public PlcParameter TCode { get; set; }

        [XmlElement("SCode")]
        public PlcParameter SCode { get; set; }

        [XmlElement("ActFeedRate")]
        public PlcParameter ActFeedRate { get; set; }

        [XmlElement("ActSpindleSpeed")]
        public PlcParameter ActSpindleSpeed { get; set; }

        [XmlElement("ServoLoad")]
        public PlcParameter ServoLoad { get; set; }

        [XmlElement("ServoSpeed")]
        public PlcParameter ServoSpeed { get; set; }

        [XmlElement("ServoTemp")]
        public PlcParameter ServoTemp { get; set; }

        [XmlElement("SpindleLoad")]
        public PlcParameter SpindleLoad { get; set; }

        [XmlElement("SpindleSpeed")]
        public PlcParameter SpindleSpeed { get; set; }

        [XmlElement("SpindleTemp")]
        public PlcParameter SpindleTemp { get; set; }

        [XmlElement("SpindleVibration")]
        public PlcParameter SpindleVibration { get; set; }

        [XmlElement("PartCount")]
        public PlcParameter PartCount { get; set; }

        /// <summary>
        /// A property left out here would be null on new objects, and XmlSerializer omits null
        /// elements when writing.
        /// </summary>
        public PlcMapping()
        {
            this.Alarm = new PlcParameter();
            this.Emg = new PlcParameter();
            this.MachinePos = new PlcParameter();
            this.DistPos = new PlcParameter();
            this.MCode = new PlcParameter();
            this.FCode = new PlcParameter();
            this.TCode = new PlcParameter();
            this.SCode = new PlcParameter();
            this.ActFeedRate = new PlcParameter();
            this.ActSpindleSpeed = new PlcParameter();
            this.ServoLoad = new PlcParameter();
            this.ServoSpeed = new PlcParameter();
            this.ServoTemp = new PlcParameter();
            this.SpindleLoad = new PlcParameter();
            this.SpindleSpeed = new PlcParameter();
            this.SpindleTemp = new PlcParameter();
            this.SpindleVibration = new PlcParameter();
            this.PartCount = new PlcParameter();
        }
    }
}
