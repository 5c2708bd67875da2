/*
 * Declares an attribute that carries a settable name and description.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    using System;

    public class EventsFxAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
