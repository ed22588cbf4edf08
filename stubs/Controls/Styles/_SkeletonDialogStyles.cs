// SKELETON (lead): replaced by the visual-settings helper.
using System.Windows.Media;
namespace NORVOLOR.Extender.Controls.Styles
{
    public static class PeriodicTableStyle
    {
        public static Color Background { get; set; }
        public static Color Foreground { get; set; }
        public static double FontSize { get; set; }
        public static void ResetStyles() { }
    }
    public static class BCDialogStyle
    {
        public static Color Background { get; set; }
        public static Color Foreground { get; set; }
        public static double FontSize { get; set; }
        public static void ResetStyles() { }
    }
    public static class DetailDialogStyle
    {
        public static Color Background { get; set; }
        public static Color Foreground { get; set; }
        public static double FontSize { get; set; }
        public static void ResetStyles() { }
    }
}
