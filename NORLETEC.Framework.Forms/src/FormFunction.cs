namespace NORLETEC.Framework.Forms
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One command of a print script with its parameters, in the order FunctionTable gives.
    /// </summary>
    [ComVisible( false )]
    public class FormFunction : IFormFunction
    {
        public FormFunction( FormFunctionId type, params IFunctionParam[] parameters )
        {
            Type = type;
            Params = parameters;
        }

        public FormFunctionId Type { get; set; }

        public IFunctionParam[] Params { get; private set; }

        public int ParamCount
        {
            get { return Params.Length; }
        }

        public ParameterId GetParamType( int parameterIndex )
        {
            return Params[parameterIndex].Type;
        }

        /// <summary>
        /// The commands that put something on the page: lines, shades, boxes, text, banners and
        /// bitmaps. Moves, fonts and settings are not visible.
        /// </summary>
        public bool IsVisibleObject()
        {
            switch ( Type )
            {
                case FormFunctionId.DrawHLine:
                case FormFunctionId.DrawVLine:
                case FormFunctionId.DrawShade:
                case FormFunctionId.DrawLineBox:
                case FormFunctionId.DrawBox:
                case FormFunctionId.DrawText:
                case FormFunctionId.DrawBanner:
                case FormFunctionId.DrawBannerEx:
                case FormFunctionId.DrawBanner2:
                case FormFunctionId.InsertBMP:
                case FormFunctionId.InsertBMPByFile:
                    return true;
                default:
                    return false;
            }
        }
    }
}
