namespace FennoTra.Properties
{
    /// <summary>
    /// The program's images (blank placeholders: the original art is not in the sources).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("FennoTra.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap close => (global::System.Drawing.Bitmap)ResourceManager.GetObject("close");
        internal static global::System.Drawing.Bitmap DELETE => (global::System.Drawing.Bitmap)ResourceManager.GetObject("DELETE");
        internal static global::System.Drawing.Bitmap lupa => (global::System.Drawing.Bitmap)ResourceManager.GetObject("lupa");
        internal static global::System.Drawing.Bitmap NEW => (global::System.Drawing.Bitmap)ResourceManager.GetObject("NEW");
        internal static global::System.Drawing.Bitmap SAVE => (global::System.Drawing.Bitmap)ResourceManager.GetObject("SAVE");
        internal static global::System.Drawing.Bitmap UNDO => (global::System.Drawing.Bitmap)ResourceManager.GetObject("UNDO");
    }
}
