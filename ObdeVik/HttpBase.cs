using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ObdeVik {
    /// <summary>
    /// Common part of HttpRequest and HttpResponse: version, headers and content. HttpTier fills it
    /// step by step: the first line, then one header line at a time, then the content as it
    /// arrives.
    /// </summary>
    public abstract class HttpBase
    {
        public String version = "";
        // Header names compare case-insensitively, as HTTP defines them.
        public Dictionary<String, String> headers = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
        public String content = "";
        /// <summary>
        /// The declared Content-Length, 0 when none was given. Chunked messages get -1, so HttpTier
        /// does not take them for messages without content when the header block arrives alone.
        /// </summary>
        public int contentLength = 0;

        /// <summary>
        /// The header lines as "Name: value\r\n", without the first line.
        /// </summary>
        public String GetHeader() {
            StringBuilder sb = new StringBuilder();
            foreach (String k in headers.Keys) {
                sb.Append(k);
                sb.Append(": ");
                sb.Append(headers[k]);
                sb.Append("\r\n");
            }
            return sb.ToString();
        }
        public abstract bool ProcessFirstLine(String _line, ref String _error);
        public abstract HttpBase Clone();
        public virtual void Clear() { version = ""; headers.Clear(); content = ""; contentLength = 0; }

        public bool SetVersion(String _version, ref String _error) {
            if (_version == "HTTP/1.1" || _version == "HTTP/1.0") {
                version = _version;
                return true;
            }
            version = "";
            _error = "unsupported version '" + _version + "'";
            return false;
        }
        public bool IsChunked() {
            String te;
            return headers.TryGetValue("Transfer-Encoding", out te) && te.Contains("chunked");
        }
        /// <summary>
        /// "Name: value" is stored as headers["Name"]="value"; a repeated name keeps its last value.
        /// </summary>
        public bool AddHeaderLine(String _line, ref String _error) {
            int i = _line.IndexOf(":");
            if (i <= 0) {
                _error = "missing header name or ':'";
                return false;
            }
            String name = _line.Substring(0, i).Trim();
            String value = _line.Substring(i + 1).Trim();
            headers[name] = value;
            if (String.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) {
                if (int.TryParse(value, out contentLength) == false || contentLength < 0) {
                    contentLength = 0;
                    _error = "invalid Content-Length '" + value + "'";
                    return false;
                }
            }
            if (IsChunked()) contentLength = -1;
            return true;
        }
        /// <summary>
        /// Appends the received text and returns true once the message is complete: with chunked
        /// transfer when the "0" chunk and the empty line after it have arrived, otherwise when at
        /// least contentLength characters are there. Chunked content is kept with its framing
        /// ("5\r\nhello\r\n0\r\n\r\n"); Tls.CheckTransformChunkedContent removes it later.
        /// </summary>
        public bool AddContent(String _data, ref String _error) {
            content += _data;
            if (IsChunked() == false) return content.Length >= contentLength;
            int pos = 0;
            while (true) {
                int i = content.IndexOf("\r\n", pos);
                if (i == -1) return false;
                String hex = content.Substring(pos, i - pos);
                int size;
                if (int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out size) == false) {
                    _error = "invalid chunk size '" + hex + "'";
                    return false;
                }
                // The last chunk "0\r\n" is followed by optional trailer lines and an empty line.
                if (size == 0) return content.IndexOf("\r\n\r\n", i) != -1;
                // Skips size line, chunk data and the line break after the data.
                pos = i + 2 + size + 2;
                if (pos > content.Length) return false;
            }
        }
    }
}
