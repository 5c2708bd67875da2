namespace NORLETEC.Framework.Forms.Collections
{
	using System.Collections.Generic;

	/// <summary>The pages of a form.</summary>
	public class PageCollection : List<IPage> { }

	/// <summary>The sections of a page.</summary>
	public class SectionCollection : List<ISection> { }

	/// <summary>The subsections of a section.</summary>
	public class SubSectionCollection : List<ISubSection> { }

	/// <summary>The fields of a form object.</summary>
	public class FieldCollection : List<IField> { }

	/// <summary>The print script of a visual object.</summary>
	public class FormFunctionCollection : List<IFormFunction> { }

	/// <summary>The additional information blocks stored with a form.</summary>
	public class AdditionalFormInfoCollection : List<IAdditionalFormInfo> { }
}
