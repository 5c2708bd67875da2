namespace NORLETEC.Framework.Forms.Sky
{
    using Designer;

    public static class BannerTypeExtensions
    {
        /// <summary>
        /// Horizontal banner types are positive, vertical ones negative.
        /// </summary>
        public static bool IsHorizontal( this BannerType type )
        {
            return type > 0;
        }
    }
}
