/*
 * Conditions a validity rule can test: none, blank, not blank, pattern match or no match.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public enum TagValidProcessCondition
    {
        /// <summary>
        /// None is 0 and the rest count up to NoMatch at 4.
        /// </summary>
        None = 0
        , Blank
        , NotBlank
        , Match
        , NoMatch
    }
}
