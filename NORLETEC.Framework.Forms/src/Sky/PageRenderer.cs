/*
 * Renders a page onto an abstract canvas in a fixed order. Render first gives the canvas to every
 * strategy and calls Begin at origin 0,0. It then walks the layout commands and draws the fields,
 * and it always ends with End. Each layout command is dispatched by its type to one strategy
 * object. The strategy reads the command's parameters by position and calls the matching canvas
 * method. The page and the strategies' Canvas property are instance state that each Render call
 * overwrites, so they always reflect the latest call.
 */
using System;
using System.Collections.Generic;
using NORLETEC.Framework.Forms.Collections; 


namespace NORLETEC.Framework.Forms.Sky
{
    public class PageRenderer : IPageRenderer
    {
        /// <summary>
        /// The canvas must be given to the strategies before any Handle call, because a strategy
        /// holds no canvas of its own. Layout commands run before the fields are drawn. The finally
        /// block makes End run even when Begin, a handler cast or a canvas call throws.
        /// </summary>
        public void Render(IPage page, IAbstractCanvas canvas)
        {
            try
            {
                _page = page;
                foreach (var item in _strategies.Values)    // inject canvas reference into concrete strategies
                {
                    item.Canvas = canvas;                    
                }
                canvas.Begin(page, 0, 0);
                RenderLayout(); 
                RenderFields(canvas); 
            }
            finally
            {
                canvas.End();
            }
        }
        #region Renderer Algorithm 
        /// <summary>
        /// Fields go straight to the canvas in collection order and bypass the strategy table.
        /// </summary>
        private void RenderFields(IAbstractCanvas canvas)
        {
            foreach (var field in _page.Fields)
            {
                canvas.DrawField(field); 
            }
        }

