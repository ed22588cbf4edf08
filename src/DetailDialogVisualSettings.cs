using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Edits the background, foreground and font size of the static DetailDialogStyle, the style
    /// of the details dialog.
    /// </summary>
    public class DetailDialogVisualSettings : StyleVisualSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetailDialogVisualSettings"/> class.
        /// </summary>
        public DetailDialogVisualSettings()
            : base(
                () => DetailDialogStyle.Background, value => DetailDialogStyle.Background = value,
                () => DetailDialogStyle.Foreground, value => DetailDialogStyle.Foreground = value,
                () => DetailDialogStyle.FontSize, value => DetailDialogStyle.FontSize = value,
                DetailDialogStyle.ResetStyles)
        {
            this.Text = "Details Dialog Visual Settings";
        }
    }
}
