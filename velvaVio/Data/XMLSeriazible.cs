/*
 * Static helpers that turn an object into an XML string and back with XmlSerializer. The private
 * constructor keeps the class from being instantiated.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace velvaVio.Data
{
    /// <summary>
    /// Writes objects to XML text and reads them back with XmlSerializer.
    /// </summary>
    public class XMLSeriazible
    {
        private XMLSeriazible()
        {
        }

        public static void SerializeToXml(object obj, out string xml)
        {
            // The serializer uses the runtime type, so a derived object is written as its own
            // type. A null obj throws here.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                xml = writer.ToString();
            }
        }

        public static T DeserializeFromXmlStr<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                // Malformed XML, or a root element that does not match T, makes Deserialize throw
                // InvalidOperationException.
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
