using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// The comparable count and paths of each comparable group in the forms of a config.
    /// </summary>
    public interface IComparableInfo
    {
        void Initialize(IConfigIniFile configIniFile);
        int GetComparableCount(FormGroup compType);
        string GetComparablePath(FormGroup compType, int compIndex);
    }
}
