namespace NORLETEC.UAD.Manager
{
    /// <summary>
    /// Component class to represent the unsorted 'from' and 'to' PageNumbers
    /// that represent a linking of 'from' pages where form setup is different.
    /// </summary>
    public class PageRemapValue
    {
        /// <summary>
        /// No check is made on the two numbers, so any pair, including equal or zero values, is
        /// stored as given.
        /// </summary>
        public PageRemapValue(int page, int remapTo)
        {
            // The setters are private, so a pairing cannot change once it is built.
            Page = page;
            RemapTo = remapTo;
        }

        /// <summary>
        /// The original page number.
        /// </summary>
        public int Page { get; private set; }

        /// <summary>
        /// The page number to remap to on export.
        /// </summary>
        public int RemapTo { get; private set; }
    }
}
