// Part of the stand-in for the Extender library: the WPF viewer that plots ED spectra.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Controls.Common;
using NORVOLOR.Extender.Controls.Styles;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing.Quant;

namespace NORVOLOR.Extender.Controls.Spectrum
{
    /// <summary>
    /// What a drag on the spectrum viewer does.
    /// </summary>
    public enum InteractionTool
    {
        /// <summary>Nothing.</summary>
        None,

        /// <summary>Zooms into the dragged range.</summary>
        Zoom,

        /// <summary>Moves the shown range.</summary>
        Pan,
    }

    /// <summary>
    /// How an axis maps values.
    /// </summary>
    public enum ScaleType
    {
        /// <summary>Evenly.</summary>
        Linear,

        /// <summary>By decades.</summary>
        Logarithmic,
    }

    /// <summary>
    /// Plots a spectrum's counts against energy, filled, with its peak labels, comparison spectra
    /// as lines in their colours and the last quant results, all in the colours and sizes of
    /// <see cref="SpectrumViewerStyle"/>. While it is loaded it follows its spectrum's changes,
    /// which may come from any thread, through its own Dispatcher. A left-button drag zooms or
    /// pans the shown energy range as <see cref="InteractionTool"/> says; a double click shows
    /// the whole range again.
    /// </summary>
    public class SpectrumViewer : FrameworkElement
    {
        private readonly List<KeyValuePair<EdSpectrum, Color>> comparisonSpectra = new List<KeyValuePair<EdSpectrum, Color>>();
        private readonly DispatchedUpdate redraw;
        private IEdSpectrum spectrum;
        private IEdSpectrum watchedSpectrum;
        private List<ISEMQuantResult> quantResults;
        private double maximumEnergy = 20;
        private bool isXAxisAutoScaleEnabled;
        private bool isYAxisAutoScaleEnabled = true;
        private ScaleType yAxisType;
        private double yMaximum = 100;
        private (double Low, double High)? shown;
        private Point? dragStart;
        private Point dragEnd;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpectrumViewer"/> class: X auto-scale off
        /// (0 to 20 keV), Y auto-scale on, linear.
        /// </summary>
        public SpectrumViewer()
        {
            this.redraw = new DispatchedUpdate(this, this.InvalidateVisual);
            this.Loaded += (sender, e) => this.Watch(true);
            this.Unloaded += (sender, e) => this.Watch(false);
        }

        /// <summary>Gets or sets the spectrum shown; setting it drops the quant results.</summary>
        public IEdSpectrum Spectrum
        {
            get => this.spectrum;
            set
            {
                this.spectrum = value;
                this.quantResults = null;
                this.shown = null;
                this.Watch(this.IsLoaded);
            }
        }

        /// <summary>Gets or sets the top of the energy axis in keV while X auto-scale is off; setting it shows the whole axis.</summary>
        public double MaximumEnergy
        {
            get => this.maximumEnergy;
            set
            {
                this.shown = null;
                this.Set(ref this.maximumEnergy, value);
            }
        }

        /// <summary>Gets or sets a value indicating whether the energy axis spans the spectrum's energy range.</summary>
        public bool IsXAxisAutoScaleEnabled
        {
            get => this.isXAxisAutoScaleEnabled;
            set => this.Set(ref this.isXAxisAutoScaleEnabled, value);
        }

        /// <summary>Gets or sets a value indicating whether the count axis follows the highest count shown; off, it stays where it was.</summary>
        public bool IsYAxisAutoScaleEnabled
        {
            get => this.isYAxisAutoScaleEnabled;
            set => this.Set(ref this.isYAxisAutoScaleEnabled, value);
        }

        /// <summary>Gets or sets how the count axis maps counts.</summary>
        public ScaleType YAxisType
        {
            get => this.yAxisType;
            set => this.Set(ref this.yAxisType, value);
        }

        /// <summary>Gets or sets what a drag does.</summary>
        public InteractionTool InteractionTool { get; set; }

        /// <summary>Adds a spectrum drawn as a line in a colour.</summary>
        public void AddComparisonSpectrum(IEdSpectrum comparison, Color color)
        {
            if (comparison is EdSpectrum edSpectrum)
            {
                this.comparisonSpectra.Add(new KeyValuePair<EdSpectrum, Color>(edSpectrum, color));
                this.InvalidateVisual();
            }
        }

        /// <summary>Removes every comparison spectrum.</summary>
        public void ClearComparisonSpectra()
        {
            this.comparisonSpectra.Clear();
            this.InvalidateVisual();
        }

