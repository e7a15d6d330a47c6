/*
 * Draws annotations straight onto a caller's bitmap: a time stamp near the lower-left corner on a
 * black backing box, and a scale bar with its length label near the lower-right corner. Each
 * method makes its own Graphics from the bitmap, so the bitmap is changed in place and nothing is
 * returned.
 */
namespace LumaView
{
    using System.Drawing;

    /// <summary>
    /// This modules provides helper functions for image annotation.
    /// </summary>
    internal class ImageLabeling
    {
        /// <summary>
        /// The text sits two text-heights in from the left edge and two text-heights up from the
        /// bottom. The black box is filled first, at the same point and at the measured text size,
        /// so the yellow text drawn over it stays readable on any image.
        /// </summary>
        public static void AddTimeStamp(Bitmap bmap)
        {
            Graphics objGraphics = Graphics.FromImage(bmap);
            Font objFont = new Font("Helvetica", 16, FontStyle.Regular);
            Brush objBrush = new SolidBrush(Color.Yellow);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            // The time includes hundredths of a second, so captures in the same second still get
            // different labels.
            string strDisplay = System.DateTime.Now.ToString("yyyy-MM-dd @ HH:mm:ss.ff");
            SizeF objSize = objGraphics.MeasureString(strDisplay, objFont);
            int Xpos = (int)(objSize.Height * 2);
            int Ypos = bmap.Height - (int)(objSize.Height * 2);
            Point objPoint = new Point(Xpos, Ypos);
            Size measureStringSize = new Size((int)objSize.Width, (int)objSize.Height);
            Rectangle border = new Rectangle(objPoint, measureStringSize);
            objGraphics.FillRectangle(blackBrush, border);
            objGraphics.DrawString(strDisplay, objFont, objBrush, Xpos, Ypos);
            objBrush.Dispose();
            objGraphics.Dispose();
        }

        public static void ShowScaleBar(Bitmap bmap, float scaleBarWidthMillimeters, int magnification, Color scaleBarColor, bool displayObjectivePowerWithScaleBar)
        {
            SolidBrush scaleBarBrush = new SolidBrush(scaleBarColor);
            Graphics objGraphics = Graphics.FromImage(bmap);
            Font objFont = new Font("Helvetica", 12, FontStyle.Regular);

            // The width comes in millimetres but is labelled in micrometres, e.g. 0.5 becomes "500
            // μm".
            string scaleBarText = string.Format("{0} μm", scaleBarWidthMillimeters * 1000);
            if(displayObjectivePowerWithScaleBar)
            {
                scaleBarText += string.Format(", {0}x", magnification);
            }

            SizeF objSize = objGraphics.MeasureString(scaleBarText, objFont);

            // Worked example: magnification 10 gives 2.56 here, so a 0.1 mm bar spans 1280 / 2.56
            // * 0.1 = 50 pixels. A magnification of 0 makes this value infinite, and the bar
            // length then comes out as 0.
            float nominalImageWidthMillimeters = 25.6f / magnification;

            int ScaleBarLengthPixels = (int)(1280 / nominalImageWidthMillimeters * scaleBarWidthMillimeters);
            int ScaleBarHeightInPixels = (int)(objSize.Height / 3);
            // The bar is right-aligned, ending three text-heights from the right edge and sitting
            // three text-heights above the bottom. Its thickness is a third of the text height.
            int ScaleBarPosX = bmap.Width - ScaleBarLengthPixels - (int)(objSize.Height * 3);
            int ScaleBarPosY = bmap.Height - (int)(objSize.Height * 3);
            objGraphics.FillRectangle(scaleBarBrush, new Rectangle(ScaleBarPosX, ScaleBarPosY, ScaleBarLengthPixels, ScaleBarHeightInPixels));

            // The label is centred over the bar and raised one and a half text-heights above it.
            int centerOffset = ScaleBarPosX + ScaleBarLengthPixels / 2 - (int)objSize.Width / 2;
            int topOffset = ScaleBarPosY - (int)objSize.Height * 3 / 2;
            Point objPoint = new Point(centerOffset, topOffset);

            objGraphics.DrawString(scaleBarText, objFont, scaleBarBrush, objPoint.X, objPoint.Y);
            scaleBarBrush.Dispose();
            objGraphics.Dispose();
        }
    }
}
