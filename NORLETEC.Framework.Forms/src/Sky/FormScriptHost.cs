/*
 * Compiles C# script source once per form id and caches the compiler results in a dictionary whose
 * keys ignore case. The display, location and size calls look a form up in that cache and pass the
 * query on to the entry's FormEvents object. They return the caller's default when the form was
 * never added or its entry has no FormEvents object. AddScript must run for a form before any of
 * its calls can reach script code.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace NORLETEC.Framework.Forms.Sky
{
    public class FormScriptHost : IFormScriptHost
    {

        #region IFormScriptHost Members

        /// <summary>
        /// The first call for an id compiles and stores the results, even when they hold errors.
        /// Any later call with the same id, in any letter case, returns those stored results
        /// without compiling, even if the new source differs.
        /// </summary>
        public CompilerResults AddScript(string formId, string scriptSource)
        {
            if (_formEvents.ContainsKey(formId))
            {
                return _formEvents[formId].Results;
            }
            FormEventsInfo info = new FormEventsInfo() { Results = this.CompileScript(scriptSource) };
            _formEvents.Add(formId, info); 
            return info.Results;
        }
        /// <summary>
        /// Uses true as the default, so an unknown form counts as displayed.
        /// </summary>
        public bool CallOnDisplay(IScriptDataSource dataSource, string formId, int methodId)
        {
            return CallOnDisplay(dataSource, formId, methodId, true);        
        }

        /// <summary>
        /// The default is returned both when the form is unknown and when its FormEvents is null.
        /// Otherwise it is handed on to OnDisplay.
        /// </summary>
        public bool CallOnDisplay(IScriptDataSource dataSource, string formId, int methodId, bool defaultValue)
        {
            if (!_formEvents.ContainsKey(formId) || _formEvents[formId].FormEvents == null)
            {
                return defaultValue; 
            }
            return _formEvents[formId].FormEvents.OnDisplay(dataSource, methodId, defaultValue);
        }

        /// <summary>
        /// Follows the same lookup-or-default rule as CallOnDisplay.
        /// </summary>
        public Point CallOnLocation(IScriptDataSource dataSource, string formId, int methodId, Point defaultValue)
        {
            if (!_formEvents.ContainsKey(formId) || _formEvents[formId].FormEvents == null)
            {
                return defaultValue;
            }
            return _formEvents[formId].FormEvents.OnLocation(dataSource, methodId, defaultValue);            
        }


        public Size CallOnSize(IScriptDataSource dataSource, string formId, int methodId, Size defaultValue)
        {
            if (!_formEvents.ContainsKey(formId) || _formEvents[formId].FormEvents == null)
            {
                return defaultValue;
            }
            return _formEvents[formId].FormEvents.OnSize(dataSource, methodId, defaultValue);            
        }

        #endregion



        /// <summary>
        /// Gets the C# provider from the ".cs" extension and builds an in-memory library with no
        /// debug information. The two framework DLLs are expected in the same folder as this
        /// assembly.
        /// </summary>
        private CompilerResults CompileScript(string scriptSource)
        {
            string sLanguageString = System.CodeDom.Compiler.CodeDomProvider.GetLanguageFromExtension(".cs");
            System.CodeDom.Compiler.CodeDomProvider oDomProvider = System.CodeDom.Compiler.CodeDomProvider.CreateProvider(sLanguageString);
            System.CodeDom.Compiler.CompilerParameters oCompilerParams = new System.CodeDom.Compiler.CompilerParameters();

            oCompilerParams.GenerateExecutable = false;
            oCompilerParams.GenerateInMemory = true;  //if you want to persist the assembly you need to set false and provide an assembly name.....
            oCompilerParams.IncludeDebugInformation = false;

            Assembly entryAssembly = Assembly.GetExecutingAssembly();
            // Full paths are passed so the compiler finds this assembly and the framework beside it
            // regardless of the working directory.
            string entryLocation = entryAssembly.Location;
            string entryFolder = Path.GetDirectoryName(entryLocation);
            oCompilerParams.ReferencedAssemblies.Add(entryLocation); 
            oCompilerParams.ReferencedAssemblies.Add("System.dll");
            oCompilerParams.ReferencedAssemblies.Add("System.Drawing.dll");
            oCompilerParams.ReferencedAssemblies.Add(Path.Combine(entryFolder, "NORLETEC.Framework40.dll"));
            oCompilerParams.ReferencedAssemblies.Add(Path.Combine(entryFolder, "NORLETEC.Framework40.Forms.dll"));

            // Code is your actual code in string:
            return oDomProvider.CompileAssemblyFromSource(oCompilerParams, scriptSource);
        }
        /// <summary>
        /// Uses current-culture, case-insensitive keys, so "Form1" and "FORM1" share one cache
        /// entry.
        /// </summary>
        IDictionary<string, FormEventsInfo> _formEvents = new Dictionary<string, FormEventsInfo>(StringComparer.CurrentCultureIgnoreCase) ;  
    }
}
