namespace NORLETEC.UAD.DataModels
{
    using System.Runtime.InteropServices;

    using NORLETEC.UAD.API;

    /// <summary>
    /// Contains information about a replacable value
    /// </summary>
    [ComVisible(false)]
    public class ReplacableData : IReplacableData
    {
        /// <summary>
        /// The _value to find
        /// </summary>
        private string _valueToFind;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplacableData"/> class.
        /// </summary>
        /// <param name="valueToFind">The value to find.</param>
        /// <param name="ifMatchResult">The if match result.</param>
        /// <param name="ifNotMatchResult">The if not match result.</param>
        /// <param name="sourceGroup">The source group type.</param>
        public ReplacableData(string valueToFind, string ifMatchResult, string ifNotMatchResult, string sourceGroup)
        {
            // Goes through the property setter, so a null valueToFind is stored as an empty
            // string.
            ValueToFind = valueToFind;
            IfMatchResult = ifMatchResult;
            IfNotMatchResult = ifNotMatchResult;
            SourceGroup = sourceGroup;
        }

        #region IReplacableData Members

        /// <summary>
        /// Gets or sets the value to find.
        /// </summary>
        /// <value>The value to find.</value>
        public string ValueToFind
        {
            get
            {
                return this._valueToFind;
            }

            set
            {
                // A null value becomes an empty string, so ValueToFind never returns null. The
                // other three properties may hold null.
                this._valueToFind = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the source group.
        /// </summary>
        /// <value>The source group.</value>
        public string SourceGroup { get; set; }

        /// <summary>
        /// Gets or sets the if does match result.
        /// </summary>
        /// <value>The if match result.</value>
        public string IfMatchResult { get; set; }

        /// <summary>
        /// Gets or sets the if does not match result.
        /// </summary>
        /// <value>The if not match result.</value>
        public string IfNotMatchResult { get; set; }

        #endregion
    }
}
