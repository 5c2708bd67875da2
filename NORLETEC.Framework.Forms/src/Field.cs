namespace NORLETEC.Framework.Forms
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A form entry field: its tag, kind and format, where it sits in the form and the rectangles
    /// it takes on the page.
    /// </summary>
    [ComVisible( false )]
    public class Field : IField
    {
        public Field( string tagName, string description, FieldFlags flags, FieldFormat format )
        {
            TagName = tagName;
            Description = description;
            Flags = flags;
            Format = format;
            Positions = new List<Rectangle>();
        }

        public string TagName { get; set; }
        public string Description { get; set; }
        public FieldFlags Flags { get; set; }
        public FieldFormat Format { get; set; }
        public int FormIndex { get; set; }
        public int PageIndex { get; set; }
        public int SectionIndex { get; set; }
        public int SubSectionIndex { get; set; }
        public int FieldIndex { get; set; }
        public IForm ParentForm { get; set; }
        public List<Rectangle> Positions { get; set; }
    }
}