        /// <summary>
        /// Quantifies the spectrum with the stand-in's processing and shows the results as
        /// SpectrumViewerStyle's quant options say; the processing's exceptions pass on.
        /// </summary>
        public void SEMQuantify(ISEMQuantSettings settings)
        {
            ISEMQuantStatus status = ProcessingFactory.CreateSpectrumProcessing().SEMQuantifySpectrum(this.spectrum, settings);
            this.quantResults = status.Results.ToList();
            this.InvalidateVisual();
        }

        /// <summary>Gets the plot of the shown range at the viewer's size (its Width and Height before it is laid out) encoded as the type.</summary>
        public byte[] CreateImage(ExportImageType type)
        {
            double width = this.ActualWidth > 0 ? this.ActualWidth : double.IsNaN(this.Width) ? 640 : this.Width;
            double height = this.ActualHeight > 0 ? this.ActualHeight : double.IsNaN(this.Height) ? 480 : this.Height;
            return this.CreateImage(type, (int)Math.Ceiling(width), (int)Math.Ceiling(height));
        }

        /// <summary>
        /// Gets the plot drawn at a size in pixels, encoded as the type. The plot is drawn apart
        /// from the control, so this works on a viewer that was never shown, on its own thread.
        /// </summary>
        public byte[] CreateImage(ExportImageType type, int width, int height)
        {
            var visual = new DrawingVisual();
            using (DrawingContext drawingContext = visual.RenderOpen())
            {
                this.Draw(drawingContext, new Size(width, height), 1.0);
            }

            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            BitmapEncoder encoder = type == ExportImageType.Png ? new PngBitmapEncoder()
                : type == ExportImageType.Tiff ? new TiffBitmapEncoder()
                : (BitmapEncoder)new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>Draws the plot at the control's size and, while zooming, the dragged range.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            this.Draw(drawingContext, this.RenderSize, VisualTreeHelper.GetDpi(this).PixelsPerDip);
            if (this.dragStart is Point start && this.InteractionTool == InteractionTool.Zoom)
            {
                var pen = new Pen(new SolidColorBrush(SpectrumViewerStyle.AxisColor), 1);
                drawingContext.DrawRectangle(new SolidColorBrush(SpectrumViewerStyle.AxisColor) { Opacity = 0.2 }, pen, this.DraggedSpan(start, this.dragEnd));
            }
        }

