/*
 * Maps the library's XmlEncoding values to .NET Encoding objects through a fixed table built when
 * the map is created.
 */
using System.Collections.Generic;
using System.Text;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap
{
    internal class EncodingMap
    {
        private const int Iso88591Codepage = 28591;
        private const int Win1252Codepage = 1252;

        private readonly Dictionary<XmlEncoding, Encoding> _lookup = new Dictionary<XmlEncoding, Encoding>
        {
            {XmlEncoding.Utf8, Encoding.UTF8},
            {XmlEncoding.Utf16, Encoding.Unicode},
            {XmlEncoding.Iso88591, Encoding.GetEncoding(Iso88591Codepage)},
            {XmlEncoding.Win1252, Encoding.GetEncoding(Win1252Codepage)}
        };

        public Encoding TextEncoding(XmlEncoding encoding)
        {
            // The result starts as UTF-16 (Encoding.Unicode), so an XmlEncoding value with no
            // entry in _lookup still gets an encoding rather than null.
            Encoding result = Encoding.Unicode;
            if (_lookup.ContainsKey(encoding))
            {
                result = _lookup[encoding];
            }

            return result;
        }
    }
}
