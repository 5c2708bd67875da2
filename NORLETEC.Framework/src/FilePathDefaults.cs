namespace NORLETEC.Framework
{
    using System;
    using System.IO;

    /// <summary>
    /// The default folders of the framework's files.
    /// </summary>
    public static class FilePathDefaults
    {
        /// <summary>
        /// The forms folder shared by every user of the machine.
        /// </summary>
        public static string CommonAppDataGenericForms
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "NORLETEC", "Forms"); }
        }
    }
}
