/*
 * Queries by form name: whether an equivalent form exists, its name, and whether the form is UAD.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("35364B55-734B-4CA6-BC03-4A95D709B99E")]
    public interface IFormQuery
    {
        bool HasEquivalent(string formName);
        string GetEquivalent(string formName);
        bool IsUad(string formName);
    }
}
