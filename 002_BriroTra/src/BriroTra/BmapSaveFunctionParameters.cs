/*
 * Carries the options BmapSave reads to encode, tag, flip and store one image.
 */
using System.Drawing;

namespace BriroTra
{
    public class BmapSaveFunctionParameters
    {
        public bool playSound;
        public bool showSaveDialogBox;
        public Image image;
        public string strExifDescription;
        /// <summary>
        /// Must be Bitmap, Png, Tiff, Wmf or Jpeg, or GetImageTypeParameters throws
        /// ArgumentException.
        /// </summary>
        public string strFormat;
        /// <summary>
        /// When true, BmapSave mirrors the caller's image in place before saving.
        /// </summary>
        public bool flipAboutYAxis;
    }
}
