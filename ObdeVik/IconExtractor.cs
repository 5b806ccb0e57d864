/*
 * Returns the shell icon for a local file path, or null when the path is not a file URI or the
 * shell gives no icon. A path that fails URI parsing is made absolute and parsed again, and a
 * local file must exist. The native handle from shell32 is copied into a managed Icon and then
 * released through user32.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace ObdeVik
{
    public static class IconExtractor
    {
        public static Icon ExtractAssociatedIcon(string filePath)
        {
            // Passed by reference to the native call and not read afterwards.
            int iconIndex = 0;

            if (filePath == null)
            {
                throw new ArgumentException(string.Format("'{0}' is not valid for '{1}'", "null", "filePath"), "filePath");
            }

            Uri uri;

            try
            {
                uri = new Uri(filePath);
            }
            catch (UriFormatException)
            {
                // A relative path such as "data\\a.txt" fails URI parsing, so it is resolved
                // against the current directory before the second parse.
                filePath = Path.GetFullPath(filePath);
                uri = new Uri(filePath);
            }

            // Non-file URIs skip extraction and fall through to null.
            if (uri.IsFile)
            {
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException(filePath);
                }

                // The native call treats this buffer as in/out and may write a path into it, so it
                // gets MAX_PATH capacity rather than the input length.
                var iconPath = new StringBuilder(260);
                iconPath.Append(filePath);

                IntPtr hIcon = SafeNativeMethods.ExtractAssociatedIcon(new HandleRef(null, IntPtr.Zero), iconPath, ref iconIndex);
                if (hIcon != IntPtr.Zero)
                {
                    // An icon from FromHandle does not own the handle, so a copy that owns its own
                    // is returned and the extracted handle is destroyed.
                    Icon icon = (Icon)Icon.FromHandle(hIcon).Clone();
                    SafeNativeMethods.DestroyIcon(hIcon);
                    return icon;
                }
            }
            return null;
        }

        /// <summary>
        /// Skips the runtime's unmanaged-code permission stack walk on each call to these imports.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        internal static class SafeNativeMethods
        {
            [DllImport("shell32.dll", EntryPoint = "ExtractAssociatedIcon", CharSet = CharSet.Auto)]
            internal static extern IntPtr ExtractAssociatedIcon(HandleRef hInst, StringBuilder iconPath, ref int index);

            [DllImport("user32.dll")]
            internal static extern bool DestroyIcon(IntPtr hIcon);
        }
    }
}
