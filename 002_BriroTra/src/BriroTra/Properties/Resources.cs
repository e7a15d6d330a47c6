/*
 * Gives typed access to three bitmaps embedded in the assembly. One shared ResourceManager is
 * created on first use, and each property looks up its image by name through it and casts the
 * result to Bitmap.
 */
namespace BriroTra.Properties
{
    /// <summary>
    /// Typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily on the first access and reused afterwards. The base
                // name must match the embedded resource name, or every lookup throws
                // MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BriroTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap TileIcon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TileIcon"); }
        }

        internal static global::System.Drawing.Bitmap NoTileIcon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoTileIcon"); }
        }

        internal static global::System.Drawing.Bitmap landeza
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("landeza"); }
        }
    }
}
