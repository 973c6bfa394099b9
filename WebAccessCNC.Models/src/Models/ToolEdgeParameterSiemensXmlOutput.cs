/*
 * Reads edge parameters for one tool: ToolMemeryNO, then repeated EdgeData elements. Each EdgeData
 * has an EdgeNo and repeated ParmaData elements holding number and value string pairs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	[XmlRoot("CNC")]
	public class ToolEdgeParameterSiemensXmlOutput: BaseXmlOutput
    {
        [XmlElement("ToolMemeryNO")]
		public string ToolMemeryNo { get; set; }

		[XmlElement("EdgeData")]
		public List<EdgeData> EdgeDataList { get; set; }

		// Constructor
		public ToolEdgeParameterSiemensXmlOutput()
			: base()
        {
			ToolMemeryNo = string.Empty;
			EdgeDataList = new List<EdgeData>();
		}

        public class EdgeData
        {
			[XmlElement("EdgeNo")]
			public string EdgeNo { get; set; }

			/// <summary>
			/// Mapped from ParmaData elements exactly as spelled; changing the attribute name stops
			/// these from being read.
			/// </summary>
			[XmlElement("ParmaData")]
			public List<ParamData> ParameterList { get; set; }

            public EdgeData()
            {
				// EdgeNo gets no default, so it is null if the element is missing.
				ParameterList = new List<ParamData>();
			}
        }

        public class ParamData
        {
			[XmlElement("ParamNO")]
			public string ParamNo { get; set; }

			[XmlElement("ParamValue")]
			public string ParamValue { get; set; }

            public ParamData()
            {
				ParamNo = string.Empty;
				ParamValue = string.Empty;
			}
        }
    }
}
