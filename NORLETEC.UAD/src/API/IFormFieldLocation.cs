/*
 * Identifies one field on a form, for COM callers, by form name, page number, tag name, tag group
 * and comparable number.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("31A7203F-16A5-4E03-8C7E-514D25E7E8B3")]
    public interface IFormFieldLocation
    {
        string FormName { get; set; }
        int PageNumber { get; set; }
        string TagName { get; set; }
        TagGroupType TagGroup { get; set; }
        int ComparableNumber { get; set; }
    }
    
}
