/*
 * An ordered list of tag validity rules, adding no members of its own.
 */
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.DataModels
{
    public class TagValidProcessCollection : System.Collections.Generic.List<ITagValidProcess>
    {
    }
}
