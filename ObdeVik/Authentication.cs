using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace ObdeVik {
    /// <summary>
    /// HTTP digest authentication (RFC 2617, MD5, qop=auth) for the retry after a 401: the
    /// constructor reads the challenge from the 401 response header, CreateResponseAuthHeader
    /// computes the value that goes after "Authorization: " in the retried request.
    /// </summary>
    public class Authentication
    {
        private Dictionary<String, String> challenge = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
        public String ResponseAuthValue { get; private set; }

        /// <summary>
        /// Takes the parameters of the line
        /// 'WWW-Authenticate: Digest realm="r", qop="auth", nonce="n", opaque="o"'
        /// out of the header text; values may be quoted or plain.
        /// </summary>
        public Authentication(String _header) {
            ResponseAuthValue = "";
            foreach (String line in _header.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)) {
                if (line.StartsWith("WWW-Authenticate:", StringComparison.OrdinalIgnoreCase) == false) continue;
                String value = line.Substring(17).Trim();
                if (value.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) ParseParameters(value.Substring(7));
            }
        }
        private void ParseParameters(String s) {
            int i = 0;
            while (i < s.Length) {
                int eq = s.IndexOf('=', i);
                if (eq == -1) break;
                String name = s.Substring(i, eq - i).Trim(' ', ',');
                i = eq + 1;
                while (i < s.Length && s[i] == ' ') i++;
                int end;
                String value;
                if (i < s.Length && s[i] == '"') {
                    end = s.IndexOf('"', i + 1);
                    if (end == -1) end = s.Length;
                    value = s.Substring(i + 1, end - i - 1);
                    i = end + 1;
                } else {
                    end = s.IndexOf(',', i);
                    if (end == -1) end = s.Length;
                    value = s.Substring(i, end - i).Trim();
                    i = end;
                }
                challenge[name] = value;
            }
        }
        private String Get(String _name) {
            String value;
            return challenge.TryGetValue(_name, out value) ? value : "";
        }
        private static String MD5Hex(String s) {
            using (MD5 md5 = MD5.Create()) {
                return md5.ComputeHash(Encoding.UTF8.GetBytes(s)).AsHex(true).ToLowerInvariant();
            }
        }
        /// <summary>
        /// _request is what the program sent before "HTTP/1.1", e.g. "GET /a?x=1": method "GET",
        /// digest uri "/a?x=1". The nonce count is always 1, as every 401 brings a new challenge.
        /// </summary>
        public void CreateResponseAuthHeader(String _request, String _user, String _pass) {
            int i = _request.IndexOf(' ');
            String method = _request.Substring(0, i);
            String uri = _request.Substring(i + 1);
            String realm = Get("realm");
            String nonce = Get("nonce");
            String nc = "00000001";
            String cnonce = Guid.NewGuid().ToString("N");
            String ha1 = MD5Hex(_user + ":" + realm + ":" + _pass);
            String ha2 = MD5Hex(method + ":" + uri);
            String response = MD5Hex(ha1 + ":" + nonce + ":" + nc + ":" + cnonce + ":auth:" + ha2);
            StringBuilder sb = new StringBuilder();
            sb.Append("Digest username=\"" + _user + "\", realm=\"" + realm + "\", nonce=\"" + nonce + "\", uri=\"" + uri + "\"");
            sb.Append(", qop=auth, nc=" + nc + ", cnonce=\"" + cnonce + "\", response=\"" + response + "\"");
            // The opaque value goes back unchanged when the challenge had one.
            if (challenge.ContainsKey("opaque")) sb.Append(", opaque=\"" + Get("opaque") + "\"");
            ResponseAuthValue = sb.ToString();
        }
    }
}
