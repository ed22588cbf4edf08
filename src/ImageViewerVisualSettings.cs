/*
 * Edits the static ImageViewerStyle settings from a tool window: background and foreground colors,
 * header font family and size, and scale bar font size. The color properties convert between
 * System.Drawing.Color and the style's color values with ColorConverter, and are public so other
 * code can use them without an instance. The constructor binds the option lists, shows the current
 * style through UpdateDisplay and only then subscribes the handlers, each writing one selection
 * straight into the style; Reset restores the defaults and calls UpdateDisplay again.
 */
using System;
using System.Windows.Forms;
using System.Windows.Media;
using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Testharness
{

    public partial class ImageViewerVisualSettings : Form
    {
        public static System.Drawing.Color BackgroundColor
        {
            get
            {
                return ColorConverter.Convert(ImageViewerStyle.BackgroundColor);
            }
            set
            {
                ImageViewerStyle.BackgroundColor = ColorConverter.Convert(value);
            }
        }

        public static System.Drawing.Color ForegroundColor
        {
            get
            {
                return ColorConverter.Convert(ImageViewerStyle.ForegroundColor);
            }
            set
            {
                ImageViewerStyle.ForegroundColor = ColorConverter.Convert(value);
            }
        }

        public ImageViewerVisualSettings()
        {
            InitializeComponent();

            InitializeComboBoxes();

            // Runs before the handlers are subscribed, so selecting the current values does not
            // feed list items back into the style.
            UpdateDisplay();

            // setup events
            cbBackgroundColor.SelectedValueChanged += OnBackgroundColorChanged;
            cbForegroundColor.SelectedValueChanged += OnForegroundColorChanged;
            cbHeaderFontSize.SelectedValueChanged += OnHeaderFontSizeChanged;
            cbHeaderFontFamily.SelectedValueChanged += OnHeaderFontFamilyChanged;
            cbScaleBarFontSize.SelectedValueChanged += OnScaleBarFontSizeChanged;
        }

        private void InitializeComboBoxes()
        {
            cbBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbForegroundColor.DataSource = ColorConverter.GetSystemDrawingColors();

            cbHeaderFontFamily.DataSource = Fonts.SystemFontFamilies;
            cbHeaderFontSize.DataSource = new double[] { 12.0, 14.0, 16.0, 18.0 };
            // Header and scale bar sizes use separate lists; a style size not among these values
            // has no item to select in UpdateDisplay.
            cbScaleBarFontSize.DataSource = new double[] { 8.0, 10.0, 12.0, 14.0 };
        }

        private void OnBackgroundColorChanged(object sender, EventArgs e)
        {
            // Null when nothing is selected; the unboxing cast to Color would throw on it.
            if (cbBackgroundColor.SelectedValue != null)
            {
                BackgroundColor = (System.Drawing.Color)cbBackgroundColor.SelectedValue;
                backgroundPanel.BackColor = BackgroundColor;
            }
        }

        private void OnForegroundColorChanged(object sender, EventArgs e)
        {
            if (cbForegroundColor.SelectedValue != null)
            {
                ForegroundColor = (System.Drawing.Color)cbForegroundColor.SelectedValue;
                foregroundColorPanel.BackColor = ForegroundColor;
            }
        }

        private void OnHeaderFontSizeChanged(object sender, EventArgs e)
        {
            if (cbHeaderFontSize.SelectedValue != null)
            {
                ImageViewerStyle.HeaderFontSize = (double)cbHeaderFontSize.SelectedValue;
            }
        }

        private void OnHeaderFontFamilyChanged(object sender, EventArgs e)
        {
            if (cbHeaderFontFamily.SelectedValue != null)
            {
                // The as cast leaves the property null if the selected item is not a FontFamily.
                ImageViewerStyle.HeaderFontFamily = cbHeaderFontFamily.SelectedValue as FontFamily;
            }
        }

        private void OnScaleBarFontSizeChanged(object sender, EventArgs e)
        {
            if (cbScaleBarFontSize.SelectedValue != null)
            {
                ImageViewerStyle.ScaleBarFontSize = (double)cbScaleBarFontSize.SelectedValue;
            }
        }

        private void OnResetStyle(object sender, EventArgs e)
        {
            ImageViewerStyle.ResetStyles();
            // Handlers are subscribed at this point, so selection changes made by UpdateDisplay
            // fire them and write the reset values back into the style.
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            backgroundPanel.BackColor = BackgroundColor;
            foregroundColorPanel.BackColor = ForegroundColor;

            ColorConverter.PickColourComboItem(cbBackgroundColor, BackgroundColor);
            ColorConverter.PickColourComboItem(cbForegroundColor, ForegroundColor);

            // Clearing first means a family that is not in the list leaves no selection instead of
            // the previous one; the handler ignores the null value this raises.
            cbHeaderFontFamily.SelectedIndex = -1;
            cbHeaderFontFamily.SelectedItem = ImageViewerStyle.HeaderFontFamily;

            cbHeaderFontSize.SelectedItem = ImageViewerStyle.HeaderFontSize;

            cbScaleBarFontSize.SelectedItem = ImageViewerStyle.ScaleBarFontSize;
        }
    }
}
