/*
 * Builds the request body for the Add_MAINT_SINGLE call. XmlSerializer writes it under a CNC root:
 * first the inherited header fields, then one Para element holding a maintenance item's name, use
 * and life times, PLC node, spec and supplier contact details.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class AddMaintSingleXmlInput : BaseXmlInput
	{
		[XmlElement("Para")]
		public ParaElement Para;

		public class ParaElement
		{
            public string ItemName { get; set; }

            public double UseTime { get; set; }

            public double LifeTime { get; set; }

            public string PlcNode { get; set; }

            public string Spec { get; set; }

            public string Supplier { get; set; }

            public string Contact { get; set; }

            public string Telephone { get; set; }

            /// <summary>
            /// Strings start empty and times start at zero, so an unset field is still written as
            /// an element. XmlSerializer leaves out null strings entirely.
            /// </summary>
            public ParaElement()
            {
                ItemName = string.Empty;
                UseTime = 0.0;
                LifeTime = 0.0;
                PlcNode = string.Empty;
                Spec = string.Empty;
                Supplier = string.Empty;
                Contact = string.Empty;
                Telephone = string.Empty;
            }
        }

		// Constructor
		public AddMaintSingleXmlInput() : base()
		{
            // Set after base() has run, replacing the empty API the base constructor gives.
            API = "Add_MAINT_SINGLE";
			Para = new ParaElement();
		}
	}
}
