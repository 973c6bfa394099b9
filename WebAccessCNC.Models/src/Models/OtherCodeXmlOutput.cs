/*
 * Output under a CNC root carrying seven integer codes, H, D, T, M, B, F and S, each in an element
 * named after its property.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot(ElementName = "CNC")]
    public class OtherCodeXmlOutput : BaseXmlOutput
    {
        public int HCode { get; set; }

        public int DCode { get; set; }

        public int TCode { get; set; }

        public int MCode { get; set; }

        public int BCode { get; set; }

        public int FCode { get; set; }

        public int SCode { get; set; }

        /// <summary>
        /// These match the int defaults, so any code missing from the XML keeps 0.
        /// </summary>
        public OtherCodeXmlOutput()
        {
            HCode = 0;
            DCode = 0;
            TCode = 0;
            MCode = 0;
            BCode = 0;
            FCode = 0;
            SCode = 0;
        }
    }
}
