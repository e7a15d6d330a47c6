/*
 * Writes an AviSynth script into the given folder, named after the frame prefix, that loads a
 * numbered image sequence between a start and an end index at a given frame rate and converts it
 * to YV12.
 */
using System;
using System.IO;
using System.Globalization;

namespace LumaviewShared
{
    public class SaveAviSynthFile
    {
        /// <summary>
        /// The frame rate uses the invariant culture and the format 0.0###, so the decimal
        /// separator is always a point: 7.5 gives 7.5, 30 gives 30.0 and 29.97002 gives 29.97.
        /// </summary>
        public static void saveFile(string folder, string fileNamePartialPrefix, string filenameExtension, int startingIndex, int endingIndex, float frameRate)
        {
            // This code comes from the FAQ section of the Avisynth website. 
            // It will create an Avisynth file and save to designated destination.

            string fileContents = string.Format(
                "#Input file\r\n" +
                "ImageSource( \"{0}_%06d{1}\", start = {2}, end = {3}, use_Devil=false, fps={4} )\r\n" +
                "# Convert to YV12 Colorspace: 'very good for compression.  You don't want to use RGB, bloats the file size'.\r\n" +
                "ConvertToYV12()",
                fileNamePartialPrefix,
                filenameExtension,
                startingIndex,
                endingIndex,
                frameRate.ToString("0.0###", CultureInfo.InvariantCulture));

            // The %06d pattern expects zero-padded six-digit frame numbers after prefix_; the
            // script is saved as prefix.avs, replacing any existing file of that name.
            string filename = Path.Combine(folder, fileNamePartialPrefix + ".avs");

            using (StreamWriter outfile = new StreamWriter(filename))
            {
                outfile.WriteLine(fileContents);
            }
        }
    }
}
