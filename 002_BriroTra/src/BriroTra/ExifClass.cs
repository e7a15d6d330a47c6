/*
 * Turns the raw bytes of System.Drawing.Imaging PropertyItem metadata into readable text, and
 * keeps a table that maps EXIF tag numbers to a type code and a name. The constructor creates the
 * dataset and fills it once through ExifsTableInit, and TypeOfCode_typ then queries that table.
 * PropValueGet_str chooses a formatter from the item's Type code. Each formatter reads the Value
 * bytes low byte first, prints a single value in full, and cuts longer arrays off at
 * m_s32MaxLineCount elements, adding ",..." after the last one shown. The formatters share no
 * state other than that cap.
 */
namespace BriroTra
{
    using System;
    using System.Drawing.Imaging;
    using System.Text;
    

    class ExifClass
    {
        #region Declare -----------------------------------------------------------

        /// <summary>
        /// Holds tblExifs, which the constructor fills. Callers can reach it because the field is
        /// public, and TypeOfCode_typ reads from it.
        /// </summary>
        public ExifDataSet m_dsetExif;
        /// <summary>
        /// Sets how many elements (not bytes) a multi-value property may show. The byte limit grows
        /// with element size: 20 bytes for hex, 40 for 16-bit values, 80 for 32-bit values and 160
        /// for rationals.
        /// </summary>
        private int m_s32MaxLineCount = 20;
        #endregion

        #region construction ------------------------------------------------------
        public ExifClass()
        {
            m_dsetExif = new ExifDataSet();
            // The table has to be filled here, before any TypeOfCode_typ call; otherwise every
            // lookup would return EXIFTypes.Undefined.
            ExifsTableInit();
        }
        #endregion

        #region Public methods ----------------------------------------------------

        /// <summary>
        /// Dispatches on the TIFF/EXIF type code: 2 is ASCII, 3 and 8 are 16-bit, 4 and 9 are
        /// 32-bit, and 5 and 10 are rationals. Signed and unsigned codes go to the same reader. Any
        /// other code, such as 1 or 7, falls through to the hex byte dump.
        /// </summary>
        public string PropValueGet_str(PropertyItem propItm)
        {
            switch (propItm.Type)
            {
                case 2:
                    return PropertyGetStr_str(propItm);
                case 3:
                case 8:
                    return PropertyGetS16_str(propItm);
                case 4:
                case 9:
                    return PropertyGetS32_str(propItm);
                case 5:
                case 10:
                    return PropertyGetRationals_str(propItm);
                default:
                    return PropertyGetS8_str(propItm);
            }
        }

        /// <summary>
        /// Treats the last byte as a terminator and leaves it out of the text. An array of length 0
        /// or 1 therefore gives "Empty string". If decoding throws, the exception message is
        /// returned in place of the value.
        /// </summary>
        private string PropertyGetStr_str(PropertyItem propItem)
        {
            var au8Value = propItem.Value;

            var propValueStr = "Empty string";
            if (au8Value.Length > 1)
            {
                try
                {
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    // Decodes Length - 1 bytes. For example, a 5-byte value whose last byte is
                    // zero yields four characters.
                    propValueStr = asciiEncoding.GetString(au8Value, 0, au8Value.Length - 1);
                }
                catch (Exception ex)
                {
                    propValueStr = ex.Message;
                }
            }

            return propValueStr;
        }

