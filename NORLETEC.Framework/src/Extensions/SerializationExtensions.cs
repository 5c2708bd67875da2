/*
 * Converts objects to and from JSON and XML strings. Writers serialize into a MemoryStream and
 * decode the bytes as UTF-8. Readers encode the string as UTF-16 bytes and deserialize from them;
 * the `as T` cast yields null when the result is not a T.
 */
namespace NORLETEC.Framework.Extensions
{
    using System.IO;
    using System.Text;
    using System.Runtime.Serialization.Json;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Provides various extension methods for the current instances of objects that need serialization into/out of various
    /// formats.
    /// </summary>
    public static class SerializationExtensions {
        #region JSON
        public static string SerialToJSON<T>(this T obj) where T : class
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                // The bytes are decoded as UTF-8, the encoding the serializer writes.
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static T DeserialFromJSON<T>(this string json) where T : class
        {
            // The string becomes UTF-16 bytes before the JSON reader sees it.
            using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                var serial = new DataContractJsonSerializer(typeof(T));
                return serial.ReadObject(ms) as T;
            }
        }
        #endregion

        #region XML
        public static string SerialToXML<T>(this T obj) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                serializer.Serialize(ms, obj);
                // The XmlSerializer output starts with a byte order mark, which decodes as U+FEFF.
                // Trimming it leaves the string starting at the XML itself.
                return Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
            }
        }

        public static T DeserialFromXML<T>(this string json) where T : class
        {
            // The reader prohibits DTDs, so input with a DOCTYPE throws, and with a null resolver
            // no external references are fetched.
            using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            using (var reader = XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                var serial = new XmlSerializer(typeof(T));
                return serial.Deserialize(reader) as T;
            }
        }
        #endregion
    }
}
