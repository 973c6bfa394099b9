// Stands in for the SCADA SDK's WebAccessSDK.Extension.BinarySerializer: an object to bytes with BinaryFormatter.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WebAccessSDK.Extension
{
    public class BinarySerializer
    {
        public byte[] ObjectToByteArray(object obj)
        {
            if (obj == null) return null;
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                return stream.ToArray();
            }
        }
    }
}
