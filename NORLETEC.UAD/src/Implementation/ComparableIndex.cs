/*
 * Lists the subject property and fifteen comparable slots, so Subject is 0 and each CompN has
 * value N.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
namespace NORLETEC.UAD.Implementation
{
    public enum ComparableIndex { Subject, Comp1, Comp2, Comp3, Comp4, Comp5, Comp6, Comp7, Comp8, Comp9, Comp10, Comp11, Comp12, Comp13, Comp14, Comp15 };
}
