/*
 * Plain device record with Id, Name and IP implementing IDevice.
 */
using WebAccessCNC.Models.Interface;

namespace WebAccessCNC.Models
{
	public class LNCDevice : IDevice
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string IP { get; set; }
	}
}
