using System;
using System.Windows.Forms;

namespace BriroTra
{
    /// <summary>
    /// The periodic capture started and stopped from the web pages: one snapImage() every
    /// Globals.decCollectionIntervalSecs for Globals.decCollectionPeriodSecs, with
    /// Globals.ynCaptureActive set while it runs.
    /// </summary>
    public partial class LiveImageWindow
    {
        protected Timer m_collectionTimer;
        protected int m_s32CollectionSnapsLeft;

        public void startCollection()
        {
            if (m_collectionTimer == null)
            {
                m_collectionTimer = new Timer();
                m_collectionTimer.Tick += delegate
                {
                    snapImage();
                    if (--m_s32CollectionSnapsLeft <= 0)
                    {
                        stopCollection();
                    }
                };
                FormClosed += delegate { stopCollection(); };
            }
            m_collectionTimer.Interval = (int)Math.Max(1, Globals.decCollectionIntervalSecs * 1000);
            m_s32CollectionSnapsLeft = (int)(Globals.decCollectionPeriodSecs / Math.Max(0.001m, Globals.decCollectionIntervalSecs));
            Globals.ynCaptureActive = m_s32CollectionSnapsLeft > 0;
            m_collectionTimer.Enabled = Globals.ynCaptureActive;
            Program.Log(2120, string.Format("Collection started: every {0} s for {1} s", Globals.decCollectionIntervalSecs, Globals.decCollectionPeriodSecs));
        }

        public void stopCollection()
        {
            if (m_collectionTimer != null)
            {
                m_collectionTimer.Stop();
            }
            if (Globals.ynCaptureActive)
            {
                Globals.ynCaptureActive = false;
                Program.Log(2120, "Collection stopped");
            }
        }
    }
}
