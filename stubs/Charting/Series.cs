// Plain stand-in for the charting library, written for this project because Mono does not
// implement System.Windows.Forms.DataVisualization. Series and data points.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : ChartNamedElement
    {
        private Color color = Color.Empty;
        private MarkerStyle markerStyle = MarkerStyle.None;
        private SeriesChartType chartType = SeriesChartType.Point;
        private bool enabled = true;

        public Series(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }

        /// <summary>Text shown for the series in a legend; "" by default.</summary>
        public string LegendText { get; set; } = "";

        public bool IsVisibleInLegend { get; set; } = true;

        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;

        public SeriesChartType ChartType
        {
            get => chartType;
            set { chartType = value; Changed(); }
        }

        public MarkerStyle MarkerStyle
        {
            get => markerStyle;
            set { markerStyle = value; Changed(); }
        }

        /// <summary>Color.Empty by default: the chart then picks a colour.</summary>
        public Color Color
        {
            get => color;
            set { color = value; Changed(); }
        }

        /// <summary>A disabled series is neither drawn nor hit-tested.</summary>
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; Changed(); }
        }
    }

    public class DataPoint
    {
        /// <summary>One Y value, 0, until SetValueY is called.</summary>
        public double[] YValues { get; set; } = new double[] { 0d };

        public double XValue { get; set; }

        /// <summary>Marker size in pixels; 5 by default.</summary>
        public int MarkerSize { get; set; } = 5;

        public object Tag { get; set; }

        /// <summary>
        /// Sets the Y value(s). Numbers become doubles and DateTime values become OLE
        /// Automation dates (DateTime.ToOADate), as in the real library.
        /// </summary>
        public void SetValueY(params object[] yValue)
        {
            if (yValue == null || yValue.Length == 0) throw new ArgumentException("At least one Y value is needed.", nameof(yValue));
            var values = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
            {
                object v = yValue[i];
                if (v is DateTime dt) values[i] = dt.ToOADate();
                else if (v is string s) values[i] = double.Parse(s, CultureInfo.CurrentCulture);
                else values[i] = Convert.ToDouble(v, CultureInfo.InvariantCulture);
            }
            YValues = values;
        }
    }

    /// <summary>The points of one series; every change repaints the chart.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series) => this.series = series;

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item ?? throw new ArgumentNullException(nameof(item)));
            series.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item ?? throw new ArgumentNullException(nameof(item)));
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }
}
