using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace BriroTra
{
    public class ImageLibClass
    {
        // EXIF image metadata.
        // January 18, 2023 - Camera name changed to keep everything at 720 Mono

        //------------------------------------------------------------------------------
        //
        // Globals
        //
        //------------------------------------------------------------------------------
        #region Fields

        const int FILTER_INDEX_JPG = 1;
        const int FILTER_INDEX_BMP = 2;
        const int FILTER_INDEX_TIF = 3;
        const int FILTER_INDEX_PNG = 4;
        const int FILTER_INDEX_WMF = 5;

        readonly SaveFileDialog m_dlgFileSave = new SaveFileDialog();
        #endregion

        //------------------------------------------------------------------------------
        //
        //------------------------------------------------------------------------------
        #region Methods

        //------------------------------------------------------------------------------
        //
        //------------------------------------------------------------------------------
    
        // Save image. Saves image to temp folder.
        public bool BmapSave(BmapSaveFunctionParameters inParameters , ref string path)
        {
            ImageFormat ifmtSaveFormat = ImageFormat.Bmp;
            ImageCodecInfo jpegCodec;
            EncoderParameter encoderParam;
            EncoderParameters jpegEncoderParams;
            int s32Quality = Globals.s32JpegQuality;		// JPEG image quality setting from the configuration file.
            string ext = "jpg";                  // Get intended format's file extension. Always defaults to JPG to append filenames in case user's desired format is unspecified.
            bool ynSaved = false;							// Did this routine actually save the picture file?
            bool ynExif = false;							// ynExif is true when file contains metadata, like .jpg and .tif extensions.
            string strExt = string.Empty;
            string strFileOld = string.Empty;				// Temp file when editing filename.

            System.Drawing.Imaging.Encoder myEncoder;

            // Specify format, extension, image type when saving file.
            int filterIndex = 0;
            // Throws ArgumentException for an unknown format name. This runs before the try block,
            // so the exception reaches the caller. ext comes back with its leading dot, e.g.
            // ".jpg".
            GetImageTypeParameters( inParameters.strFormat, ref ifmtSaveFormat, ref ext, ref filterIndex, ref ynExif);

            // -------------------------
            // Flip to fix backwards image from USB camera output.

            if ( inParameters.flipAboutYAxis )
            {
                // Flips the caller's image in place rather than a copy. Saving the same object
                // twice with the flag set flips it back.
                inParameters.image.RotateFlip( RotateFlipType.RotateNoneFlipX );
            }
            // -------------------------

            // Always save to temp file first. Saving to a file location requires elevated priviledges,
            //      and upon save finish, deletes this file. Preventing that deletion is possible in Win10 as long
            //      as the user has permissions.
            string PathTemp = Path.GetTempFileName();

            // Any encoder or disk failure is only logged here. ynSaved stays false, so the move
            // step below is skipped.
            try
            {
                // Save jpeg with set quality and other params.
                if (ifmtSaveFormat == ImageFormat.Jpeg)
                {
                    // The quality value goes to the encoder as a long, normally 0 to 100.
                    myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    encoderParam = new EncoderParameter( myEncoder, s32Quality );

                    // Apparently more than one EncoderParameter can be stored in an EncoderParameters object
                    // Encoder, value
                    jpegEncoderParams = new EncoderParameters( 1 );
                    jpegEncoderParams.Param[0] = encoderParam;

                    // If no JPEG encoder is found, ynSaved stays false and the plain save below
                    // writes the file with ImageFormat.Jpeg and no quality setting.
                    jpegCodec = ImageCodecInfoGet_icdi( "image/jpeg" );          // get JPEG mime type codec for saving.
                    if ( jpegCodec != null )
                    {
                        if ( ynExif )
                        {
                            // Metadata must be attached before Save for it to be written into the
                            // file.
                            PropertiesCreate( inParameters.image , inParameters.strExifDescription );
                        }

                        // Always writes to the temp path first; the final name is settled
                        // afterwards.
                        inParameters.image.Save( PathTemp, jpegCodec, jpegEncoderParams );
                        string message = "ILC line 115 Saved displayed image to - " + PathTemp;           // Save displayed image
                        Program.Log( 1520, message );       // we do have the log signature available

                        Trace.WriteLine( string.Format("{0} {1}", DateTime.Now.ToString("HH:mm:ss.ff"), message) );

                        // The inner interval test is also true whenever playSound is true, so the
                        // sound plays on every save that asked for it.
                        if (Globals.soundSnap != null && inParameters.playSound == true)
                        {
                            // 12/29/2017:  Do not play capture sound untill we better understand the hardware and software degradation 
                            //              with rapid capture rates!  Only play sound on manual captures!
                           if(Globals.decCollectionIntervalSecs > .99m || inParameters.playSound == true)
                            Globals.soundSnap.Play();
                        }
                        // Marks the JPEG as written so the generic save below does not run a
                        // second time.
                        ynSaved = true;
                    }
                }

                // Save as other image type either TIFF, BMP, PNG, WMF
                // Default save for non-EXIF file types.
                if (ynSaved == false)
                {
                    // Reached for BMP, PNG, TIFF and WMF, and for JPEG when the codec lookup
                    // failed.
                    if (ynExif)
                    {
                        PropertiesCreate( inParameters.image , inParameters.strExifDescription );
                    }
                 
                    // Uses the format's default encoder settings.
                    inParameters.image.Save( PathTemp , ifmtSaveFormat );
                    string message = "ILC line 146 Saved displayed image to - " + PathTemp;           // Save displayed image
                    Program.Log( 1530 , message );       // we do have the log signature available
                    Trace.WriteLine( string.Format("{0} {1} ifmtSave = {2}", DateTime.Now.ToString("HH:mm:ss.fff"), message, inParameters.strExifDescription ) );

                    if (Globals.soundSnap != null && inParameters.playSound == true)
                    {
                        // 12/29/2017:  Do not play capture sound untill we better understand the hardware and software degradation 
                        //              with rapid capture rates!  Only play sound on manual captures!
                        if (Globals.decCollectionIntervalSecs > .99m || inParameters.playSound == true)
                            Globals.soundSnap.Play();
                    }

                    // Only set after Save returns, so a thrown exception leaves it false.
                    ynSaved = true;
                }
            }
            catch (Exception exc)
            {
                ExceptionInfo ExcInfo = new ExceptionInfo( exc );
                Program.Log( 4630 , "Failed to Save - " + PathTemp + Environment.NewLine + ExcInfo.ToString() );
            }

            // Saved to Temp file successfully, proceeding with rest of function.
            if (ynSaved)
            {
                //----------------------------------------------------------------------------------
                // Show save file dialog box if requested...
                //----------------------------------------------------------------------------------
                if (inParameters.showSaveDialogBox)
                {
                    // Config where filter index matters. FILTER_INDEX_JPG is set based on this string.
                    // Allows for images to be saved as .JPEG, .BMP, .PNG, .TIFF and .WMF

                    // 3/5/2018:  Updated to use as the initial filter the snapshot image format!
                    m_dlgFileSave.Filter   = "All files (*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf)|" +
                                             "*.jpg;*.jpeg;*.bmp;*.tif;*.tiff;*.png;*.wmf|" +
                                             "JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|" +
                                             "BMP Files (*.bmp)|*.bmp|" +
                                             "TIFF Files (*.tif;*.tiff)|*.tif;*.tiff|" +
                                             "PNG Files (*.png)|*.png|" +
                                             "WMF Files (*.wmf)|*.wmf";
                    // Dialog filter indices are 1-based, and entry 1 is "All files". The format
                    // constant is shifted by one: JPG 1 becomes 2, the JPEG entry.
                    m_dlgFileSave.FilterIndex = filterIndex + 1;

                    // path is both input and output. Its folder and name seed the dialog, and it
                    // is replaced by the user's choice.
                    m_dlgFileSave.InitialDirectory = Path.GetDirectoryName( path );
                    m_dlgFileSave.FileName = path;

                    // On cancel the method returns false. By then the image has already been
                    // written to the temp file.
                    if (m_dlgFileSave.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    else
                    {
                        // Format to save according to filter selected.
                        if (m_dlgFileSave.FilterIndex > 1)
                        {
                            GetImageType( m_dlgFileSave.FilterIndex - 1 , ref ifmtSaveFormat , ref ynExif );
                        }
                        // The chosen name replaces the caller's path through the ref parameter.
                        path = m_dlgFileSave.FileName;
                        //
                        // Check if the user supplied an image file name extension...
                        //
                        string strExtUsr = Path.GetExtension( path );
                        // With no extension, the snapshot format's extension (dot included) is
                        // appended. For example "C:\Snaps\cell" becomes "C:\Snaps\cell.jpg".
                        if (strExtUsr.Length < 1)
                        {
                            path = path + ext;
                        }

                    }
                }

                // Move from temp directory to the final file destination.
                File.Delete( path );
                // File.Move fails if the destination exists, hence the delete just above. The
                // delete does nothing when the file is absent.
                File.Move( PathTemp , path );
            }

            return ynSaved;
        }

        // Filter index requires one index per possible filter result.
        public static void GetImageTypeParameters( string strFormat , ref ImageFormat ifmtSave , ref string strExt , 
            ref int s32FilterIX, ref bool ynExif )
        {
            // Exact, case-sensitive match. "bitmap" or "BMP" reaches the throw.
            if ( strFormat == "Bitmap" )
            {
                ifmtSave = ImageFormat.Bmp;
                strExt = ".bmp";
                s32FilterIX = FILTER_INDEX_BMP;
                ynExif = false;
            }

            else if ( strFormat == "Png" )
            {
                ifmtSave = ImageFormat.Png;
                strExt = ".png";
                s32FilterIX = FILTER_INDEX_PNG;
                ynExif = false;
            }

            else if ( strFormat == "Tiff" )
            {
                ifmtSave = ImageFormat.Tiff;
                strExt = ".tif";
                // Only TIFF and JPEG get metadata; every other format leaves ynExif false.
                ynExif = true ;
                s32FilterIX = FILTER_INDEX_TIF;
            }

            else if ( strFormat == "Wmf" )
            {
                ifmtSave = ImageFormat.Wmf;
                strExt = ".wmf";
                s32FilterIX = FILTER_INDEX_WMF;
                ynExif = false;
            }

            else if ( strFormat == "Jpeg" )
            {
                ifmtSave = ImageFormat.Jpeg;
                strExt = ".jpg";
                s32FilterIX = FILTER_INDEX_JPG;
                ynExif = true;
            }

            else
            {
                throw new ArgumentException( "No such image format." );
            }
        }

        // Determine image file type of final image saved with extra steps.
        public static void GetImageType( int filterIndex , ref ImageFormat ifmtSave , ref bool ynExif )
        {
            // Expects the same 1-based numbering as the FILTER_INDEX constants. Any other value,
            // including 0 and 6, throws.
            if ( filterIndex == 2 )          // BMP?
            {
                ifmtSave = ImageFormat.Bmp;
                ynExif = false;
            }
            else if ( filterIndex == 4 )     // PNG?
            {
                ifmtSave = ImageFormat.Png;
                ynExif = false;
            }
            else if ( filterIndex == 3 )     // TIFF?
            {
                ifmtSave = ImageFormat.Tiff;
                ynExif = true;
            }
            else if ( filterIndex == 5 )     // WMF?
            {
                ifmtSave = ImageFormat.Wmf;
                ynExif = false;
            }
            else if ( filterIndex == 1 )     // JPG?
            {
                ifmtSave = ImageFormat.Jpeg;
                ynExif = true;
            }
            else
            {
                throw new ArgumentException( "No such image format." );
            }
        }

        // Add properties to images. Specific to Camera Type.
        public static void PropertiesCreate( Image bmapDst, string imageDescription )
        {
            int exidID;

            string strDefault = string.Empty;
            byte[] bytPropertyItem = new byte[1];

            // if EXIF properties is not supported, just return.
            if ( Globals.propItem == null )
            {
                // PropertyItem has no public constructor, so one shared instance from Globals is
                // reused for every tag. Without it no metadata is written and the image is saved
                // plain.
                return;
            }

            // Camera maker (EXIF Make tag).
            exidID = 271;
            // Tag 271 is the EXIF Make field.
            PropertyIDAdd( bmapDst , exidID , "LandeZa" );
               
            // Camera Type (EXIF Model tag).
            exidID = 272;
            // Tag 272 is the EXIF Model field.
            strDefault = "Landeza 720 Microscope";
            PropertyIDAdd( bmapDst , exidID , strDefault );
               
            // Microscope inforamation
            // Combine Description elements for clarity (EXIF ImageDescription tag).
            strDefault = Globals.strMicroEXIFDescProp + "  ";
            // Two spaces separate the global microscope text from the per-image description. A
            // null description appends nothing.
            strDefault += imageDescription;
            exidID = 270;
            PropertyIDAdd( bmapDst , exidID , strDefault );
                    
            // Image date (EXIF DateTime tag).
            exidID = 306;
            // EXIF dates use colons in the date part. The result is always 19 characters, so 20
            // bytes once null-terminated.
            strDefault = DateTime.Now.ToString( "yyyy:MM:dd HH:mm:ss" );
            PropertyIDAdd( bmapDst , exidID , strDefault );
        }

        /// <summary>
        /// Same steps as the Image overload. Callers holding a Bitmap-typed variable bind here by
        /// overload resolution.
        /// </summary>
        public static void PropertiesCreate(Bitmap bmapDst, string imageDescription)
        {
            int exidID;

            string strDefault = string.Empty;
            byte[] bytPropertyItem = new byte[1];

            // if EXIF properties is not supported, just return.
            if (Globals.propItem == null)
            {
                return;
            }

            // Camera maker (EXIF Make tag).
            exidID = 271;
            PropertyIDAdd(bmapDst, exidID, "LandeZa");

            // Camera Type (EXIF Model tag).
            exidID = 272;
            strDefault = "Landeza 720 Microscope";
            PropertyIDAdd(bmapDst, exidID, strDefault);

            // Microscope inforamation
            // Combine Description elements for clarity (EXIF ImageDescription tag).
            strDefault = Globals.strMicroEXIFDescProp + "  ";
            strDefault += imageDescription;
            exidID = 270;
            PropertyIDAdd(bmapDst, exidID, strDefault);

            // Image date (EXIF DateTime tag).
            exidID = 306;
            strDefault = DateTime.Now.ToString("yyyy:MM:dd HH:mm:ss");
            PropertyIDAdd(bmapDst, exidID, strDefault);
        }

        // Original createThumbnail method that uses (width, height) to determine the proportion of downscaling!

        /// <summary>
        /// //////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        /// Create an appropriately sized thumbnail for the camera snapshots, which retains the original: "where, which, how much"
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="thumbnailWidth"></param>
        /// <param name="thumbnailHeight"></param>
        /// <returns></returns>
        public static Bitmap createThumbnail(string imagePath, int thumbnailWidth, int thumbnailHeight)
        {
            // Thumbnail for the list view. Returns null on any failure and shows the error to the
            // user.
            Trace.WriteLine( string.Format("createThumbnail( {0} ...)" , imagePath ) );

            Bitmap thumbnail = null;

            try
            {
                // A Bitmap loaded from a path keeps the file locked until disposed.
                Bitmap bmapImage = new Bitmap( imagePath );
                ImageFormat imageFormat = bmapImage.RawFormat;

                decimal proportion;
                int imageWidth = 0;
                int imageHeight = 0;

                //////////////////////////////////////////////////////////////
                // Don't down-scale a snapshot which is smaller than
                // the default thumbnail size...

                if ((bmapImage.Width < thumbnailWidth) &&
                   (bmapImage.Height < thumbnailHeight))
                {
                    // Only when both sides are smaller is the loaded bitmap itself returned,
                    // undisposed. The caller then owns it and the file stays locked.
                    return bmapImage;
                }
                //////////////////////////////////////////////////////////////
                // Compute the downscaling...

                if (bmapImage.Width > bmapImage.Height) //LANDSCAPE MODE
                {
                    // Landscape: width is fixed to the thumbnail width. For example 1280x720 into
                    // 160x120 gives proportion 0.125 and height 90.
                    proportion = (decimal)thumbnailWidth / bmapImage.Width;

                    ////////////////////////
                    // THE desired result...

                    imageWidth = thumbnailWidth;
                    decimal hTemp = bmapImage.Height * proportion;
                    // The cast truncates, so 90.9 becomes 90.
                    imageHeight = (int)hTemp;
                    ////////////////////////
                }
                else                                     // PORTRAIT MODE
                {
                    // Square images also take this branch: height is fixed and width follows. For
                    // example 720x1280 into 160x120 gives 0.09375, so width 67.5 truncates to 67.
                    proportion = (decimal)thumbnailHeight / bmapImage.Height;

                    ////////////////////////
                    // THE desired result...

                    imageHeight = thumbnailHeight;
                    decimal wTemp = bmapImage.Width * proportion;
                    imageWidth = (int)wTemp;
                    ////////////////////////
                }

                // The result can be smaller than the box on one side. It is not padded to
                // thumbnailWidth x thumbnailHeight.
                thumbnail = new Bitmap(imageWidth, imageHeight);
                using (Graphics gr = Graphics.FromImage( thumbnail ))
                {
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // White under the image shows through any transparent pixels in PNG or TIFF
                    // sources.
                    gr.FillRectangle( Brushes.White, 0, 0, imageWidth, imageHeight );
                    gr.DrawImage( bmapImage, 0, 0, imageWidth, imageHeight );
                }
                // Releases the source file lock. This is skipped if an exception is thrown earlier
                // in the try.
                bmapImage.Dispose();
            }
            catch (Exception excp)
            {
                string sMsg = String.Format("ImageLibClass.cs.createThumbnail({0}, {1}, {2});", 
                   imagePath, thumbnailWidth, thumbnailHeight);
                sMsg += Environment.NewLine + excp.ToString();

                Trace.WriteLine( sMsg );
                // A modal box. This assumes the call is on a thread that can show UI.
                MessageBox.Show( sMsg );

                return null;
            }

            return thumbnail;
        }

        // Prepare the propItem variable for value assignment via the SetPropertyItem method.
        private static void PropertyIDAdd( Image bmapDst , int exidID , string strDefault)
        {
            int iTNum;
            byte[] bytPropertyValue;
            int iColor;

            // Every call overwrites the shared item's Id, Type, Len and Value, so tags must be
            // added one at a time.
            Globals.propItem.Id= exidID;

            // EXIF codes stored in leading 4 bits of the ID data segment storage indicate the data construct type. DataIndexMask eliminates that.
            Globals.propItem.Type = (short)Globals.g_clsExif.TypeOfCode_typ( (EXIF_IDS)exidID );

            // Type codes follow EXIF: 2 ASCII, 3/8 short, 4/9 long, 5/10 rational. Any other code
            // falls through with the previous Value still set.
            switch (Globals.propItem.Type)
            {
                case 2:                                                       // ASCII string.
                    ASCIIEncoding encAscii = new ASCIIEncoding();
                    // Len counts the terminator, so "abc" gives 4 bytes. Characters outside ASCII
                    // are encoded as '?'.
                    iTNum = strDefault.Length + 1;                            // need '\0' at end !!
                    bytPropertyValue = new byte[iTNum];
                    encAscii.GetBytes( strDefault , 0 , strDefault.Length , bytPropertyValue , 0 );
                    bytPropertyValue[strDefault.Length] = 0x00;               // Null terminate the string.
                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                case 3:                                                       // 16-bit integer.
                case 8:
                    iTNum = 2;
                    bytPropertyValue = new byte[iTNum];
                    // Non-numeric text stores 0 rather than failing.
                    if (!int.TryParse(strDefault, out iColor))
                    {
                        iColor = 0;
                    }

                    // Significant byte order is important. Not max size were not possible.
                    bytPropertyValue[0] = (byte)(iColor & 0xff);
                    bytPropertyValue[1] = (byte)(iColor >> 8 & 0xff);

                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                case 4:                                                       // 32-bit integer.
                case 9:
                    iTNum = 4;
                    bytPropertyValue = new byte[iTNum];
                    if (!int.TryParse(strDefault, out iColor))
                    {
                        iColor = 0;
                    }

                    // Significant byte order is important. Not max size were not possible.
                    bytPropertyValue[0] = (byte)(iColor & 0xff);
                    // Little-endian order: 70000 is stored as 0x70, 0x11, 0x01, 0x00.
                    bytPropertyValue[1] = (byte)(iColor >> 8 & 0xff);
                    bytPropertyValue[2] = (byte)(iColor >> 16 & 0xff);
                    bytPropertyValue[3] = (byte)(iColor >> 24 & 0xff);

                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                // Rational tags are skipped entirely. Nothing is set on the image.
                case 5:                                                       // Rational types are not supported.
                case 10:
                    return;
            }

            // Image variable (bmapDst) is passed from source method into the
            // property item generated in this function call. Now assign it to the Image. destination.
            bmapDst.SetPropertyItem(Globals.propItem);
        }

        /// <summary>
        /// Identical to the Image overload. Keep the two in step when changing either.
        /// </summary>
        private static void PropertyIDAdd(Bitmap bmapDst, int exidID, string strDefault)
        {
            int iTNum;
            byte[] bytPropertyValue;
            int iColor;

            Globals.propItem.Id = exidID;

            // EXIF codes stored in leading 4 bits of the ID data segment storage indicate the data construct type. DataIndexMask eliminates that.
            Globals.propItem.Type = (short)Globals.g_clsExif.TypeOfCode_typ((EXIF_IDS)exidID);

            switch (Globals.propItem.Type)
            {
                case 2:                                                       // ASCII string.
                    ASCIIEncoding encAscii = new ASCIIEncoding();
                    iTNum = strDefault.Length + 1;                            // need '\0' at end !!
                    bytPropertyValue = new byte[iTNum];
                    encAscii.GetBytes(strDefault, 0, strDefault.Length, bytPropertyValue, 0);
                    bytPropertyValue[strDefault.Length] = 0x00;               // Null terminate the string.
                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                case 3:                                                       // 16-bit integer.
                case 8:
                    iTNum = 2;
                    bytPropertyValue = new byte[iTNum];
                    if (!int.TryParse(strDefault, out iColor))
                    {
                        iColor = 0;
                    }

                    // Significant byte order is important. Not max size were not possible.
                    bytPropertyValue[0] = (byte)(iColor & 0xff);
                    bytPropertyValue[1] = (byte)(iColor >> 8 & 0xff);

                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                case 4:                                                       // 32-bit integer.
                case 9:
                    iTNum = 4;
                    bytPropertyValue = new byte[iTNum];
                    if (!int.TryParse(strDefault, out iColor))
                    {
                        iColor = 0;
                    }

                    // Significant byte order is important. Not max size were not possible.
                    bytPropertyValue[0] = (byte)(iColor & 0xff);
                    bytPropertyValue[1] = (byte)(iColor >> 8 & 0xff);
                    bytPropertyValue[2] = (byte)(iColor >> 16 & 0xff);
                    bytPropertyValue[3] = (byte)(iColor >> 24 & 0xff);

                    Globals.propItem.Len = iTNum;
                    Globals.propItem.Value = bytPropertyValue;
                    break;

                case 5:                                                       // Rational types are not supported.
                case 10:
                    return;
            }

            // Image variable (bmapDst) is passed from source method into the
            // property item generated in this function call. Now assign it to the Image. destination.
            bmapDst.SetPropertyItem(Globals.propItem);
        }

        //------------------------------------------------------------------------------
        // Find the image encoder for a MIME type.
        // INPUTS:
        //		strMimeType - MIME type of the wanted encoder
        // OUTPUTS:
        //		The matching encoder, or null when there is none
        //------------------------------------------------------------------------------
        ImageCodecInfo ImageCodecInfoGet_icdi(string strMimeType)
        {
            // Linear search over the installed encoders. Returns the first whose MIME type matches
            // exactly, or null.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for ( int j = 0; j < encoders.Length; ++j )
            {
                if ( encoders[j].MimeType == strMimeType )
                {
                    return encoders[j];
                }
            }

            return null;
        }
        #endregion
    }
}
