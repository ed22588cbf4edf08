using System;
using System.Windows.Forms;
using System.Windows.Media;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Edits the background, foreground and font size of one static Extender style, as the
    /// Element Combo window does for its style. Reads and writes go straight through to the
    /// style, so there is no local copy to keep in sync; the swatch panels are refreshed after
    /// each change. Each window is a subclass that hands over its style's accessors.
    /// </summary>
    public partial class StyleVisualSettings : Form
    {
        private readonly Func<Color> getBackground;
        private readonly Action<Color> setBackground;
        private readonly Func<Color> getForeground;
        private readonly Action<Color> setForeground;
        private readonly Func<double> getFontSize;
        private readonly Action<double> setFontSize;
        private readonly Action resetStyles;

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleVisualSettings"/> class over the
        /// accessors of one style.
        /// </summary>
        /// <param name="getBackground">Reads the style's background colour.</param>
        /// <param name="setBackground">Writes the style's background colour.</param>
        /// <param name="getForeground">Reads the style's foreground colour.</param>
        /// <param name="setForeground">Writes the style's foreground colour.</param>
        /// <param name="getFontSize">Reads the style's font size.</param>
        /// <param name="setFontSize">Writes the style's font size.</param>
        /// <param name="resetStyles">Restores the style's defaults.</param>
        protected StyleVisualSettings(
            Func<Color> getBackground, Action<Color> setBackground,
            Func<Color> getForeground, Action<Color> setForeground,
            Func<double> getFontSize, Action<double> setFontSize,
            Action resetStyles)
        {
            this.InitializeComponent();

            this.getBackground = getBackground;
            this.setBackground = setBackground;
            this.getForeground = getForeground;
            this.setForeground = setForeground;
            this.getFontSize = getFontSize;
            this.setFontSize = setFontSize;
            this.resetStyles = resetStyles;

            // Each combo gets its own list instance, so the two colour combos do not share a
            // binding position and can select different items. The sizes are doubles, which the
            // font size handler unboxes.
            this.cbBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            this.cbForegroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            this.cbFontSize.DataSource = new double[] { 8, 10, 12, 14, 16 };

            this.UpdateDisplay();

            // Handlers are attached only after the combos are filled and synced, so the initial
            // selection does not write back into the shared style.
            this.cbBackgroundColor.SelectedValueChanged += this.OnBackgroundColorChanged;
            this.cbForegroundColor.SelectedValueChanged += this.OnForegroundColorChanged;
            this.cbFontSize.SelectedValueChanged += this.OnFontSizeChanged;
        }

        private void OnBackgroundColorChanged(object sender, EventArgs e)
        {
            if (this.cbBackgroundColor.SelectedValue != null)
            {
                this.setBackground(ColorConverter.Convert((System.Drawing.Color)this.cbBackgroundColor.SelectedValue));
                this.UpdatePanelColors();
            }
        }

        private void OnForegroundColorChanged(object sender, EventArgs e)
        {
            if (this.cbForegroundColor.SelectedValue != null)
            {
                this.setForeground(ColorConverter.Convert((System.Drawing.Color)this.cbForegroundColor.SelectedValue));
                this.UpdatePanelColors();
            }
        }

        private void OnFontSizeChanged(object sender, EventArgs e)
        {
            if (this.cbFontSize.SelectedValue != null)
            {
                this.setFontSize((double)this.cbFontSize.SelectedValue);
            }
        }

        private void OnResetStyleClick(object sender, EventArgs e)
        {
            this.resetStyles();

            // Each combo change fires its handler, which writes the same value back to the style.
            this.UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            ColorConverter.PickColourComboItem(this.cbBackgroundColor, ColorConverter.Convert(this.getBackground()));
            ColorConverter.PickColourComboItem(this.cbForegroundColor, ColorConverter.Convert(this.getForeground()));

            // SelectedItem matches by equality with the boxed double, so a size outside the list
            // leaves the current selection unchanged.
            this.cbFontSize.SelectedItem = this.getFontSize();

            this.UpdatePanelColors();
        }

        private void UpdatePanelColors()
        {
            this.backgroundColorPanel.BackColor = ColorConverter.Convert(this.getBackground());
            this.foregroundColorPanel.BackColor = ColorConverter.Convert(this.getForeground());
        }
    }
}
