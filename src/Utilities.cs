/*
 * Converts between hotkey text such as "CTRL+ALT+K", a Keys value and the modifier and key-code
 * pair that the Win32 RegisterHotKey call takes. ParseHotKey and MakeHotKeyString turn text into
 * Keys and back. RegisterHotKey splits a Keys value with the two Get methods before the native
 * call. Registering and unregistering both use the fixed id 1, so a window holds one such hotkey
 * at a time.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Monitor
{
    /// <summary>
    /// 通用的工具函数
    /// </summary>
    static class Utilities
    {
        /// <summary>
        /// 把Windows键附加到.NET的Keys枚举中，以方便热键设置
        /// </summary>
        public const Keys WindowsModifierKey = (Keys)0x00080000;

        /// <summary>
        /// Maps each Keys modifier flag to its Win32 MOD_ bit: Alt is 1, Control is 2, Shift is 4
        /// and Windows is 8. For example, Control|Alt gives 3.
        /// </summary>
        public static int GetNativeModifier(Keys keys)
        {
            int result = 0;
            if ((keys & Keys.Shift) != Keys.None)
            {
                result |= 0x0004;
            }
            if ((keys & Keys.Control) != Keys.None)
            {
                result |= 0x0002;
            }
            if ((keys & Keys.Alt) != Keys.None)
            {
                result |= 0x0001;
            }
            if ((keys & WindowsModifierKey) != Keys.None)
            {
                result |= 0x0008;
            }
            return result;
        }

        /// <summary>
        /// Keeps only the low 16 bits and drops every modifier flag, so Control|K (0x20000|0x4B)
        /// yields 0x4B.
        /// </summary>
        public static int GetNativeVirtualKeyCode(Keys keys)
        {
            return (int)keys & 0xffff;
        }

        public static bool RegisterHotKey(IWin32Window window, Keys hotkey)
        {
            return NativeMethods.RegisterHotKey(window.Handle, 0x0001,
                GetNativeModifier(hotkey), GetNativeVirtualKeyCode(hotkey));
        }

        public static bool UnregisterHotKey(IWin32Window window)
        {
            return NativeMethods.UnregisterHotKey(window.Handle, 0x0001);
        }

        /// <summary>
        /// Names are matched case-insensitively, and unknown parts longer than one character are
        /// ignored. A single character is upper-cased and used as its own key code, so "ctrl+k"
        /// gives Control|K.
        /// </summary>
        public static Keys ParseHotKey(string s)
        {
            string[] parts = s.Split('+');
            Keys hotKey = Keys.None;
            foreach (string part in parts)
            {
                if (part.ToUpper() == "SHIFT")
                {
                    hotKey |= Keys.Shift;
                }
                else if (part.ToUpper() == "CTRL")
                {
                    hotKey |= Keys.Control;
                }
                else if (part.ToUpper() == "ALT")
                {
                    hotKey |= Keys.Alt;
                }
                else if (part.ToUpper() == "WINDOWS")
                {
                    hotKey |= WindowsModifierKey;
                }
                else if (part.Length == 1)
                {
                    hotKey |= (Keys)part.ToUpper()[0];
                }
            }
            return hotKey;
        }

        /// <summary>
        /// Modifiers are written in a fixed order, then the key code as a character, so letter and
        /// digit hotkeys parse back to the same value.
        /// </summary>
        public static string MakeHotKeyString(Keys hotKey)
        {
            StringBuilder sb = new StringBuilder();
            if ((hotKey & Keys.Shift) != Keys.None)
            {
                sb.Append("SHIFT+");
            }
            if ((hotKey & Keys.Control) != Keys.None)
            {
                sb.Append("CTRL+");
            }
            if ((hotKey & Keys.Alt) != Keys.None)
            {
                sb.Append("ALT+");
            }
            if ((hotKey & WindowsModifierKey) != Keys.None)
            {
                sb.Append("WINDOWS+");
            }
            sb.Append((char)((int)hotKey & 0xffff));
            return sb.ToString();
        }
    }
}
