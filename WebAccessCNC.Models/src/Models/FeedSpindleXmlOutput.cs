/*
 * CNC reply with feed and spindle override and actual values as doubles.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class FeedSpindleXmlOutput : BaseXmlOutput
	{
		public double OvFeed { get; set; }

		public double OvSpindle { get; set; }

		public double ActFeed { get; set; }

		public double ActSpindle { get; set; }

		// Constructor
		public FeedSpindleXmlOutput()
		{
			// C# runs the base constructor implicitly first, so ErrCode still starts at 99.
			OvFeed = 0.0;
			OvSpindle = 0.0;
			ActFeed = 0.0;
			ActSpindle = 0.0;
		}
	}
}
