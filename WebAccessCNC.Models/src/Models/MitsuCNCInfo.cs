/*
 * Settings type and device type, each adding integer MachineType and ScanTime; the device type
 * stamps Manufacturer as MitsuCNC.
 */
namespace WebAccessCNC.Models
{
	public class MitsuCNCInfo : BaseInfo
	{
		public MitsuCNCInfo()
			: base()
		{
		}

		public int MachineType { get; set; }

		public int ScanTime { get; set; }
	}

	public class MitsuCNCDeviceInfo : BaseDeviceInfo
	{
		public MitsuCNCDeviceInfo()
		{
			Manufacturer = "MitsuCNC";
		}

		public int MachineType { get; set; }

		public int ScanTime { get; set; }
	}
}
