using System;

namespace BriroTra
{
    /// <summary>
    /// One log event as handed to the subscribed log window: its id, severity and message.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public int s32EventID;
        public E_LOG_LEVEL eSev;
        public string strEventMsg;

        public LogEventArgs(int s32EventID, E_LOG_LEVEL eSev, string strEventMsg)
        {
            this.s32EventID = s32EventID;
            this.eSev = eSev;
            this.strEventMsg = strEventMsg;
        }
    }
}
