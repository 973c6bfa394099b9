/*
 * A settings type and a device type with the same five connection fields: integer SecPolicy,
 * SecMode, Auth and ChannelNo, plus a ConStr string. The device type stamps Manufacturer as
 * SinuUA.
 */
using System.Xml.Serialization;

namespace WebAccessCNC.Models
{
	public class SinuUAInfo : BaseInfo
	{
		public SinuUAInfo()
			: base()
		{
		}

		public int SecPolicy { get; set; }

		public int SecMode { get; set; }

		public int Auth { get; set; }

		public int ChannelNo { get; set; }

		public string ConStr { get; set; }
	}

	public class SinuUADeviceInfo : BaseDeviceInfo
	{
		public SinuUADeviceInfo()
		{
			Manufacturer = "SinuUA";
		}

		public int SecPolicy { get; set; }

		public int SecMode { get; set; }

		public int Auth { get; set; }

		public int ChannelNo { get; set; }

		public string ConStr { get; set; }
	}
}
