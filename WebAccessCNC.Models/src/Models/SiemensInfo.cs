/*
 * A settings type and two device types, each adding a TSAP string and an integer Backup. The
 * device types set Manufacturer to S828D or S840D and are otherwise identical.
 */
namespace WebAccessCNC.Models
{
	public class SiemensInfo : BaseInfo
	{
		public SiemensInfo()
			: base()
		{
		}

		public string TSAP { get; set; }

		public int Backup { get; set; }
	}

	public class SiemensS828DDeviceInfo : BaseDeviceInfo
	{
		public SiemensS828DDeviceInfo()
		{
			Manufacturer = "S828D";
		}

		public string TSAP { get; set; }

		public int Backup { get; set; }
	}

	public class SiemensS840DDeviceInfo : BaseDeviceInfo
	{
		public SiemensS840DDeviceInfo()
		{
			Manufacturer = "S840D";
		}

		public string TSAP { get; set; }

		public int Backup { get; set; }
	}
}
