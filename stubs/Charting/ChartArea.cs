// Plain stand-in for the charting library, written for this project because Mono does not
// implement System.Windows.Forms.DataVisualization. Chart area, axes and the small settings
// objects the designer code sets; most of them are only kept, not acted on.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }

        /// <summary>Kept only: the stand-in draws in 2D.</summary>
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();

        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Black;

        /// <summary>Kept only: the stand-in has no cursor or selection zoom.</summary>
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        /// <summary>Area inside the chart, in percent of the chart.</summary>
        public ElementPosition Position { get; } = new ElementPosition();

        /// <summary>Plotting rectangle, in percent of the chart area.</summary>
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN, maximum = double.NaN, interval;
        private string title = "";

        internal Axis(ChartArea area)
        {
            this.area = area;
            CustomLabels = new CustomLabelsCollection(area);
        }

        /// <summary>NaN (the default) means the minimum follows the data.</summary>
        public double Minimum
        {
            get => minimum;
            set { minimum = value; area.Changed(); }
        }

        /// <summary>NaN (the default) means the maximum follows the data.</summary>
        public double Maximum
        {
            get => maximum;
            set { maximum = value; area.Changed(); }
        }

        /// <summary>0 means automatic; as in the real library, NaN is stored as 0.</summary>
        public double Interval
        {
            get => interval;
            set { interval = double.IsNaN(value) ? 0d : value; area.Changed(); }
        }

        /// <summary>Unit of Interval: Minutes, Hours and Days step in OLE date days.</summary>
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;

        public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;

        public string Title
        {
            get => title;
            set { title = value ?? ""; area.Changed(); }
        }

        /// <summary>When not empty, these replace the axis' own labels.</summary>
        public CustomLabelsCollection CustomLabels { get; }

        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        public bool IsLabelAutoFit { get; set; } = true;

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public Grid MajorGrid { get; } = new Grid();
    }

    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; } = "";
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        private readonly ChartArea area;

        internal CustomLabelsCollection(ChartArea area) => this.area = area;

        protected override void InsertItem(int index, CustomLabel item)
        {
            base.InsertItem(index, item ?? throw new ArgumentNullException(nameof(item)));
            area.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            area.Changed();
        }
    }

    /// <summary>The stand-in does not zoom, so there is never a view to reset.</summary>
    public class AxisScaleView
    {
        public void ZoomReset() { }
    }

    public class LabelStyle
    {
        /// <summary>Null means the chart's own font.</summary>
        public Font Font { get; set; }

        /// <summary>.NET format string; for DateTime series it formats the date.</summary>
        public string Format { get; set; } = "";
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class Cursor
    {
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Rotation { get; set; } = 30;
    }

    /// <summary>Position in percent (0..100); Auto (the default) lets the chart lay it out.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>Kept only: the program shows its own legend grid.</summary>
    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>Kept only: the program gives its title no text.</summary>
    public class Title : ChartNamedElement
    {
        public Font Font { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }
}
