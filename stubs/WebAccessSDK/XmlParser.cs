// Stands in for the SCADA SDK's WebAccessSDK.XmlParser: objects to and from XML text over XmlSerializer.
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WebAccessSDK
{
    public static class XmlParser
    {
        public static string Serialize(object obj)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    serializer.Serialize(writer, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T Deserialize<T>(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml)) return default(T);
            try
            {
                using (var reader = new StringReader(xml))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch
            {
                return default(T);
            }
        }
    }
}
