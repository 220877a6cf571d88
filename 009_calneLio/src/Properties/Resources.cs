namespace calneLio.Properties
{
    /// <summary>The library's resources, embedded in the assembly.</summary>
    internal static class Resources
    {
        /// <summary>The logo a signature may carry (a blank placeholder image).</summary>
        internal static System.Drawing.Bitmap SRC_bravinex_logo
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("calneLio.Properties.SRC_bravinex_logo.png"))
                using (var image = new System.Drawing.Bitmap(stream))
                {
                    // A copy, since a bitmap read from a stream needs that stream for its whole life.
                    return new System.Drawing.Bitmap(image);
                }
            }
        }
    }
}
