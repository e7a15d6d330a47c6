namespace LumaviewBasic
{
    using System;
    using System.Drawing.Imaging;
    using System.IO;

    /// <summary>
    /// This module provides helper functions for save/history file naming.
    /// </summary>
    internal class ImageFileNaming
    {
        /// <summary>
        /// Values are 1-based positions in the save dialog's filter list, in the order JPG, GIF,
        /// BMP, TIF, PNG, WMF. ImageLibClass repeats the same values, and both sets must stay
        /// equal.
        /// </summary>
        private const int FILTER_INDEX_JPG = 1;
        private const int FILTER_INDEX_GIF = 2;
        private const int FILTER_INDEX_BMP = 3;
        private const int FILTER_INDEX_TIF = 4;
        private const int FILTER_INDEX_PNG = 5;
        private const int FILTER_INDEX_WMF = 6;

        /// <summary>
        /// This Function create the full path for label a snap that is
        /// part of a time lapse sequence. This function creates the
        /// map folder if it does not already exist.
        /// </summary>
        /// <param name="sequenceNumber">
        /// Sequence number to be added to root.
        /// </param>
        /// <param name="strImageFormat">
        /// Image format to Save.
        /// </param>
        /// <param name="timeLapseFilenameRoot">
        /// Root string for file name.
        /// </param>
        /// <param name="timeLapseRootFolder">
        /// Root folder for time lapse snaps.
        /// </param>
        /// <returns>The full path and file name.</returns>
        /// <exception cref="Exception">
        /// If Format type is unknown.
        /// </exception>
        public static string createTimeLapsePath(int sequenceNumber, string strImageFormat, E_LED ledId, string timeLapseFilenameRoot, string timeLapseRootFolder)
        {
            const string METHOD_NAME = "createTimeLapsePath at ImageFileNaming ";
            // Descriptors are matched case-sensitively, and null also fails this check. Checking
            // first means an unknown format throws before any folder is created.
            if (strImageFormat != "Bitmap" && strImageFormat != "Gif" && strImageFormat != "Jpeg" && strImageFormat != "Png" && strImageFormat != "Tiff" && strImageFormat != "Wmf")
            {
                throw new Exception("Unknown image format descriptor.");
            }

            string strExt = imageFormatToExtension(strImageFormat);

            // CreateDirectory also builds missing parent folders, so a root folder that does not
            // exist yet is created as well.
            string timeLapseFolder = timeLapseFolderName(ledId, timeLapseRootFolder);
            if (!Directory.Exists(timeLapseFolder))
            {
                Directory.CreateDirectory(timeLapseFolder);
            }

            // Example: sequence 42, "Png", root folder R and file root Run give
            // R\<led>\Run_000042_<led>.png, where <led> is ledId.ToString() in both places.
            string tlTimeLapsePath = timeLapseFolder + @"\" + timeLapseFileName(sequenceNumber, strExt, timeLapseFilenameRoot, (ledId).ToString());
            return tlTimeLapsePath;
        }

        /// <summary>
        /// Create the full path using std convention for the folder of snaps that are
        /// part of a time lapse sequence.
        /// </summary>
        /// <param name="timeLapseRootFolder">
        /// Root folder for time lapse snaps.
        /// </param>
        /// <returns>The full folder path.</returns>
        public static string timeLapseFolderName(E_LED ledId, string timeLapseRootFolder)
        {
            //      Since folder is used as a search target, we want to do upper/lower case 
            //      exactly ie: Color2 not color2. Also Color is a fixed string since we control 
            //      how strings are constructed for file naming but not the root folder.
            string strTimeLapsePath = timeLapseRootFolder + @"\" + (ledId).ToString();
            // Returns R\<led> with no trailing backslash; createTimeLapsePath adds the separator
            // before the file name.
            return strTimeLapsePath;
        }

        /// <summary>
        /// This Function create the file name for label a snap that is part of
        /// a time lapse sequence.
        /// </summary>
        /// <param name="sequenceNumber">
        /// Sequence number to be added to root.
        /// </param>
        /// <param name="strExtension">
        /// File extension including leading period.
        /// </param>
        /// <param name="timeLapseFilenameRoot">
        /// Root string for file name.
        /// </param>
        /// <returns>The file name including extension.</returns>
        /// <exception cref="Exception">
        /// If Format type is unknown.
        /// </exception>
        public static string timeLapseFileName(int sequenceNumber, string strExtension, string timeLapseFilenameRoot,
                                              string ledName)
        {
            const string METHOD_NAME = "timeLapseFileName at ImageFileNaming ";
            char specialSeparator = '_';
            // Only these six lower-case extensions with a leading period pass; ".JPG", ".jpeg" and
            // null throw.
            if (strExtension != ".bmp" && strExtension != ".gif" && strExtension != ".png" && strExtension != ".tif" && strExtension != ".wmf" && strExtension != ".jpg")
            {
                throw new Exception("Unknown image format extension.");
            }

            // Six-digit zero padding keeps names sorting in sequence order up to 999999. Larger
            // numbers simply get longer, and -5 gives "-000005".
            string strSeq = sequenceNumber.ToString("000000");
            strSeq = strSeq + specialSeparator + ledName;

            // Example: root Run, sequence 7, LED name X and ".tif" give Run_000007_X.tif.
            string strTimeLapsePath = timeLapseFilenameRoot + specialSeparator + strSeq + strExtension;
            return strTimeLapsePath;
        }

        /// <summary>
        /// This Function create the file name prefix for a composite color snap.
        /// </summary>
        /// <param name="compositeColorFileNameRoot">
        /// Root string for file name. This will be used as is if not empty.
        /// </param>
        /// <returns>The file name prefix.</returns>
        public static string CreateCompositeFilePrefixName(string compositeColorFileNameRoot)
        {
            string strRootString;
            // Null and empty both fall back to the fixed prefix. A string of spaces is used as
            // given.
            if (compositeColorFileNameRoot == null || compositeColorFileNameRoot.Length < 1)
            {
                strRootString = "CompositeImage" + "_";
            }
            else
            {
                strRootString = compositeColorFileNameRoot + "_";
            }

            // Appends the three-digit day of year and the 24-hour time to hundredths of a second.
            // Example: 1 February at 14:05:09.37 gives Prefix_03214050937. No year is included.
            strRootString = strRootString + DateTime.Now.DayOfYear.ToString("000") + DateTime.Now.ToString("HHmmssff");
            return strRootString;
        }

        /// <summary>
        /// This Function create the file name prefix for a composite color snap that is part of
        /// a time lapse sequence.
        /// </summary>
        /// <param name="sequenceNumber">
        /// Sequence number to be added to root.
        /// </param>
        /// <param name="timeLapseFilenameRoot">
        /// Root string for file name.
        /// </param>
        /// <returns>The file name prefix.</returns>
        public static string CreateCompositeFilePrefixNameForTimeLapse(int sequenceNumber, string timeLapseFilenameRoot)
        {
            // N.B _Composite is a special flag
            string strRootString = timeLapseFilenameRoot + "_" + sequenceNumber.ToString("000000") + "_Composite";
            // Example: root Run and sequence 42 give Run_000042_Composite. No extension is added
            // here.
            return strRootString;
        }

        /// <summary>
        /// Based on the indicated image format get
        /// the image save format and the appropriate extension
        /// and the image file type filter information for file save dialog.
        /// </summary>
        /// <param name="strImageFormat">Format designator.  Valid values are the strings "Bitmap", "Gif", "Jpeg", "Png", "Tiff" and "Wmf".</param>
        /// <param name="ifmtSave">Imaging format that represents in various dialogs.  BMP, GIF, JPG, PNG, TIF or WMF.</param>
        /// <param name="strExt">The file extension appropriate for the image format expressed as ".bmp", ".gif", ".jpg", ".png", ".tif", or ".wmf".</param>
        /// <param name="s32FilterIX">The index into the file type open/save dialog filter.</param>
        /// <param name="ynExif">True if the image format supports Exif.</param>
	    public static void GetImageTypeParameters(string strImageFormat, ref ImageFormat ifmtSave, ref string strExt, ref int s32FilterIX, ref bool ynExif)
        {
            const string METHOD_NAME = "GetImageTypeParameters at  ImageFileNaming ";

            // current settings
            if (strImageFormat != "Bitmap" && strImageFormat != "Gif" && strImageFormat != "Jpeg" && strImageFormat != "Png" && strImageFormat != "Tiff" && strImageFormat != "Wmf")
            {
                throw new Exception("Unknown image format descriptor.");
            }
            // ynExif is only ever set to true here, never cleared, so callers must pass it in as
            // false. Only Tiff and Jpeg set it. Because of the check above, default is reached
            // only by "Jpeg".
            switch (strImageFormat)
            {
                case "Bitmap":
                    ifmtSave = ImageFormat.Bmp;
                    strExt = ".bmp";
                    s32FilterIX = FILTER_INDEX_BMP;
                    break;
                case "Gif":
                    ifmtSave = ImageFormat.Gif;
                    strExt = ".gif";
                    s32FilterIX = FILTER_INDEX_GIF;
                    break;
                case "Png":
                    ifmtSave = ImageFormat.Png;
                    strExt = ".png";
                    s32FilterIX = FILTER_INDEX_PNG;
                    break;
                case "Tiff":
                    ifmtSave = ImageFormat.Tiff;
                    strExt = ".tif";
                    ynExif = true;
                    s32FilterIX = FILTER_INDEX_TIF;
                    break;
                case "Wmf":
                    ifmtSave = ImageFormat.Wmf;
                    strExt = ".wmf";
                    s32FilterIX = FILTER_INDEX_WMF;
                    break;
                case "Jpeg": // do default
                default:
                    ifmtSave = ImageFormat.Jpeg;
                    strExt = ".jpg";
                    s32FilterIX = FILTER_INDEX_JPG;
                    ynExif = true;
                    break;
            }
	    }

        /// <summary>
        /// Sets the image type parameters for the specified filter index.
        /// </summary>
        /// <param name="filterIndex">
        /// The file filter index.
        /// </param>
        /// <param name="ifmtSave">
        /// The image format enum for saving images.
        /// </param>
        /// <param name="ynExif">
        /// This returns if the image format type supports Exif.
        /// </param>
        public static void GetImageType(int filterIndex, ref ImageFormat ifmtSave, ref bool ynExif) 
        {
            const string METHOD_NAME = "GetImageType at  ImageFileNaming ";

            // current settings
            switch (filterIndex)
            {
                // An index outside 1 to 6 matches no case and leaves ifmtSave and ynExif as they
                // were passed in. ynExif is only ever set to true.
                case FILTER_INDEX_BMP:
                    ifmtSave = ImageFormat.Bmp;
                    break;
                case FILTER_INDEX_GIF:
                    ifmtSave = ImageFormat.Gif;
                    break;
                case FILTER_INDEX_PNG:
                    ifmtSave = ImageFormat.Png;
                    break;
                case FILTER_INDEX_TIF:
                    ifmtSave = ImageFormat.Tiff;
                    ynExif = true;
                    break;
                case FILTER_INDEX_WMF:
                    ifmtSave = ImageFormat.Wmf;
                    break;
                case FILTER_INDEX_JPG:
                    ifmtSave = ImageFormat.Jpeg;
                    ynExif = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the image format enum to the corresponding image extension.
        /// </summary>
        /// <param name="strImageFormat">
        /// The image format enum.
        /// </param>
        /// <returns>
        /// The image extension.
        /// </returns>
        /// <exception cref="Exception">
        /// If Format type is unknown.
        /// </exception>
        public static string imageFormatToExtension(string strImageFormat)
        {
            const string METHOD_NAME = "imageFormatToExtension at ImageFileNaming ";

            // The guard uses the same case-sensitive descriptor set as createTimeLapsePath, so
            // default is reached only by "Jpeg".
            if (strImageFormat != "Bitmap" && strImageFormat != "Gif" && strImageFormat != "Jpeg" && strImageFormat != "Png" && strImageFormat != "Tiff" && strImageFormat != "Wmf")
            {
                throw new Exception("Unknown image format descriptor.");
            }
            string strExt = "";
            switch (strImageFormat)
            {
                case "Bitmap":
                    strExt = ".bmp";
                    break;
                case "Gif":
                    strExt = ".gif";
                    break;
                case "Png":
                    strExt = ".png";
                    break;
                case "Tiff":
                    strExt = ".tif";
                    break;
                case "Wmf":
                    strExt = ".wmf";
                    break;
				case "Jpeg": // do default
				default:
                    strExt = ".jpg";
                    break;
            }
            return strExt;
        }

        /// <summary>
        /// Maps the image extension to the corresponding image format enum.
        /// </summary>
        /// <param name="strImageExtension">
        /// The image extension.
        /// </param>
        /// <returns>
        /// The image format enum.
        /// </returns>
        /// <exception cref="Exception">
        /// If Format type is unknown.
        /// </exception>
        public static string extensionToImageFormat(string strImageExtension)
        {
            const string METHOD_NAME = "imageExtensionToFormat at ImageFileNaming ";

            // Only the six lower-case extensions pass; anything else, including null, throws.
            if (strImageExtension != ".bmp" && strImageExtension != ".gif" && strImageExtension != ".png" && strImageExtension != ".tif" && strImageExtension != ".wmf" && strImageExtension != ".jpg")
            {
                throw new Exception("Unknown image format extension.");
            }
            string strExt = "";
            switch (strImageExtension)
            {
                case ".bmp":
                    strExt = "Bitmap";
                    break;
                case ".gif":
                    strExt = "Gif";
                    break;
                case ".png":
                    strExt = "Png";
                    break;
                case ".tif":
                    strExt = "Tiff";
                    break;
                case ".wmf":
                    strExt = "Wmf";
                    break;
				case ".jpg": // do default
				default:
					strExt = "Jpeg";
                    break;
            }
            return strExt;
        }        
    }
}
