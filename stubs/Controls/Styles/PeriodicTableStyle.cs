// Part of the stand-in for the Extender library: the static style that the periodic table draws with.
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours and font size that every periodic table control draws with; a change applies at once.
    /// </summary>
    public static class PeriodicTableStyle
    {
        private static readonly ControlStyleValues Values = new ControlStyleValues(new Dictionary<string, object>
        {
            [nameof(Background)] = Colors.White,
            [nameof(Foreground)] = Colors.Black,
            [nameof(FontSize)] = 12.0,
        });

        /// <summary>Raised after any value changed.</summary>
        internal static event EventHandler Changed
        {
            add => Values.Changed += value;
            remove => Values.Changed -= value;
        }

        /// <summary>Gets or sets the background colour of the element cells (default White).</summary>
        public static Color Background { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the colour of the element text (default Black).</summary>
        public static Color Foreground { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font size of the element text (default 12).</summary>
        public static double FontSize { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Restores the defaults.</summary>
        public static void ResetStyles() => Values.Reset();
    }
}
