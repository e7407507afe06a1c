// Stand-in for the chart control of System.Windows.Forms.DataVisualization: the enumerations
// (ChartDashStyle, SeriesChartType, ChartValueType, Docking, DateTimeIntervalType, AxisName,
// ChartElementType). Only the values the program's sources use are declared, plus each default.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Line style of an axis or grid line.
    /// </summary>
    public enum ChartDashStyle
    {
        NotSet,
        DashDot,
        Dot
    }

    /// <summary>
    /// How a series is drawn; every type is drawn as a line joining the points.
    /// </summary>
    public enum SeriesChartType
    {
        FastLine
    }

    /// <summary>
    /// Type of the X or Y values of a series.
    /// </summary>
    public enum ChartValueType
    {
        Auto,
        Int32
    }

    /// <summary>
    /// Side of the chart a legend sits on; the legend is always drawn at the top.
    /// </summary>
    public enum Docking
    {
        Top
    }

    /// <summary>
    /// Unit of a view size; sizes are plain numbers.
    /// </summary>
    public enum DateTimeIntervalType
    {
        Auto,
        Number
    }

    /// <summary>
    /// Which axis of a chart area.
    /// </summary>
    public enum AxisName
    {
        X,
        Y,
        X2,
        Y2
    }

    /// <summary>
    /// Kind of chart element found by a hit test.
    /// </summary>
    public enum ChartElementType
    {
        Nothing,
        DataPoint
    }
}
