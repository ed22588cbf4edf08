// Part of the stand-in for the Extender library: the static style that the image viewers draw with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours and fonts of every image viewer; a change applies at once.
    /// </summary>
    public static class ImageViewerStyle
    {
        private static readonly ControlStyleValues Values = new ControlStyleValues(new Dictionary<string, object>
        {
            [nameof(BackgroundColor)] = Colors.Black,
            [nameof(ForegroundColor)] = Colors.White,
            [nameof(HeaderFontSize)] = 14.0,
            // One of the system families itself, so that a list of them finds it.
            [nameof(HeaderFontFamily)] = Fonts.SystemFontFamilies.FirstOrDefault(f => f.FamilyNames.Values.Contains("Segoe UI"))
                ?? Fonts.SystemFontFamilies.First(),
            [nameof(ScaleBarFontSize)] = 10.0,
        });

        /// <summary>Raised after any value changed.</summary>
        internal static event EventHandler Changed
        {
            add => Values.Changed += value;
            remove => Values.Changed -= value;
        }

        /// <summary>Gets or sets the colour behind the image (default Black).</summary>
        public static Color BackgroundColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour of the header and the scale bar (default White).</summary>
        public static Color ForegroundColor { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font size of the header, the image's label (default 14).</summary>
        public static double HeaderFontSize { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font family of the header (default Segoe UI); null draws in the system's.</summary>
        public static FontFamily HeaderFontFamily { get => Values.Get<FontFamily>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font size of the scale bar's text (default 10).</summary>
        public static double ScaleBarFontSize { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Restores the defaults.</summary>
        public static void ResetStyles() => Values.Reset();
    }
}
