using System.IO;
namespace BriroTra
{
    class HotPixelFilePath
    {
        /// <summary>
        /// Frame sizes are square, so one size is used for both dimensions. For example, 1024 gives
        /// "hot_pixel_map_1024x1024.txt".
        /// </summary>
        static public string hotPixelMapFilename(int imageFrameSize)
        {
            return string.Format("hot_pixel_map_{0}x{1}.txt", imageFrameSize, imageFrameSize);
        }

        /// <summary>
        /// Joins the file name onto Globals.pixelMapFolder with the platform's separator.
        /// </summary>
        static public string hotPixelMapPath(int imageFrameSize)
        {
            return Path.Combine(Globals.pixelMapFolder, hotPixelMapFilename(imageFrameSize));
        }
    }
}
