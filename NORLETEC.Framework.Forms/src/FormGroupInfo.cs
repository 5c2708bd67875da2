using NORLETEC.Framework;

namespace NORLETEC.Framework.Forms
{
    [System.Diagnostics.DebuggerDisplay("{FormGroup} [{MinimumIteration} to {MaximumIteration}]")]
    public class FormGroupInfo
        : IFormGroupInfo
    {
        /// <summary>
        /// -1 in every field marks a range that has not been set. It is not a valid group or count.
        /// </summary>
        public FormGroupInfo()
        {
            // The cast makes -1 a FormGroup even if it matches no named member.
            FormGroup = (FormGroup)(-1);
            MinimumIteration = -1;
            MaximumIteration = -1;
        }
        #region IFormGroupInfo Members

        /// <summary>
        /// The FormGroup associated with the seIf.
        /// </summary>
        public FormGroup FormGroup { get; set; }

        /// <summary>
        /// The minimum number of iterations of the group.
        /// </summary>
        public int MinimumIteration { get; set; }

        /// <summary>
        /// The maximum iterations of the group.
        /// </summary>
        public int MaximumIteration { get; set; }

        #endregion

        /// <summary>
        /// Example: a group with a range of 1 to 3 prints as "&lt;group&gt;: [1 to 3]". An unset
        /// instance prints -1 for all three values.
        /// </summary>
        public override string ToString()
        {
           return string.Format("{0}: [{1} to {2}]", FormGroup, MinimumIteration, MaximumIteration);
        }
    }
}