        /// <summary>Starts a drag with the tool, or shows the whole range on a double click.</summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                this.shown = null;
                this.InvalidateVisual();
            }
            else if (this.InteractionTool != InteractionTool.None && this.CaptureMouse())
            {
                this.dragStart = this.dragEnd = e.GetPosition(this);
            }
        }

        /// <summary>Pans the shown range by the dragged distance, or follows the dragged range while zooming.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.dragStart is Point start)
            {
                this.dragEnd = e.GetPosition(this);
                if (this.InteractionTool == InteractionTool.Pan)
                {
                    (double low, double high) = this.ShownRange();
                    double shift = Math.Max(-low, Math.Min(this.EnergyAxisTop - high, this.EnergyAt(start.X) - this.EnergyAt(this.dragEnd.X)));
                    this.shown = (low + shift, high + shift);
                    this.dragStart = this.dragEnd;
                }

                this.InvalidateVisual();
            }
        }

        /// <summary>Ends the drag; while zooming, shows the dragged range if it spans a few pixels.</summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (this.dragStart is Point start)
            {
                Rect span = this.DraggedSpan(start, e.GetPosition(this));
                if (this.InteractionTool == InteractionTool.Zoom && span.Width >= 3)
                {
                    this.shown = (this.EnergyAt(span.Left), this.EnergyAt(span.Right));
                }

                this.ReleaseMouseCapture();
            }
        }

        /// <summary>Ends the drag.</summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            this.dragStart = null;
            this.InvalidateVisual();
        }

        /// <summary>Gets the area of a plot drawn at a size, inside the axes.</summary>
        private static Rect PlotArea(Size size)
        {
            double fontSize = SpectrumViewerStyle.AxisFontSize;
            double majorTick = SpectrumViewerStyle.AxisMajorTickLength;
            Thickness margin = SpectrumViewerStyle.AxisLabelMargin;
            double left = (fontSize * 3.5) + margin.Left + margin.Right + majorTick;
            double bottom = (fontSize * 1.4) + margin.Top + margin.Bottom + majorTick;
            return new Rect(left, fontSize, Math.Max(1, size.Width - left - fontSize), Math.Max(1, size.Height - bottom - fontSize));
        }

        /// <summary>Gets ticks from min to max (logarithmic ones from 1, whatever min): (value, 0) labelled, (value, 1) halfway, (value, 2) the rest.</summary>
        private static IEnumerable<KeyValuePair<double, int>> Ticks(double min, double max, bool logarithmic)
        {
            if (logarithmic)
            {
                for (double decade = 1; decade <= max; decade *= 10)
                {
                    for (int multiple = 1; multiple <= 9 && multiple * decade <= max; multiple++)
                    {
                        yield return new KeyValuePair<double, int>(multiple * decade, multiple == 1 ? 0 : multiple == 5 ? 1 : 2);
                    }
                }
            }
            else if (max > min)
            {
                double step = DrawingText.NiceStep((max - min) / 6) / 10;
                for (long k = (long)Math.Ceiling((min / step) - 0.000001); k * step <= max * 1.000001; k++)
                {
                    yield return new KeyValuePair<double, int>(k * step, k % 10 == 0 ? 0 : k % 5 == 0 ? 1 : 2);
                }
            }
        }

        private static StreamGeometry Trace(EdSpectrum trace, int[] counts, Func<double, double> x, Func<double, double> y, double maximumEnergy)
        {
            var geometry = new StreamGeometry();
            using (StreamGeometryContext context = geometry.Open())
            {
                context.BeginFigure(new Point(x(0), y(0)), true, true);
                int last = Math.Min(counts.Length - 1, trace.EnergyChannel(maximumEnergy) + 1);
                for (int channel = 0; channel <= last; channel++)
                {
                    context.LineTo(new Point(x(trace.ChannelEnergy(channel)), y(counts[channel])), true, false);
                }

                context.LineTo(new Point(x(trace.ChannelEnergy(last)), y(0)), true, false);
            }

            return geometry;
        }

        /// <summary>Gets the top of the whole energy axis: the spectrum's energy range with X auto-scale on, else MaximumEnergy.</summary>
        private double EnergyAxisTop => this.isXAxisAutoScaleEnabled && this.spectrum is EdSpectrum main ? main.EnergyRange : this.maximumEnergy;

        /// <summary>Gets the energy range shown: the zoomed or panned one, else the whole axis.</summary>
        private (double Low, double High) ShownRange() => this.shown ?? (0, this.EnergyAxisTop);

        /// <summary>Gets the energy under an x of the control, in the range shown.</summary>
        private double EnergyAt(double x)
        {
            Rect plot = PlotArea(this.RenderSize);
            (double low, double high) = this.ShownRange();
            return low + ((x - plot.Left) / plot.Width * (high - low));
        }

        /// <summary>Gets the plot's part between two points' x, at the control's size.</summary>
        private Rect DraggedSpan(Point from, Point to)
        {
            Rect plot = PlotArea(this.RenderSize);
            double left = Math.Max(plot.Left, Math.Min(plot.Right, Math.Min(from.X, to.X)));
            double right = Math.Max(plot.Left, Math.Min(plot.Right, Math.Max(from.X, to.X)));
            return new Rect(left, plot.Top, right - left, plot.Height);
        }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            this.InvalidateVisual();
        }

        /// <summary>Follows the spectrum's and the style's changes while loaded, and nothing otherwise.</summary>
        private void Watch(bool loaded)
        {
            if (this.watchedSpectrum != null)
            {
                this.watchedSpectrum.DataChanged -= this.redraw.Request;
                this.watchedSpectrum.PropertyChanged -= this.redraw.Request;
            }

            SpectrumViewerStyle.Changed -= this.redraw.Request;
            this.watchedSpectrum = loaded ? this.spectrum : null;
            if (loaded)
            {
                SpectrumViewerStyle.Changed += this.redraw.Request;
            }

            if (this.watchedSpectrum != null)
            {
                this.watchedSpectrum.DataChanged += this.redraw.Request;
                this.watchedSpectrum.PropertyChanged += this.redraw.Request;
            }

            this.InvalidateVisual();
        }

        private void Draw(DrawingContext drawingContext, Size size, double pixelsPerDip)
        {
            drawingContext.DrawRectangle(new SolidColorBrush(SpectrumViewerStyle.SpectrumBackgroundColor), null, new Rect(size));
            var main = this.spectrum as EdSpectrum;
            int[] mainCounts = main?.GetCounts();
            double fontSize = SpectrumViewerStyle.AxisFontSize;
            Rect plot = PlotArea(size);
            (double xMin, double xMax) = this.ShownRange();
            bool logarithmic = this.yAxisType == ScaleType.Logarithmic;

            var traces = this.comparisonSpectra.Select(pair => new { Spectrum = pair.Key, Counts = pair.Key.GetCounts(), Color = pair.Value }).ToList();
            if (main != null)
            {
                traces.Insert(0, new { Spectrum = main, Counts = mainCounts, Color = SpectrumViewerStyle.SpectrumVisualFillColor });
            }

            if (this.isYAxisAutoScaleEnabled)
            {
                double highest = traces.Select(t => t.Counts.Take(t.Spectrum.EnergyChannel(xMax) + 1).Skip(t.Spectrum.EnergyChannel(xMin))
                    .DefaultIfEmpty(0).Max()).DefaultIfEmpty(0).Max();
                this.yMaximum = Math.Max(10, highest * (logarithmic ? 2 : 1.1));
            }

            double yMax = this.yMaximum;
            Func<double, double> x = energy => plot.Left + ((energy - xMin) / (xMax - xMin) * plot.Width);
            Func<double, double> y = counts => plot.Bottom - (plot.Height * Math.Min(1, logarithmic
                ? Math.Log10(1 + Math.Max(0, counts)) / Math.Log10(1 + yMax)
                : Math.Max(0, counts) / yMax));

            drawingContext.PushClip(new RectangleGeometry(plot));
            foreach (var trace in traces)
            {
                bool filled = trace.Spectrum == main;
                drawingContext.DrawGeometry(
                    filled ? new SolidColorBrush(trace.Color) : null,
                    filled ? null : new Pen(new SolidColorBrush(trace.Color), 1),
                    Trace(trace.Spectrum, trace.Counts, x, y, xMax));
            }

            drawingContext.Pop();
            this.DrawAxes(drawingContext, plot, xMin, xMax, yMax, x, y, pixelsPerDip);

            // The spectrum's label, then each comparison spectrum's in its colour.
            double top = plot.Top + 2;
            var labels = this.comparisonSpectra.Select(pair => (pair.Key.Label, pair.Value)).ToList();
            if (main != null)
            {
                labels.Insert(0, (main.Label, SpectrumViewerStyle.SpectrumLabelTextColor));
            }

            foreach ((string label, Color color) in labels)
            {
                FormattedText text = DrawingText.Create(label ?? string.Empty, color, fontSize, pixelsPerDip);
                drawingContext.DrawText(text, new Point(plot.Left + 4, top));
                top += text.Height;
            }

            if (main != null)
            {
                this.DrawPeakLabels(drawingContext, main, mainCounts, plot, xMin, xMax, x, y, pixelsPerDip);
            }

            this.DrawQuantResults(drawingContext, plot, pixelsPerDip);
        }

        private void DrawAxes(DrawingContext drawingContext, Rect plot, double xMin, double xMax, double yMax, Func<double, double> x, Func<double, double> y, double pixelsPerDip)
        {
            var pen = new Pen(new SolidColorBrush(SpectrumViewerStyle.AxisColor), SpectrumViewerStyle.AxisLineThickness);
            Thickness margin = SpectrumViewerStyle.AxisLabelMargin;
            double[] lengths = { SpectrumViewerStyle.AxisMajorTickLength, SpectrumViewerStyle.AxisMinorTickLength, SpectrumViewerStyle.AxisSubMinorTickLength };
            if (SpectrumViewerStyle.IsAxisLineVisible)
            {
                drawingContext.DrawLine(pen, plot.BottomLeft, plot.BottomRight);
                drawingContext.DrawLine(pen, plot.BottomLeft, plot.TopLeft);
            }

            foreach (KeyValuePair<double, int> tick in Ticks(xMin, xMax, false))
            {
                double tickX = x(tick.Key);
                drawingContext.DrawLine(pen, new Point(tickX, plot.Bottom), new Point(tickX, plot.Bottom + lengths[tick.Value]));
                if (tick.Value == 0)
                {
                    FormattedText text = this.AxisText(tick.Key, pixelsPerDip);
                    drawingContext.DrawText(text, new Point(tickX - (text.Width / 2), plot.Bottom + lengths[0] + margin.Top));
                }
            }

            foreach (KeyValuePair<double, int> tick in Ticks(0, yMax, this.yAxisType == ScaleType.Logarithmic))
            {
                double tickY = y(tick.Key);
                drawingContext.DrawLine(pen, new Point(plot.Left, tickY), new Point(plot.Left - lengths[tick.Value], tickY));
                if (tick.Value == 0)
                {
                    FormattedText text = this.AxisText(tick.Key, pixelsPerDip);
                    drawingContext.DrawText(text, new Point(plot.Left - lengths[0] - margin.Right - text.Width, tickY - (text.Height / 2)));
                }
            }

            FormattedText unit = DrawingText.Create("keV", SpectrumViewerStyle.AxisTextColor, SpectrumViewerStyle.AxisFontSize, pixelsPerDip);
            drawingContext.DrawText(unit, new Point(plot.Right - unit.Width - 2, plot.Bottom - unit.Height - 2));
        }

        private FormattedText AxisText(double value, double pixelsPerDip)
        {
            return DrawingText.Create(
                value.ToString("0.##", CultureInfo.InvariantCulture), SpectrumViewerStyle.AxisTextColor, SpectrumViewerStyle.AxisFontSize, pixelsPerDip);
        }

        /// <summary>Labels each line at its peak, in energy order, every second label in the alternate colours and one row higher.</summary>
        private void DrawPeakLabels(DrawingContext drawingContext, EdSpectrum main, int[] counts, Rect plot, double xMin, double xMax, Func<double, double> x, Func<double, double> y, double pixelsPerDip)
        {
            var border = new Pen(new SolidColorBrush(SpectrumViewerStyle.SpectrumPeakLabelBorderColor), 1);
            XRayLine[] lines = main.PeakLabels.Where(line => line.Energy >= xMin && line.Energy <= xMax).OrderBy(line => line.Energy).ToArray();
            for (int i = 0; i < lines.Length; i++)
            {
                bool alternate = i % 2 == 1;
                FormattedText text = DrawingText.Create(
                    lines[i].ToString(),
                    alternate ? SpectrumViewerStyle.AlternatePeakLabelTextColor : SpectrumViewerStyle.SpectrumPeakLabelTextColor,
                    SpectrumViewerStyle.AxisFontSize,
                    pixelsPerDip);
                double peakX = x(lines[i].Energy);
                double peakY = y(counts[main.EnergyChannel(lines[i].Energy)]);
                double boxTop = Math.Max(plot.Top + (alternate ? 0 : text.Height + 4), peakY - text.Height - 8 - (alternate ? text.Height + 4 : 0));
                var box = new Rect(peakX - (text.Width / 2) - 2, boxTop, text.Width + 4, text.Height);
                drawingContext.DrawLine(border, new Point(peakX, box.Bottom), new Point(peakX, peakY));
                drawingContext.DrawRectangle(
                    new SolidColorBrush(alternate ? SpectrumViewerStyle.AlternatePeakLabelBackground : SpectrumViewerStyle.SpectrumPeakLabelBackgroundColor), border, box);
                drawingContext.DrawText(text, new Point(box.Left + 2, box.Top));
            }
        }

        /// <summary>Lists the quant results of the chosen category, as ratio or percent, at the top right.</summary>
        private void DrawQuantResults(DrawingContext drawingContext, Rect plot, double pixelsPerDip)
        {
            QuantResultCategory category = SpectrumViewerStyle.QuantResultsCategory;
            if (!SpectrumViewerStyle.ShowQuantResults || this.quantResults == null)
            {
                return;
            }

            string[] rows = this.quantResults
                .Where(result => category == QuantResultCategory.All || (category == QuantResultCategory.Matched) == result.IsQuantLine)
                .Select(result => ElementProperties.GetElementSymbol(result.AtomicNumber) + " " + result.LineType + "  " +
                    (SpectrumViewerStyle.QuantResultsFormat == QuantResultFormat.Percent
                        ? result.WeightPercent.ToString("0.00", CultureInfo.InvariantCulture) + " wt%"
                        : (result.WeightPercent / 100).ToString("0.0000", CultureInfo.InvariantCulture)))
                .ToArray();
            if (rows.Length == 0)
            {
                return;
            }

            FormattedText text = DrawingText.Create(string.Join("\n", rows), SpectrumViewerStyle.SpectrumLabelTextColor, SpectrumViewerStyle.AxisFontSize, pixelsPerDip);
            var box = new Rect(plot.Right - text.Width - 12, plot.Top + 4, text.Width + 8, text.Height + 4);
            var background = new SolidColorBrush(SpectrumViewerStyle.QuantResultsBackgroundColor) { Opacity = SpectrumViewerStyle.QuantResultsBackgroundOpacity };
            drawingContext.DrawRectangle(background, null, box);
            drawingContext.DrawText(text, new Point(box.Left + 4, box.Top + 2));
        }
    }
}
