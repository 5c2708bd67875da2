/*
 * Ninject module that binds IReportFileFactory to ReportFileFactory in singleton scope, so a
 * kernel hands out one shared factory.
 */
using Ninject;
using Ninject.Modules;

namespace NORLETEC.Framework.FileSystem.Modules
{
    public class FileSystemModule
        : NinjectModule
    {
        public override void Load()
        {
            Bind<IReportFileFactory>().To<ReportFileFactory>().InSingletonScope();
        }
    }
}
