/*
 * Holds the 64-pixel thumbnail size constant; the class has no other state.
 */
namespace BriroTra
{
  class ThumbnailImage
  {
    #region Class Members

    public const int THUMBNAIL_IMAGE_SIZE_PIXELS = 64;

    #endregion

    #region Class Construction and Destruction

    public ThumbnailImage()
    {
    }
    #endregion

  }
}
