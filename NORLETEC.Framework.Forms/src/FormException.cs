namespace NORLETEC.Framework.Forms
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Thrown when a form, or an index into its pages and sections, is not valid.
    /// </summary>
    [ComVisible( false )]
    [Serializable]
    public class FormException : NORLETECFrameworkException
    {
        public FormException( string message )
            : base( message )
        {
        }
    }
}
