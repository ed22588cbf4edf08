// Part of the stand-in for the Extender library: the static style of the library's
// brightness/contrast dialog. It holds the values only; the stand-in does not draw that dialog.
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours and font size of the brightness/contrast dialog.
    /// </summary>
    public static class BCDialogStyle
    {
        static BCDialogStyle()
        {
            ResetStyles();
        }

        /// <summary>
        /// Gets or sets the background colour of the dialog.
        /// </summary>
        public static Color Background { get; set; }

        /// <summary>
        /// Gets or sets the colour of the dialog's text.
        /// </summary>
        public static Color Foreground { get; set; }

        /// <summary>
        /// Gets or sets the font size of the dialog's text.
        /// </summary>
        public static double FontSize { get; set; }

        /// <summary>
        /// Restores the default colours and font size.
        /// </summary>
        public static void ResetStyles()
        {
            Background = Colors.WhiteSmoke;
            Foreground = Colors.Black;
            FontSize = 12;
        }
    }
}
