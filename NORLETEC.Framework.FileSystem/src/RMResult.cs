using System;

using NORLETEC.Framework;

namespace NORLETEC.Framework.FileSystem
{

    /// <summary>
    /// Enables a user to store information about a single rule violation.
    /// </summary>
    public class RMResult : IRMResult
    {
        /// <summary>
        /// An 'empty' instance of an RMResult.
        /// </summary>
        public static readonly RMResult Empty = new RMResult();

        #region public members for class RMResult
        /// <summary>
        /// Indicates the level of the violation.
        /// </summary>
        public RMRuleLevels RuleLevel
        {
            get { return _RuleLevel; }
            set { _RuleLevel = value; }
        }
        private RMRuleLevels _RuleLevel;

        /// <summary>
        /// Indicates the ruleId. This values is used by the UI, and may not directly map to a TsRule (of type TsRule.RuleID), refer to RuleIdEx.
        /// </summary>
        public int RuleId
        {
            get { return _RuleId; }
            set { _RuleId = value; }
        }
        private int _RuleId;

        /// <summary>
        /// Indicates the specific ruleId, of type TsRule.RuleId.
        /// </summary>
        public int RuleIdEx
        {
            get { return _RuleIdEx; }
            set { _RuleIdEx = value; }
        }
        private int _RuleIdEx;

        /// <summary>
        /// This value is a bit flagged short that indicates the various stages the violation has undergone,
        ///     ie.    The flag TsRuleViolation.ViolationFlags.acknowledged will define if the violation has
        ///            been acknowledged by the user.
        /// </summary>
        public short ResponseFlags
        {
            get { return _ResponseFlags; }
            set { _ResponseFlags = value; }
        }
        private short _ResponseFlags;

        /// <summary>
        /// Indicates the type of response.
        /// </summary>
        public short ResponseType
        {
            get { return _ResponseType; }
            set { _ResponseType = value; }
        }
        private short _ResponseType;

        /// <summary>
        /// Indicates the response text. This value should always be non-null.
        /// </summary>
        public string ResponseText
        {
            get { return _ResponseText; }
            set { _ResponseText = value; }
        }
        private string _ResponseText = String.Empty;

        /// <summary>
        /// Returns the string representation of the current instance.
        /// </summary>
        public override string ToString()
        {
            // Example: "[Error:5], [1:0] - "text"", where the level appears as its enum name.
            return String.Format("[{0}:{1}], [{2}:{3}] - \"{4}\"", _RuleLevel, _RuleId, _ResponseFlags, _ResponseType, _ResponseText);

        }
        #endregion

    }
}
