/*
 * Stores method-call settings as a six-level map from interface, assembly, class, method and
 * parameter name down to replicated section index, with a string value at the leaf, and checks
 * them by reflection. The Add methods create any missing level on the way down, so a caller can
 * add at any depth without setup, and repeated adds overwrite only the leaf value. IsValid walks
 * the map depth first: it loads each assembly, instantiates each class, finds each method and
 * compares its parameters with the stored names. It stops at the first problem and leaves its text
 * in LastErrorText. Capture groups are kept beside the map as a separate name-to-value collection
 * that merges new entries in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;

namespace NORLETEC.UAD.DataModels
{
    /// <summary>
    /// Each key level is one step of the path interface, assembly, class, method, parameter name;
    /// the innermost dictionary maps a replicated section index to the parameter's value as text,
    /// e.g. this["I"]["Asm"]["Cls"]["Run"]["flag"][0] = "true".
    /// </summary>
    public class ExtensionParametersCollection : Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<int, string>>>>>>
    {
        /// <summary>
        /// Static, so every instance shares this cache of loaded assemblies; the dictionary is
        /// created on first use through ReferencedAssemblies.
        /// </summary>
        private static Dictionary<string, Assembly> _referencedAssemblies;
        private CaptureGroupCollection _captureGroups;
        private string _lastErrorText;

        private static Dictionary<string, Assembly> ReferencedAssemblies
        {
            get
            {
                if (_referencedAssemblies == null)
                {
                    _referencedAssemblies = new Dictionary<string, Assembly>();
                }
                return _referencedAssemblies;
            }
        }

        /// <summary>
        /// Creates a new collection whenever it is read while the field is null, so the getter
        /// never returns null, even after null has been assigned.
        /// </summary>
        public CaptureGroupCollection CaptureGroups
        {
            get
            {
                if (_captureGroups == null)
                {
                    _captureGroups = new CaptureGroupCollection();
                }
                return _captureGroups;
            }
            set
            {
                _captureGroups = value;
            }
        }
        /// <summary>
        /// Ensures the interface, assembly and class levels exist, then adds an empty parameter map
        /// for the method; calling it again for an existing method leaves that method's parameters
        /// intact.
        /// </summary>
        public void AddMethod(string interfaceName, string assemblyName, string className, string methodName)
        {
            AddInterface(interfaceName);
            AddAssembly(interfaceName, assemblyName);
            AddClass(interfaceName, assemblyName, className);
            if(!this[interfaceName][assemblyName][className].ContainsKey(methodName))
            {
                this[interfaceName][assemblyName][className].Add(methodName, new Dictionary<string, Dictionary<int, string>>());
            }
        }

        public void AddMethod(string interfaceName, string assemblyName, string className, string methodName, IDictionary<int, Dictionary<string, string>> methodParameters)
        {
            AddMethod(interfaceName, assemblyName, className, methodName);
            AddMethodParameters(interfaceName, assemblyName, className, methodName, methodParameters);
        }

        /// <summary>
        /// methodParameters is keyed by replicated section index and then by parameter name, and is
        /// pivoted here into parameter name then index: {0:{"flag":"true"},1:{"flag":"false"}}
        /// stores flag at indexes 0 and 1. A later value for the same name and index replaces the
        /// earlier one.
        /// </summary>
        public void AddMethodParameters(string interfaceName, string assemblyName, string className, string methodName, IDictionary<int, Dictionary<string, string>> methodParameters)
        {
            AddInterface(interfaceName);
            AddAssembly(interfaceName,assemblyName);
            AddClass(interfaceName, assemblyName, className);
            AddMethod(interfaceName, assemblyName, className, methodName);
            // A null methodParameters throws here, after the empty levels above have already been
            // created.
            foreach (int replicatedSectionIndex in methodParameters.Keys)
            {
                foreach (string parameterName in methodParameters[replicatedSectionIndex].Keys)
                {
                    AddMethodParameter(interfaceName, assemblyName, className, methodName, parameterName, methodParameters[replicatedSectionIndex][parameterName], replicatedSectionIndex);
                }
            }
        }

        public void AddCaptureGroups(CaptureGroupCollection captureGroups)
        {
            AddCaptureGroups((IDictionary<string, string>)captureGroups);
        }

        /// <summary>
        /// Merges by name into CaptureGroups: names already present take the new value, new names
        /// are added, and names missing from the input are kept, so {a:1} merged with {a:2,b:3}
        /// gives {a:2,b:3}.
        /// </summary>
        public void AddCaptureGroups(IDictionary<string, string> captureGroups)
        {
            // Works on the instance the getter returns, so each entry lands in CaptureGroups as it
            // is written.
            IDictionary<string, string> workingCaptureGroups = CaptureGroups;
            foreach (string groupName in captureGroups.Keys)
            {
                if (!workingCaptureGroups.ContainsKey(groupName))
                {
                    workingCaptureGroups.Add(groupName, null);
                }
                workingCaptureGroups[groupName] = captureGroups[groupName];
            }
            CaptureGroups = (CaptureGroupCollection)workingCaptureGroups;
        }

        /// <summary>
        /// Sets one leaf value, creating the parameter's index map if needed; adding the key with
        /// null first and then assigning lets the add case and the overwrite case share one path.
        /// </summary>
        private void AddMethodParameter(string interfaceName, string assemblyName, string className, string methodName, string parameterName, string parameterValue, int replicatedSectionIndex)
        {
            AddInterface(interfaceName);
            AddAssembly(interfaceName, assemblyName);
            AddClass(interfaceName, assemblyName, className);
            AddMethod(interfaceName, assemblyName, className, methodName);
            if (!this[interfaceName][assemblyName][className][methodName].ContainsKey(parameterName))
            {
                this[interfaceName][assemblyName][className][methodName].Add(parameterName, new Dictionary<int, string>());
            }
            if (!this[interfaceName][assemblyName][className][methodName][parameterName].ContainsKey(replicatedSectionIndex))
            {
                this[interfaceName][assemblyName][className][methodName][parameterName].Add(replicatedSectionIndex, null);
            }
            this[interfaceName][assemblyName][className][methodName][parameterName][replicatedSectionIndex] = parameterValue;
        }

        private void AddClass(string interfaceName, string assemblyName, string className)
        {
            AddInterface(interfaceName);
            AddAssembly(interfaceName, assemblyName);
            if (!this[interfaceName][assemblyName].ContainsKey(className))
            {
                this[interfaceName][assemblyName].Add(className, new Dictionary<string, Dictionary<string, Dictionary<int, string>>>());
            }
        }

        private void AddAssembly(string interfaceName, string assemblyName)
        {
            AddInterface(interfaceName);
            if (!this[interfaceName].ContainsKey(assemblyName))
            {
                this[interfaceName].Add(assemblyName, new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<int, string>>>>());
            }
        }

        /// <summary>
        /// Each Add level first calls the levels above it, so any single call builds the full path
        /// down to itself and leaves existing keys untouched.
        /// </summary>
        private void AddInterface(string interfaceName)
        {
            if (!ContainsKey(interfaceName))
            {
                Add(interfaceName, new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<int, string>>>>>());
            }
        }

        public string LastErrorText
        {
            get { return _lastErrorText; }
            set { _lastErrorText = value; }
        }

        /// <summary>
        /// Clears the previous error text, then validates depth first and returns false at the
        /// first failure, which sets LastErrorText; an empty collection counts as valid.
        /// </summary>
        public bool IsValid()
        {
            LastErrorText = String.Empty;
            return ValidateInterfaces();
        }

        private bool ValidateInterfaces()
        {
            foreach (string interfaceName in Keys)
            {
                if (!ValidateAssemblies(interfaceName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Interface names serve only as grouping keys; checking begins by loading each assembly
        /// listed under them.
        /// </summary>
        private bool ValidateAssemblies(string interfaceName)
        {
            foreach (string assemblyName in this[interfaceName].Keys)
            {
                Assembly assembly = LoadAssembly(assemblyName);
                if(assembly == null)
                {
                    LastErrorText = String.Format("Unable to load specified assembly: {0}", assemblyName);
                    return false;
                }
                if (!ValidateClasses(interfaceName, assemblyName))
                {
                    return false;
                }
            }
            return true;
        }

        private static Assembly LoadAssembly(string assemblyName)
        {
            if(!ReferencedAssemblies.ContainsKey(assemblyName))
            {
                // The result is cached by name in the shared static map; if Assembly.Load throws
                // for a name it cannot resolve, nothing is cached and the exception leaves IsValid
                // instead of becoming a false result.
                ReferencedAssemblies.Add(assemblyName, Assembly.Load(assemblyName));
            }
            return ReferencedAssemblies[assemblyName];
        }

        private bool ValidateClasses(string interfaceName, string assemblyName)
        {
            foreach (string className in this[interfaceName][assemblyName].Keys)
            {
                // Activator.CreateInstance(assemblyName, className) builds a real instance through
                // the public parameterless constructor, so each class needs a full type name and
                // such a constructor; a missing type or constructor throws instead of returning
                // null.
                ObjectHandle currentClass = Activator.CreateInstance(assemblyName, className);
                if (currentClass == null)
                {
                    LastErrorText = String.Format("Invalid class specified: {0}", className);
                    return false;
                }
                if (!ValidateMethods(interfaceName, assemblyName, className))
                {
                    return false;
                }
            }
            return true;
        }
        
        private bool ValidateMethods(string interfaceName, string assemblyName, string className)
        {
            // A second instance is created and unwrapped to reach its runtime type, so each class
            // constructor runs twice per validation.
            object currentClassInstance = Activator.CreateInstance(assemblyName, className).Unwrap();
            foreach (string methodName in this[interfaceName][assemblyName][className].Keys)
            {
                // GetMethod(string) sees public methods only and throws AmbiguousMatchException
                // for an overloaded name, so each configured method needs one unique public name.
                MethodInfo currentMethodInfo = currentClassInstance.GetType().GetMethod(methodName);
                if (currentMethodInfo == null)
                {
                    LastErrorText = String.Format("Invalid method specified: {0}", methodName);
                    return false;
                }
                if (!ValidateMethodParameters(interfaceName, assemblyName, className, methodName, currentMethodInfo))
                {
                    return false;
                }
            }
            return true;
        }

        private bool ValidateMethodParameters(string interfaceName, string assemblyName, string className, string methodName, MethodInfo currentMethodInfo)
        {
            ParameterInfo[] methodParameters = currentMethodInfo.GetParameters();
            // Counts stored parameter names, not section entries: for a method (string path, bool
            // flag) with only path configured, the check reports 2 expected and 1 supplied.
            if (methodParameters.Length != this[interfaceName][assemblyName][className][methodName].Count)
            {
                LastErrorText = String.Format("Invalid number of arguments specified: {0}: {1} arguments expected, {2} arguments supplied", methodName, methodParameters.Length, this[interfaceName][assemblyName][className][methodName].Count);
                return false;
            }
            return WalkAndValidateMethodParameters(methodParameters, interfaceName, assemblyName, className, methodName);
        }

        /// <summary>
        /// The counts are already equal here, so requiring each real parameter name to be present
        /// means the stored names must match the method's names exactly, compared case-sensitively.
        /// </summary>
        private bool WalkAndValidateMethodParameters(IEnumerable<ParameterInfo> methodParameters, string interfaceName, string assemblyName, string className, string methodName)
        {
            foreach (ParameterInfo methodParameter in methodParameters)
            {
                if (this[interfaceName][assemblyName][className][methodName].ContainsKey(methodParameter.Name))
                {
                    foreach (int replicatedSectionIndex in this[interfaceName][assemblyName][className][methodName][methodParameter.Name].Keys)
                    {
                        // Only bool parameters have their values checked, once per section index;
                        // Boolean.TryParse accepts "true" or "false" in any case, so "True" passes
                        // while "1", "yes" or null fail.
                        if (methodParameter.ParameterType == typeof(Boolean))
                        {
                            Boolean value;
                            if (!Boolean.TryParse(this[interfaceName][assemblyName][className][methodName][methodParameter.Name][replicatedSectionIndex], out value))
                            {
                                LastErrorText = String.Format("Invalid argument specified: {0}: {1} must be a boolean value", methodName, methodParameter.Name);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    LastErrorText = String.Format("Invalid arguments specified: {0}: {1} has not been supplied", methodName, methodParameter.Name);
                    return false;
                }
            }
            return true;
        }
    }
}
