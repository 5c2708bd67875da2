/*
 * One validity rule: the tag name it applies to, a condition, a pattern, and a check of a data
 * string.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface ITagValidProcess
    {
        string WhenTagname { get; }
        TagValidProcessCondition Condition { get; }
        string Pattern { get; }
        bool IsValid(string data);
    }
}
