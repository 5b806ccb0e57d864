namespace ObdeVik
{
    using System.Collections.Generic;
    using System.Net;
    using System.Windows.Forms;

    public static class ExtWebBrowser
    {
        /// <summary>
        /// Only files whose extension (as FileIO.ExtractExtension gives it) is in
        /// supportedExtensions are opened by the browser; any other file is shown as plain text,
        /// so the browser never runs or downloads it. A browser that cannot work here (Mono has
        /// none) shows nothing.
        /// </summary>
        public static void SecureNavigate(WebBrowser wb, string filepath, List<string> supportedExtensions)
        {
            if (wb == null || string.IsNullOrEmpty(filepath))
                return;

            try
            {
                if (supportedExtensions != null && supportedExtensions.Contains(FileIO.ExtractExtension(filepath)))
                    wb.Navigate(filepath);
                else
                    wb.DocumentText = "<pre>" + WebUtility.HtmlEncode(FileIO.ReadUTF(filepath)) + "</pre>";
            }
            catch { }
        }

        /// <summary>
        /// The text of the shown page, or "" when there is none or the browser cannot work here.
        /// </summary>
        public static string ToCSVString(this WebBrowser wb)
        {
            try { return wb?.Document?.Body?.InnerText ?? ""; }
            catch { }
            return "";
        }
    }
}
