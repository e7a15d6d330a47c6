/*
 * Collects Bitmap frames from a caller in a lock-guarded queue and writes them, on one background
 * thread, as image files numbered in sequence, then describes that sequence in an AviSynth script.
 * Start sets the folder, name root and type, resets the counter, creates the folder and launches
 * the worker; AddBitmapFrame enqueues a frame and signals the AutoResetEvent; the worker drains
 * the queue on each signal. Stop clears the run flag, wakes and joins the worker, then writes the
 * .avs file using the final counter and extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;


namespace LumaView
{
    public class RapidThreadedImageSaver
    {
        /// <summary>
        /// Read by the worker loop and cleared by Stop, which ends the loop once the queue is
        /// empty.
        /// </summary>
        private volatile bool m_threadRun = false;
        private volatile Thread m_savingThread = null;
        /// <summary>
        /// Shared between callers and the worker, and also used as the lock object for every access
        /// to it.
        /// </summary>
        private Queue<Bitmap> m_bitmapQueue = null;
        /// <summary>
        /// Several Sets before one WaitOne wake the worker only once, so the worker drains the
        /// whole queue on each wake.
        /// </summary>
        private AutoResetEvent m_bitmapAddedEvent = null;
        /// <summary>
        /// Index of the next file, advanced only by the worker; IndexCount is the last written
        /// index, or -1 before any frame.
        /// </summary>
        private volatile int m_indexCounter = 0;
        public int IndexCount { get { return m_indexCounter - 1; } }

        private string m_folder = "c:\\LandezaVideo";
        private string m_fileNameRoot = "LumaViewVideo";
        private string m_fileType = "Jpeg";
        /// <summary>
        /// Filled in by the worker for each frame, so the script gets the extension of the last
        /// saved frame.
        /// </summary>
        private string m_strExt = "";

        public string Folder { get { return m_folder; } }
        private string m_aviSynthFilePath = "";
        public string AviSynthFilePath { get { return m_aviSynthFilePath; } }

        public RapidThreadedImageSaver()
        {
            m_bitmapAddedEvent = new AutoResetEvent(false);
            m_bitmapQueue = new Queue<Bitmap>();
        }

        /// <summary>
        /// Returns false and shows a message box if creating the folder or starting the thread
        /// throws.
        /// </summary>
        public bool Start(string folder, string fileNameRoot, string fileType)
        {
            bool retVal = false;
            m_folder = folder;
            m_fileNameRoot = fileNameRoot;
            m_fileType = fileType;

            m_indexCounter = 0;
            try
            {
                if (!Directory.Exists(m_folder))
                {
                    Directory.CreateDirectory(m_folder);
                }

                m_savingThread = new System.Threading.Thread(ImageDataSavingThreadFunction);
                m_savingThread.Name = "ImageSavingThread";
                m_savingThread.IsBackground = true;
                m_savingThread.Priority = ThreadPriority.Highest;
                // Set before the thread starts, so a Stop that comes first is not undone.
                m_threadRun = true;
                m_savingThread.Start();
                retVal = true;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "ERROR - Failed to start image creation");
            }

            return retVal;
        }

        public void Stop(float frameRate)
        {
            // Does nothing unless a worker is alive, so calling it before Start or a second time
            // writes no script.
            if ((m_savingThread != null) && m_savingThread.IsAlive)
            {
                m_threadRun = false;
                // Wakes a waiting worker so it sees the cleared flag.
                m_bitmapAddedEvent.Set();
                // Joining first ensures queued frames are written and the counter is final before
                // the script uses it.
                m_savingThread.Join();
                m_savingThread = null;

                //**********************************************************
                // Write the AviSynth file.
                //
                string strOut = string.Format("#Input file\r\n"+
                                      "ImageSource( \"{0}\\{1}_%06d{2}\", start = 0, end = {3}, use_Devil=false, fps={4} )\r\n"+
                                      "# Convert to YV12 Colorspace: 'very good for compression.  You don't want to use RGB, bloats the file size'.\r\n"+
                                      "ConvertToYV12()",
                                      m_folder,
                                      m_fileNameRoot,
                                      m_strExt,
                                      m_indexCounter-1,                                                                  
                                      frameRate.ToString(System.Globalization.CultureInfo.InvariantCulture));

                m_aviSynthFilePath = string.Format("{0}\\{1}.avs",m_folder,m_fileNameRoot);

                using (StreamWriter sw = new StreamWriter(m_aviSynthFilePath))
                {
                    sw.WriteLine(strOut);
                }
                //**********************************************************                
            }
        }

        /// <summary>
        /// The bitmap is saved later on the worker thread, after this call returns.
        /// </summary>
        public bool AddBitmapFrame(Bitmap bitmapObj)
        {
            bool retVal = false;
            lock (m_bitmapQueue)
            {
                m_bitmapQueue.Enqueue(bitmapObj);
                m_bitmapAddedEvent.Set();
            }
            return retVal;
        }

        private void ImageDataSavingThreadFunction()
        {
            // Drops anything enqueued before the worker reaches this point.
            lock (m_bitmapQueue)
            {
                m_bitmapQueue.Clear();
            }

            // Keeps looping after the run flag clears while frames remain.
            while (m_threadRun || 0 < m_bitmapQueue.Count)
            {
                m_bitmapAddedEvent.WaitOne();
                lock (m_bitmapQueue)
                {
                    while (0 < m_bitmapQueue.Count)
                    {
                        Bitmap bitmapObj = m_bitmapQueue.Dequeue();
                        Trace.WriteLine("m_bitmapQueue.Dequeue()");

                        // Sets the ImageFormat object and string extension.
                        string strImageType = m_fileType;
                        
                        ImageFormat imageFormat = ImageFormat.Tiff;
                        int intNumberOfColors=0;
                        bool blnTwainRequired=false;
                        ImageLibClass.GetImageTypeParameters(strImageType,ref imageFormat,ref m_strExt,ref intNumberOfColors,ref blnTwainRequired); 
                        
                        // With folder C:\v, root cap, index 7 and extension .jpg this gives
                        // C:\v\cap_000007.jpg, matching the %06d pattern in the script.
                        string strPath = string.Format("{0}\\{1}_{2}{3}", m_folder, m_fileNameRoot, m_indexCounter.ToString("000000"), m_strExt);
                        m_indexCounter++;

                        Globals.strLastCapturePathFile = strPath;
                        bitmapObj.Save(strPath, imageFormat);
                    }
                }
            }
        }
    }
}
