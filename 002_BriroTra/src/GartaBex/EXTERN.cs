/*
 * Declares the User32 SendMessage import, which sends a window message to a window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace GartaBex
{
    public class EXTERN
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr iptrWnd, int s32MsgID, int wParam, IntPtr iptrData);


    }
}
