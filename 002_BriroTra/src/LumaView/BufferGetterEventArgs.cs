/*
 * Carries an E_BUF_EVENTS identifier and a message string as event data; the constructor stores
 * both and the two read-only properties return them unchanged, so a handler sees exactly what the
 * raiser passed.
 */
using System;

namespace LumaView
    {

    public class BufferGetterEventArgs : EventArgs
        {
        private E_BUF_EVENTS m_eEventID;
        private string m_strEventMsg;

        public BufferGetterEventArgs(E_BUF_EVENTS eEventID, string strEventMsg)
            {
            m_eEventID = eEventID;
            m_strEventMsg = strEventMsg;
            }

        public E_BUF_EVENTS eEventID
            {
            get
                {
                return m_eEventID;
                }
            }

        public string strEventMsg
            {
            get
                {
                return m_strEventMsg;
                }
            }
            
        }
    }
