// Part of the stand-in for the Extender library: the static style that the element combos draw with.
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The colours and font size of every element combo; a change applies at once.
    /// </summary>
    public static class ElementComboStyle
    {
        private static readonly ControlStyleValues Values = new ControlStyleValues(new Dictionary<string, object>
        {
            [nameof(Background)] = Colors.White,
            [nameof(Foreground)] = Colors.Black,
            [nameof(ComboFontSize)] = 12.0,
        });

        /// <summary>Raised after any value changed.</summary>
        internal static event EventHandler Changed
        {
            add => Values.Changed += value;
            remove => Values.Changed -= value;
        }

        /// <summary>Gets or sets the background colour (default White).</summary>
        public static Color Background { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the text colour (default Black).</summary>
        public static Color Foreground { get => Values.Get<Color>(); set => Values.Set(value); }

        /// <summary>Gets or sets the font size (default 12).</summary>
        public static double ComboFontSize { get => Values.Get<double>(); set => Values.Set(value); }

        /// <summary>Restores the defaults.</summary>
        public static void ResetStyles() => Values.Reset();
    }
}
