/*
 * Holds one device's Id and Name through IDevice, plus its address, port, manufacturer and two key
 * strings, with no behaviour of its own.
 */
using WebAccessCNC.Models.Interface;

namespace WebAccessCNC.Models
{
    public class MelraTixDevice : IDevice
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public string Manufacturer { get; set; }
        public string ConnKey { get; set; }
        public string WriteKey { get; set; }
    }
}
