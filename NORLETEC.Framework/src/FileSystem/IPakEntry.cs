namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents a single PakEntry (a single line in the report pak's restore.ini).
    /// </summary>
    public interface IPakEntry
    {
        /// <summary>
        /// Gets the entire entry, as-is, from the file.
        /// </summary>
        string CompleteEntry { get; }

        /// <summary>
        /// Gets or sets the moniker.
        /// </summary>
        string Moniker { get; set; }

        /// <summary>
        /// Gets or sets the command line text.
        /// </summary>
        string CommandLineText { get; set; }

        /// <summary>
        /// Gets a value indicating whether the entry is considered to be a form.
        /// </summary>
        /// <value><c>true</c> if it is a form; otherwise, <c>false</c>.</value>
        bool IsForm { get; }

        /// <summary>
        /// Gets a value indicating whether the entry is considered to be an attachment.
        /// </summary>
        /// <value><c>true</c> if it is an attachment; otherwise, <c>false</c>.</value>
        bool IsAttachment { get; }

        /// <summary>
        /// Gets the value of the specified command line argument.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        string GetCmdArgument(int index);
    }
}
