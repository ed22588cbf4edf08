/*
 * Shows a tool window that edits the shared static ElementComboStyle background color, foreground
 * color and font size. The two color properties convert between System.Drawing.Color, used by the
 * combos and preview panels, and the style's own values through ColorConverter. The constructor
 * fills the lists, selects the current values and paints the panels before attaching handlers;
 * after that each selection writes straight into the style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Media;
using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Testharness
{
    public partial class ElementComboVisualSettings : Form
    {
        /// <summary>
        /// Static because it reads and writes the style itself, not form state, so every instance
        /// sees the same value.
        /// </summary>
        static private System.Drawing.Color BackgroundColor
        {
            get
            {
                return ColorConverter.Convert(ElementComboStyle.Background);
            }
            set
            {
                ElementComboStyle.Background = ColorConverter.Convert(value);
            }
        }

        static private System.Drawing.Color ForegroundColor
        {
            get
            {
                return ColorConverter.Convert(ElementComboStyle.Foreground);
            }
            set
            {
                ElementComboStyle.Foreground = ColorConverter.Convert(value);
            }
        }

        public ElementComboVisualSettings()
        {
            InitializeComponent();

            cbForegroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbFontSize.DataSource = new double[] { 8, 10, 12, 14, 16 };

            UpdateCombos();
            UpdatePanelColors();

            // Attached only after the initial selection, so binding the lists and picking the
            // current values does not write list items back into the style.
            cbBackgroundColor.SelectedValueChanged += CbBackground_SelectedValueChanged;
            cbForegroundColor.SelectedValueChanged += CbForeground_SelectedValueChanged;
            cbFontSize.SelectedValueChanged += CbFontSize_SelectedValueChanged;
        }

        private void CbBackground_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no ValueMember, SelectedValue is the item itself; null means no selection, and
            // unboxing null into Color would throw.
            if(cbBackgroundColor.SelectedValue != null)
            {
                BackgroundColor = (System.Drawing.Color)cbBackgroundColor.SelectedItem;
                UpdatePanelColors();
            }
        }

        private void CbForeground_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbForegroundColor.SelectedValue != null)
            {
                ForegroundColor = (System.Drawing.Color)cbForegroundColor.SelectedItem;
                UpdatePanelColors();
            }
        }

        private void CbFontSize_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbFontSize.SelectedValue != null)
            {
                ElementComboStyle.ComboFontSize = (double)cbFontSize.SelectedValue;
            }
        }

        private void UpdatePanelColors()
        {
            backgroundColorPanel.BackColor = BackgroundColor;
            foregroundColorPanel.BackColor = ForegroundColor;
        }

        private void UpdateCombos()
        {
            ColorConverter.PickColourComboItem(cbForegroundColor, ForegroundColor);
            ColorConverter.PickColourComboItem(cbBackgroundColor, BackgroundColor);

            // Matched by equality against the listed doubles, so a style size other than 8, 10,
            // 12, 14 or 16 has no entry to select.
            cbFontSize.SelectedItem = ElementComboStyle.ComboFontSize;
        }

        private void BtResetStyle_Click(object sender, EventArgs e)
        {
            ElementComboStyle.ResetStyles();

            // Handlers are attached by now, so any selection changed here fires them and writes
            // the reset values back into the style.
            UpdateCombos();
            UpdatePanelColors();
        }
    }
}
