/*
 * Saves the image shown in a PictureBox to disk and tags it with metadata. BmapSave picks the
 * format from the default-format setting and builds a file name from a global counter or a
 * day-of-year time stamp. It may let the user choose the path, then writes the file through the
 * JPEG encoder with a quality setting or through a plain format save, logging and playing a sound
 * on success. For JPEG and TIFF it first calls PropertiesCreate, whose four PropertyIDAdd calls
 * each overwrite the shared Globals.propItem before applying it.
 */
namespace LumaView
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using LumaView.Properties;

    /// <summary>
    /// This module contains the LumaView Image Library Functions.
    /// </summary>
    internal class ImageLibClass
    {
        /// <summary>
        /// These indexes start at 1, as SaveFileDialog.FilterIndex does, and only
        /// GetImageTypeParameters hands them out.
        /// </summary>
        private const int FILTER_INDEX_JPG = 1;
        private const int FILTER_INDEX_GIF = 2;
        private const int FILTER_INDEX_BMP = 3;
        private const int FILTER_INDEX_TIF = 4;
        private const int FILTER_INDEX_PNG = 5;
        private const int FILTER_INDEX_WMF = 6;

        /// <summary>
        /// Returns the logged message with the saved path on success. It returns an empty string
        /// when the dialog is cancelled or the save throws, so callers can test for emptiness.
        /// </summary>
        public string BmapSave(bool ynTimeSeries, bool ynForceAutoSave, PictureBox pbox, string strExifDescription)
        {
            ImageFormat ifmtSave = ImageFormat.Bmp; // .bmp
            ImageCodecInfo icdInfo;

            const string METHOD_NAME = "ImageLibClass.BmapSave";

            int jpegQuality = Settings.Default.s32JpegQuality;
            string strExt = ".jpg";
            bool ynSuccessfulSave = false;
            string strFormatDefault = Settings.Default.strFormatDefault;
            bool ynExif = false;
            string strIncrID = string.Empty;
            Bitmap bmapDst = null;
            string strpfile = string.Empty;
            string strResult = string.Empty;

            EncoderParameters ep;
            EncoderParameter ep1;

            Encoder encFull;

            string strMessage;

            string strTimeSeriesFolder = Globals.strTimeSeriesFolder;
            string strFileFullPath = string.Empty;

            // Any unrecognised or null format name falls through to JPEG. Only JPEG and TIFF set
            // ynExif, and that flag decides whether tags are written before saving.
            switch (strFormatDefault)
            {
                case "Bitmap":
                    ifmtSave = ImageFormat.Bmp;
                    strExt = ".bmp";
                    break;
                case "Gif":
                    ifmtSave = ImageFormat.Gif;
                    strExt = ".gif";
                    break;
                case "Png":
                    ifmtSave = ImageFormat.Png;
                    strExt = ".png";
                    break;
                case "Tiff":
                    ifmtSave = ImageFormat.Tiff;
                    strExt = ".tif";
                    ynExif = true;
                    break;
                case "Wmf":
                    ifmtSave = ImageFormat.Wmf;
                    strExt = ".wmf";
                    break;
                case "Jpeg":
                default: // "Jpeg": // do default
                    ifmtSave = ImageFormat.Jpeg;
                    strExt = ".jpg";
                    ynExif = true;
                    break;
            }

            // The folder is created even when the user later picks another location in the dialog.
            // CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(strTimeSeriesFolder))
            {
                Directory.CreateDirectory(strTimeSeriesFolder);
            }

            if (Globals.ynIncrementalID)
            {
                // The shared counter moves forward before anything is written, so a cancelled or
                // failed save still uses up a number. Example: 41 becomes 42, giving "000042".
                // Without incremental IDs, day 45 at 13:05:09.27 gives "045" + "13050927".
                Globals.s32IncrementalID = Globals.s32IncrementalID + 1;
                strIncrID = Globals.s32IncrementalID.ToString("000000");
            }
            else
            {
                DateTime date = DateTime.Now;
                strIncrID = date.DayOfYear.ToString("000") + DateTime.Now.ToString("HHmmssff");
            }

            bmapDst = (Bitmap)pbox.Image;

            if (ynTimeSeries)
            {
                strFileFullPath = strTimeSeriesFolder + @"\" + Settings.Default.strTimeSeriesFilenameRoot + strIncrID + strExt;
            }
            else
            {
                strFileFullPath = strTimeSeriesFolder + @"\" + Settings.Default.strSingleCaptureFilenameRoot + strIncrID + strExt;

                // The dialog appears only for single captures that are not forced to auto-save and
                // are not set to auto-save in settings.
                if (!ynForceAutoSave && !Settings.Default.ynAutoSaveSingleCapture)
                {
                    this.m_dlgFileSave.FileName = strFileFullPath; // always show full path with file name
                    if (this.m_dlgFileSave.ShowDialog() != DialogResult.OK)
                    {                        
                        // Cancelling returns before Globals.strLastCapturePathFile is updated, so
                        // that field keeps its previous path.
                        return "";                        
                    }
                    else
                    {
                        strFileFullPath = this.m_dlgFileSave.FileName;
                        strpfile = Path.GetExtension(strFileFullPath);
                        // Only a missing extension is filled in. If the user types another
                        // extension, the file keeps that name but is still written in the format
                        // chosen from settings.
                        if (strpfile.Length < 1)
                        {
                            strFileFullPath = strFileFullPath + strExt;
                        }
                    }
                }
            }

            // record for next time
            Globals.strLastCapturePathFile = strFileFullPath;

            // do it
            try
            {
                // JPEG, Tiff, BMP, etc save here
                if (ifmtSave == ImageFormat.Jpeg)
                {
                    // Create an Encoder object based on the GUID

                    // for the Quality parameter category.
                    encFull = Encoder.Quality;

                    // Create an EncoderParameter object.
                    // An EncoderParameter object has two parameters,
                    // the Encoder object and the value of the parameter.
                    ep1 = new EncoderParameter(encFull, jpegQuality);

                    // Create an EncoderParameters object.
                    // An EncoderParameters object has an array of EncoderParameter
                    // objects. In this case, there is only one
                    // EncoderParameter object in the array.
                    ep = new EncoderParameters(1);

                    ep.Param[0] = ep1;

                    // Save the bitmap as a JPEG file with the configured quality level
                    icdInfo = ImageCodecInfoGet_icdi("image/jpeg");

                    // If no installed encoder matches, nothing is written here and
                    // ynSuccessfulSave stays false, so the plain save below writes the JPEG
                    // without the quality setting.
                    if (icdInfo != null)
                    {
                        if (ynExif)
                        {
                            PropertiesCreate(bmapDst, strExifDescription);
                        }

                        bmapDst.Save(strFileFullPath, icdInfo, ep);
                        strMessage = "Saved displayed image to - " + strFileFullPath;
                        Program.Log(1520, strMessage);

                        strResult = strMessage;

                        if (Globals.soundSnap != null)
                        {
                            // The sound plays for every single capture. In a time series it plays
                            // only when the interval is above 0.99 seconds, so a 0.5 s series
                            // stays silent.
                            if (Globals.decCollectionIntervalSecs > 0.99M || !ynTimeSeries)
                            {
                                Globals.soundSnap.Play();
                            }
                        }

                        ynSuccessfulSave = true;
                    }
                }

                // Tiff, BMP, GIF PNG, etc save happens here ...
                if (ynSuccessfulSave == false)
                {
                    if (ynExif)
                    {
                        PropertiesCreate(bmapDst, strExifDescription);
                    }

                    bmapDst.Save(strFileFullPath, ifmtSave);
                    strMessage = "Saved displayed image to - " + strFileFullPath;
                    Program.Log(1530, strMessage);

                    strResult = strMessage;

                    if (Globals.soundSnap != null)
                    {
                        if (Globals.decCollectionIntervalSecs > 0.99M || !ynTimeSeries)
                        {
                            Globals.soundSnap.Play();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from tagging and writing are caught here, including a null
                // PictureBox image. They are logged, and strResult stays empty.
                Program.Log(4630, "Failed to Save - " + strFileFullPath + "  " + ex.Message);
            }

            if (bmapDst != null)
            {
                bmapDst = null;
            }

            return strResult;
        }

        /// <summary>
        /// Writes four tags in a fixed order, applying each to the bitmap before the shared item is
        /// overwritten for the next tag. When Globals.propItem is null, it returns without tagging,
        /// because PropertyItem has no public constructor and an existing item has to be reused.
        /// </summary>
        public static void PropertiesCreate(Bitmap bmapDst, string imageDescription)
        {
            int exidID;
            string strDefault = string.Empty;

            if (Globals.propItem == null)
            {
                return;
            }

            exidID = 271;
            PropertyIDAdd(bmapDst, exidID, "LandeZa");

            exidID = 272;
            strDefault = "Landeza 500 Microscope";
            PropertyIDAdd(bmapDst, exidID, strDefault);

            // microscope ...
            strDefault = Settings.Default.strMicroEXIFDescProp + "  ";
            // The description is the settings prefix, then two spaces, then the caller's text.
            strDefault += imageDescription;

            exidID = 270;
            PropertyIDAdd(bmapDst, exidID, strDefault);

            exidID = 306;
            // Local time, with colons between the date parts as well as the time parts.
            strDefault = System.DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
            PropertyIDAdd(bmapDst, exidID, strDefault);
        }

        /// <summary>
        /// Sets Id, looks up the data type for that tag, then fills Len and Value to match the type
        /// before applying the item. Every call rewrites the same shared Globals.propItem.
        /// </summary>
        private static void PropertyIDAdd(Bitmap bmapDst, int exidID, string strDefault)
        {
            Globals.propItem.Id = exidID;
            Globals.propItem.Type = (short)Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)exidID);
            int nBytes;
            byte[] btemp;
            int x;

            switch (Globals.propItem.Type)
            {
                case (short)TagDataTypes.ASCIIString:
                    {
                        System.Text.ASCIIEncoding strmaker = new System.Text.ASCIIEncoding();
                        // One extra byte holds the terminating zero, e.g. "abc" is stored as 4
                        // bytes ending in 0. ASCIIEncoding replaces characters outside ASCII with
                        // '?'.
                        nBytes = strDefault.Length + 1;
                        btemp = new byte[nBytes];

                        strmaker.GetBytes(strDefault, 0, strDefault.Length, btemp, 0);

                        btemp[strDefault.Length] = 0;
                        Globals.propItem.Len = nBytes;
                        Globals.propItem.Value = btemp;
                        break;
                    }

                case (short)TagDataTypes.Int16U:
                case (short)TagDataTypes.Int16S:
                    {
                        nBytes = 2;
                        btemp = new byte[nBytes];

                        // Text that is not a number becomes 0. Bytes are stored low byte first and
                        // only the low 16 bits are kept, e.g. 300 gives 0x2C, 0x01 and 70000 gives
                        // 0x70, 0x11.
                        if (!int.TryParse(strDefault, out x))
                        {
                            x = 0;
                        }

                        btemp[0] = (byte)(x & 0xFF);
                        btemp[1] = (byte)((x >> 8) & 0xFF);
                        Globals.propItem.Len = nBytes;
                        Globals.propItem.Value = btemp;
                        break;
                    }

                case (short)TagDataTypes.Int32U:
                case (short)TagDataTypes.Int32S:
                    {
                        nBytes = 4;
                        btemp = new byte[nBytes];

                        if (!int.TryParse(strDefault, out x))
                        {
                            x = 0;
                        }

                        // the below is the same as  Globals.propItem.Value = BitConverter.GetBytes(x);
                        btemp[0] = (byte)(x & 0xFF);
                        btemp[1] = (byte)((x >> 8) & 0xFF);
                        btemp[2] = (byte)((x >> 16) & 0xFF);
                        btemp[3] = (byte)((x >> 24) & 0xFF);
                        Globals.propItem.Len = nBytes;
                        Globals.propItem.Value = btemp;
                        break;
                    }

                case (short)TagDataTypes.MetaproType0:
                case (short)TagDataTypes.MetaproType1:
                    // These types return before SetPropertyItem, so no tag is written for them.
                    return;

                default:
                    // Other types apply the item with the Len and Value left from its previous
                    // use.
                    break;
            }

            bmapDst.SetPropertyItem(Globals.propItem);
        }

        /// <summary>
        /// Scans the installed encoders for an exact, case-sensitive MIME type match. It returns
        /// the first match, or null if none is found.
        /// </summary>
        private ImageCodecInfo ImageCodecInfoGet_icdi(string strMimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();

            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == strMimeType)
                {
                    return encoders[j];
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same name-to-format mapping as BmapSave and adds the filter index. ynExif is
        /// only ever set to true, so the caller must initialise it. Unknown or null names give the
        /// JPEG values.
        /// </summary>
        public static void GetImageTypeParameters(string strFormat, ref ImageFormat ifmtSave, ref string strExt, ref int s32FilterIX, ref bool ynExif)
        {
            switch (strFormat)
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
        /// One dialog per instance, reused across saves. Its FileName is overwritten before each
        /// showing.
        /// </summary>
        private SaveFileDialog m_dlgFileSave = new SaveFileDialog();
    }
}
