using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// A PictureBox painted without double buffering. Under Mono the PictureBox is double-buffered,
    /// and libgdiplus leaves a double-buffered control blank when a 24-bit bitmap is drawn into it
    /// at its own size: the image viewer at 100 % and the live image at actual size use this box.
    /// </summary>
    public class UnbufferedPictureBox : PictureBox
    {
        public UnbufferedPictureBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
        }
    }
}
