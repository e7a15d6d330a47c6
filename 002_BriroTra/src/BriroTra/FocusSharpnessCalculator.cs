using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing;

namespace BriroTra
{
    /// <summary>
    /// Scores focus by smoothing the centre region and summing squared neighbour differences.
    /// </summary>
    public class FocusSharpnessCalculator
    {
        /// <summary>
        /// Holds the low-pass filtered centre region of the image, leaving out
        /// a margin of one eighth of the image on each side.
        /// </summary>
        byte[,] m_filteredImageData;

        /// <summary>
        /// Cleared before saving, so each request saves exactly one frame.
        /// </summary>
        bool m_snapFilteredImage;

        public const int FOCUS_REGION_MARGIN_FRACTION = 8;

        public bool snapFilteredImage
        {
            set { m_snapFilteredImage = value; }
        }

        /// <summary>
        /// Larger values indicate a sharper image.
        ///
        /// frameBuffer holds 3 bytes per pixel.
        /// </summary>
        public long calculateFocusQuality(byte[] frameBuffer, int heightPixels, int widthPixels)
        {
            int focusMargin = widthPixels / 8;  
            // Each side matches the range that preFilter fills. For a 640 by 480 frame this
            // gives 360 rows by 480 columns.
            int heightPixelsNew = 7 * heightPixels / 8 - heightPixels / 8;
            int widthPixelsNew = 7 * widthPixels / 8 - focusMargin;
            long focusQuality = 0;

            // Allocated only on the first call. Later frames reuse it whatever their size, and
            // preFilter skips indices that fall outside it.
            if (m_filteredImageData == null)
            {
                m_filteredImageData = new byte[heightPixelsNew, widthPixelsNew];
                Trace.WriteLine(string.Format("m_filteredImageData has {0} rows and {1} columns.", m_filteredImageData.GetLength(0), m_filteredImageData.GetLength(1)));
            }


            /*
			 * Performance.  Use first array access as outer loop for best performance because the sequential 
			 *	access will be exploiting 'spatial locality.'
			 */
            preFilter(frameBuffer, heightPixels, widthPixels, ref m_filteredImageData);

            if (m_snapFilteredImage)
            {
                m_snapFilteredImage = false;
                saveFilteredImage(m_filteredImageData);
            }

            focusQuality = sumDifferences(m_filteredImageData);

            return focusQuality;
        } // calculateFocusQuality

        /// <summary>
        /// Save as Tiff.  Jpg isn't supported.
        /// </summary>
        public static void saveFilteredImage(byte[,] filteredImageData)
        {
            int rows= filteredImageData.GetLength(0);
            int cols = filteredImageData.GetLength(1);

            PixelFormat pixelFormat = PixelFormat.Format24bppRgb;

            // NOTE transposition of X and Y dimensions from numpy convention.
            Bitmap bitmap = new Bitmap(cols, rows, pixelFormat);
            Rectangle rect = new Rectangle(new Point(), bitmap.Size);
            BitmapData bitmapData= bitmap.LockBits(rect, ImageLockMode.ReadWrite, pixelFormat);

            // The block is copied as one run, so rows line up only when cols * 3 is a multiple of
            // 4, the row padding of 24bpp bitmaps. For example, 480 columns gives 1440 bytes per
            // row.
            int destArrayLength = filteredImageData.Length * 3;
            byte[] imgData = new byte[destArrayLength];

            int dstindex = 0;
            for (int jrow = 0; jrow < rows; jrow++)
            {
                for (int icol = 0; icol < cols; icol++)
			    {
                    // The same byte goes into B, G and R to give a grey pixel.
                    imgData[dstindex++] = filteredImageData[jrow, icol];  // B
                    imgData[dstindex++] = filteredImageData[jrow, icol];  // G
                    imgData[dstindex++] = filteredImageData[jrow, icol];  // R
			    }
            }
            Marshal.Copy(imgData, 0, bitmapData.Scan0, destArrayLength);
            bitmap.UnlockBits(bitmapData);

            // Note: Jpg isn't supported.
            bitmap.Save("LowPassFilteredLumaviewImage.tif", ImageFormat.Tiff);
        }

        /// <summary>
        /// Averages each pixel of the centre region with its four neighbours,
        /// using the first byte of each pixel, into filteredImageData.
        /// </summary>
        public static void preFilter(
            byte[] rawImageData,
            int heightPixels,
            int widthPixels,
            ref byte[,] filteredImageData)
        {
            int bytesPerPixel = 3;  // in 'RGB' there are 3 bytes/pixel.

            // With width and height of at least 8, the bounds stay at least one pixel inside the
            // frame, so the left, right, upper and lower neighbour reads stay in range. For a
            // width of 640, x runs from 80 to 559.
            int minx = widthPixels / 8;
            int maxx = 7 * widthPixels / 8;

            int miny = heightPixels / 8;
            int maxy = 7 * heightPixels / 8;

            int rowStride = widthPixels * bytesPerPixel;

            for (int yrowIndex = miny; yrowIndex < maxy; yrowIndex++)
            {
                for (int xIndex = minx; xIndex < maxx; xIndex++)
                {
                    int colBytes = xIndex * bytesPerPixel;
                    // Five bytes sum to at most 1275, and dividing by 5 keeps the result within 0
                    // to 255 for the byte cast.
                    int intensity =
                        rawImageData[colBytes - bytesPerPixel + yrowIndex * rowStride] +
                        rawImageData[colBytes + yrowIndex * rowStride] +
                        rawImageData[colBytes + bytesPerPixel + yrowIndex * rowStride] +
                        rawImageData[colBytes + (yrowIndex - 1) * rowStride] +
                        rawImageData[colBytes + (yrowIndex + 1) * rowStride];
                    if (yrowIndex - miny < filteredImageData.GetLength(0) && xIndex - minx < filteredImageData.GetLength(1))
                    {
                        filteredImageData[yrowIndex - miny, xIndex - minx] = (byte)(intensity / 5);
                    }
                }
            }
        } // preFilter

        /// <summary>
        /// Moderately expensive to compute.
        /// </summary>
        public static long sumDifferences(byte[,] filteredImageData)
        {
            long sum = 0;
            int yrow, xcol;

            int rows = filteredImageData.GetLength(0);
            int cols = filteredImageData.GetLength(1);

            // The first index runs over rows. The last row and column serve only as neighbours.
            // Each term is at most 255 squared, 65025, and the total is kept in a long.
            for (xcol = 0; xcol < rows - 1; xcol++)
            {
                for (yrow = 0; yrow < cols-1; yrow++)
                {
                    sum += square(filteredImageData[xcol, yrow + 1] - filteredImageData[xcol, yrow]);
                    sum += square(filteredImageData[xcol, yrow] - filteredImageData[xcol+1, yrow]);
                }
            }

            return sum;
        } // sumDifferences

        /// <summary>
        /// Return the *absolute value* of the 4th power.
        /// </summary>
        public static int quadification(int x)
        {
            // Stays within int only for |x| up to 215, since 216 to the 4th is 2,176,782,336.
            int fourthPower = x * x * x * x;

            return Math.Abs(fourthPower);
        }

        /// <summary>
        /// Return the absolute value of the cube.
        /// </summary>
        public static int absCube(int x)
        {
            // Stays within int only for |x| up to 1290. Abs matters here for negative x.
            int cube = x * x * x;

            return Math.Abs(cube);
        }

        public static int square(int x)
        {
            return x * x;
        }
    }
}
