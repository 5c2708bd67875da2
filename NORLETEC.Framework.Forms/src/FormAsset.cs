/*
 * Defines two plain enumerations with no logic of their own: FunctionGroup, whose members name
 * drawing groups, and PageType, which pins page kinds to fixed numeric codes.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace NORLETEC.Framework.Forms
{
    /// <summary>
    /// Function group
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "VendorCode")]
    public enum FunctionGroup
    {
        /// <summary>
        /// None sits at -1 so that the members after it count from zero: DrawBanner is 0,
        /// DrawHLines 1, and so on up to DrawFields at 8.
        /// </summary>
        None = -1,				//	0xFFFFFFFF		-1
        /// <summary>
        /// The values from here on are implicit, so inserting or reordering a member changes the
        /// number of every member below it.
        /// </summary>
        DrawBanner,
        DrawHLines,
        DrawVLines,
        DrawText,
        DrawCheckBoxes,
        DrawMisc,
        DrawHeader,
        DrawFooter,
        DrawFields
    };

    /// <summary>
    /// Page types
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "VendorCode")]
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "VendorCode")]
    public enum PageType
    {
        /// <summary>
        /// UNKNOWN is 0, so a PageType that was never assigned reads as UNKNOWN. The other codes
        /// are explicit and have gaps, and casting an integer outside them gives an unnamed value
        /// rather than an error.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_UNKNOWN				= 0,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_LETTER				= 1,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_LEGAL				= 5,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_EXECUTIVE			= 7,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_A4					= 9,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_LETTER_LANDSCAPE		= 20,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_LEGAL_LANDSCAPE		= 37,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_EXECUTIVE_LANDSCAPE	= 32775,

        /// <summary/>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "VendorCode")]
        NORLETEC_PG_A4_LANDSCAPE			= 32777,
    };

}
