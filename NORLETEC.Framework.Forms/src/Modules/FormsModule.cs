/*
 * Ninject module that binds IFormFileManager to FormFileManager as one shared instance, passing
 * FormsFolder as the formsFolder constructor argument. The parameterless constructor defaults that
 * folder to FilePathDefaults.CommonAppDataGenericForms.
 */
using NORLETEC.Framework;
using Ninject.Modules;
using Ninject.Syntax;

namespace NORLETEC.Framework.Forms.Modules
{
    public class FormsModule : NinjectModule
    {
        public string FormsFolder { get; set; }

        public FormsModule()
        {
            FormsFolder = FilePathDefaults.CommonAppDataGenericForms;
        }
        
        public FormsModule(string formsFolder)
        {
            FormsFolder = formsFolder;
        }

        public override void Load()
        {
            // FormsFolder is read when Load runs, so set it before the module is loaded.
            Bind<IFormFileManager>().To<FormFileManager>()
                .InSingletonScope()
                .WithConstructorArgument("formsFolder", FormsFolder);
        }
    }
}
