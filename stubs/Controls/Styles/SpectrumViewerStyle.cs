// Part of the stand-in for the Extender library: the static style that the spectrum viewers draw with.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours, sizes and quant result options of every spectrum viewer; a change applies at once.
    /// </summary>
    public static class SpectrumViewerStyle
    {
        private static readonly ControlStyleValues Values = new ControlStyleValues(new Dictionary<string, object>
        {
            [nameof(SpectrumBackgroundColor)] = Colors.White,
            [nameof(SpectrumLabelTextColor)] = Colors.Black,
            [nameof(AxisTextColor)] = Colors.Black,
            [nameof(AxisColor)] = Colors.Black,
            [nameof(SpectrumVisualFillColor)] = Colors.SteelBlue,
            [nameof(SpectrumPeakLabelBorderColor)] = Colors.Gray,
            [nameof(SpectrumPeakLabelBackgroundColor)] = Colors.LightYellow,
            [nameof(SpectrumPeakLabelTextColor)] = Colors.Black,
            [nameof(AlternatePeakLabelBackground)] = Colors.LightBlue,
            [nameof(AlternatePeakLabelTextColor)] = Colors.Black,
            [nameof(QuantResultsBackgroundColor)] = Colors.WhiteSmoke,
            [nameof(QuantResultsBackgroundOpacity)] = 0.75,
            [nameof(AxisFontSize)] = 12.0,
            [nameof(AxisMajorTickLength)] = 6.0,
            [nameof(AxisMinorTickLength)] = 4.5,
            [nameof(AxisSubMinorTickLength)] = 3.0,
            [nameof(AxisLineThickness)] = 1.0,
            [nameof(IsAxisLineVisible)] = true,
            [nameof(ShowQuantResults)] = true,
            [nameof(AxisLabelMargin)] = new Thickness(2, 0, 2, 0),
            [nameof(QuantResultsFormat)] = QuantResultFormat.Percent,
            [nameof(QuantResultsCategory)] = QuantResultCategory.All,
        });

        /// <summary>Raised after any value changed.</summary>
        internal static event EventHandler Changed
        {
            add => Values.Changed += value;
            remove => Values.Changed -= value;
        }

        /// <summary>Gets or sets the colour behind the plot (default White).</summary>
        public static Color SpectrumBackgroundColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour of the spectrum's label and the quant results (default Black).</summary>
        public static Color SpectrumLabelTextColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour of the axis numbers (default Black).</summary>
        public static Color AxisTextColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour of the axis lines and ticks (default Black).</summary>
        public static Color AxisColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour the spectrum is filled with (default SteelBlue).</summary>
        public static Color SpectrumVisualFillColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the border colour of the peak labels (default Gray).</summary>
        public static Color SpectrumPeakLabelBorderColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the background of the first, third, ... peak label (default LightYellow).</summary>
        public static Color SpectrumPeakLabelBackgroundColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the text colour of the first, third, ... peak label (default Black).</summary>
        public static Color SpectrumPeakLabelTextColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the background of the second, fourth, ... peak label (default LightBlue).</summary>
        public static Color AlternatePeakLabelBackground { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the text colour of the second, fourth, ... peak label (default Black).</summary>
        public static Color AlternatePeakLabelTextColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the background of the quant results box (default WhiteSmoke).</summary>
        public static Color QuantResultsBackgroundColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the opacity of that background, 0 to 1 (default 0.75).</summary>
        public static double QuantResultsBackgroundOpacity { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font size of the axis numbers and peak labels (default 12).</summary>
        public static double AxisFontSize { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the length of the labelled ticks (default 6).</summary>
        public static double AxisMajorTickLength { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the length of the ticks halfway between them (default 4.5).</summary>
        public static double AxisMinorTickLength { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the length of the other ticks (default 3).</summary>
        public static double AxisSubMinorTickLength { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the thickness of the axis lines and ticks (default 1).</summary>
        public static double AxisLineThickness { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets a value indicating whether the axis lines are drawn (default true).</summary>
        public static bool IsAxisLineVisible { get => Values.Get<bool>(); set => Values.Set(value); }

        /// <summary>Gets or sets a value indicating whether quant results are shown (default true).</summary>
        public static bool ShowQuantResults { get => Values.Get<bool>(); set => Values.Set(value); }

        /// <summary>Gets or sets the space around the axis numbers (default 2, 0, 2, 0).</summary>
        public static Thickness AxisLabelMargin { get => Values.Get<Thickness>(); set => Values.Set(value); }

        /// <summary>Gets or sets how the quant results are written (default Percent).</summary>
        public static QuantResultFormat QuantResultsFormat { get => Values.Get<QuantResultFormat>(); set => Values.Set(value); }

        /// <summary>Gets or sets which quant results are shown (default All).</summary>
        public static QuantResultCategory QuantResultsCategory { get => Values.Get<QuantResultCategory>(); set => Values.Set(value); }

        /// <summary>Restores the defaults.</summary>
        public static void ResetStyles() => Values.Reset();
    }
}
