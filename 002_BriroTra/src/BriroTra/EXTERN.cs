/*
 * Declares the Win32 SendMessage import, which Program.Main uses to hand WM_COPYDATA to another
 * running instance.
 */
using System;
using System.Runtime.InteropServices;

namespace BriroTra
{
    public class EXTERN
    {
        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SendMessage(IntPtr iptrWnd, int s32MsgID, int wParam, IntPtr iptrData);
    }
}
