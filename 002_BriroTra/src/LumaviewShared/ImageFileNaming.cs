/*
 * Builds the file and folder names used when saving protocol, time-lapse and composite images, and
 * maps between image format names and extensions. Protocol names join a root, an optional label,
 * the LED channel and a six-digit sequence number. Time-lapse names put the sequence number before
 * the channel and place the file in a per-channel folder under the time-lapse root. Methods that
 * take a format name or extension check it with validImageFormatName or
 * validImageFilenameExtension and throw on anything else, with case-sensitive matching. Composite
 * prefixes either stamp the current day of year and time of day or append a stamp the caller
 * supplies.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace LumaviewShared
{
    public class ImageFileNaming
    {
        const int FILTER_INDEX_JPG = 1;
        const int FILTER_INDEX_BMP = 2;
        const int FILTER_INDEX_TIF = 3;
        const int FILTER_INDEX_PNG = 4;
        const int FILTER_INDEX_WMF = 5;


        /// <summary>
        /// Puts the thumbnail in a thumbnail subfolder and inserts .thumbnail before the last
        /// extension; D:\run\w1.png gives D:\run\thumbnail\w1.thumbnail.png, and a.b.tif gives
        /// a.b.thumbnail.tif.
        /// </summary>
        public static string createThumbnailPath(string nonThumbnailPath)
        {
            string thumbnailPath;
            string pathName;
            string fileNameRoot;
            string fileRootName;
            
            // Isoloate model path name
            pathName = Path.GetDirectoryName(nonThumbnailPath);

            // Isolate filename
            fileRootName = Path.GetFileName(nonThumbnailPath);

            // Isolate root filename
            fileNameRoot = Path.ChangeExtension(fileRootName, null);

            // Assemble thumbnail path
            thumbnailPath = Path.Combine(pathName, "thumbnail", fileNameRoot + ".thumbnail" + Path.GetExtension(nonThumbnailPath));

            return (thumbnailPath);
        }

        /// <summary>
        /// A non-empty root gives root_Composite_ followed by a three-digit day of year and
        /// HHmmssff (24-hour time to hundredths); root Cells on day 45 at 13:05:09.27 gives
        /// Cells_Composite_04513050927, and a null or empty root drops the leading root_.
        /// </summary>
        public static string createOnDemandCompositeFilePrefixName(string compositeColorFileNameRoot)
        {
            string prefixName = "";

            if (compositeColorFileNameRoot != null && 0 < compositeColorFileNameRoot.Length)
            {
                prefixName = compositeColorFileNameRoot + "_";
            }

            prefixName = prefixName + "Composite_" + System.DateTime.Now.DayOfYear.ToString("000")
                                                   + System.DateTime.Now.ToString("HHmmssff");
            return prefixName;
        }

        /// <summary>
        /// Same layout as the overload above, but the caller's stamp is appended verbatim, so
        /// repeated calls with the same arguments give the same name.
        /// </summary>
        public static string createOnDemandCompositeFilePrefixName(string compositeColorFileNameRoot, string dateTimeOfComposite)
        {
            string prefixName = "";

            if (compositeColorFileNameRoot != null && 0 < compositeColorFileNameRoot.Length)
            {
                prefixName = compositeColorFileNameRoot + "_";
            }

            prefixName = prefixName + "Composite_" + dateTimeOfComposite;
            return prefixName;
        }

        // Assemble the folder name for certain NON time lapse mode:
        // i.e. Not - Interval
        //      Not - Stage on but save to Ch directories off
        public static string createProtocolTimeLapseFolder(string ledChannelDescription,
                                                           string timeLapseRootFolder,
                                                           string specialFileNameLabel,
                                                           bool stageEnabled,
                                                           bool saveToOwnLedDirectories)
        {
            // With the stage on, the label becomes a subfolder only when non-empty; with it off,
            // Interval plus the label (null adds nothing) is always added. Root R, stage off,
            // label 3, own LED folders on and channel Blue give R\Interval3\Blue on Windows.
            string folder = timeLapseRootFolder;

            if (stageEnabled)
            {
                if (specialFileNameLabel != null && 0 < specialFileNameLabel.Length)
                {
                    folder = folder + Path.DirectorySeparatorChar + specialFileNameLabel;
                }
            }
            else
            {
                folder = folder + Path.DirectorySeparatorChar + "Interval" + specialFileNameLabel;
            }

            if (saveToOwnLedDirectories)
            {
                folder = folder + Path.DirectorySeparatorChar + ledChannelDescription;
            }

            Trace.WriteLine(String.Format("IFN line 123 folder path = {0} led = {1} tlrf = {2} " +
                                            "sfnl = {3} stg = {4} stold ={5}",
                    folder,
                    ledChannelDescription,
                    timeLapseRootFolder,
                    specialFileNameLabel,
                    stageEnabled,
                    saveToOwnLedDirectories));

            return folder;
        }

        // Create protocol image file name from protocol file name root, seqn, default image format and
        // optional specialFileNameText.  Must match name creation in CreateProtocol and CProtocolManager
        public static string createProtocolFileName(string filenameRoot,
                                                     int sequenceNumber,
                                                     string imageFormatName,
                                                     string specialFileNameLabel,
                                                     string ledChannelDescription)
        {
            string prefix;
            string main;
            string filename;

            // Root Plate, sequence 7, format Tiff, label A1 and channel Blue give
            // Plate_A1_Blue_000007.tif; an unknown format name makes imageFormatToExtension throw
            // ArgumentException.
            prefix = createProtocolFilePrefix(filenameRoot, sequenceNumber, specialFileNameLabel, ledChannelDescription);
            main = imageFormatToExtension(imageFormatName);
            filename = prefix + main;
            Trace.WriteLine(String.Format("IFN 164 createProtocolFileName fn = {0}", filename));
            return filename;
        }

        // For ALL PROTOCOL image generating from 1/2014 to author file names for the .target properly

        public static string createProtocolFilePrefix(string filenameRoot, int sequenceNumber,
                                                      string specialFileNameLabel, string ledChannelDescription)
        {
            string filename = createProtocolFileNamePrefixWithoutSequenceNumber(filenameRoot,
                                                                                 specialFileNameLabel, ledChannelDescription);

            // The format 000000 pads to at least six digits but never truncates, so 1234567 stays
            // seven digits long.
            filename = filename + "_" + sequenceNumber.ToString("000000");
            Trace.WriteLine("IFN.cpfp line 201 hit picked up 000000 prefix add");

            return filename;
        }

        public static string createProtocolFileNamePrefixWithoutSequenceNumber(string filenameRoot,
                                                                               string specialFileNameLabel,
                                                                               string ledChannelDescription)
        {
            // This property is the file name for the image file.  The file name structure is
            // determined by the current file name dialog settings and the specialFileNameLabel property.
            // This property returns the file name without path and extension.

            string filename = filenameRoot;

            // A null or empty label is skipped, but the channel is always appended with its
            // underscore, so an empty channel leaves the name ending in _.
            if (specialFileNameLabel != null && 0 < specialFileNameLabel.Length)
            {
                filename = filename + "_" + specialFileNameLabel;
            }

            filename = filename + "_" + ledChannelDescription;

            return filename;
        }

        // This function is used for creating file names for time laspse image files.
        public static string createTimeLapsePath(int sequenceNumber, string imageFormatName, string ledChannelDescription,
                                                 string timeLapseFilenameRoot, string timeLapseRootFolder)
        {
            // This check throws a plain Exception, unlike the ArgumentException thrown by
            // imageFormatToExtension for the same input.
            if (!validImageFormatName(imageFormatName))
            {
                throw new Exception("Unknown image format descriptor.");
            }

            string filePath;
            string filenameExtension = ImageFileNaming.imageFormatToExtension(imageFormatName);

            // The folder is the root plus the channel name, and it is created here when missing,
            // parent folders included, so this call touches the disk before any image is written.
            string folderPath = timeLapseFolderName(ledChannelDescription, timeLapseRootFolder);

            // Create the folder if it does not exist.
            if (!System.IO.Directory.Exists(folderPath))
            {
                System.IO.Directory.CreateDirectory(folderPath);
            }
            // Sequence 12, format Png, channel Red, root name TL and folder D:\x give
            // D:\x\Red\TL_000012_Red.png.
            filePath = folderPath + Path.DirectorySeparatorChar +
                       timeLapseFileName(sequenceNumber, filenameExtension, timeLapseFilenameRoot, ledChannelDescription);

            Trace.WriteLine(String.Format("IFN line 276 file path = {0} seqn = {1} ifn = {2} led = {3} tlfnr = {4} tlrf ={5}",
                                           filePath,
                                           sequenceNumber,
                                           imageFormatName,
                                           ledChannelDescription,
                                           timeLapseFilenameRoot,
                                           timeLapseRootFolder));

            return filePath;
        }

        public static string timeLapseFolderName(string ledChannelDescription, string timeLapseRootFolder)
        {
            return timeLapseRootFolder + Path.DirectorySeparatorChar + ledChannelDescription;
        }

        public static string timeLapseFileName(int sequenceNumber, string imageFilenameExtension,
                                               string timeLapseFilenameRoot, string ledName)
        {
            // Expects the extension with its leading dot, such as .png; the check is
            // case-sensitive, so .PNG throws.
            if (!validImageFilenameExtension(imageFilenameExtension))
            {
                throw new Exception("Unknown image format extension.");
            }

            // Unlike protocol names, the sequence number comes before the channel:
            // root_NNNNNN_channel.ext.
            string filename = sequenceNumber.ToString("000000");
            // This function is used for non-stage time lapse imaging
            filename = filename + "_" + ledName;

            string fn = timeLapseFilenameRoot + "_" + filename + imageFilenameExtension;

            return fn;
        }

        // Used in CaptureOptionsForm and MainStage

        public static string CreateCompositeFilePrefixName(string compositeColorFileNameRoot)
        {
            // This method appends the Composite_ text handling null or 0 length string.

            string colorFilenamePrefix;

            // A null or empty root gives CompositeImage_ followed by the stamp; otherwise root_
            // stands alone, so Mix on day 45 at 13:05:09.27 gives Mix_04513050927 with no
            // Composite text.
            if (compositeColorFileNameRoot == null || compositeColorFileNameRoot.Length < 1)
            {
                colorFilenamePrefix = "CompositeImage_";
            }
            else
            {
                colorFilenamePrefix = compositeColorFileNameRoot + "_";
            }

            colorFilenamePrefix = colorFilenamePrefix + System.DateTime.Now.DayOfYear.ToString("000")
                                                      + System.DateTime.Now.ToString("HHmmssff");
            return colorFilenamePrefix;
        }

        // For external Composite invocation for timelapse.  Invoked in MainStage.

        public static string CreateCompositeFilePrefixNameForTimeLapse(int sequenceNumber, string timeLapseFilenameRoot)
        {
            // No timestamp is added, so the name depends only on the root and the sequence number:
            // TL and 12 give TL_000012_Composite.
            string colorFilenamePrefix = timeLapseFilenameRoot + "_" +
                                         sequenceNumber.ToString("000000") + "_Composite";
            return colorFilenamePrefix;
        }

        // Obvious transform functions
        public static string imageFormatToExtension(string imageFormatName)
        {
            // Matching is exact and case-sensitive: Jpeg maps to .jpg, but jpeg or JPEG throws
            // ArgumentException.
            if (!validImageFormatName(imageFormatName))
            {
                throw new ArgumentException("Unknown image format descriptor.");
            }

            string imageFormatExtension = "";

            switch (imageFormatName)
            {
                case "Bitmap":
                    {
                        imageFormatExtension = ".bmp";
                        break;
                    }
                case "Png":
                    {
                        imageFormatExtension = ".png";
                        break;
                    }
                case "Tiff":
                    {
                        imageFormatExtension = ".tif";
                        break;
                    }
                case "Wmf":
                    {
                        imageFormatExtension = ".wmf";
                        break;
                    }
                case "Jpeg":
                    {
                        imageFormatExtension = ".jpg";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return imageFormatExtension;
        }

        /// <summary>
        /// Inverse of imageFormatToExtension over the same five pairs, so .tif maps back to Tiff;
        /// .jpeg or .TIF throws a plain Exception.
        /// </summary>
        public static string extensionToImageFormat(string imageFilenameExtension)
        {
            if (!validImageFilenameExtension(imageFilenameExtension))
            {
                throw new Exception("Unknown image format extension.");
            }

            string imageFormatName = "";

            switch (imageFilenameExtension)
            {
                case ".bmp":
                    {
                        imageFormatName = "Bitmap";
                        break;
                    }
                case ".png":
                    {
                        imageFormatName = "Png";
                        break;
                    }
                case ".tif":
                    {
                        imageFormatName = "Tiff";
                        break;
                    }
                case ".wmf":
                    {
                        imageFormatName = "Wmf";
                        break;
                    }
                case ".jpg":
                    {
                        imageFormatName = "Jpeg";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return imageFormatName;
        }

        // Validity testing methods

        public static bool validImageFormatName(string imageFormatName)
        {
            // Accepts exactly five names; null matches none of them and returns false.
            bool valid = false;
            if (imageFormatName == "Bitmap" ||
                imageFormatName == "Jpeg" ||
                imageFormatName == "Png" ||
                imageFormatName == "Tiff" ||
                imageFormatName == "Wmf")
            {
                valid = true;
            }
            return valid;
        }

        public static bool validImageFilenameExtension(string imageFilenameExtension)
        {
            bool valid = false;

            if (imageFilenameExtension == ".bmp" ||
                imageFilenameExtension == ".png" ||
                imageFilenameExtension == ".tif" ||
                imageFilenameExtension == ".wmf" ||
                imageFilenameExtension == ".jpg")
            {
                valid = true;
            }
            return valid;
        }

        // Hoisted from LumaviewImageScanningStandard
        public static string[] parseWellTileText(string wellTileText)
        {
            // Expects exactly one underscore; WellB3_T12 gives B3 and 12, and ROI-2_t5 gives 2 and
            // 5.
            string[] wellTile = wellTileText.Split('_');
            if (2 != wellTile.Length)
            {
                throw new ArgumentException("Incorrect format for 'parseWellTileText'.");
            }
            if ((false == wellTile[0].StartsWith("Well", StringComparison.OrdinalIgnoreCase)) &&
                (false == wellTile[0].StartsWith("ROI-", StringComparison.OrdinalIgnoreCase)))
            {
                Console.WriteLine(wellTile[0]);
                Console.WriteLine(wellTile[1]);
                throw new ArgumentException("Incorrect format for 'parseWellTileText'.");
            }
            if ('T' != wellTile[1][0] &&
                't' != wellTile[1][0])
            {
                throw new ArgumentException("Incorrect format for 'parseWellTileText'.");
            }

            string[] returnThing = new string[2];
            // Removes four characters from the first part, which suits both accepted prefixes
            // because Well and ROI- are each four characters long.
            returnThing[0] = wellTile[0].Substring(("Well").Length, wellTile[0].Length - ("Well").Length);
            returnThing[1] = wellTile[1].Substring(1, wellTile[1].Length - 1);
            return returnThing;
        }
    }
}
