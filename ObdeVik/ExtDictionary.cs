namespace ObdeVik
{
    using System.Collections.Generic;

    public static class ExtDictionary
    {
        /// <summary>
        /// Null when the key is missing, so callers can tell a missing key from an empty value.
        /// </summary>
        public static string GetValue(this Dictionary<string, string> dic, string key)
        {
            string value;
            if (dic == null || key == null || !dic.TryGetValue(key, out value))
                return null;
            return value;
        }

        /// <summary>
        /// 0 for a missing key or unparsable text.
        /// </summary>
        public static int GetIntValue(this Dictionary<string, string> dic, string key)
        {
            return dic.GetValue(key).AsInt();
        }

        /// <summary>
        /// True only for "true" in any casing; a missing key gives false.
        /// </summary>
        public static bool GetBoolValue(this Dictionary<string, string> dic, string key)
        {
            return dic.GetValue(key).AsBool();
        }

        /// <summary>
        /// Adds the key or overwrites its value.
        /// </summary>
        public static void SetValue(this Dictionary<string, string> dic, string key, string value)
        {
            if (dic == null || key == null)
                return;

            dic[key] = value;
        }

        /// <summary>
        /// Reads pairs written as key STX value ETX: "a\u00021\u0003b\u00022\u0003" gives a="1"
        /// and b="2". The first value of a key wins. Returns the dictionary it filled.
        /// </summary>
        public static Dictionary<string, string> FromParameterString(this Dictionary<string, string> dic, string value)
        {
            if (dic == null || string.IsNullOrEmpty(value))
                return dic;

            foreach (string pair in value.Split('\u0003'))
            {
                int p = pair.IndexOf('\u0002');
                if (p < 0)
                    continue;

                string key = pair.Substring(0, p);
                if (!dic.ContainsKey(key))
                    dic.Add(key, pair.Substring(p + 1));
            }
            return dic;
        }

        /// <summary>
        /// Adds the value under label. A label already present gets a running number, so two
        /// columns labelled "x" give "x" and "x2".
        /// </summary>
        public static void AddLabeled(this Dictionary<string, string> dic, string label, string value)
        {
            if (dic == null)
                return;

            string key = label ?? "";
            int n = 2;
            while (dic.ContainsKey(key))
                key = label + n++;
            dic.Add(key, value);
        }

        /// <summary>
        /// Adds inc to the count of key, starting from 0 for a new key.
        /// </summary>
        public static void IncValue(this Dictionary<string, int> dic, string key, int inc)
        {
            if (dic == null || key == null)
                return;

            int count;
            dic.TryGetValue(key, out count);
            dic[key] = count + inc;
        }

        /// <summary>
        /// Maps the file of that name in the program folder to the same name in FileIO.PATH_STORE,
        /// the pair FileIO.CheckOrCreateFiles copies from source to target.
        /// </summary>
        public static void AddToFileDictionary(this Dictionary<string, string> dic, string filename)
        {
            if (dic == null || string.IsNullOrEmpty(filename))
                return;

            dic[FileIO.PATH_APP + "\\" + filename] = FileIO.PATH_STORE + filename;
        }
    }
}
