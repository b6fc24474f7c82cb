/*
 * Declares the user32 calls that register and release a system-wide hotkey for a window handle and
 * id, and the modifier flags they take.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FileTool
{
    public class WinHotKey
    {
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The flags combine by bitwise OR, for example Control | Shift gives 0x6.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 0x1,
            Control = 0x2,
            Shift = 0x4,
            Windows = 0x8
        }
    }
}
