/*
 * Base type for placeholders that turn a section number into text.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.Strategies
{
    [ComVisible(false)]
    public abstract class Replaceable
    {
        public abstract string RenderReplaceable(int sectionNumber);
    }
}
