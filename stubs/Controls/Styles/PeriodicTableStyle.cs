// Part of the stand-in for the Extender library: the static style that the periodic table draws with.
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours and font size that every periodic table control draws with.
    /// </summary>
    public static class PeriodicTableStyle
    {
        static PeriodicTableStyle()
        {
            ResetStyles();
        }

        /// <summary>
        /// Gets or sets the background colour of the element cells.
        /// </summary>
        public static Color Background { get; set; }

        /// <summary>
        /// Gets or sets the colour of the element text.
        /// </summary>
        public static Color Foreground { get; set; }

        /// <summary>
        /// Gets or sets the font size of the element text.
        /// </summary>
        public static double FontSize { get; set; }

        /// <summary>
        /// Restores the default colours and font size.
        /// </summary>
        public static void ResetStyles()
        {
            Background = Colors.White;
            Foreground = Colors.Black;
            FontSize = 12;
        }
    }
}
