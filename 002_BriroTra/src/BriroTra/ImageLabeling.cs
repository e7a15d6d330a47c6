using System;
using System.Drawing;

namespace BriroTra
{
    /// <summary>
    /// Static helpers that draw straight onto the bitmap they are given, so the caller's image is
    /// changed in place. Each call opens and disposes its own Graphics.
    /// </summary>
    class ImageLabeling
    {
        //a funtion to add a time stamp at the image bottom.
        //it is for HD image.  
        public static void AddTimeStamp(Bitmap bmap)
        {
            Graphics gr = Graphics.FromImage(bmap);
            Font fm = new Font("Helvetica", 16, FontStyle.Regular);
            Brush color = new SolidBrush(Color.Yellow);
            SolidBrush s_brush = new SolidBrush(Color.Black);

            // The time is read when the label is drawn, not when the frame was captured, and it
            // carries milliseconds.
            string str = DateTime.Now.ToString("yyyy-MM-dd @ HH:mm:ss.fff");
            if (true == Globals.viewFromTopImagePerspective)
            {
                str += " horizontally flipped";
            }

            //Get how the size of the word.
            SizeF fontSize = gr.MeasureString(str, fm);

            //set the start position near the bottom-left corner
            int x = (int)(fontSize.Height * 2);
            // The text is placed two text heights in from the left and two up from the bottom. For
            // a text height of 25 px that is x = 50 and y = Height - 50.
            int y = bmap.Height - (int)(fontSize.Height * 2);

            Point rectangleStart = new Point(x, y);
            Size rectangleSize = new Size((int)fontSize.Width, (int)fontSize.Height);
            Rectangle timeRect = new Rectangle(rectangleStart, rectangleSize);
            // The box must be filled before the text is drawn, or it would hide the text.
            gr.FillRectangle(s_brush, timeRect);

            //draw the string
            gr.DrawString(str, fm, color, x, y);

            color.Dispose();
            gr.Dispose();
        }

        /// <summary>
        /// Show a scale bar in the right-bottom location.
        /// </summary>
        /// <param name="bmap"></param>
        /// <param name="scaleBarWidthMillimeters"></param>
        /// <param name="magnification"></param>
        /// <param name="fov"></param>
        /// <param name="scaleBarColor"></param>
        /// <param name="displayObjectivePowerWithScaleBar"></param>
        public static void ShowScaleBar(Bitmap bmap, float scaleBarWidthMillimeters, float magnification, float fov, Color scaleBarColor, bool displayObjectivePowerWithScaleBar)
        {
            SolidBrush brush = new SolidBrush(scaleBarColor);
            Graphics gr = Graphics.FromImage(bmap);
            Font font = new Font("Helvetica", 12, FontStyle.Regular);
            string displayText;

            // The width is given in millimetres but shown in micrometres, so 0.1 mm shows as "100
            // μm".
            displayText = String.Format("{0} μm", scaleBarWidthMillimeters * 1000);

            if (displayObjectivePowerWithScaleBar)
            {
                displayText += String.Format(", {0}x", magnification);
            }
            
            // Measured after the magnification is appended, so the centring below uses the full
            // text.
            SizeF fontSize = gr.MeasureString(displayText, font);
            int width = 0;

            // The bar length in pixels is the bar's share of the field of view across the frame.
            // For example, 0.1 mm with fov 0.6 on a 1200-pixel frame gives 200 px. fov must be
            // non-zero and in the same unit as the bar width.
            if(BriroTra.Properties.Settings.Default.lumascopeVersion == 3 || BriroTra.Properties.Settings.Default.lumascopeVersion == 2)    // LS620, LS620M, LSIII
            {
                width = (int)(scaleBarWidthMillimeters * bmap.Width / fov);
            }
            else // LS600 and 620LC
            {
                width = (int)(scaleBarWidthMillimeters * bmap.Width / fov);
            }

            int height = 0;

            height = (int)(fontSize.Height / 3);

            // The bar's right end sits three text heights from the right edge and its top three
            // text heights from the bottom.
            int x = bmap.Width - width - (int)(fontSize.Height * 3);
            int y = bmap.Height - (int)(fontSize.Height * 3);
            gr.FillRectangle(brush, new Rectangle(x, y, width, height));

            // The text is centred over the bar and raised one and a half text heights. Integer
            // maths applies, so a height of 18 raises it by 27 px.
            int x1 = x + (width / 2) - (int)(fontSize.Width / 2);
            int y1 = y - (int)(fontSize.Height) * 3 / 2;
            Point firstLocation = new Point(x1, y1);
            gr.DrawString(displayText, font, brush, firstLocation.X, firstLocation.Y);

            brush.Dispose();
            gr.Dispose();
        }

        /// <summary>
        /// Show the focus region in the center.
        /// </summary>
        /// <param name="bmap"></param>
        /// <param name="xBegin"></param>
        /// <param name="yBegin"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public static void ShowFocusRegion(Bitmap bmap, int xBegin, int yBegin, int width, int height)
        {
            Graphics gr = Graphics.FromImage(bmap);

            Pen pen = new Pen(Color.Black, 1);
            // The outline spans width + 1 by height + 1 pixels, because GDI+ draws the 1-px pen on
            // both the start and end coordinates.
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;

            //draw the rectangle
            gr.DrawRectangle(pen, xBegin, yBegin, width, height);
                       
            pen.Dispose();
            gr.Dispose();
        }

        /// <summary>
        /// Show the average pixel intensity in the left-top location.
        /// </summary>
        /// <param name="bmap"></param>
        /// <param name="averagePixelIntensity"></param>
        public static void displayAveragePixelIntensity(Bitmap bmap, float averagePixelIntensity)
        {
            Graphics gr = Graphics.FromImage(bmap);
            Font fm = new Font("Helvetica", 30, FontStyle.Regular);
            Brush color = new SolidBrush(Color.Yellow);
            SolidBrush s_brush = new SolidBrush(Color.Black);

            // The value is rounded to one decimal in the current culture, so 127.46 shows as
            // "127.5".
            string str = String.Format("Average Pixel Intensity = {0}", averagePixelIntensity.ToString("0.0"));

            //Get how the size of the word.
            SizeF fontSize = gr.MeasureString(str, fm);

            //set the start position near the top-left corner
            int x = (int)(fontSize.Height * 2);
            int y = (int)(fontSize.Height * 2);

            Point rectangleStart = new Point(x, y);
            Size rectangleSize = new Size((int)fontSize.Width, (int)fontSize.Height);
            Rectangle ptvRect = new Rectangle(rectangleStart, rectangleSize);
            gr.FillRectangle(s_brush, ptvRect);

            //draw the string
            gr.DrawString(str, fm, color, x, y);

            color.Dispose();
            gr.Dispose();
        }
    }
}
