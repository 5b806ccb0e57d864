// Plain stand-in for the charting library, written for this project because Mono does not
// implement System.Windows.Forms.DataVisualization. Only the enum members the program uses
// (plus each enum's default value) are declared.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }

    /// <summary>Auto is the default of Series.XValueType.</summary>
    public enum ChartValueType { Auto, DateTime }

    /// <summary>
    /// The legend grid parses these names with Enum.Parse, so all ten must exist.
    /// </summary>
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

    public enum DateTimeIntervalType { Auto, Number, Minutes, Hours, Days }

    /// <summary>Solid is the default of Grid.LineDashStyle.</summary>
    public enum ChartDashStyle { Dash = 1, Solid = 5 }

    /// <summary>FixedCount is the default of Axis.IntervalAutoMode.</summary>
    public enum IntervalAutoMode { FixedCount, VariableCount }

    /// <summary>None (the default) lets the stand-in choose its own colours for series without one.</summary>
    public enum ChartColorPalette { None, Bright }

    /// <summary>Nothing is what HitTest reports away from any data point.</summary>
    public enum ChartElementType { Nothing, DataPoint }
}
