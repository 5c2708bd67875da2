namespace NORLETEC.UAD.DataModels
{
    using System.Runtime.InteropServices;

    using NORLETEC.UAD.API;

    /// <summary>
    /// Contains Data Model for PDF View
    /// </summary>
    [ComVisible(false)]
    public class PdfViewData : IPdfViewData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PdfViewData"/> class.
        /// </summary>
        /// <param name="pdfViewTemplate">The PDF view template.</param>
        public PdfViewData(string pdfViewTemplate)
            : this(pdfViewTemplate, new ReplacableDataCollection())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfViewData"/> class.
        /// </summary>
        /// <param name="pdfViewTemplate">The PDF view template.</param>
        /// <param name="replacableValues">The replacable values.</param>
        public PdfViewData(string pdfViewTemplate, ReplacableDataCollection replacableValues)
        {
            // Both values are stored as given, so the collection passed in is shared rather than
            // copied. Null is not rejected.
            PdfViewTemplate = pdfViewTemplate;
            ReplacableValues = replacableValues;
        }

        #region IPdfViewData Members

        /// <summary>
        /// Gets or sets the PDF view template.
        /// </summary>
        /// <value>The PDF view template.</value>
        public string PdfViewTemplate { get; set; }

        /// <summary>
        /// Gets or sets the replacable values.
        /// </summary>
        /// <value>The replacable values.</value>
        public ReplacableDataCollection ReplacableValues { get; set; }

        #endregion
    }
}
