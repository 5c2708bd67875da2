namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents a single Review Master result.
    /// </summary>
    public interface IRMResult
    {
        /// <summary>
        /// Gets or sets the rule level.
        /// </summary>
        /// <value>The rule level.</value>
        RMRuleLevels RuleLevel
        {
            // The severity of the rule that produced this result.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the rule id.
        /// </summary>
        /// <value>The rule id.</value>
        int RuleId
        {
            // RuleId and RuleIdEx together identify the rule; two results with the same RuleId can
            // differ in RuleIdEx.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the extended rule id.
        /// </summary>
        /// <value>The extended rule id.</value>
        int RuleIdEx
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the response flags.
        /// </summary>
        /// <value>The response flags.</value>
        short ResponseFlags
        {
            // A raw bit field kept as a short so it round-trips unchanged through the report file.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the response type.
        /// </summary>
        /// <value>The response type.</value>
        short ResponseType
        {
            // Stored as a raw short; its values are defined by the review results, not by an enum
            // here.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the response text.
        /// </summary>
        /// <value>The response text.</value>
        string ResponseText
        {
            get;
            set;
        }
    }
}
