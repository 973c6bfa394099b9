/*
 * Calleno settings and device types; the device type stamps Manufacturer as CallenoUA.
 */
namespace WebAccessCNC.Models
{
	public class CallenoInfo : BaseInfo
	{
		public CallenoInfo()
			: base()
		{
		}
	}

	public class CallenoDeviceInfo : BaseDeviceInfo
	{
		public CallenoDeviceInfo()
		{
			Manufacturer = "CallenoUA";
		}
	}
}
