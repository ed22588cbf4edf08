// SKELETON (lead): replaced by the WPF helper.
using System.Windows;
using System.Windows.Media;
namespace NORVOLOR.Extender.Controls.Styles
{
    public static class SpectrumViewerStyle
    {
        public static Color SpectrumBackgroundColor { get; set; }
        public static Color SpectrumLabelTextColor { get; set; }
        public static Color AxisTextColor { get; set; }
        public static Color AxisColor { get; set; }
        public static Color SpectrumVisualFillColor { get; set; }
        public static Color SpectrumPeakLabelBorderColor { get; set; }
        public static Color SpectrumPeakLabelBackgroundColor { get; set; }
        public static Color SpectrumPeakLabelTextColor { get; set; }
        public static Color AlternatePeakLabelBackground { get; set; }
        public static Color AlternatePeakLabelTextColor { get; set; }
        public static Color QuantResultsBackgroundColor { get; set; }
        public static double QuantResultsBackgroundOpacity { get; set; }
        public static double AxisFontSize { get; set; }
        public static double AxisMajorTickLength { get; set; }
        public static double AxisMinorTickLength { get; set; }
        public static double AxisSubMinorTickLength { get; set; }
        public static double AxisLineThickness { get; set; }
        public static bool IsAxisLineVisible { get; set; }
        public static bool ShowQuantResults { get; set; }
        public static Thickness AxisLabelMargin { get; set; }
        public static NORVOLOR.Extender.Controls.QuantResultFormat QuantResultsFormat { get; set; }
        public static NORVOLOR.Extender.Controls.QuantResultCategory QuantResultsCategory { get; set; }
        public static void ResetStyles() { }
    }
    public static class ElementComboStyle
    {
        public static Color Background { get; set; }
        public static Color Foreground { get; set; }
        public static double ComboFontSize { get; set; }
        public static void ResetStyles() { }
    }
    public static class ImageViewerStyle
    {
        public static Color BackgroundColor { get; set; }
        public static Color ForegroundColor { get; set; }
        public static double HeaderFontSize { get; set; }
        public static FontFamily HeaderFontFamily { get; set; }
        public static double ScaleBarFontSize { get; set; }
        public static void ResetStyles() { }
    }
}
