/*
 * Wraps a converted form definition for one pak entry and, at construction, rewrites each field
 * tag name so that placeholders of the form @N become the entry's command-line arguments.
 */
using System.Text.RegularExpressions;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.Framework.ReportUtils
{
    public class FormDocumentItem : BaseFormDocumentItem, IFormDocumentItem
    {
        /// <summary>
        /// Delegates with a replicated index of 0.
        /// </summary>
        public FormDocumentItem(INorletecDocument parent, IPakEntry pakEntry, FormDefinition formDef)
            : this(parent, pakEntry, 0, formDef)
        {

        }
        public FormDocumentItem(INorletecDocument parent, IPakEntry pakEntry, int replicatedIndex, FormDefinition formDef)
            : base(parent, pakEntry, replicatedIndex)
        {
            FormDef = formDef;
            // Runs after FormDef is assigned because it walks FormDef's pages; the tag names are
            // changed on the passed definition object itself.
            FinalizeTagNames();
        }
        public override DocumentItemTypes Type { get { return DocumentItemTypes.Form; } }
        public FormDefinition FormDef { get; private set; }

        public int ImageIndex { get; private set; } 

        private void FinalizeTagNames()
        {
            var regex = new Regex(@"@\d+");
            foreach (var page in FormDef.Pages)
            {
                foreach (var field in page.Fields)
                {
                    var m = regex.Match(field.TagName);
                    while (m.Success)
                    {
                        var memberIndex = 0;
                        int.TryParse(m.Value.Substring(1), out memberIndex);
                        // Placeholders count from 1 while arguments count from 0, so a tag
                        // @2\VALUE takes GetCmdArgument(1).
                        var replaceString = PakEntry.GetCmdArgument(memberIndex - 1);
                        field.TagName = field.TagName.Replace(m.Value, replaceString);
                        m = regex.Match(field.TagName);
                    }
                }
            }
        }
    }
}
