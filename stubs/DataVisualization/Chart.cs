// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Chart. A Windows Forms
// control that draws its first chart area: back colour, grid with values along the X and Y axes,
// the enabled series as lines over the visible range, and a legend line at the top. With the mouse:
// a click places the cursors (CursorPositionChanged), a drag selects a range on each axis whose
// cursor allows it (SelectionRangeChanging, zoom when the view is zoomable, SelectionRangeChanged),
// and hovering a point asks GetToolTipText for a tool tip.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A line chart.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        #region Fields

        /// <summary>
        /// Line colours of series whose Color is not set.
        /// </summary>
        private static readonly Color[] Palette = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod };

        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = string.Empty;
        private int initCount;
        private bool dragging;
        private Point dragStart;
        private Point dragEnd;

        #endregion

        public Chart()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.White;
            this.ChartAreas = new ChartAreaCollection(this);
            this.Series = new SeriesCollection(this);
            this.Legends = new LegendCollection();
        }

        #region Properties

        public ChartAreaCollection ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        public LegendCollection Legends { get; private set; }

        #endregion

        #region Events

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public event EventHandler<CursorEventArgs> CursorPositionChanged;

        public event EventHandler<CursorEventArgs> SelectionRangeChanging;

        public event EventHandler<CursorEventArgs> SelectionRangeChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Holds back redrawing until the matching EndInit.
        /// </summary>
        public void BeginInit()
        {
            this.initCount++;
        }

        public void EndInit()
        {
            if (this.initCount > 0)
            {
                this.initCount--;
            }
            this.Changed();
        }

        internal void Changed()
        {
            if (this.initCount == 0)
            {
                this.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The plot rectangle: room for the legend above and the axis values left and below.
        /// </summary>
        private Rectangle PlotBounds()
        {
            int top = this.Legends.Count > 0 ? 24 : 8;
            // The plot takes fixed margins of 64 pixels on the left, 12 on the right and 24 below,
            // and sits under a legend line at the top; the real Chart sizes its chart areas
            // automatically around labels and legends, and docks a legend on the right by default.
            return new Rectangle(64, top, this.Width - 64 - 12, this.Height - top - 24);
        }

        private static double ToPixel(double value, double min, double max, int start, int length)
        {
            return start + (value - min) / (max - min) * length;
        }

        private static double ToValue(double pixel, double min, double max, int start, int length)
        {
            return min + (pixel - start) / length * (max - min);
        }

        /// <summary>
        /// A step of 1, 2 or 5 times a power of ten giving about count steps over range.
        /// </summary>
        private static double GridStep(double range, int count)
        {
            double raw = range / Math.Max(count, 1);
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / magnitude;
            return (norm <= 1 ? 1 : norm <= 2 ? 2 : norm <= 5 ? 5 : 10) * magnitude;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = this.PlotBounds();
            // Only the first chart area is drawn, and only it answers the mouse; the real Chart
            // draws every area in ChartAreas.
            if (this.ChartAreas.Count == 0 || plot.Width < 2 || plot.Height < 2)
            {
                return;
            }
            ChartArea area = this.ChartAreas[0];
            Graphics g = e.Graphics;
            double x0 = area.AxisX.ScaleView.ViewMinimum, x1 = area.AxisX.ScaleView.ViewMaximum;
            double y0 = area.AxisY.ScaleView.ViewMinimum, y1 = area.AxisY.ScaleView.ViewMaximum;
            if (!(x1 > x0) || !(y1 > y0))
            {
                return;
            }
            if (area.BackColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(area.BackColor))
                {
                    g.FillRectangle(brush, plot);
                }
            }
            this.DrawGrid(g, area.AxisX, plot, x0, x1, true);
            this.DrawGrid(g, area.AxisY, plot, y0, y1, false);
            using (Pen pen = new Pen(this.ForeColor))
            {
                g.DrawRectangle(pen, plot);
            }

            int index = 0;
            int legendX = plot.Left;
            Rectangle clip = new Rectangle(plot.X, plot.Y, plot.Width + 1, plot.Height + 1);
            g.SetClip(clip);
            foreach (Series series in area.EnabledSeries())
            {
                // A series with no colour set takes one of the four colours in Palette in turn,
                // whereas the real Chart's default palette is BrightPastel.
                Color color = series.Color.IsEmpty ? Palette[index % Palette.Length] : series.Color;
                index++;
                using (Pen pen = new Pen(color))
                {
                    this.DrawSeries(g, pen, series, plot, x0, x1, y0, y1);
                    if (this.Legends.Count > 0)
                    {
                        g.ResetClip();
                        string text = series.LegendText.Length > 0 ? series.LegendText : series.Name;
                        g.DrawLine(pen, legendX, 12, legendX + 16, 12);
                        TextRenderer.DrawText(g, text, this.Font, new Point(legendX + 20, 5), this.ForeColor);
                        legendX += 28 + TextRenderer.MeasureText(text, this.Font).Width;
                        g.SetClip(clip);
                    }
                }
            }
            g.ResetClip();

            if (this.dragging)
            {
                Rectangle selection = Rectangle.FromLTRB(Math.Min(this.dragStart.X, this.dragEnd.X), Math.Min(this.dragStart.Y, this.dragEnd.Y),
                    Math.Max(this.dragStart.X, this.dragEnd.X), Math.Max(this.dragStart.Y, this.dragEnd.Y));
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(96, area.CursorX.SelectionColor)))
                {
                    g.FillRectangle(brush, selection);
                }
            }
        }

        private void DrawGrid(Graphics g, Axis axis, Rectangle plot, double min, double max, bool isX)
        {
            double step = GridStep(max - min, isX ? plot.Width / 80 : plot.Height / 40);
            using (Pen pen = new Pen(axis.MajorGrid.LineColor))
            {
                if (axis.MajorGrid.LineDashStyle == ChartDashStyle.Dot)
                {
                    pen.DashStyle = DashStyle.Dot;
                }
                for (double value = Math.Ceiling(min / step) * step; value <= max; value += step)
                {
                    string text = Math.Round(value, 10).ToString("G6");
                    if (isX)
                    {
                        int x = (int)ToPixel(value, min, max, plot.Left, plot.Width);
                        g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                        TextRenderer.DrawText(g, text, this.Font, new Rectangle(x - 40, plot.Bottom + 3, 80, 16), this.ForeColor,
                            TextFormatFlags.HorizontalCenter);
                    }
                    else
                    {
                        int y = (int)ToPixel(value, min, max, plot.Bottom, -plot.Height);
                        g.DrawLine(pen, plot.Left, y, plot.Right, y);
                        TextRenderer.DrawText(g, text, this.Font, new Rectangle(0, y - 8, plot.Left - 4, 16), this.ForeColor,
                            TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the line through the points; points sharing a pixel column are drawn as that
        /// column's lowest and highest value, points left or right of the plot as one column there.
        /// </summary>
        private void DrawSeries(Graphics g, Pen pen, Series series, Rectangle plot, double x0, double x1, double y0, double y1)
        {
            List<PointF> line = new List<PointF>();
            int column = int.MinValue;
            float low = 0, high = 0;
            foreach (DataPoint point in series.Points)
            {
                double px = ToPixel(point.XValue, x0, x1, plot.Left, plot.Width);
                int x = (int)Math.Max(plot.Left - 1, Math.Min(plot.Right + 1, px));
                float y = (float)Math.Max(plot.Top - 1000, Math.Min(plot.Bottom + 1000, ToPixel(point.YValues[0], y0, y1, plot.Bottom, -plot.Height)));
                if (x != column)
                {
                    AddColumn(line, column, low, high);
                    column = x;
                    low = high = y;
                }
                low = Math.Min(low, y);
                high = Math.Max(high, y);
            }
            AddColumn(line, column, low, high);
            if (line.Count == 1)
            {
                line.Add(new PointF(line[0].X + 1, line[0].Y));
            }
            if (line.Count > 1)
            {
                g.DrawLines(pen, line.ToArray());
            }
        }

        private static void AddColumn(List<PointF> line, int column, float low, float high)
        {
            if (column == int.MinValue)
            {
                return;
            }
            line.Add(new PointF(column, low));
            if (high != low)
            {
                line.Add(new PointF(column, high));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && this.ChartAreas.Count > 0 && this.PlotBounds().Contains(e.Location))
            {
                this.dragging = true;
                this.dragStart = this.dragEnd = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging)
            {
                Rectangle plot = this.PlotBounds();
                this.dragEnd = new Point(Math.Max(plot.Left, Math.Min(plot.Right, e.X)), Math.Max(plot.Top, Math.Min(plot.Bottom, e.Y)));
                this.Invalidate();
            }
            else
            {
                this.UpdateToolTip(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this.dragging)
            {
                return;
            }
            this.dragging = false;
            this.Invalidate();
            ChartArea area = this.ChartAreas[0];
            Rectangle plot = this.PlotBounds();
            Axis axisX = area.AxisX, axisY = area.AxisY;
            double startX = ToValue(this.dragStart.X, axisX.ScaleView.ViewMinimum, axisX.ScaleView.ViewMaximum, plot.Left, plot.Width);
            double endX = ToValue(this.dragEnd.X, axisX.ScaleView.ViewMinimum, axisX.ScaleView.ViewMaximum, plot.Left, plot.Width);
            double startY = ToValue(this.dragStart.Y, axisY.ScaleView.ViewMinimum, axisY.ScaleView.ViewMaximum, plot.Bottom, -plot.Height);
            double endY = ToValue(this.dragEnd.Y, axisY.ScaleView.ViewMinimum, axisY.ScaleView.ViewMaximum, plot.Bottom, -plot.Height);
            bool acrossX = Math.Abs(this.dragEnd.X - this.dragStart.X) > 2;
            bool acrossY = Math.Abs(this.dragEnd.Y - this.dragStart.Y) > 2;
            if (!acrossX && !acrossY)
            {
                if (area.CursorX.IsUserEnabled || area.CursorY.IsUserEnabled)
                {
                    if (area.CursorX.IsUserEnabled)
                    {
                        area.CursorX.Position = Math.Round(startX);
                    }
                    if (area.CursorY.IsUserEnabled)
                    {
                        area.CursorY.Position = Math.Round(startY);
                    }
                    EventHandler<CursorEventArgs> handler = this.CursorPositionChanged;
                    if (handler != null)
                    {
                        handler(this, new CursorEventArgs(axisX, startX, startX));
                    }
                }
                return;
            }
            if (acrossX && area.CursorX.IsUserSelectionEnabled)
            {
                this.SelectRange(axisX, startX, endX);
            }
            if (acrossY && area.CursorY.IsUserSelectionEnabled)
            {
                this.SelectRange(axisY, startY, endY);
            }
        }

        /// <summary>
        /// A selected range: the Changing handler may alter it; a zoomable view then zooms to it.
        /// </summary>
        private void SelectRange(Axis axis, double start, double end)
        {
            CursorEventArgs args = new CursorEventArgs(axis, start, end);
            EventHandler<CursorEventArgs> handler = this.SelectionRangeChanging;
            if (handler != null)
            {
                handler(this, args);
            }
            double low = Math.Min(args.NewSelectionStart, args.NewSelectionEnd);
            double high = Math.Max(args.NewSelectionStart, args.NewSelectionEnd);
            if (axis.ScaleView.Zoomable && high > low && (low != axis.ScaleView.ViewMinimum || high != axis.ScaleView.ViewMaximum))
            {
                axis.ScaleView.Zoom(low, high - low, DateTimeIntervalType.Number);
            }
            handler = this.SelectionRangeChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Asks for the tool tip of the point within 5 pixels of the mouse, if any.
        /// </summary>
        private void UpdateToolTip(Point mouse)
        {
            EventHandler<ToolTipEventArgs> handler = this.GetToolTipText;
            if (handler == null || this.ChartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = this.ChartAreas[0];
            Rectangle plot = this.PlotBounds();
            double x0 = area.AxisX.ScaleView.ViewMinimum, x1 = area.AxisX.ScaleView.ViewMaximum;
            double y0 = area.AxisY.ScaleView.ViewMinimum, y1 = area.AxisY.ScaleView.ViewMaximum;
            HitTestResult result = new HitTestResult();
            double best = 5;
            foreach (Series series in area.EnabledSeries())
            {
                foreach (DataPoint point in series.Points)
                {
                    double dx = Math.Abs(ToPixel(point.XValue, x0, x1, plot.Left, plot.Width) - mouse.X);
                    double dy = Math.Abs(ToPixel(point.YValues[0], y0, y1, plot.Bottom, -plot.Height) - mouse.Y);
                    if (plot.Contains(mouse) && Math.Max(dx, dy) <= best)
                    {
                        best = Math.Max(dx, dy);
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Object = point;
                    }
                }
            }
            ToolTipEventArgs args = new ToolTipEventArgs(result);
            handler(this, args);
            if (args.Text != this.toolTipText)
            {
                this.toolTipText = args.Text;
                if (args.Text.Length > 0)
                {
                    this.toolTip.Show(args.Text, this, mouse.X + 12, mouse.Y + 12);
                }
                else
                {
                    this.toolTip.Hide(this);
                }
            }
        }

        #endregion
    }
}
