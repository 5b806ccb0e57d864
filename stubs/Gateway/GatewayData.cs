// Plain stand-in for the stored data of a smart meter gateway, written for this project: reads the
// data file (format in README.md) and answers the program's queries from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace Gateway
{
    /// <summary>One answer: HTTP code and the elements (outer XML) to put into the envelope.</summary>
    public class Answer
    {
        public int Code;
        public List<string> Elements = new List<string>();
        public Answer(int code) { Code = code; }
    }

    /// <summary>
    /// The gateway's records, loaded once from the data file. Network profiles may be replaced at
    /// run time (SETNETWORKPROFILE); everything else is read only. Thread safe.
    /// </summary>
    public class GatewayData
    {
        private class Rec
        {
            public long Idx;
            public DateTimeOffset Time;
            public string Xml;
        }

        public string DeviceId { get; private set; }
        private readonly Dictionary<string, List<Rec>> logs = new Dictionary<string, List<Rec>>();
        private readonly Dictionary<string, List<Rec>> lists = new Dictionary<string, List<Rec>>();
        private readonly List<KeyValuePair<string, string>> sensors = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, List<string>> current = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> profiles = new Dictionary<string, string>();

        public GatewayData(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            DeviceId = root.GetAttribute("device-id");
            foreach (XmlElement log in root.SelectNodes("audit-log"))
                logs[log.GetAttribute("domain")] = log.SelectNodes("audit-record").Cast<XmlElement>()
                    .Select(e => new Rec { Idx = long.Parse(e.GetAttribute("idx")), Time = Time(Child(e, "audittime")), Xml = e.OuterXml })
                    .OrderByDescending(r => r.Idx).ToList();
            foreach (XmlElement meter in root.SelectNodes("meter"))
                foreach (XmlElement list in meter.SelectNodes("list"))
                    lists[meter.GetAttribute("evp-id") + "|" + list.GetAttribute("name")] = list.SelectNodes("measurement-record").Cast<XmlElement>()
                        .Select(e => new Rec { Idx = long.Parse(Child(e, "idx")), Time = Time(Child(e, "recording-time")), Xml = e.OuterXml })
                        .OrderByDescending(r => r.Time).ThenByDescending(r => r.Idx).ToList();
            foreach (XmlElement s in root.SelectNodes("lmn-sensors/lmn-sensor"))
                sensors.Add(new KeyValuePair<string, string>(Child(s, "interface"), s.OuterXml));
            foreach (XmlElement c in root.SelectNodes("current"))
                current[c.GetAttribute("lmn-id")] = c.SelectNodes("measurement-entry").Cast<XmlElement>().Select(e => e.OuterXml).ToList();
            foreach (XmlElement p in root.SelectNodes("network-profile"))
                profiles[p.GetAttribute("id")] = p.OuterXml;
        }

        private static string Child(XmlElement e, string name)
        {
            XmlNode n = e.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        /// <summary>ISO 8601 time; without an offset it counts as local time.</summary>
        public static DateTimeOffset Time(string s)
        {
            return DateTimeOffset.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
        }

        /// <summary>A time from the query; a '+' that became a space is put back.</summary>
        private static bool TryTime(Dictionary<string, string> q, string key, out DateTimeOffset? t)
        {
            t = null;
            if (!q.TryGetValue(key, out string s) || s == "") return true;
            s = s.Trim();
            if (s.Length > 19 && s[19] == ' ') s = s.Substring(0, 19) + "+" + s.Substring(20);
            if (!DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTimeOffset v)) return false;
            t = v;
            return true;
        }

        private static bool TryNumber(Dictionary<string, string> q, string key, bool required, out long? n)
        {
            n = null;
            if (!q.TryGetValue(key, out string s) || s == "") return !required;
            if (!long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long v) || v < 0) return false;
            n = v;
            return true;
        }

        /// <summary>Answers one command for path id and query values (see README.md).</summary>
        public Answer Query(string command, string id, Dictionary<string, string> q, string content)
        {
            long? value, count;
            DateTimeOffset? from, to;
            switch (command)
            {
                case "GETLOGBYCOUNT":
                    if (!logs.TryGetValue(id, out List<Rec> log)) return new Answer(404);
                    if (!TryNumber(q, "value", true, out value)) return new Answer(400);
                    return Pick(log, null, null, value);
                case "GETLOGBYID":
                    if (!logs.TryGetValue(id, out log)) return new Answer(404);
                    if (!TryNumber(q, "value", true, out value) || !TryNumber(q, "count", false, out count)) return new Answer(400);
                    return Pick(log.Where(r => r.Idx <= value.Value), null, null, count);
                case "GETLOGCUSTOM":
                    if (!logs.TryGetValue(id, out log)) return new Answer(404);
                    if (!TryTime(q, "from", out from) || !TryTime(q, "to", out to) || !TryNumber(q, "count", false, out count)) return new Answer(400);
                    return Pick(log, from, to, count);
                case "GETEVPQUERY":
                    if (!q.TryGetValue("list", out string list) || list == "") return new Answer(400);
                    if (!lists.TryGetValue(id + "|" + list, out List<Rec> recs)) return new Answer(404);
                    if (!TryTime(q, "from", out from) || !TryTime(q, "to", out to) || !TryNumber(q, "count", false, out count)) return new Answer(400);
                    return Pick(recs, from, to, count);
                case "GETLMNBYINTERFACE":
                    if (!q.TryGetValue("value", out string iface) || iface == "") return new Answer(400);
                    Answer a = new Answer(200);
                    a.Elements.AddRange(sensors.Where(s => string.Equals(s.Key, iface, StringComparison.OrdinalIgnoreCase)).Select(s => s.Value));
                    return a;
                case "GETLMNMETERCURRENT":
                    if (!current.TryGetValue(id, out List<string> entries)) return new Answer(404);
                    a = new Answer(200);
                    a.Elements.AddRange(entries);
                    return a;
                case "GETNETWORKPROFILE":
                    lock (profiles)
                    {
                        if (!profiles.TryGetValue(id, out string p)) return new Answer(404);
                        a = new Answer(200);
                        a.Elements.Add(p);
                        return a;
                    }
                case "SETNETWORKPROFILE":
                    return SetProfile(id, content);
                default:
                    return new Answer(501);
            }
        }

        /// <summary>Records (already newest first) within [from, to], at most count.</summary>
        private static Answer Pick(IEnumerable<Rec> recs, DateTimeOffset? from, DateTimeOffset? to, long? count)
        {
            IEnumerable<Rec> r = recs;
            if (from.HasValue) r = r.Where(x => x.Time >= from.Value);
            if (to.HasValue) r = r.Where(x => x.Time <= to.Value);
            if (count.HasValue) r = r.Take((int)Math.Min(count.Value, int.MaxValue));
            Answer a = new Answer(200);
            a.Elements.AddRange(r.Select(x => x.Xml));
            return a;
        }

        /// <summary>Keeps the network-profile element of the content under the id of the path.</summary>
        private Answer SetProfile(string id, string content)
        {
            XmlElement p;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(content ?? "");
                p = doc.GetElementsByTagName("network-profile").Cast<XmlElement>().FirstOrDefault();
            }
            catch (XmlException) { return new Answer(400); }
            if (p == null) return new Answer(400);
            // A provider id has 5 or 6 digits; a profile with another one is refused.
            if (p.GetElementsByTagName("providerid").Cast<XmlNode>().Any(n => !Regex.IsMatch(n.InnerText, "^[0-9]{5,6}$"))) return new Answer(400);
            // Stored without the sender's namespace, like the profiles from the data file.
            XmlDocument plain = new XmlDocument();
            plain.AppendChild(Plain(plain, p));
            plain.DocumentElement.SetAttribute("id", id);
            lock (profiles)
            {
                if (!profiles.ContainsKey(id)) return new Answer(404);
                profiles[id] = plain.DocumentElement.OuterXml;
            }
            return new Answer(200);
        }

        private static XmlNode Plain(XmlDocument doc, XmlNode n)
        {
            if (!(n is XmlElement e)) return doc.ImportNode(n, false);
            XmlElement c = doc.CreateElement(e.LocalName);
            foreach (XmlAttribute at in e.Attributes)
                if (at.Name != "xmlns" && at.Prefix != "xmlns") c.SetAttribute(at.LocalName, at.Value);
            foreach (XmlNode ch in e.ChildNodes) c.AppendChild(Plain(doc, ch));
            return c;
        }

        /// <summary>The stored network profile (outer XML) or null.</summary>
        public string NetworkProfile(string id)
        {
            lock (profiles) return profiles.TryGetValue(id, out string p) ? p : null;
        }
    }
}
