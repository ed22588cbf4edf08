using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Edits the background, foreground and font size of the static PeriodicTableStyle, the style
    /// that the periodic table draws with.
    /// </summary>
    public class PeriodicTableVisualSettings : StyleVisualSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PeriodicTableVisualSettings"/> class.
        /// </summary>
        public PeriodicTableVisualSettings()
            : base(
                () => PeriodicTableStyle.Background, value => PeriodicTableStyle.Background = value,
                () => PeriodicTableStyle.Foreground, value => PeriodicTableStyle.Foreground = value,
                () => PeriodicTableStyle.FontSize, value => PeriodicTableStyle.FontSize = value,
                PeriodicTableStyle.ResetStyles)
        {
            this.Text = "Periodic Table Visual Settings";
        }
    }
}
