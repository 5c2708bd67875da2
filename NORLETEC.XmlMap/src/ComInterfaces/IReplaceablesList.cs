/*
 * COM contract for setting or removing a value keyed by a replaceable name, one key per call.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{


    [ComVisible(true)]
    [GuidAttribute("AACA9A91-C9E8-442F-ACF9-AF98B8193A89")]
    public interface IReplaceablesList
    {
        void UpdateValue(string replaceable, string value);
        void RemoveValue(string replaceable);
    }
}
