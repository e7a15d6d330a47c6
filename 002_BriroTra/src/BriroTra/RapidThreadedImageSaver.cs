/*
 * A producer/consumer frame writer. AddBitmapFrame queues bitmaps under a lock and signals an
 * AutoResetEvent, and a background thread started by Start drains the queue, saving each frame
 * through ImageLibClass as root_NNNNNN plus an extension. Stop clears the run flag, wakes the
 * thread and joins it; the thread keeps going until the queue is empty. Stop then writes an
 * AviSynth script that lists the numbered frames. The thread clears the queue when it begins, so
 * frames should be added only after Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// A high speed thread-based rapid image saving class
    /// </summary>
    public class RapidThreadedImageSaver
    {
        string m_folder = "c:\\LandezaVideo";
        string m_fileNameRoot = "LumaViewVideo";
        string m_fileType = "Jpeg";

        /// <summary>
        /// Set on the saving thread for each frame from the format name, then reused by Stop for
        /// the script's file pattern; it stays empty if no frame was saved.
        /// </summary>
        string m_strExt = "";

        string m_aviSynthFilePath = "";
        public string AviSynthFilePath
        {
            get
            {
                return m_aviSynthFilePath;
            }
        }

        /// <summary>
        /// Combined with the save-time clock for each frame to build the EXIF description.
        /// </summary>
        string m_exifDescriptionWithoutDateTime = "";
        public string exifDescriptionWithoutDateTime
        {
            set
            { 
                m_exifDescriptionWithoutDateTime = value;
            }
        }

        /// <summary>
        /// Read by the saving loop on another thread, hence volatile; clearing it alone does not
        /// wake a thread blocked in WaitOne.
        /// </summary>
        private volatile bool                   m_threadRun;
        private volatile System.Threading.Thread m_savingThread;
        
        private Queue<BitmapTimePair>           m_bitmapQueue;
        private AutoResetEvent                  m_bitmapAddedEvent;

        /// <summary>
        /// The number the next saved frame will get. After frames 000000 to 000002 are written it
        /// is 3 and IndexCount returns 2; before any frame is saved IndexCount returns -1.
        /// </summary>
        private volatile int                    m_indexCounter;
        public int IndexCount
        {
            get
            {
                return m_indexCounter - 1;
            }
        }

        public string Folder
        {
            get
            {
                return m_folder;
            }
        }

        // Need to do conversions on 8 bit format images (bmp, jpeg, png) thru this class.
        private ImageLibClass m_imageLibClass;

        public RapidThreadedImageSaver()
        {
            m_bitmapAddedEvent  = new AutoResetEvent(false);

            m_bitmapQueue       = new Queue<BitmapTimePair>();
            
            m_imageLibClass     = new ImageLibClass();
        }

        /// <summary>
        /// Resets the counter to 0, so a new run with the same folder and root reuses names
        /// starting at 000000. Returns false, after showing a message box, if creating the folder
        /// or starting the thread throws.
        /// </summary>
        public bool Start(string folder, string fileNameRoot, string fileType)
        {
            bool success = false;

            m_folder = folder;
            m_fileNameRoot = fileNameRoot;
            m_fileType = fileType;

            m_indexCounter = 0;

            Trace.WriteLine(string.Format("RTIS.start line 108 folder = {0}, fNroot = {1}, fType + {2}, indexCount = {3}", m_folder, m_fileNameRoot, m_fileType, m_indexCounter));

            try
            {
                if (!Directory.Exists(m_folder))
                {
                    Directory.CreateDirectory(m_folder);
                }
                
                m_savingThread = new System.Threading.Thread(new System.Threading.ThreadStart(ImageDataSavingThreadFunction));
                m_savingThread.Name         = "ImageSavingThread";
                m_savingThread.IsBackground = true;
                m_savingThread.Priority     = ThreadPriority.Highest;

                // Set before the thread starts, so a Stop that comes first is not undone.
                m_threadRun = true;
                m_savingThread.Start();

                success = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR - Failed to start image creation");
            }

            if (null != m_savingThread)
            {
                Trace.WriteLine(string.Format("RTIS.start() line 132 alive = {0} id = {1} poolthread = {2} name = {3}", m_savingThread.IsAlive, m_savingThread.ManagedThreadId, m_savingThread.IsThreadPoolThread, m_savingThread.Name));
            }

            return success;
        }

        /// <summary>
        /// Does nothing, and writes no script, unless the saving thread is alive.
        /// </summary>
        public void Stop(float frameRate)
        {
            if( (null != m_savingThread) && (true == m_savingThread.IsAlive) )
            {
                m_threadRun = false;
                
                // Wakes a thread waiting on an empty queue so it can see the cleared flag and
                // exit.
                this.m_bitmapAddedEvent.Set();

                // Join returns only after every queued frame has been saved, because the loop also
                // runs while the queue is non-empty.
                m_savingThread.Join();
                m_savingThread = null;

                // With 120 frames saved, end is 119, covering 000000 to 000119. The invariant
                // "0.0###" format gives "30.0" for 30 and "29.97" for 29.97, always with a dot as
                // the decimal point.
                string contents = string.Format("#Input file\r\nImageSource( \"{0}_%06d{1}\", start = 0, end = {2}, use_Devil=false, fps={3} )\r\n# Convert to YV12 Colorspace: 'very good for compression.  You don't want to use RGB, bloats the file size'.\r\nConvertToYV12()",
                    m_fileNameRoot, m_strExt, m_indexCounter - 1, frameRate.ToString("0.0###", CultureInfo.InvariantCulture));

                m_aviSynthFilePath = Path.Combine(m_folder, m_fileNameRoot + ".avs");

                using (StreamWriter outfile = new StreamWriter(m_aviSynthFilePath))
                {
                    outfile.WriteLine(contents);
                }
            }
        }

        public bool AddBitmapFrame(Bitmap bitmapObj)
        {
            bool success = false;

            BitmapTimePair incoming;
            // The Bitmap reference itself is queued, so the object is read later on the saving
            // thread.
            incoming.bitmap = bitmapObj;
            incoming.snapTime = DateTime.Now;
            
            // Signalling inside the lock keeps the enqueue and the wake-up together; the event
            // stays set until the thread consumes it, so a frame added just before WaitOne is not
            // missed.
            lock(m_bitmapQueue)
            {
                m_bitmapQueue.Enqueue(incoming);
                m_bitmapAddedEvent.Set();
            }

            return success;
        }

        void ImageDataSavingThreadFunction()
        {
            lock (m_bitmapQueue)
            {
                // Discards anything queued before this run's thread began.
                m_bitmapQueue.Clear();
            }

            while((true == m_threadRun) || (0 != m_bitmapQueue.Count))
            {
                if (0 == m_bitmapQueue.Count)
                {
                    // Blocks only when the queue looks empty.
                    this.m_bitmapAddedEvent.WaitOne();
                }

                // The lock is held for the whole save, so AddBitmapFrame waits while a frame is
                // being written.
                lock (m_bitmapQueue)
                {
                    if (0 < m_bitmapQueue.Count)
                    {
                        BitmapTimePair incoming = m_bitmapQueue.Dequeue();

                        string format = m_fileType;

                        // Default to jpeg.

                        ImageFormat iformat = ImageFormat.Jpeg;

                        // extension is just a place holder for this function call, as we generally use our own extensions (.bmp, .jpeg, png, etc) --
                        // but not so much the built-in formats (PixelFormat.Format16bppGrayScale, Format8bppIndexed, Format24bppRgb, Format32bppArgb, Format48bppRgb)

                        int nBPP = 0;

                        bool success = false;

                        // Sets m_strExt from the configured format name; that extension names this
                        // file and, later, the script's file pattern.
                        ImageLibClass.GetImageTypeParameters(format, ref iformat, ref m_strExt, ref nBPP, ref success);

                        // For counter 7 this gives folder, separator, root, "_000007", then
                        // m_strExt appended as is.
                        string file_save_name = string.Format("{0}{4}{1}_{2}{3}", m_folder, m_fileNameRoot, m_indexCounter.ToString("000000"), m_strExt, Path.DirectorySeparatorChar);

                        Trace.WriteLine(string.Format("RTIS.IDSTF line 252 folder = {0} fnRoot = {1} ctr = {2} ext = {3} path = {4}", m_folder, m_fileNameRoot, this.m_indexCounter, m_strExt, file_save_name));

                        // Incremented before the save call, so the next frame gets the next number
                        // whatever BmapSave does.
                        m_indexCounter++;

                        // Records the name as built here; BmapSave takes file_save_name by ref and
                        // may change it afterwards.
                        Globals.strLastCapturePathFile = file_save_name;

                        // Uses the time of saving, not the snapTime recorded when the frame was
                        // queued.
                        string strExif = ImageDescription.completeExifImageDescription(DateTime.Now, m_exifDescriptionWithoutDateTime);

                        BmapSaveFunctionParameters bmpSaveFuncParms = new BmapSaveFunctionParameters();

                        // No sound and no dialog for each frame of a rapid capture.
                        bmpSaveFuncParms.playSound = false;
                        bmpSaveFuncParms.showSaveDialogBox = false;
                        bmpSaveFuncParms.image = incoming.bitmap;
                        bmpSaveFuncParms.strExifDescription = strExif;
                        bmpSaveFuncParms.strFormat = format;

                        m_imageLibClass.BmapSave(bmpSaveFuncParms, ref file_save_name);

                        Trace.WriteLine(string.Format("RTIS.IDSTF line after ILC call line 271 indexCtr = {0} path = {1}", m_indexCounter, file_save_name));
                    }
                }
            }
        }
    }
}
