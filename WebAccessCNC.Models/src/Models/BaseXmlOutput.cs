/*
 * Response header; ErrCode stays 99 unless the reply contains an ErrCode element.
 */
namespace WebAccessCNC.Models
{
	public class BaseXmlOutput
	{
		public string SendId { get; set; }

		public int ErrCode { get; set; }

		// Constructor
		public BaseXmlOutput()
		{
			SendId = string.Empty;
			ErrCode = 99;
		}
	}
}
