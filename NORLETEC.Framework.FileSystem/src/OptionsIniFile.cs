using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Summary description for OptionsIniFile.
    /// </summary>
    public class OptionsIniFile : IniFile, IOptionsIniFile
    {
        #region CONSTRUCTORS

        public OptionsIniFile( ICompoundFile rapidFile )
            : base( rapidFile, IniFileName )
        {
            // Global is built after the base constructor has parsed the file, so it can read
            // values from it.
            Global = new GlobalOptions( this );
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public GlobalOptions Global { get; private set; }

        #endregion PROPERTIES

        #region CONSTANTS

        /// <summary>
        /// Constant String which represents the Filename value in our INI file.
        /// </summary>
        public const string IniFileName = @"\CONFIGURATION\OPTIONS.INI";

        #endregion CONSTANTS
    }
}
