/*
 * A settings type plus two device types, all adding integer Machine and Ver2 fields. The two
 * device types differ only in the Manufacturer string they set, OKUMAL or OKUMAM.
 */
namespace WebAccessCNC.Models
{
	public class OkumaInfo : BaseInfo
	{
		public OkumaInfo()
			: base()
		{
		}

		public int Machine { get; set; }

		public int Ver2 { get; set; }
	}

	public class OkumalDeviceInfo : BaseDeviceInfo
	{
		public OkumalDeviceInfo()
		{
			Manufacturer = "OKUMAL";
		}

		public int Machine { get; set; }

		public int Ver2 { get; set; }
	}

	public class OkumamDeviceInfo : BaseDeviceInfo
	{
		public OkumamDeviceInfo()
		{
			Manufacturer = "OKUMAM";
		}

		public int Machine { get; set; }

		public int Ver2 { get; set; }
	}
}
