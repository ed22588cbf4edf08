using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Edits the background, foreground and font size of the static BCDialogStyle, the style
    /// of the brightness/contrast dialog.
    /// </summary>
    public class BCDialogVisualSettings : StyleVisualSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BCDialogVisualSettings"/> class.
        /// </summary>
        public BCDialogVisualSettings()
            : base(
                () => BCDialogStyle.Background, value => BCDialogStyle.Background = value,
                () => BCDialogStyle.Foreground, value => BCDialogStyle.Foreground = value,
                () => BCDialogStyle.FontSize, value => BCDialogStyle.FontSize = value,
                BCDialogStyle.ResetStyles)
        {
            this.Text = "Brightness/Contrast Dialog Visual Settings";
        }
    }
}
