/*
 * Reads a CNC reply whose repeated AxisCurrent elements each hold one integer Current, kept in
 * document order in AxisCurrentList. The list is empty when none appear.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class CurrentServoXmlOutput: BaseXmlOutput
	{
		[XmlElement("AxisCurrent")]
		public List<AxisCurrent> AxisCurrentList { get; set; }

		public class AxisCurrent
		{
			[XmlElement("Current")]
			public int Current { get; set; }

            public AxisCurrent()
            {
				Current = 0;
			}
		}

		// Constructor
		public CurrentServoXmlOutput() : base()
		{
			AxisCurrentList = new List<AxisCurrent>();
		}
	}
}
