using System;
using System.Collections.Generic;
using System.Text;

namespace ObdeVik {
    /// <summary>
    /// Response side of an HTTP message: status code and reason parsed from the first line, plus
    /// the header and content state held by HttpBase.
    /// </summary>
    public class HttpResponse : HttpBase
    {
        public String code = "";
        private String reason = "";

        public override void Clear() { base.Clear(); code = ""; reason = ""; }
        /// <summary>
        /// Headers are copied entry by entry, so a Clear on this instance leaves the clone intact.
        /// </summary>
        public override HttpBase Clone() {
            HttpResponse ret = new HttpResponse();
            ret.code = code;
            ret.reason = reason;
            ret.version = version;
            ret.content = content;
            foreach (KeyValuePair<String, String> kvp in headers) ret.headers[kvp.Key] = kvp.Value;
            ret.contentLength = contentLength;
            return ret;
        }
        /// <summary>
        /// "HTTP/1.1 200 OK" gives version "HTTP/1.1", code "200" and reason "OK"; the reason may
        /// be missing or hold spaces.
        /// </summary>
        public override bool ProcessFirstLine(String _line, ref String _error) {
            String[] parts = _line.Split(new char[] { ' ' }, 3);
            if (SetVersion(parts[0], ref _error) == false) return false;
            int i;
            if (parts.Length < 2 || parts[1].Length != 3 || int.TryParse(parts[1], out i) == false) {
                _error = "invalid status code";
                return false;
            }
            code = parts[1];
            reason = parts.Length == 3 ? parts[2] : "";
            return true;
        }
        /// <summary>
        /// Checks the message against what was received. Without chunking the content must have
        /// exactly the declared length: HttpTier completes a message once at least that much has
        /// arrived, so surplus data ends up in the content. The receive buffer of _server is not
        /// compared: in a chained read it may already hold the next answer, or nothing. A non-empty
        /// _requestId must equal the Request-ID header. Returns false and sets _error at the first
        /// mismatch.
        /// </summary>
        public bool Validate(TlsServer _server, String _requestId, ref String _error) {
            if (IsChunked() == false && content.Length != contentLength) {
                _error = "content length " + contentLength + " declared, " + content.Length + " received";
                return false;
            }
            String id;
            if (String.IsNullOrEmpty(_requestId) == false && (headers.TryGetValue("Request-ID", out id) == false || id != _requestId)) {
                _error = "Request-ID does not match '" + _requestId + "'";
                return false;
            }
            return true;
        }
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("Status:   "); sb.Append(code); sb.Append(" "); sb.Append(reason); sb.Append("\r\n");
            sb.Append("Version:  "); sb.Append(version); sb.Append("\r\n");
            sb.Append("Headers:  ");
            foreach (KeyValuePair<String, String> s in headers) { sb.Append(s.Key); sb.Append("="); sb.Append(s.Value); sb.Append("; "); }
            sb.Append("\r\n");
            sb.Append("Content["); sb.Append(content.Length); sb.Append("]:  "); sb.Append(content); sb.Append("\r\n");
            return sb.ToString();
        }
    }
}
