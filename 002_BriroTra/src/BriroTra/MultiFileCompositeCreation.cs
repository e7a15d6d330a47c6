/*
 * Builds one composite picture from a queue of channel images, then saves it with a thumbnail no
 * larger than 64 pixels. Create stores its arguments in fields and runs WorkerThreadFunction
 * either on a new background thread or inline. If any WHITE image exists, the worker loads it into
 * the output buffer, scaled by its magnitude, and each F1, F2 or F3 image then overwrites the
 * pixels where its channel passes a threshold. Otherwise each of those images adds its channel
 * into a zeroed buffer. Both combiners step through pixels with SkipRowPadding, which reads the
 * m_stride set from the bitmap just loaded. The saved file's path is passed to the GUI callback
 * and exposed by CompositePath.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using LumaviewShared;

namespace BriroTra
{
	// ------------------------------------------------------------
	// -----------------|                   |----------------------
	// -----------------| class definitions |----------------------
	// -----------------|                   |----------------------
	// ------------------------------------------------------------

	unsafe internal class MultiFileCompositeCreation
	{
        string m_imageFormat = String.Empty;
        string m_destinationFolder = String.Empty;
        string m_compositeFilePrefixName = String.Empty;
        /// <summary>
        /// Stays empty until the worker builds the save path.
        /// </summary>
        string m_compositePath = String.Empty;
        /// <summary>
        /// Row length in bytes of the 24-bit buffers, padding included. It is set from each source
        /// bitmap before that bitmap's combiner runs, and SkipRowPadding divides by it.
        /// </summary>
        int m_stride = 0;
        /// <summary>
        /// The caller's queue, held by reference. The worker dequeues one entry from it after
        /// saving.
        /// </summary>
        Queue<ImageFileInfo> m_imageFileInfo = null;
        /// <summary>
        /// Optional. When null, no GUI notification is made.
        /// </summary>
        GuiUpdateInvokation m_guiUpdateInvokation = null;

		// ------------------------------------------------------------------
		// Create
		public void Create(string compositeFilePrefixName,
			string destinationFolder,
			string imageFormat,
            Queue<ImageFileInfo> imageFileInfo,
			bool createInWorkerThread,
            GuiUpdateInvokation guiUpdateInvokation)
		{
			// Set the destination folder
			m_compositeFilePrefixName = compositeFilePrefixName;
			m_destinationFolder = destinationFolder;
			m_imageFormat = imageFormat;
            m_imageFileInfo = imageFileInfo;
            m_guiUpdateInvokation = guiUpdateInvokation;
			Trace.WriteLine(String.Format("MultiFileCompositeCreation dest folder: {0}.", m_destinationFolder));

            Trace.WriteLine(String.Format("MultiFileCompositeCreation image format: {0}.", imageFormat));

			// With an empty queue nothing is built, no thread starts and CompositePath stays
			// empty.
			if (0 == imageFileInfo.Count)
			{
				Trace.WriteLine("'MultiFileCompositeCreation' did not create a composite image as there were no items for creation.");
				return;
			}

			foreach (var fileInfo in m_imageFileInfo)
			{
				Trace.WriteLine(String.Format("MultiFileCompositeCreation source: path = {0}, LED = {1}, magnitude = {2}%.",
                    fileInfo.path, fileInfo.led, fileInfo.colorMagnitude));
			}

			// When threaded, Create returns at once and the file appears later. The background
			// flag means the thread does not keep the process alive. Run inline, Create returns
			// only after the save and the callback.
			if (true == createInWorkerThread)
			{
				Thread newThread = new Thread(this.WorkerThreadFunction);
				newThread.Name = "MultiFileCompositeCreation";
				newThread.IsBackground = true;
				newThread.Priority = System.Threading.ThreadPriority.BelowNormal;
				newThread.Start();
			}
			else
			{
				WorkerThreadFunction();
			}
		}


		// ------------------------------------------------------------------
		// WorkerThreadFunction
		void WorkerThreadFunction()
		{
            // dest is allocated once, from the first image read. The sources are expected to share
            // that image's dimensions, because each later copy and loop uses its own image's size
            // against dest.
            byte[] dest = null;
            int width = 0;
            int height = 0;
            // Each source's LED name is appended, e.g. a WHITE then an F1 source give
            // "Manually-created composite, WHITE, F1". It is written as metadata when the output
            // format asks for it.
            String timageDescription = "Manually-created composite";
            bool bGray = false;
            // Both values end up holding the last queue entry's data and are passed to the GUI
            // callback.
            int sequenceNumber = 0;
            String wellTileDescription = "";

            // Read all of the  raw data and do an initial pass to determine whether this is
            // 3 Channel or Gray Scale.
            foreach (var imageFile in m_imageFileInfo)
            {
                sequenceNumber = imageFile.sequenceNumber;
                wellTileDescription = imageFile.wellTileDescription;
                // One WHITE entry switches the whole run to gray overlay mode. With several WHITE
                // entries, each copy overwrites dest, so the last one's scaled pixels remain.
                if (E_LED.WHITE == imageFile.led)
                {
                    bGray = true;

                    Bitmap fileBmp = new Bitmap(imageFile.path);
                    Rectangle rect = new Rectangle(0, 0, fileBmp.Width, fileBmp.Height);
                    // Read as 24-bit RGB whatever the file holds (a 32-bit PNG gave a larger
                    // buffer than the 24-bit save below takes), as the combiners expect.
                    BitmapData bmpData = fileBmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    IntPtr Scan0 = bmpData.Scan0;
                    int size = Math.Abs(bmpData.Stride) * fileBmp.Height;

                    width = fileBmp.Width;
                    height = fileBmp.Height;

                    // Only the first image read allocates dest. Later images reuse it.
                    if (dest == null)
                    {
                        dest = new byte[size];
                    }

                    Marshal.Copy(Scan0, dest, 0, size);
                    fileBmp.UnlockBits(bmpData);

                    // Scales every byte, row padding included, by the magnitude percentage. A byte
                    // of 200 at magnitude 50 becomes 100.
                    fixed (byte* pDest = &dest[0])
                    {
                        for (int idx = 0; idx < dest.Length; ++idx)
                        {
                            pDest[idx] = (byte)(pDest[idx] * imageFile.colorMagnitude / 100);
                        }
                    }

                    fileBmp.Dispose();
                }
            }

            // Second pass over every entry, WHITE ones included. Neither combiner has a WHITE
            // branch, so those entries change nothing here.
            foreach (var imageFile in m_imageFileInfo)
            {
                Bitmap fileBmp = new Bitmap(imageFile.path);

                Trace.WriteLine(
                    String.Format("Bitmap: w = {0}, h = {1}.", fileBmp.Width, fileBmp.Height));

                Rectangle rect = new Rectangle(0, 0, fileBmp.Width, fileBmp.Height);
                BitmapData bmpData = fileBmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                IntPtr Scan0 = bmpData.Scan0;
                int size = Math.Abs(bmpData.Stride) * fileBmp.Height;
                // Must be set before the combiner call below, because SkipRowPadding reads it.
                m_stride = Math.Abs(bmpData.Stride);

                width = fileBmp.Width;
                height = fileBmp.Height;

                if (dest == null)
                {
                    dest = new byte[size];
                }

                // A managed copy lets the combiners pin and index the pixels. The bitmap lock is
                // released only after combining.
                byte[] ba = new byte[size];
                Marshal.Copy(Scan0, ba, 0, size);

                timageDescription += ", " + imageFile.led.ToString();
                if (true == bGray)
                {
                    GrayOverlayImageCombination(ba, dest, imageFile);
                }
                else
                {
                    RedGreenBlueOnlyOverlayImageCombination(ba, dest, imageFile);
                }

                fileBmp.UnlockBits(bmpData);
                fileBmp.Dispose();
            }

			Trace.WriteLine(String.Format("{0} - Saving image.", (System.Environment.TickCount / 1000.0f)));

			// Built at the last image's width and height. All of dest is copied in, so its length
			// has to equal this bitmap's locked size.
			using (Bitmap saveBmp = new Bitmap(
				width,
				height,
                PixelFormat.Format24bppRgb))
			{
				Rectangle rect = new Rectangle(0, 0, saveBmp.Width, saveBmp.Height);
				BitmapData bmpData = saveBmp.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

				Marshal.Copy(dest, 0, bmpData.Scan0, dest.Length);
				saveBmp.UnlockBits(bmpData);

				ImageFormat imageFormat = ImageFormat.Jpeg;
				string fileExtension = "";
				int quality = 0;
				bool needsMetaData = false;
				// The defaults are Jpeg, an empty extension, quality 0 and no metadata. The
				// library may replace them according to m_imageFormat.
				ImageLibClass.GetImageTypeParameters(m_imageFormat, ref imageFormat, ref fileExtension, ref quality, ref needsMetaData);

				// The path is the folder, a separator, the prefix and the returned extension,
				// joined with nothing else between them.
				m_compositePath =
					m_destinationFolder + Path.DirectorySeparatorChar +
					m_compositeFilePrefixName +
					fileExtension;

				if (true == needsMetaData)
				{
					ImageLibClass.PropertiesCreate(saveBmp, timageDescription);
				}

				saveBmp.Save(m_compositePath, imageFormat);

				// Bounded to 64 pixels in each dimension. The thumbnail is read from the saved
				// file, so the save above must come first.
				int maxScreennailDimension = 64;
				int maxThumbnailDimension = maxScreennailDimension;

				using (Bitmap tbMap = ImageLibClass.createThumbnail(m_compositePath, maxScreennailDimension, maxThumbnailDimension))
				{
                    // The thumbnail's folder is created if it is missing before the thumbnail is
                    // saved there.
                    string thumbnailPath = ImageFileNaming.createThumbnailPath(m_compositePath);
					string folderPath = System.IO.Path.GetDirectoryName(thumbnailPath);
					if (!Directory.Exists(folderPath))
						Directory.CreateDirectory(folderPath);

					tbMap.Save(thumbnailPath);
				}

                // Removes the head entry from the caller's queue.
                ImageFileInfo iFileInfo = m_imageFileInfo.Dequeue();

                // The callback runs on whichever thread runs this method, which is the background
                // thread when Create asked for one. It receives the composite path, the last
                // entry's sequence number and well/tile text, and the label "Composite".
                if (m_guiUpdateInvokation != null)
                {
                    string name = m_compositePath;
                    String tempDT = "Composite";
                    m_guiUpdateInvokation.invokableFunction(name, sequenceNumber, wellTileDescription, tempDT);
                }

				saveBmp.Dispose();

				// Id 2100 falls in Log's INFO band.
				Program.Log(2100, String.Format("Saved composite image to {0}.", m_compositePath));
			}

        }

        // in this method we only combine one channel.  We don't check the max value from a previous file
        unsafe void GrayOverlayImageCombination(byte[] rawBuf, byte[] compositeBuf, ImageFileInfo info)
        {
            int size = rawBuf.Length;

            fixed (byte* pRaw = &rawBuf[0])
            fixed (byte* pComposite = &compositeBuf[0])
            {
                // Only F1, F2 and F3 are combined, so any other LED leaves compositeBuf unchanged.
                // The branches read source byte offsets 0, 1 and 2 respectively, which are blue,
                // green and red in GDI+'s 24-bit memory order.
                if (E_LED.F1 == info.led)
                {
                    int fIdx = 0;
                    for (int cIdx = 0; cIdx < size; cIdx += 3)
                    {
                        // Skip the padding at the end of each row so every row starts on a pixel.
                        if (SkipRowPadding(ref cIdx, ref fIdx, 0)) continue;
                        // The threshold is 255 times the magnitude percentage. At 40 it is 102, so
                        // only source bytes of 103 or more replace the composite pixel with a pure
                        // single-channel one. Dimmer pixels keep the scaled WHITE data.
                        if ((255 * info.colorMagnitude) / 100 < pRaw[fIdx])
                        {
                            compositeBuf[cIdx] = pRaw[fIdx];
                            compositeBuf[cIdx + 1] = 0;
                            compositeBuf[cIdx + 2] = 0;
                        }

                        fIdx += 3;
                    }
                }
                else if (E_LED.F2 == info.led)
                {
                    int fIdx = 1;
                    for (int cIdx = 0; cIdx < size; cIdx += 3)
                    {
                        if (SkipRowPadding(ref cIdx, ref fIdx, 1)) continue;
                        if ((255 * info.colorMagnitude) / 100 < pRaw[fIdx])
                        {
                            compositeBuf[cIdx] = 0;
                            compositeBuf[cIdx + 1] = pRaw[fIdx];
                            compositeBuf[cIdx + 2] = 0;
                        }

                        fIdx += 3;
                    }
                }
                else if (E_LED.F3 == info.led)
                {
                    int fIdx = 2;
                    for (int cIdx = 0; cIdx < size; cIdx += 3)
                    {
                        if (SkipRowPadding(ref cIdx, ref fIdx, 2)) continue;
                        if ((255 * info.colorMagnitude) / 100 < pRaw[fIdx])
                        {
                            compositeBuf[cIdx] = 0;
                            compositeBuf[cIdx + 1] = 0;
                            compositeBuf[cIdx + 2] = pRaw[fIdx];
                        }

                        fIdx += 3;
                    }
                }
            }
        }
        /// <summary>
        /// Adds each F1, F2 or F3 source's channel byte into the matching composite byte. The
        /// buffer starts zeroed because no WHITE source exists. The byte sum wraps past 255, so 200
        /// plus 100 stores 44.
        /// </summary>
        unsafe void RedGreenBlueOnlyOverlayImageCombination(byte[] rawBuf, byte[] compositeBuf, ImageFileInfo info)
        {
            int size = rawBuf.Length;

            fixed (byte* pRaw = &rawBuf[0])
            fixed (byte* pComposite = &compositeBuf[0])
            {
                if (E_LED.F1 == info.led)
                {
                    int fIdx = 0;
                    for (int cIdx = 0; cIdx < size; cIdx += 3)
                    {
                        if (SkipRowPadding(ref cIdx, ref fIdx, 0)) continue;
                        compositeBuf[cIdx] += pRaw[fIdx];
                        fIdx += 3;
                    }
                }
                else if (E_LED.F2 == info.led)
                {
                    int fIdx = 1;
                    for (int cIdx = 0; cIdx < size; cIdx += 3)
                    {
                        if (SkipRowPadding(ref cIdx, ref fIdx, 1)) continue;
                        compositeBuf[cIdx + 1] += pRaw[fIdx];
                        fIdx += 3;
                    }
                }
                else if (E_LED.F3 == info.led)
                {
                    int fIdx = 2;
                    // This loop also stops when fewer than three bytes remain, keeping cIdx + 2
                    // inside the buffer.
                    for (int cIdx = 0; cIdx + 2 < size; cIdx += 3)
                    {
                        if (SkipRowPadding(ref cIdx, ref fIdx, 2)) continue;
                        compositeBuf[cIdx + 2] += pRaw[fIdx];
                        fIdx += 3;
                    }
                }
            }
        }
        /// <summary>
        /// True at the one or two padding bytes that end a row of m_stride bytes, too few for a
        /// pixel. cIdx then moves so that the loop's next step of 3 starts the next row, and
        /// fIdx goes to that pixel's byte at offset.
        /// </summary>
        bool SkipRowPadding(ref int cIdx, ref int fIdx, int offset)
        {
            // m_stride must be non-zero here or the modulo throws. When a row holds no padding
            // (width times 3 is a multiple of 4), this test never fails.
            if (m_stride - cIdx % m_stride >= 3)
            {
                return false;
            }
            // Example: with stride 16 (five pixels plus one padding byte), cIdx 15 gives 16 - 15 =
            // 1, which is below 3. cIdx becomes 13, the loop's step brings it to 16, and fIdx
            // becomes 16 plus offset.
            cIdx += m_stride - cIdx % m_stride - 3;
            fIdx = cIdx + 3 + offset;
            return true;
        }
        /// <summary>
        /// Empty until a save has built the path. When threaded, it is meaningful only after the
        /// worker has got that far.
        /// </summary>
        public string CompositePath
        {
            get
            {
                return m_compositePath;
            }
        }
        
	} // public class MultiFileCompositeCreation
} // namespace BriroTra
