/*
 * Provides one lazily built, shared pair of image lists filled from bitmaps embedded in this
 * assembly. One list holds 15 images at 32x32 and the other holds 15 at 16x16. In both lists the
 * position of each image is its index. The indexer turns a StockFormIcon value into its integer
 * value and reads that index from the 32x32 list. The enum's values therefore have to line up with
 * the order in which Init adds the images.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace NORLETEC.Framework.Forms
{
    /// <summary>
    /// Keeps this type hidden from COM clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StockFormIconImageList
    {
        /// <summary>
        /// The constructor is private, so the only way to get an instance is through Instance,
        /// which loads every bitmap once.
        /// </summary>
        private StockFormIconImageList()
        {
            Init();
        }

        /// <summary>
        /// Each name is a full manifest resource name. A wrong name makes GetManifestResourceStream
        /// return null and the Bitmap constructor throw, which aborts loading. The true argument
        /// asks Bitmap to apply color correction.
        /// </summary>
        private void Init()
        {
            var assembly = Assembly.GetExecutingAssembly();
            this.ImageList = new ImageList();
            // Size and depth are set before any image is added, so every stored image takes these
            // settings.
            ImageList.ImageSize = new Size(32, 32);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_generic.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_invoice.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_letter.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_flood.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_image.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_license.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_generic2.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_mappage.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_order.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_photo.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_plat.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_sketch.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_title.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_unavailable.bmp"), true));
            ImageList.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_attachment.bmp"), true));

            // The 16x16 list follows the same index order as the 32x32 list. Its last entry reuses
            // the 32x32 attachment bitmap, which the list scales down to 16x16.
            this.ImageList16x16 = new ImageList();
            ImageList16x16.ImageSize = new Size(16, 16);
            ImageList16x16.ColorDepth = ColorDepth.Depth32Bit;            
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.00_form_generic-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.01_form_Invoice-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.02_form_Letter-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.03_form_flood-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.04_form_Image-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.05_form_License-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.06_form_generic-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.07_form_Map-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.08_form_Order-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.09_form_Photo-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.10_form_Plat-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.11_form_Sketch-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.12_form_Title-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.13_form_no_smoking-16.bmp"), true));
            ImageList16x16.Images.Add(new Bitmap(assembly.GetManifestResourceStream("NORLETEC.Framework.Forms.Resources.form_glyph_attachment.bmp"), true));
        }

        #region Singleton related members

        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        static StockFormIconImageList _Instance;

        /// <summary>
        /// The first read builds the instance and loads all 30 bitmaps. Every later read returns
        /// that same object.
        /// </summary>
        public static StockFormIconImageList Instance
        {
            get
            {
                if (_Instance == null) {_Instance = new StockFormIconImageList();}
                return _Instance;
            }
        }

        /// <summary>
        /// Only Init assigns these lists, through the private setters.
        /// </summary>
        public ImageList ImageList { get; private set; }
        public ImageList ImageList16x16 { get; private set; }

        /// <summary>
        /// Example: an icon whose value is 2 returns the third image added, the one from
        /// form_glyph_letter.bmp. A value outside 0 to 14 makes the image collection throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Image this[StockFormIcon icon]
        {
            get
            {
                return ImageList.Images[(int)icon];
            }
        }
        
        #endregion
    }
}
