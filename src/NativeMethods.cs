/*
 * Imports the user32 hot key calls: RegisterHotKey claims a system-wide key for a window and id,
 * and UnregisterHotKey releases that pair.
 */
using System;
using System.Runtime.InteropServices;

namespace Monitor
{
    /// <summary>
    /// Calls into the Windows API.
    /// </summary>
    static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
