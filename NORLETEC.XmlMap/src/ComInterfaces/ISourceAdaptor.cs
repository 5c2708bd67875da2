/*
 * COM contract through which translation reads its input. Tag values, images and addendum data are
 * addressed by tag path, and comparables are counted and located by index for each
 * XmlMapObjectSubtype.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{
    [ComVisible(true)]
    [GuidAttribute("0932BBA7-C4A2-46C6-A8E1-4A7183B5E8A6")]
    public interface ISourceAdaptor
    {
        string FilePath { get; }
        string PrimaryForm { get; }
        string AddendumText { get; }
        bool HasTag(string tagPath);
        string TagValue(string tagPath);
        bool HasImage(string tagPath);
        byte[] ImageData(string tagPath);
        int ComparableCount(XmlMapObjectSubtype type);
        string ComparablePath(XmlMapObjectSubtype type, int index);
        bool HasAddendumData(string tagPath);
        string AddendumTagValue(string tagPath);
    }
}