        /// <summary>
        /// The order is: the page's own commands, then each section followed by its subsections in
        /// turn. Example: a page with section A (subsections A1 and A2) and section B runs page, A,
        /// A1, A2, B.
        /// </summary>
        private void RenderLayout()
        {
            Render(_page.FormFunctions);            
            foreach (var section in _page.Sections)
            {
                Render(section.FormFunctions);
                foreach (var subSection in section.SubSections)
                {
                    Render(subSection.FormFunctions);
                }
            }          
        }
        /// <summary>
        /// Null entries in the array are skipped, but the array itself is read without a null
        /// check.
        /// </summary>
        void Render(FormFunctionCollection[] collections)
        {
            foreach (var collection in collections)
                if (collection != null)
                    Render(collection);
        }
        void Render(FormFunctionCollection collection)
        {
            foreach (var fx in collection)
            {
                Render(fx);
            }
        }
        /// <summary>
        /// A command whose type has no entry in the table is silently ignored.
        /// </summary>
        void Render(IFormFunction fx)
        {
            if (_strategies.ContainsKey(fx.Type))
            {
                _strategies[fx.Type].Handle(fx); 
            }
        }
        #endregion 
        /// <summary>
        /// There is one handler per command type. A new FormFunctionId does nothing until it is
        /// added here. None and ClearField both map to a handler that does nothing.
        /// </summary>
        IDictionary<FormFunctionId, FxStrategy> _strategies = new Dictionary<FormFunctionId, FxStrategy>()
        {
            { FormFunctionId.None,               new NoneFx() },
            { FormFunctionId.ClearField,             new NoneFx() },
            { FormFunctionId.SetVMI,             new SetVMIFx() },       
            { FormFunctionId.SetHMI,             new SetHMIFx() },
            { FormFunctionId.Jump,               new JumpFx() },
            { FormFunctionId.JumpH,              new JumpHFx() },
            { FormFunctionId.JumpV,              new JumpVFx() },
            { FormFunctionId.SetLMargin,         new SetLMarginFx() },
            { FormFunctionId.SetHRel,            new SetHRelFx() },
            { FormFunctionId.SetVRel,            new SetVRelFx() },
            { FormFunctionId.SetFont,            new SetFontFx() },
            { FormFunctionId.SetFont2,           new SetFont2Fx() },
            { FormFunctionId.SetFontEx,          new SetFontExFx() },
            { FormFunctionId.DrawBanner,        new DrawBannerFx() },
            { FormFunctionId.DrawBanner2,       new DrawBanner2Fx() },
            { FormFunctionId.DrawBannerEx,     new DrawBannerExFx() },
            { FormFunctionId.DrawText,          new DrawTextFx() },
            { FormFunctionId.SetCR,              new SetCRFx() },
            { FormFunctionId.SetLF,              new SetLFFx() },
            { FormFunctionId.SetCRLF,            new SetCRLFFx() },
            { FormFunctionId.DrawHLine,         new DrawHLineFx() },
            { FormFunctionId.DrawVLine,         new DrawVLineFx() },
            { FormFunctionId.CharSpacing,   new CharSpacingFx() },
            { FormFunctionId.AbsCharSpacing,   new AbsCharSpacingFx() },
            { FormFunctionId.DrawBox,           new DrawBoxFx() },
            { FormFunctionId.DrawShade,         new DrawShadeFx() },
            { FormFunctionId.DrawLineBox,      new DrawLineBoxFx() },
            { FormFunctionId.SetAbs,             new SetAbsFx() },
            { FormFunctionId.InsertBMP,        new DrawBitmap() },
        };
        #region Strategy Implementations 
        /// <summary>
        /// Canvas is set by PageRenderer.Render before any Handle call. Handle reads Params by
        /// position and unboxes each value to an exact type. A value boxed as a different type,
        /// such as a short where int is expected, throws InvalidCastException.
        /// </summary>
        public abstract class FxStrategy
        {
            public abstract void Handle(IFormFunction fx);
            public IAbstractCanvas Canvas {get;set;} 
        }
        public class NoneFx : FxStrategy
        {
            public override void Handle(IFormFunction fx) { } 
        }
        public class SetVMIFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Reads a single int from the first parameter.
                Canvas.SetVMI((int)fx.Params[0].Value); 
            }
        }
        public class SetHMIFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetHMI((int)fx.Params[0].Value);                 
            }
        }
        public class JumpFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Needs two int parameters, in slots 0 and 1.
                Canvas.Jump((int)fx.Params[0].Value, (int)fx.Params[1].Value); 
            }
        }
        public class JumpHFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.JumpH((int)fx.Params[0].Value); 
            }
        }
        public class JumpVFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Reads the second parameter slot, so Params must hold at least two entries.
                Canvas.JumpV((int)fx.Params[1].Value); 
            }
        }
        public class SetLMarginFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetLMargin((int)fx.Params[0].Value); 
            }
        }
        public class SetHRelFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // A boxed int must first be unboxed as int and then narrowed to short. Unboxing it
                // straight to short would throw. In the default unchecked context, narrowing drops
                // the high bits: 40000 becomes -25536.
                Canvas.SetHRel((short)((int)fx.Params[0].Value)); 
            }
        }
        public class SetVRelFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetVRel((short)((int)fx.Params[0].Value));                 
            }
        }
        public class SetFontFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // The parameters are a font type and an orientation, in that order.
                Canvas.SetFont((Designer.FontType)fx.Params[0].Value, (Designer.OrientationType)fx.Params[1].Value); 
            }
        }
        public class SetFont2Fx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // The parameter order is name, size, warp, style, orientation.
                Canvas.SetFont2((string)fx.Params[0].Value, (int)fx.Params[1].Value,
                    (Designer.FontWarp)fx.Params[2].Value, (Designer.FontStyle)fx.Params[3].Value,
                    (Designer.OrientationType)fx.Params[4].Value); 
            }
        }
        public class SetFontExFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetFontEx((InteropServices.LOGFONT)fx.Params[0].Value); 
            }
        }
        public class DrawBannerFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Takes seven positional parameters: banner type, three ints, text, justification
                // and inversion.
                Canvas.DrawBanner((Designer.BannerType)fx.Params[0].Value, (int)fx.Params[1].Value, (int)fx.Params[2].Value,
                    (int)fx.Params[3].Value, (string)fx.Params[4].Value, (Designer.JustifyType)fx.Params[5].Value,
                    (Designer.InversionType)fx.Params[6].Value);
            }
        }
        public class DrawBanner2Fx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Takes one int fewer than DrawBanner, so the text sits in slot 3 and not slot 4.
                Canvas.DrawBanner2((Designer.BannerType)fx.Params[0].Value, (int)fx.Params[1].Value, (int)fx.Params[2].Value,
                    (string)fx.Params[3].Value, (Designer.JustifyType)fx.Params[4].Value, (Designer.InversionType)fx.Params[5].Value);
            }
        }
        public class DrawBannerExFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // A LOGFONT in slot 1 takes the place of DrawBanner's first int.
                Canvas.DrawBannerEx((Designer.BannerType)fx.Params[0].Value,
                    (InteropServices.LOGFONT)fx.Params[1].Value, (int)fx.Params[2].Value, (int)fx.Params[3].Value,
                    (string)fx.Params[4].Value, (Designer.JustifyType)fx.Params[5].Value, (Designer.InversionType)fx.Params[6].Value);
            }
        }
        public class DrawTextFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.DrawText((string)fx.Params[0].Value); 
            }
        }
        public class SetCRFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Reads no parameters, so the command may carry an empty Params list.
                Canvas.SetCR(); 
            }
        }
        public class SetLFFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetLF(); 
            }
        }
        public class SetCRLFFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetCRLF(); 
            }
        }
        public class DrawHLineFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Takes two ints followed by a line type.
                Canvas.DrawHLine((int)fx.Params[0].Value, (int)fx.Params[1].Value, (Designer.LineType)fx.Params[2].Value); 
            }
        }
        public class DrawVLineFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.DrawVLine((int)fx.Params[0].Value, (int)fx.Params[1].Value, (Designer.LineType)fx.Params[2].Value); 
            }
        }
        public class CharSpacingFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.SetCharSpacing((int)fx.Params[0].Value); 
            }
        }
        public class AbsCharSpacingFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.AbsCharSpacing((int)fx.Params[0].Value); 
            }
        }
        public class DrawBoxFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.DrawBox((Designer.BoxType)fx.Params[0].Value); 
            }
        }
        public class DrawShadeFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Takes three int parameters, in slots 0 to 2.
                Canvas.DrawShade((int)fx.Params[0].Value, (int)fx.Params[1].Value, (int)fx.Params[2].Value); 
            }
        }
        public class DrawLineBoxFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                Canvas.DrawLineBox((int)fx.Params[0].Value, (int)fx.Params[1].Value, (int)fx.Params[2].Value); 
            }
        }
        public class SetAbsFx : FxStrategy
        {
            public override void Handle(IFormFunction fx)
            {
                // Both coordinates are narrowed to short in the same way as SetHRel.
                Canvas.SetAbs((short)((int)fx.Params[0].Value), (short)((int)fx.Params[1].Value)); 
            }
        }
        public class DrawBitmap : FxStrategy
        {
            /// <summary>
            /// InsertBMP commands reach this handler and make no canvas call.
            /// </summary>
            public override void Handle(IFormFunction fx)
            {
                 
            }
        }
        
        #endregion 
        #region Internals
        /// <summary>
        /// Set at the start of Render, read by RenderLayout and RenderFields, and kept after Render
        /// returns.
        /// </summary>
        IPage _page;
        #endregion Internals

    }
}
