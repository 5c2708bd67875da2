/*
 * Lists the comparable slots: Subject is 0, and Comp1 through Comp15 follow as 1 to 15, sixteen
 * values in all.
 */
namespace NORLETEC.UAD.Manager
{
    public enum ComparableIndex
    {
        Subject = 0,
        Comp1,
        Comp2,
        Comp3,
        Comp4,
        Comp5,
        Comp6,
        Comp7,
        Comp8,
        Comp9,
        Comp10,
        Comp11,
        Comp12,
        Comp13,
        Comp14,
        Comp15,
    }

}
