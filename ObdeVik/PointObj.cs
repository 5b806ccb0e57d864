/*
 * Turns one database row into a chart point: numeric x and y for plotting, their text forms sX and
 * sY, and sLegendText naming the series the point joins. One constructor reads keep-alive log rows
 * into a signal-quality value. The other pulls X, Y and the series from named columns, taking each
 * either as the whole cell or by key from the cell's dictionary form. IsValid becomes true only
 * when a constructor reaches its end; otherwise the fields keep the defaults set by InitMember.
 */
using System.Data;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace ObdeVik
{
    
    public class PointObj
    {
        public enum AxisType
        {
            Int,
            Double,
            DateTime,
            String
        };

        /// <summary>
        /// Chooses what the DataRow and PointType constructor reads; undefined reads nothing and
        /// leaves an invalid point.
        /// </summary>
        public enum PointType
        {
            undefined,
            keepAlive
        };

        public PointType pointType;
        public bool IsValid;
        public double x, y;
        public string sX, sY;

        public long id;
        /// <summary>
        /// Set by chart bubble bucketing to the number of points that share a bucket.
        /// </summary>
        public int count;
        public string timestamp;
        public string audittime;
        public string sLegendText;
        public string message;


        public string timestamp2;

        public string timestamp3;

        /// <summary>
        /// Sets defaults so that a point abandoned early holds empty strings and zeros rather than
        /// nulls; timestamp2 and timestamp3 are not reset here.
        /// </summary>
        void InitMember()
        {
            x = 0;
            y = 0;
            sX = "";
            sY = "";
            id = 0;
            count = 0;
            timestamp = "";
            audittime = "";
            sLegendText = "";
            message = "";
            pointType = PointType.undefined;
            IsValid = false;
        }

        public PointObj(DataRow row, PointType pt)
        {
            InitMember();
            pointType = pt;
            switch (pt)
            {
                case PointType.keepAlive:
                    // Only System.Alive rows are read, and of those only rows whose message has an
                    // rssi entry become valid.
                    if (row.Field<string>((int)colLog.type) == "System.Alive")
                    {
                        id = row.Field<long>((int)colLog.id);
                        timestamp = row.Field<string>((int)colLog.timestamp);
                        audittime = row.Field<string>((int)colLog.audittime);

                        message = row.Field<string>((int)colLog.message);
                        x = audittime.AsDouble();
                        sX = audittime;
                        var dic = message.ToDictionary();
                        if (dic.ContainsKey("rssi"))
                        {

                            var rat = dic.GetValue("rat");
                            int val = 0;
                            int rssi = dic.GetIntValue("rssi");
                            // The access technology picks a unit band: GPRS is 1, UMTS, EGPRS and
                            // HSDPA are 2, LTE is 3, and others are 0. Then rssi/100 adds the
                            // fraction, so LTE with rssi 25 gives 3 + 1 + 0.25 = 4.25. An unknown
                            // technology with rssi 0 is set to 0 rather than 1.
                            if (rat.StartsWith("GPRS")) val = 1;
                            else if (rat.StartsWith("LTE")) val = 3;
                            else if ((rat.StartsWith("UMTS")) ||
                                    (rat.StartsWith("EGPRS")) ||
                                    (rat.StartsWith("HSDPA")) ||
                                    (rat.StartsWith("HSDPA/HSUPA")))
                                val = 2;
                            else
                                val = 0;
                            double d;
                            if (val == 0 && rssi == 0)
                                d = 0;
                            else
                                d = val + 1 + rssi / 100d;
                            y = d;
                            sY = rssi.ToString();
                            sLegendText = "SSiN";
                            IsValid = true;
                        }
                    }
                    break;
            }
        }

        public PointObj(DataRow row, bool isLog, string colX, string colY, string colS,
            string keyX, string keyY, string keyS, string typeX, string typeY)
        {
            InitMember();
    


            // Column 0 is read as a long id for both log rows and meter rows.
            id = row.Field<long>(0);
            int iColX, iColY, iColS;
            // Log rows also keep timestamp, audittime and message. Column names are resolved to
            // indices against either the log layout or the meter layout.
            if (isLog)
            {
                timestamp = row.Field<string>((int)colLog.timestamp);
                audittime = row.Field<string>((int)colLog.audittime);

                message = row.Field<string>((int)colLog.message);

                iColX = (int)SQLiteDatabase.GetColLog(colX);
                iColY = (int)SQLiteDatabase.GetColLog(colY);
                iColS = (int)SQLiteDatabase.GetColLog(colS);
      
            }
            else
            {
                iColX = (int)SQLiteDatabase.GetColMeter(colX);
                iColY = (int)SQLiteDatabase.GetColMeter(colY);
                iColS = (int)SQLiteDatabase.GetColMeter(colS);
            }

            // With key all, the whole cell is X; otherwise X is the value under keyX in the cell's
            // dictionary form.
            if (keyX == "all")
            {
                sX = row.Field<string>(iColX);
                SetValueByType(sX, ref x, typeX);
            }
            else
            {
                var val = row.Field<string>(iColX);
                
                var dic1 = val.ToDictionary();
                sX = dic1.GetValue(keyX);
                SetValueByType(sX, ref x, typeX);
            }


            var valY = row.Field<string>(iColY);
            // A Y cell whose text lacks keyY leaves the point invalid. With keyY all, the whole
            // cell is always taken.
            if (keyY == "all")
            {
                sY = valY;
                SetValueByType(sY, ref y, typeY);
            }
            else if (valY.Contains(keyY))
            {
                // When Y and the series share a column, the series check runs on the same cell
                // with keyY. Otherwise it uses the series cell and keyS. With keyS "all", the
                // series cell is taken whole as Y; else Y is read from the Y cell.
                string valS =  iColY == iColS ? valY : row.Field<string>(iColS);
                string keyForValS = iColY == iColS ? keyY : keyS;
                if (keyForValS == "all")
                {
                    sY = valS;
                    sLegendText = valS;
                    SetValueByType(sY, ref y, typeY);
                }
                else if (valS.Contains(keyForValS))
                {
                    // If ToDictionary yields no entries, the whole cell becomes Y.
                    var dic = valY.ToDictionary();
                    if (dic.Count > 0)
                        sY = dic.GetValue(keyY);
                    else
                        sY = valY;
                    sLegendText = sY;
                    SetValueByType(sY, ref y, typeY);
                }
                else
                    return;

            }
            else
                return;

            // The series label is always set here, replacing any set above. It is the whole cell
            // for all, the keyS entry when present, or keyS itself when the cell equals or
            // contains it; otherwise the point stays invalid.
            if (keyS == "all")
            {
                sLegendText = row.Field<string>(iColS);
            }
            else
            {
                var val = row.Field<string>(iColS);
                var dic = val.ToDictionary();
                if (dic.ContainsKey(keyS))
                    sLegendText = dic.GetValue(keyS);
                else
                {
                    if (val == keyS)
                        sLegendText = keyS;
                    else if (val.Contains(keyS))
                        sLegendText = keyS;
                    else
                        return;
                }
            }
            IsValid = true;
        }

        /// <summary>
        /// Any type other than DateTime, Number included, is parsed as a double.
        /// </summary>
        void SetValueByType(string value, ref double axis, string type)
        {
            if (type == "Number")
            {
                SetDoubleValue(value, ref axis);
            }
            else if (type == "DateTime")
            {
                SetDateTimeValue(value, ref axis);
            }
            else
            {
                SetDoubleValue(value, ref axis);
            }
        }
        /// <summary>
        /// Takes the first space-separated token that parses as an int, so rssi 17 dBm gives 17; if
        /// no token parses, the result is 0.
        /// </summary>
        void SetIntValue(string s, ref double v)
        {
            int val = 0;
            var ls = s.Split(' ');
            foreach (var ss in ls)
            {
                if (int.TryParse(ss, out var result))
                {
                    val = result;
                    break;
                }
            }
            v = val;
        }

        /// <summary>
        /// Thousands separators are allowed, so 1,234.5 reads as 1234.5; unparsable text gives 0.
        /// </summary>
        void SetDoubleValue(string s, ref double v)
        {
            // Stored values are written with a dot, so they are read in the invariant culture.
            if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var result))
            {
                v = result;
            }
            else
            {
                v = 0;
            }
        }

        void SetDateTimeValue(string s, ref double v)
        {

            v = s.AsDouble();
        }
        /// <summary>
        /// Always sets 0, whatever the text.
        /// </summary>
        void SetStringValue(string s, ref double v)
        {
            v = 0;
        }

    }
}
