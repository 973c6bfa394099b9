using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class UploadNcXmlOutput : BaseXmlOutput
    {
        // No additional properties - just inherits from BaseXmlOutput
    }
}
