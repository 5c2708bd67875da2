namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An interface defining the results of an adaptor operation
    /// </summary>
    [ComVisible(true)]
    [Guid("924722D9-CEAB-4793-9BE3-23B66F49B889")]
    public interface IAdaptorResult
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        /// <value>The result code.</value>
        AdaptorErrorCode ResultCode { get; set; }

        /// <summary>
        /// Gets a value indicating whether the operation has completed successfully.
        /// </summary>
        /// <value><c>true</c> if succeeded; otherwise, <c>false</c>.</value>
        bool Succeeded { get; }

        /// <summary>
        /// Gets a value indicating whether the operation has failed.
        /// </summary>
        /// <value><c>true</c> if failed; otherwise, <c>false</c>.</value>
        bool Failed { get; }

        /// <summary>
        /// Returns a value indicating whether this instance matches the other instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>True if this instance and the other match</returns>
        bool Matches(IAdaptorResult other);

        /// <summary>
        /// Resets the counters and error state to 0/false.
        /// </summary>
        void Reset();

        /// <summary>
        /// Updates the operation result.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="description">The description.</param>
        void Update(AdaptorErrorCode result, string description);
    }
}