        /// <summary>
        /// Shows a one-byte value in decimal. Any other length becomes two-digit uppercase hex
        /// pairs separated by spaces. For example, {0x30,0x32,0x32,0x30} gives "30 32 32 30". An
        /// empty array gives an empty string, because the loop never runs.
        /// </summary>
        private string PropertyGetS8_str(PropertyItem propItem)
        {
            byte u8Value;
            var au8Value = propItem.Value;
            var s32TotalLen = au8Value.Length;
            if (s32TotalLen == 1)
            {
                return au8Value[0].ToString();
            }

            // Caps the dump at m_s32MaxLineCount bytes. With 25 bytes, only 20 pairs are printed
            // before ",...".
            var s32Len = m_s32MaxLineCount;
            if (m_s32MaxLineCount > s32TotalLen)
            {
                s32Len = s32TotalLen;
            }

            // Three characters per byte covers two hex digits plus a separator. This is only a
            // capacity hint.
            var sb = new StringBuilder(s32TotalLen*3);
            for (var s32Index = 0; s32Index < s32Len;)
            {
                if (s32Index > 0)
                {
                    sb.Append(" ");
                }

                u8Value = au8Value[s32Index++];
                sb.Append(u8Value.ToString("X2"));
            }

            // The ellipsis is added only when the array is longer than the cap, so output that is
            // not truncated has no marker.
            if (s32TotalLen > s32Len)
            {
                sb.Append(",...");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Rebuilds 16-bit values with the low byte first. Arrays shorter than 2 bytes return an
        /// error text instead of throwing. Exactly 2 bytes gives one bare number. Longer arrays
        /// give comma-separated numbers.
        /// </summary>
        private string PropertyGetS16_str(PropertyItem propItem)
        {
            short s16Value;
            var au8Value = propItem.Value;
            var s32TotalLen = au8Value.Length;
            if (s32TotalLen < 2)
            {
                return "Length is invalid for data type";
            }

            if (s32TotalLen == 2)
            {
                // Little-endian assembly. For example, bytes {0x01,0x02} give 1 + (2 << 8) = 513.
                s16Value = au8Value[0];
                s16Value += (short) (au8Value[1] << 8);
                return s16Value.ToString();
            }

            // The cap is counted in bytes, two per value. So 20 values means 40 bytes, and a
            // 50-byte array shows 20 numbers followed by ",...".
            var s32Len = m_s32MaxLineCount*2;
            if (s32Len > s32TotalLen)
            {
                s32Len = s32TotalLen;
            }

            var sb = new StringBuilder(s32TotalLen*5);
            for (var s32Index = 0; s32Index < s32Len;)
            {
                if (s32Index > 0)
                {
                    sb.Append(",");
                }

                // Each pass uses up two bytes, which is why the loop header has no increment.
                s16Value = au8Value[s32Index++];
                s16Value += (short) (au8Value[s32Index++] << 8);
                sb.AppendFormat("{0}", s16Value);
            }

            if (s32TotalLen > s32Len)
            {
                sb.Append(",...");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same structure as the 16-bit reader, using four bytes per value. Fewer than 4 bytes
        /// returns an error text. Exactly 4 bytes returns one number. Longer arrays show up to 20
        /// comma-separated values, which is 80 bytes.
        /// </summary>
        private string PropertyGetS32_str(PropertyItem propItem)
        {
            Int32 s32Value;
            var au8Value = propItem.Value;
            var s32TotalLen = au8Value.Length;
            if (s32TotalLen < 4)
            {
                return "Length is invalid for data type";
            }

            if (s32TotalLen == 4)
            {
                // Builds an Int32 from four bytes, low byte first. For example,
                // {0x10,0x00,0x00,0x00} gives 16. A top byte of 0x80 or more makes the shift land
                // in the sign bit, so the result is negative.
                s32Value = au8Value[0];
                s32Value += au8Value[1] << 8;
                s32Value += au8Value[2] << 16;
                s32Value += au8Value[3] << 24;
                return s32Value.ToString();
            }

            var s32Len = m_s32MaxLineCount*4;
            if (s32Len > s32TotalLen)
            {
                s32Len = s32TotalLen;
            }

            var sb = new StringBuilder(s32TotalLen*6);
            for (var s32Index = 0; s32Index < s32Len;)
            {
                if (s32Index > 0)
                {
                    sb.Append(",");
                }

                // Four post-increments per pass move the index to the next value.
                s32Value = au8Value[s32Index++];
                s32Value += au8Value[s32Index++] << 8;
                s32Value += au8Value[s32Index++] << 16;
                s32Value += au8Value[s32Index++] << 24;
                sb.AppendFormat("{0}", s32Value);
            }

            if (s32TotalLen > s32Len)
            {
                sb.Append(",...");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Expects the ASCII layout "YYYY:MM:DD HH:MM:SS" and reads the fields at fixed offsets 0,
        /// 5, 8, 11, 14 and 17. The separator characters are never checked. It returns the value
        /// reformatted as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        private string PropertyGetDtim_str(PropertyItem propItem)
        {
            var propValue = PropertyGetStr_str(propItem);
            try
            {
                // A string shorter than 19 characters skips parsing. It falls through to the
                // message that includes the property Id.
                if (propValue.Length >= 19)
                {
                    Int16 year = Int16.Parse(propValue.Substring(0, 4));
                    Int16 month = Int16.Parse(propValue.Substring(5, 2));
                    Int16 day = Int16.Parse(propValue.Substring(8, 2));
                    int hour = Int16.Parse(propValue.Substring(11, 2));
                    int minute = Int16.Parse(propValue.Substring(14, 2));
                    int second = Int16.Parse(propValue.Substring(17, 2));

                    // Out-of-range fields such as month 13 make DateTime throw, and a non-digit
                    // makes Parse throw. The empty catch turns either case into the "not in
                    // DateTime format" message.
                    DateTime dt = new DateTime(year, month, day, hour, minute, second);
                    propValue = dt.ToString("yyyy-MM-dd HH:mm:ss");

                    return propValue;
                }
            }
            catch
            {
            }
            return String.Format("The property ({0}) is not in DateTime format!", propItem.Id);
        }

        /// <summary>
        /// Reads one little-endian Int32 at s32Offset. It first checks that at least four bytes
        /// remain; if not, it throws instead of reading past the end.
        /// </summary>
        private int ReadInt32(byte[] au8Data, int s32Offset)
        {
            if (au8Data.Length - s32Offset < 4)
            {
                throw new Exception(String.Format("The au8Data (offset={0}) length is valid!", s32Offset));
            }

            Int32 s32Value;
            s32Value = au8Data[s32Offset];
            s32Value += au8Data[s32Offset + 1] << 8;
            s32Value += au8Data[s32Offset + 2] << 16;
            s32Value += au8Data[s32Offset + 3] << 24;
            return s32Value;
        }

        /// <summary>
        /// Each rational is eight bytes: an Int32 numerator followed by an Int32 denominator. A
        /// single rational is shown in full, numbers and quotient. Multiple rationals show only
        /// their quotients, each with two decimals.
        /// </summary>
        private string PropertyGetRationals_str(PropertyItem propItem)
        {
            Int32 s32Numerator, s32Denominator;
            Double dValue;
            byte[] au8Value;
            Int32 s32TotalLen, s32Len, s32Index;

            StringBuilder sb = new StringBuilder(100);

            au8Value = propItem.Value;
            s32TotalLen = au8Value.Length;

            // Anything shorter than one full rational returns an error text.
            if (s32TotalLen < 8)
            {
                return "Length is invalid for data type";
            }

            if (s32TotalLen == 8)
            {
                s32Numerator = ReadInt32(propItem.Value, 0);
                s32Denominator = ReadInt32(propItem.Value, 4);
                // Multiplying by 1.0 makes this a floating-point division. For example, numerator
                // 1 and denominator 100 give "1/100 = 0.01". A zero denominator does not throw;
                // the double result is Infinity or NaN.
                dValue = (s32Numerator*1.0)/s32Denominator;
                sb.AppendFormat("{0}/{1} = {2}", s32Numerator.ToString(), s32Denominator.ToString(), dValue.ToString("F2"));
                return sb.ToString();
            }

            // The cap is 20 rationals, which is 160 bytes. If the length is not a multiple of 8,
            // the last partial group reaches ReadInt32, which throws.
            s32Len = m_s32MaxLineCount*8;
            if (s32Len > s32TotalLen)
            {
                s32Len = s32TotalLen;
            }

            for (s32Index = 0; s32Index < s32Len;)
            {
                if (s32Index > 0)
                {
                    sb.Append(",");
                }

                s32Numerator = ReadInt32(propItem.Value, s32Index);
                s32Denominator = ReadInt32(propItem.Value, s32Index + 4);
                dValue = (s32Numerator*1.0)/s32Denominator;
                s32Index += 8;
                sb.Append(dValue.ToString("F2"));
            }

            if (s32TotalLen > s32Len)
            {
                sb.Append(",...");
            }

            return sb.ToString();
        }

        #endregion

        #region Private methods ---------------------------------------------------

        /// <summary>
        /// Returns the type code stored for a tag number. It filters tblExifs on s32Number using a
        /// DataTable.Select expression. If no row matches, it returns EXIFTypes.Undefined. If
        /// several rows match, only the first is used.
        /// </summary>
        public EXIFTypes TypeOfCode_typ(EXIF_IDS exifCode)
        {
            var tbl = m_dsetExif.tblExifs;
            // The tag is cast to int and written as a quoted literal, so the filter compares
            // against the decimal tag number. For example, 0x132 becomes "s32Number='306'".
            var filterStr = string.Format("s32Number='{0}'", (int) exifCode);
            var rows = (ExifDataSet.tblExifsRow[])tbl.Select(filterStr);
            if (rows.Length < 1)
            {
                return EXIFTypes.Undefined;
            }

            var row = rows[0];
            // The stored integer is cast straight to EXIFTypes. This assumes the type codes passed
            // to AddtblExifsRow match that enum's values.
            return (EXIFTypes) row.s32Type;
        }
        /// <summary>
        /// Adds one row per known tag. The first argument is the tag number and the second is the
        /// type code, which TypeOfCode_typ reads back as s32Number and s32Type. Names come from
        /// EXIF_IDS member names where one exists; otherwise a literal string is used. The last
        /// flag is true for the rows up to 0x140 and false from 0x201 onward.
        /// </summary>
        private void ExifsTableInit()
        {
            var tbl = m_dsetExif.tblExifs;
            tbl.AddtblExifsRow(0xFE, 4, 1, "NewSubfileType", true);
            tbl.AddtblExifsRow(0xFF, 3, 1, "SubfileType", true);
            // Enum.GetName keeps the stored name in step with the EXIF_IDS member. Renaming that
            // member changes the text written into this table.
            tbl.AddtblExifsRow(0x100, 6, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgWidth), true);
            tbl.AddtblExifsRow(0x101, 6, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgHeight), true);
            tbl.AddtblExifsRow(0x102, 3, 7, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifBitsPerSample), true);
            tbl.AddtblExifsRow(0x103, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCompression), true);
            tbl.AddtblExifsRow(0x106, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifPhotometricInterp), true);
            tbl.AddtblExifsRow(0x107, 3, 1, "Thresholding", true);
            tbl.AddtblExifsRow(0x108, 3, 1, "CellWidth", true);
            tbl.AddtblExifsRow(0x109, 3, 1, "CellLength", true);
            tbl.AddtblExifsRow(0x10A, 3, 1, "FillOrder", true);
            tbl.AddtblExifsRow(0x10D, 2, 0, "DocumentName", true);
            tbl.AddtblExifsRow(0x10E, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgDescription), true);
            tbl.AddtblExifsRow(0x10F, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCameraMaker), true);
            tbl.AddtblExifsRow(0x110, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCameraModel), true);
            tbl.AddtblExifsRow(0x111, 6, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgScrOffset), true);
            tbl.AddtblExifsRow(0x112, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgScrOrientation), true);
            tbl.AddtblExifsRow(0x115, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifColorComponentNum), true);
            tbl.AddtblExifsRow(0x116, 6, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRowPerStrips), true);
            tbl.AddtblExifsRow(0x117, 6, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifStripBytesSize), true);
            tbl.AddtblExifsRow(0x118, 3, 7, "MinSampleValue", true);
            tbl.AddtblExifsRow(0x119, 3, 7, "MaxSampleValue", true);
            tbl.AddtblExifsRow(0x11A, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgDpiWidth), true);
            tbl.AddtblExifsRow(0x11B, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgDpiHeight), true);
            tbl.AddtblExifsRow(0x11C, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifBitsCode), true);
            tbl.AddtblExifsRow(0x11D, 2, 0, "PageName", true);
            tbl.AddtblExifsRow(0x11E, 5, 1, "XPosition", true);
            tbl.AddtblExifsRow(0x11F, 5, 1, "YPosition", true);
            tbl.AddtblExifsRow(0x120, 4, 0, "FreeOffsets", true);
            tbl.AddtblExifsRow(0x121, 4, 0, "FreeByteCounts", true);
            tbl.AddtblExifsRow(0x122, 3, 1, "GrayResponseUnit", true);
            tbl.AddtblExifsRow(0x123, 3, 7, "GrayResponseCurve", true);
            tbl.AddtblExifsRow(0x124, 4, 1, "Group3options", true);
            tbl.AddtblExifsRow(0x125, 4, 1, "Group4options", true);
            tbl.AddtblExifsRow(0x128, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifDpiUOM), true);
            tbl.AddtblExifsRow(0x129, 3, 2, "PageNumber", true);
            tbl.AddtblExifsRow(0x12D, 3, 7, "ColorResponseCurve", true);
            tbl.AddtblExifsRow(0x131, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSoftware), true);
            // The date-time tags here and at 0x9003 and 0x9004 are stored with type 2 (ASCII).
            // They are the tags whose text matches the layout PropertyGetDtim_str parses.
            tbl.AddtblExifsRow(0x132, 2, 20, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifDateTime), true);
            tbl.AddtblExifsRow(0x13B, 2, 0, "Artist", true);
            tbl.AddtblExifsRow(0x13C, 2, 0, "HostComputer", true);
            tbl.AddtblExifsRow(0x13D, 3, 1, "Predictor", true);
            tbl.AddtblExifsRow(0x13E, 5, 2, "WhitePoint", true);
            tbl.AddtblExifsRow(0x13F, 5, 6, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifChromatictyData), true);
            tbl.AddtblExifsRow(0x140, 3, 7, "ColorMap", true);
            tbl.AddtblExifsRow(0x201, 4, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifJpegBinStart), false);
            tbl.AddtblExifsRow(0x202, 4, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifJpegBinStartLen), false);
            tbl.AddtblExifsRow(0x211, 5, 3, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifYCbCrCoeff), false);
            tbl.AddtblExifsRow(0x212, 3, 2, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifYCbCrSampling), false);
            tbl.AddtblExifsRow(0x213, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifYCbCrPosition), false);
            tbl.AddtblExifsRow(0x214, 5, 6, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRefBlackWhite), false);
            tbl.AddtblExifsRow(0x1000, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRelatedImgFileFormat), false);
            tbl.AddtblExifsRow(0x1001, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRelatedImgWidth), false);
            tbl.AddtblExifsRow(0x1002, 3, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRelatedImgHeight), false);
            tbl.AddtblExifsRow(0x8298, 2, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgCopyright), false);
            tbl.AddtblExifsRow(0x829A, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifExposureTime), false);
            tbl.AddtblExifsRow(0x829D, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFNumber), false);
            tbl.AddtblExifsRow(0x8769, 4, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifGpsInforIFD), false);
            tbl.AddtblExifsRow(0x8822, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifGpsExpProgram), false);
            tbl.AddtblExifsRow(0x8827, 3, 2, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifGpsISOSpeed), false);
            // Type 7 entries, here and later in the table, have no dedicated reader in
            // PropValueGet_str. Their values are shown through the hex byte dump.
            tbl.AddtblExifsRow(0x9000, 7, 4, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifExif), false);
            tbl.AddtblExifsRow(0x9003, 2, 20, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifOriginalDt), false);
            tbl.AddtblExifsRow(0x9004, 2, 20, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifDigitizedDt), false);
            tbl.AddtblExifsRow(0x9101, 7, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCompConfigure), false);
            tbl.AddtblExifsRow(0x9102, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCompBitsPerPixel), false);
            // Type 10 tags, here and at 0x9203, 0x9204 and 0x9206, are sent to the same rational
            // reader as type 5. Their numerators and denominators are read as signed Int32.
            tbl.AddtblExifsRow(0x9201, 10, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifShutterSpeed), false);
            tbl.AddtblExifsRow(0x9202, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifAperture), false);
            tbl.AddtblExifsRow(0x9203, 10, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifBrightness), false);
            tbl.AddtblExifsRow(0x9204, 10, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifExposureBias), false);
            tbl.AddtblExifsRow(0x9205, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifMaxAperture), false);
            tbl.AddtblExifsRow(0x9206, 10, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSubjectDist), false);
            tbl.AddtblExifsRow(0x9207, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifMeteringMode), false);
            tbl.AddtblExifsRow(0x9208, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifLightSource), false);
            tbl.AddtblExifsRow(0x9209, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgFlash), false);
            tbl.AddtblExifsRow(0x920A, 5, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifImgFocalLength), false);
            tbl.AddtblExifsRow(0x927C, 7, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifMakerNote), false);
            tbl.AddtblExifsRow(0x9286, 7, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifUserComment), false);
            tbl.AddtblExifsRow(0x9290, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSubsecTime), false);
            tbl.AddtblExifsRow(0x9291, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSubsecTimeOriginal), false);
            tbl.AddtblExifsRow(0x9292, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSubsecTimeDigitized), false);
            tbl.AddtblExifsRow(0xA000, 7, 4, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFpxVer), false);
            tbl.AddtblExifsRow(0xA001, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifColorSpace), false);
            tbl.AddtblExifsRow(0xA002, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifPixXDim), false);
            tbl.AddtblExifsRow(0xA003, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifPixYDim), false);
            tbl.AddtblExifsRow(0xA004, 2, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifRelatedWavFile), false);
            tbl.AddtblExifsRow(0xA005, 4, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifInteroperability), false);
            tbl.AddtblExifsRow(0xA20E, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFocalXRes), false);
            tbl.AddtblExifsRow(0xA20F, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFocalYRes), false);
            tbl.AddtblExifsRow(0xA210, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFocalResUnit), false);
            tbl.AddtblExifsRow(0xA215, 5, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifExposureIndex), false);
            tbl.AddtblExifsRow(0xA217, 3, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSensingMethod), false);
            tbl.AddtblExifsRow(0xA300, 7, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifFileSource), false);
            tbl.AddtblExifsRow(0xA301, 7, 1, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifSceneType), false);
            // This is the last row added. Tags missing from this list make TypeOfCode_typ return
            // EXIFTypes.Undefined.
            tbl.AddtblExifsRow(0xA302, 7, 0, Enum.GetName(typeof (EXIF_IDS), EXIF_IDS.TYP_ExifCfaPattern), false);
        }

        #endregion
    }
}
