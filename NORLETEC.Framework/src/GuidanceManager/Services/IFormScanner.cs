using System;
using System.Collections.Generic;

using NORLETEC.Framework.GuidanceManager.Model;

namespace NORLETEC.Framework.GuidanceManager.Services
{
	/// <summary>
	/// Represents an service that can scan a form and load its various contents.
	/// </summary>
	public interface IFormScanner
	{
		/// <summary>
		/// Gets an enumerable list of all form names that are loaded in memory.
		/// </summary>
		/// <returns></returns>
		IEnumerable<string> GetLoadedFormNames();

		/// <summary>
		/// Gets an enumerable collection of all loaded forms.
		/// </summary>
		/// <returns></returns>
		IEnumerable<Form> GetLoadedForms();

		/// <summary>
		/// Gets the form matching the specified form name.
		/// </summary>
		/// <param name="formName">Name of the form.</param>
		/// <returns></returns>
		Form GetForm(string formName);

		/// <summary>
		/// Gets the tags for group as a Form object.
		/// </summary>
		/// <param name="formName">Name of the form.</param>
		/// <param name="group">The group.</param>
		/// <param name="iteration">The iteration.</param>
		/// <returns></returns>
		Form GetTagsForGroup(String formName, String group, int iteration);

		/// <summary>
		/// Gets the tags for subsection as a Form object.
		/// </summary>
		/// <param name="formName">Name of the form.</param>
		/// <param name="page">The page.</param>
		/// <param name="section">The section.</param>
		/// <param name="subsection">The subsection.</param>
		/// <returns></returns>
		Form GetTagsForSubsection(String formName, String page, String section, String subsection);

		/// <summary>
		/// Loads the children of the specified node and depth.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="depth">The depth.</param>
		/// <param name="childName">Name of the child.</param>
		void LoadChildren(Node node, DrillDepth depth, string childName);
	}
}
