/*
 * Parameterless CNC request carrying only the GET_FEED_SPINDLE API code, sent with the inherited
 * header.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
    [XmlRoot("CNC")]
    public class FeedSpindleXmlInput : BaseXmlInput
    {

        // Constructor
        public FeedSpindleXmlInput()
            : base()
        {
            API = "GET_FEED_SPINDLE";
        }

    }
}
