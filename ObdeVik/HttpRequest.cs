/*
 * Holds one parsed HTTP request. The method, resource path and query pairs come from splitting the
 * first line, while version, headers, content and content length live in the base. HttpTier calls
 * ProcessFirstLine on a fresh instance and feeds header and content lines through the base. It
 * then takes a Clone before Clear wipes the original, so handlers keep their own copy.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ObdeVik {
    public class HttpRequest : HttpBase
    {
        public String GetContentFileName()
        {
            String fileName = null;
            // Every header key is scanned, so when several keys match, the last one enumerated
            // supplies the name; null is returned when none match.
            foreach (String k in headers.Keys)
            {
                if ("Content-Disposition: ".StartsWith(k)) {
                    fileName = headers[k].SubstringFrom("\"",true).SubstringTo("\"", true);
                }
            }
            return fileName;
        }
        public override void Clear() { base.Clear(); methode = ""; ressource = "";queries.Clear(); }
        /// <summary>
        /// Query pairs are copied into the clone's own dictionary, so a later Clear on this
        /// instance leaves the clone's queries intact.
        /// </summary>
        public override HttpBase Clone() {
            HttpRequest ret = new HttpRequest();
                ret.methode=methode;
                ret.ressource = ressource;
                foreach (KeyValuePair<String, String> kvp in queries) ret.queries[kvp.Key]=kvp.Value;
          ret.version= version;
                    ret.content=content;
                      foreach (KeyValuePair<String, String> kvp in headers) ret.headers[kvp.Key]=kvp.Value;
             ret.contentLength= contentLength;
             return ret;
}
        /// <summary>
        /// The line is split from the outside in. For "GET /a?x=1&amp;y=2 HTTP/1.1", the last space
        /// yields version "HTTP/1.1", the first '?' yields queries "x=1&amp;y=2", and the first
        /// space of "GET /a" yields method "GET" and resource "/a". A missing space returns false
        /// without setting _error.
        /// </summary>
        public override bool ProcessFirstLine(String _line, ref String _error) {
            String s=_line;
            int i = s.LastIndexOf(" ");
            if (i == -1 || SetVersion(s.Substring(i + 1), ref _error) == false) return false;
            s = s.Substring(0, i);
            i = s.IndexOf("?");
            if (i!=-1) {
                if (SetQueries(s.Substring(i + 1),ref _error) == false) return false;
                s = s.Substring(0, i);
            }
            i = s.IndexOf(" ");
            if (i == -1 || SetMethode(s.Substring(0, i), ref _error)==false) return false;
            return SetRessource(s.Substring(i + 1), ref _error);
        }
        private String methode = "";
        public String GetMethode() {
            return methode;
        }
        public bool SetMethode(String _methode, ref String _error) {
            // Only GET, POST and DELETE are accepted; anything else, including lowercase forms,
            // clears the stored method and reports the rejected value.
            if (_methode == "GET" || _methode == "POST" || _methode=="DELETE") {
                methode = _methode;
                return true;
            }
            methode = "";
            _error =  "unsupported methode '" + _methode + "'";
            return false;
        }
        private String ressource = "";
        public bool SetRessource(String _ressource, ref String _error) {
            ressource = _ressource;
            return true;
        }
        public String GetRessource() {
            return ressource;
        }
        private Dictionary<String,String> queries = new Dictionary<String, String>();
        /// <summary>
        /// All earlier pairs are replaced. Each '&amp;'-separated part must contain exactly one
        /// '=', so "a=1&amp;flag&amp;b=2=3" keeps only a=1, and a repeated key keeps its last
        /// value. Values are stored as given.
        /// </summary>
        public bool SetQueries(String _queries, ref String _error) {
            queries.Clear();
            foreach (String s in _queries.Split('&')) {
                String[] query = s.Split('=');
                if(query.Length==2)
                queries[query[0]] = query[1];
            }
            return true;
        }
        public Dictionary<String, String> GetQueries() {
            return queries;
        }
        /// <summary>
        /// Pairs are joined in dictionary enumeration order, with a ';' after each one, e.g.
        /// "a=1;b=2;". An empty string is returned when there are no pairs.
        /// </summary>
        public String GetQuery() {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<String, String> p in queries) {
                sb.Append(p.Key);
                sb.Append("=");
                sb.Append(p.Value);
                sb.Append(";");
            }
            return sb.ToString();

        }
        public bool GetQuery(String _name, out String _value)
        {
            return queries.TryGetValue(_name, out _value);
        }
        public override String ToString() {

            // Builds a CRLF-separated dump of every part, with the content preceded by its
            // character count.
            StringBuilder sb = new StringBuilder();
            sb.Append("Methode:  ");sb.Append(methode); sb.Append("\r\n");
            sb.Append("Ressource:"); sb.Append(ressource); sb.Append("\r\n");
            sb.Append("Queries:  ");
            foreach (KeyValuePair<String,String> s in queries) {
                sb.Append(s.Key);sb.Append("="); sb.Append(s.Value);sb.Append(", ");
            }
            sb.Append("\r\n");
            sb.Append("Version:  ");sb.Append(version); sb.Append("\r\n");
            sb.Append("Headers:  ");
            foreach (KeyValuePair<String, String> s in headers) { sb.Append(s.Key); sb.Append("="); sb.Append(s.Value); sb.Append("; "); }
            sb.Append("\r\n");
            sb.Append("Content["); sb.Append(content.Length);sb.Append("]:  "); sb.Append(content); sb.Append("\r\n");
            return sb.ToString();
        }
    }
}
