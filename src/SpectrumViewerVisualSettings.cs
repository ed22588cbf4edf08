/*
 * Builds a settings dialog that reads and writes the static style values held by
 * SpectrumViewerStyle, so each change reaches whatever else reads those values. Construction lays
 * out the controls, fills every drop-down with its fixed list of choices, selects the entries that
 * match the current style, and paints the colour swatch panels. The change handlers are attached
 * only after that, so filling and pre-selecting the lists writes nothing back to the style. Each
 * handler takes one control's new value, casts it to the type its list was filled with, and stores
 * it in SpectrumViewerStyle; the colour handlers go through the ColorConverter-backed properties
 * and then repaint the swatches. The reset button restores the style's defaults and re-selects
 * every control to match.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using NORVOLOR.Extender.Controls;
using NORVOLOR.Extender.Controls.Styles;

#pragma warning disable CA1812

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Dialog whose controls mirror SpectrumViewerStyle; it keeps no copy of the settings itself,
    /// so closing the form leaves every choice already applied.
    /// </summary>
    public class SpectrumViewerVisualSettings : Form
    {
        /// <summary>
        /// Container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each colour drop-down is paired with a bordered panel of the same row, whose BackColor
        /// UpdatePanels sets to the colour the style currently holds.
        /// </summary>
        private ComboBox cbSpectrumBackgroundColor;
        private Panel spectrumBackgroundColorPanel;
        private Panel spectrumTextColorPanel;
        private ComboBox cbSpectrumTextColor;
        private Panel spectrumVisualFillColorPanel;
        private ComboBox cbSpectrumVisualFillColor;
        private Label label4;
        private Panel spectrumLabelChromeBorderBrushColorPanel;
        private ComboBox cbPeakLabelBorderColor;
        private Panel spectrumLabelChromeBackgroundColorPanel;
        private ComboBox cbPeakLabelBackgroundColor;
        private Panel spectrumLabelViewForegroundColorPanel;
        private ComboBox cbPeakLabelTextColor;
        private GroupBox groupBox25;
        private Panel alternatePeakLabelBackgroundColorPanel;
        private ComboBox cbAlternatePeakLabelBackgroundColor;
        private Panel alternatePeakLabelTextColorPanel;
        private ComboBox cbAlternatePeakLabelTextColor;
        private Button btResetStyle;
        private GroupBox groupBox32;
        private Label label9;
        private Label label8;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        /// <summary>
        /// The tick, font, margin and thickness drop-downs hold typed values (double or Thickness),
        /// not text, and their handlers cast SelectedValue back to that type.
        /// </summary>
        private ComboBox cbAxisMinorTickLength;
        private Label label15;
        private ComboBox cbAxisMajorTickLength;
        private Label label16;
        private ComboBox cbAxisFontSize;
        private Label label17;
        private Label label7;
        private Label label18;
        private Label label19;
        private Label label1;
        private Label label6;
        private ComboBox cbAxisLabelMargin;
        private ComboBox cbAxisLineThickness;
        private ComboBox cbAxisSubMinorTickLength;
        private ComboBox cbAxisColor;
        private CheckBox cbShowAxisLines;
        private ComboBox cbAxisTextColor;
        private Panel axisTickBrushColorPanel;
        private Panel axisForegroundColorPanel;
        private GroupBox groupBox21;
        private GroupBox groupBox1;
        private Label label2;
        /// <summary>
        /// The quant-results controls feed the background colour, opacity, format, category and
        /// visibility settings of the style.
        /// </summary>
        private ComboBox cbQuantResultsBackgroundColor;
        private ComboBox cbQuantResultsCategory;
        private ComboBox cbQuantResultsFormat;
        private ComboBox cbQuantResultsBackgroundOpacity;
        private CheckBox cbShowQuantResults;
        private Label label20;
        private Label label5;
        private Label label3;
        private Panel quantResultsBackgroundColorPanel;

        /// <summary>
        /// Reads convert the style's colour to a System.Drawing.Color for the WinForms controls,
        /// and writes convert back before storing, so the form works only in System.Drawing
        /// colours.
        /// </summary>
        private static Color SpectrumBackgroundColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumBackgroundColor);
            set => SpectrumViewerStyle.SpectrumBackgroundColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Text colour of spectrum labels, shown in the row titled Spectrum Label Text Colour.
        /// </summary>
        private static Color SpectrumTextColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumLabelTextColor);
            set => SpectrumViewerStyle.SpectrumLabelTextColor = ColorConverter.Convert(value);
        }

        private static Color AxisTextColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.AxisTextColor);
            set => SpectrumViewerStyle.AxisTextColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Plain pass-through with no conversion, because the style already stores a bool.
        /// </summary>
        private static bool IsAxisLinesShown
        {
            get => SpectrumViewerStyle.IsAxisLineVisible;
            set => SpectrumViewerStyle.IsAxisLineVisible = value;
        }

        /// <summary>
        /// Axis colour, shown on axisTickBrushColorPanel and chosen in cbAxisColor.
        /// </summary>
        private static Color AxisColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.AxisColor);
            set => SpectrumViewerStyle.AxisColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Fill colour of the spectrum visual, with the same conversion in both directions as the
        /// other colour properties.
        /// </summary>
        private static Color SpectrumVisualFillColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumVisualFillColor);
            set => SpectrumViewerStyle.SpectrumVisualFillColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Peak label border colour, chosen in cbPeakLabelBorderColor and shown on
        /// spectrumLabelChromeBorderBrushColorPanel.
        /// </summary>
        private static Color PeakLabelBorderColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumPeakLabelBorderColor);
            set => SpectrumViewerStyle.SpectrumPeakLabelBorderColor = ColorConverter.Convert(value);
        }

        private static Color PeakLabelBackgroundColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumPeakLabelBackgroundColor);
            set => SpectrumViewerStyle.SpectrumPeakLabelBackgroundColor = ColorConverter.Convert(value);
        }

        private static Color PeakLabelTextColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.SpectrumPeakLabelTextColor);
            set => SpectrumViewerStyle.SpectrumPeakLabelTextColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Background used for alternate peak labels; the style member it maps to has no Color
        /// suffix in its name.
        /// </summary>
        private static Color AlternatePeakLabelBackgroundColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.AlternatePeakLabelBackground);
            set => SpectrumViewerStyle.AlternatePeakLabelBackground = ColorConverter.Convert(value);
        }

        private static Color AlternatePeakLabelTextColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.AlternatePeakLabelTextColor);
            set => SpectrumViewerStyle.AlternatePeakLabelTextColor = ColorConverter.Convert(value);
        }

        private static Color QuantResultsBackgroundColor
        {
            get => ColorConverter.Convert(SpectrumViewerStyle.QuantResultsBackgroundColor);
            set => SpectrumViewerStyle.QuantResultsBackgroundColor = ColorConverter.Convert(value);
        }

        /// <summary>
        /// Plain bool pass-through for whether quant results are shown.
        /// </summary>
        private static bool ShowQuantResults
        {
            get => SpectrumViewerStyle.ShowQuantResults;
            set => SpectrumViewerStyle.ShowQuantResults = value;
        }

        /// <summary>
        /// Builds the controls, fills the lists, matches selections and swatches to the current
        /// style, and only then subscribes handlers. Subscribing earlier would make the initial
        /// selections fire handlers that write list entries back into the style.
        /// </summary>
        public SpectrumViewerVisualSettings()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets DataSource on controls that
            // InitializeComponent creates.
            InitializeComboBoxes();
            // Needs the lists filled first, since a selection can only land on an entry that is
            // already in the list.
            UpdateCombos();
            UpdatePanels();

            // From here on, any change in selection, including the programmatic ones made by
            // UpdateCombos during a reset, writes to SpectrumViewerStyle.
            cbSpectrumBackgroundColor.SelectedValueChanged += CbSpectrumBackgroundColor_SelectedValueChanged;
            cbSpectrumTextColor.SelectedValueChanged += CbSpectrumForegroundColor_SelectedValueChanged;
            cbSpectrumVisualFillColor.SelectedValueChanged += CbSpectrumVisualFillColor_SelectedValueChanged;
            cbPeakLabelBorderColor.SelectedValueChanged += CbSpectrumLabelChromeBoderBrushColor_SelectedValueChanged;
            cbPeakLabelBackgroundColor.SelectedValueChanged += CbSpectrumLabelChromeBackgroundColor_SelectedValueChanged;
            cbPeakLabelTextColor.SelectedValueChanged += CbSpectrumLabelViewForegroundColor_SelectedValueChanged;
            cbAlternatePeakLabelBackgroundColor.SelectedValueChanged += CbAlternatePeakLabelBackgroundColor_SelectedValueChanged;
            cbAlternatePeakLabelTextColor.SelectedValueChanged += CbAlternatePeakLabelTextColor_SelectedValueChanged;
            cbAxisMinorTickLength.SelectedValueChanged += CbAxisMinorTickLength_SelectedValueChanged;
            cbAxisMajorTickLength.SelectedValueChanged += CbAxisMajorTickLength_SelectedValueChanged;
            cbAxisFontSize.SelectedValueChanged += CbAxisFontSize_SelectedValueChanged;
            cbAxisLabelMargin.SelectedValueChanged += CbAxisLabelMargin_SelectedValueChanged;
            cbAxisLineThickness.SelectedValueChanged += CbAxisLineThickness_SelectedValueChanged;
            cbAxisSubMinorTickLength.SelectedValueChanged += CbAxisSubMinorTickLength_SelectedValueChanged;
            cbAxisColor.SelectedValueChanged += CbAxisTickBrushColor_SelectedValueChanged;
            // The two checkboxes use CheckedChanged, which fires only when the checked state
            // actually flips.
            cbShowAxisLines.CheckedChanged += CbShowAxisLines_CheckedChanged;
            cbAxisTextColor.SelectedValueChanged += CbAxisForegroundColor_SelectedValueChanged;
            cbQuantResultsBackgroundColor.SelectedValueChanged += CbQuantResultsBackgroundColor_SelectedValueChanged;
            cbQuantResultsBackgroundOpacity.SelectedValueChanged += CbQuantResultsBackgroundOpacity_SelectedValueChanged;
            cbQuantResultsFormat.SelectedValueChanged += CbQuantResultsFormat_SelectedValueChanged;
            cbQuantResultsCategory.SelectedValueChanged += CbQuantResultsCategory_SelectedValueChanged;
            cbShowQuantResults.CheckedChanged += CbShowQuantResults_CheckedChanged;
        }

        /// <summary>
        /// Sets the fixed choice lists. The numeric entries must be equal to the values the style
        /// holds for UpdateCombos to select them; a style value outside a list matches no entry.
        /// </summary>
        [SuppressMessage("Microsoft.Configuration", "CA1508:AvoidDeadConditionalCode", Justification = "Reviewed. Test harness.")]
        public void InitializeComboBoxes()
        {
            // Every colour drop-down is bound to the result of its own call to
            // GetSystemDrawingColors, and each holds the Color values that its handler casts
            // SelectedValue back to.
            cbSpectrumBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbSpectrumTextColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbSpectrumVisualFillColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbPeakLabelBorderColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbPeakLabelBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbPeakLabelTextColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbAlternatePeakLabelBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbAlternatePeakLabelTextColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbAxisTextColor.DataSource = ColorConverter.GetSystemDrawingColors();
            cbAxisColor.DataSource = ColorConverter.GetSystemDrawingColors();
            // Axis font sizes offered: 8 to 16 in steps of 2.
            cbAxisFontSize.DataSource = new double[] { 8.0, 10.0, 12.0, 14.0, 16.0 };
            // Thickness takes left, top, right and bottom, so these margins add 1, 2 or 3 on the
            // left and right sides only, with no vertical margin.
            cbAxisLabelMargin.DataSource = new Thickness[] { new Thickness(1,0,1,0), new Thickness(2,0,2,0), new Thickness(3,0,3,0) };
            // Major tick lengths offered are 4, 6 and 8, longer overall than the minor (3 to 6)
            // and sub-minor (1 to 5) choices below.
            cbAxisMajorTickLength.DataSource = new double[] { 4.0, 6.0, 8.0 };
            cbAxisLineThickness.DataSource = new double[] { 0.5, 1.0, 2.0 };
            cbAxisSubMinorTickLength.DataSource = new double[] { 1.0, 3.0, 5.0 };
            cbAxisMinorTickLength.DataSource = new double[] { 3.0, 4.5, 6.0 };
            // Set here before the handlers are attached, so it only reflects the style and does
            // not write to it.
            cbShowAxisLines.Checked = IsAxisLinesShown;

            cbQuantResultsBackgroundColor.DataSource = ColorConverter.GetSystemDrawingColors();
            // The literal 1 is stored as 1.0 in this double array, so a style opacity of 1.0
            // matches the last entry just as 0.25 matches the first.
            cbQuantResultsBackgroundOpacity.DataSource = new double[] { 0.25, 0.50, 0.75, 1 };
            // Enum arrays so that SelectedValue unboxes straight to QuantResultFormat and
            // QuantResultCategory in the handlers.
            cbQuantResultsFormat.DataSource = new QuantResultFormat[] { QuantResultFormat.Ratio, QuantResultFormat.Percent };
            cbQuantResultsCategory.DataSource = new QuantResultCategory[] { QuantResultCategory.All, QuantResultCategory.Matched, QuantResultCategory.Noneligible };
            // Like the axis-lines checkbox, this is set before handlers exist.
            cbShowQuantResults.Checked = ShowQuantResults;
        }

        /// <summary>
        /// Copies every colour the style currently holds onto its swatch panel; it repaints all
        /// eleven swatches on every call, whichever colour changed.
        /// </summary>
        private void UpdatePanels()
        {
            spectrumBackgroundColorPanel.BackColor = SpectrumBackgroundColor;
            spectrumTextColorPanel.BackColor = SpectrumTextColor;
            axisForegroundColorPanel.BackColor = AxisTextColor;
            axisTickBrushColorPanel.BackColor = AxisColor;
            spectrumVisualFillColorPanel.BackColor = SpectrumVisualFillColor;
            spectrumLabelChromeBorderBrushColorPanel.BackColor = PeakLabelBorderColor;
            spectrumLabelChromeBackgroundColorPanel.BackColor = PeakLabelBackgroundColor;
            spectrumLabelViewForegroundColorPanel.BackColor = PeakLabelTextColor;
            alternatePeakLabelBackgroundColorPanel.BackColor = AlternatePeakLabelBackgroundColor;
            alternatePeakLabelTextColorPanel.BackColor = AlternatePeakLabelTextColor;
            quantResultsBackgroundColorPanel.BackColor = QuantResultsBackgroundColor;
        }

        /// <summary>
        /// Moves each control's selection to the value the style holds. Called from the constructor
        /// before handlers exist and from the reset button after they exist; in the second case
        /// each selection that moves fires its handler, which writes the same value back.
        /// </summary>
        private void UpdateCombos()
        {
            // ColorConverter picks the entry in the drop-down that corresponds to the given
            // colour.
            ColorConverter.PickColourComboItem(cbSpectrumBackgroundColor, SpectrumBackgroundColor);
            ColorConverter.PickColourComboItem(cbSpectrumTextColor, SpectrumTextColor);
            ColorConverter.PickColourComboItem(cbSpectrumVisualFillColor, SpectrumVisualFillColor);
            ColorConverter.PickColourComboItem(cbPeakLabelBorderColor, PeakLabelBorderColor);
            ColorConverter.PickColourComboItem(cbPeakLabelBackgroundColor, PeakLabelBackgroundColor);
            ColorConverter.PickColourComboItem(cbPeakLabelTextColor, PeakLabelTextColor);
            ColorConverter.PickColourComboItem(cbAlternatePeakLabelBackgroundColor, AlternatePeakLabelBackgroundColor);
            ColorConverter.PickColourComboItem(cbAlternatePeakLabelTextColor, AlternatePeakLabelTextColor);
            ColorConverter.PickColourComboItem(cbAxisTextColor, AxisTextColor);
            ColorConverter.PickColourComboItem(cbAxisColor, AxisColor);
            ColorConverter.PickColourComboItem(cbQuantResultsBackgroundColor, QuantResultsBackgroundColor);

            // SelectedItem is compared against the list entries by value, so a style
            // AxisMajorTickLength of 6.0 selects the second entry of { 4, 6, 8 }.
            cbAxisMajorTickLength.SelectedItem = SpectrumViewerStyle.AxisMajorTickLength;
            cbAxisMinorTickLength.SelectedItem = SpectrumViewerStyle.AxisMinorTickLength;
            cbAxisSubMinorTickLength.SelectedItem = SpectrumViewerStyle.AxisSubMinorTickLength;
            cbAxisFontSize.SelectedItem = SpectrumViewerStyle.AxisFontSize;
            // Thickness compares by its four sides, so a style margin of (2,0,2,0) selects the
            // middle entry.
            cbAxisLabelMargin.SelectedItem = SpectrumViewerStyle.AxisLabelMargin;
            cbAxisLineThickness.SelectedItem = SpectrumViewerStyle.AxisLineThickness;
            // Same state that InitializeComboBoxes set, repeated so that a reset also updates the
            // checkbox.
            cbShowAxisLines.Checked = SpectrumViewerStyle.IsAxisLineVisible;

            cbQuantResultsBackgroundOpacity.SelectedItem = SpectrumViewerStyle.QuantResultsBackgroundOpacity;
            cbQuantResultsFormat.SelectedItem = SpectrumViewerStyle.QuantResultsFormat;
            cbQuantResultsCategory.SelectedItem = SpectrumViewerStyle.QuantResultsCategory;
            cbShowQuantResults.Checked = SpectrumViewerStyle.ShowQuantResults;
        }

        /// <summary>
        /// The guard skips the moments when no item is selected and SelectedValue is null;
        /// otherwise the cast to Color would throw.
        /// </summary>
        private void CbSpectrumBackgroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbSpectrumBackgroundColor.SelectedValue != null)
            {
                // Goes through the SpectrumBackgroundColor property, which converts to the style's
                // colour type before storing.
                SpectrumBackgroundColor = (Color)cbSpectrumBackgroundColor.SelectedValue;
                // Repaints the swatches so the panel next to this drop-down shows the new colour.
                UpdatePanels();
            }
        }

        /// <summary>
        /// Handles cbSpectrumTextColor, which sets the spectrum label text colour despite the
        /// handler's name.
        /// </summary>
        private void CbSpectrumForegroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbSpectrumTextColor.SelectedValue != null)
            {
                SpectrumTextColor = (Color)cbSpectrumTextColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Handles cbAxisTextColor and updates the axis text colour and its swatch.
        /// </summary>
        private void CbAxisForegroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisTextColor.SelectedValue != null)
            {
                AxisTextColor = (Color)cbAxisTextColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Handles cbAxisColor, the single axis colour shown on axisTickBrushColorPanel.
        /// </summary>
        private void CbAxisTickBrushColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisColor.SelectedValue != null)
            {
                AxisColor = (Color)cbAxisColor.SelectedValue;
                UpdatePanels();
            }
        }

        private void CbSpectrumVisualFillColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbSpectrumVisualFillColor.SelectedValue != null)
            {
                SpectrumVisualFillColor = (Color)cbSpectrumVisualFillColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Handles cbPeakLabelBorderColor; the handler keeps its older naming.
        /// </summary>
        private void CbSpectrumLabelChromeBoderBrushColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbPeakLabelBorderColor.SelectedValue != null)
            {
                PeakLabelBorderColor = (Color)cbPeakLabelBorderColor.SelectedValue;
                UpdatePanels();
            }
        }

        private void CbSpectrumLabelChromeBackgroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbPeakLabelBackgroundColor.SelectedValue != null)
            {
                PeakLabelBackgroundColor = (Color)cbPeakLabelBackgroundColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Handles cbPeakLabelTextColor, the peak label text colour.
        /// </summary>
        private void CbSpectrumLabelViewForegroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbPeakLabelTextColor.SelectedValue != null)
            {
                PeakLabelTextColor = (Color)cbPeakLabelTextColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Alternate peak labels have their own background and text colours, set independently of
        /// the normal peak label ones.
        /// </summary>
        private void CbAlternatePeakLabelBackgroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAlternatePeakLabelBackgroundColor.SelectedValue != null)
            {
                AlternatePeakLabelBackgroundColor = (Color)cbAlternatePeakLabelBackgroundColor.SelectedValue;
                UpdatePanels();
            }
        }

        private void CbAlternatePeakLabelTextColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAlternatePeakLabelTextColor.SelectedValue != null)
            {
                AlternatePeakLabelTextColor = (Color)cbAlternatePeakLabelTextColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Numeric settings have no swatch, so this handler only stores the value and does not call
        /// UpdatePanels.
        /// </summary>
        private void CbAxisFontSize_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisFontSize.SelectedValue != null)
            {
                // Unboxes as double, matching the double array that fills this list.
                SpectrumViewerStyle.AxisFontSize = (double)cbAxisFontSize.SelectedValue;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent rather than in the constructor. Resets the style first so
        /// that both refresh calls read the default values; UpdateCombos then moves selections, and
        /// the handlers this fires write those same defaults back and repaint the swatches again.
        /// </summary>
        private void BtResetStyle_Click(object sender, EventArgs e)
        {
            SpectrumViewerStyle.ResetStyles();
            UpdatePanels();
            UpdateCombos();
        }

        /// <summary>
        /// Stores the chosen Thickness as the axis label margin.
        /// </summary>
        private void CbAxisLabelMargin_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisLabelMargin.SelectedValue != null)
            {
                // The cast unboxes a System.Windows.Thickness, which is why the file imports
                // System.Windows alongside WinForms.
                SpectrumViewerStyle.AxisLabelMargin = (Thickness)cbAxisLabelMargin.SelectedValue;
            }
        }

        /// <summary>
        /// Same null-guarded pattern as the font size handler, for the major tick length.
        /// </summary>
        private void CbAxisMajorTickLength_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisMajorTickLength.SelectedValue != null)
            {
                SpectrumViewerStyle.AxisMajorTickLength = (double)cbAxisMajorTickLength.SelectedValue;
            }
        }

        private void CbAxisMinorTickLength_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisMinorTickLength.SelectedValue != null)
            {
                SpectrumViewerStyle.AxisMinorTickLength = (double)cbAxisMinorTickLength.SelectedValue;
            }
        }

        /// <summary>
        /// Sub-minor tick length, from the 1, 3 and 5 choices.
        /// </summary>
        private void CbAxisSubMinorTickLength_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisSubMinorTickLength.SelectedValue != null)
            {
                SpectrumViewerStyle.AxisSubMinorTickLength = (double)cbAxisSubMinorTickLength.SelectedValue;
            }
        }

        /// <summary>
        /// Axis line thickness, from the 0.5, 1 and 2 choices.
        /// </summary>
        private void CbAxisLineThickness_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbAxisLineThickness.SelectedValue != null)
            {
                SpectrumViewerStyle.AxisLineThickness = (double)cbAxisLineThickness.SelectedValue;
            }
        }

        /// <summary>
        /// A checkbox always has a bool state, so no null guard is needed here.
        /// </summary>
        private void CbShowAxisLines_CheckedChanged(object sender, EventArgs e)
        {
            IsAxisLinesShown = cbShowAxisLines.Checked;
        }

        /// <summary>
        /// The quant results background colour is the only colour in its group, and its handler
        /// repaints all swatches like the others.
        /// </summary>
        private void CbQuantResultsBackgroundColor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbQuantResultsBackgroundColor.SelectedValue != null)
            {
                QuantResultsBackgroundColor = (Color)cbQuantResultsBackgroundColor.SelectedValue;
                UpdatePanels();
            }
        }

        /// <summary>
        /// Stores a fraction between 0.25 and 1 taken from the opacity list.
        /// </summary>
        private void CbQuantResultsBackgroundOpacity_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbQuantResultsBackgroundOpacity.SelectedValue != null)
            {
                SpectrumViewerStyle.QuantResultsBackgroundOpacity = (double)cbQuantResultsBackgroundOpacity.SelectedValue;
            }
        }

        /// <summary>
        /// Format is either Ratio or Percent, as listed in InitializeComboBoxes.
        /// </summary>
        private void CbQuantResultsFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbQuantResultsFormat.SelectedValue != null)
            {
                SpectrumViewerStyle.QuantResultsFormat = (QuantResultFormat)cbQuantResultsFormat.SelectedValue;
            }
        }

        /// <summary>
        /// Category is All, Matched or Noneligible.
        /// </summary>
        private void CbQuantResultsCategory_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbQuantResultsCategory.SelectedValue != null)
            {
                SpectrumViewerStyle.QuantResultsCategory = (QuantResultCategory)cbQuantResultsCategory.SelectedValue;
            }
        }

        /// <summary>
        /// Toggles quant results visibility in the style directly.
        /// </summary>
        private void CbShowQuantResults_CheckedChanged(object sender, EventArgs e)
        {
            ShowQuantResults = cbShowQuantResults.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the component container when disposing explicitly, then lets the base Form
        /// release its controls.
        /// </summary>
        [SuppressMessage("Auto Generated Code by Microsoft Visual Studio", "CodeQualityIssue:S1066:Merge this if statement with the enclosing one", Justification = "Reviewed. Auto Generated Code.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls in four group boxes: spectrum colours, peak labels, axis
        /// and quant results, plus the reset button. All colour and numeric drop-downs use
        /// DropDownList so only listed values can be chosen. Layout of the form and group boxes is
        /// suspended while they are filled and resumed at the end, so controls are positioned once
        /// rather than after every addition.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed. Auto Generated Code.")]
        private void InitializeComponent()
        {
            this.spectrumBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.cbSpectrumBackgroundColor = new System.Windows.Forms.ComboBox();
            this.spectrumTextColorPanel = new System.Windows.Forms.Panel();
            this.cbSpectrumTextColor = new System.Windows.Forms.ComboBox();
            this.spectrumVisualFillColorPanel = new System.Windows.Forms.Panel();
            this.cbSpectrumVisualFillColor = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.spectrumLabelChromeBorderBrushColorPanel = new System.Windows.Forms.Panel();
            this.cbPeakLabelBorderColor = new System.Windows.Forms.ComboBox();
            this.spectrumLabelChromeBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.cbPeakLabelBackgroundColor = new System.Windows.Forms.ComboBox();
            this.spectrumLabelViewForegroundColorPanel = new System.Windows.Forms.Panel();
            this.cbPeakLabelTextColor = new System.Windows.Forms.ComboBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.alternatePeakLabelBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.alternatePeakLabelTextColorPanel = new System.Windows.Forms.Panel();
            this.cbAlternatePeakLabelBackgroundColor = new System.Windows.Forms.ComboBox();
            this.cbAlternatePeakLabelTextColor = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btResetStyle = new System.Windows.Forms.Button();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbAxisMinorTickLength = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbAxisMajorTickLength = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbAxisFontSize = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAxisLabelMargin = new System.Windows.Forms.ComboBox();
            this.cbAxisLineThickness = new System.Windows.Forms.ComboBox();
            this.cbAxisSubMinorTickLength = new System.Windows.Forms.ComboBox();
            this.cbAxisColor = new System.Windows.Forms.ComboBox();
            this.cbShowAxisLines = new System.Windows.Forms.CheckBox();
            this.cbAxisTextColor = new System.Windows.Forms.ComboBox();
            this.axisTickBrushColorPanel = new System.Windows.Forms.Panel();
            this.axisForegroundColorPanel = new System.Windows.Forms.Panel();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbQuantResultsBackgroundColor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbShowQuantResults = new System.Windows.Forms.CheckBox();
            this.cbQuantResultsBackgroundOpacity = new System.Windows.Forms.ComboBox();
            this.cbQuantResultsFormat = new System.Windows.Forms.ComboBox();
            this.cbQuantResultsCategory = new System.Windows.Forms.ComboBox();
            this.quantResultsBackgroundColorPanel = new System.Windows.Forms.Panel();
            this.groupBox25.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spectrumBackgroundColorPanel
            // 
            this.spectrumBackgroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumBackgroundColorPanel.Location = new System.Drawing.Point(345, 22);
            this.spectrumBackgroundColorPanel.Name = "spectrumBackgroundColorPanel";
            this.spectrumBackgroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumBackgroundColorPanel.TabIndex = 1;
            // 
            // cbSpectrumBackgroundColor
            // 
            this.cbSpectrumBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpectrumBackgroundColor.FormattingEnabled = true;
            this.cbSpectrumBackgroundColor.Location = new System.Drawing.Point(214, 22);
            this.cbSpectrumBackgroundColor.Name = "cbSpectrumBackgroundColor";
            this.cbSpectrumBackgroundColor.Size = new System.Drawing.Size(124, 21);
            this.cbSpectrumBackgroundColor.TabIndex = 1;
            // 
            // spectrumTextColorPanel
            // 
            this.spectrumTextColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumTextColorPanel.Location = new System.Drawing.Point(345, 50);
            this.spectrumTextColorPanel.Name = "spectrumTextColorPanel";
            this.spectrumTextColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumTextColorPanel.TabIndex = 2;
            // 
            // cbSpectrumTextColor
            // 
            this.cbSpectrumTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpectrumTextColor.FormattingEnabled = true;
            this.cbSpectrumTextColor.Location = new System.Drawing.Point(214, 50);
            this.cbSpectrumTextColor.Name = "cbSpectrumTextColor";
            this.cbSpectrumTextColor.Size = new System.Drawing.Size(124, 21);
            this.cbSpectrumTextColor.TabIndex = 2;
            // 
            // spectrumVisualFillColorPanel
            // 
            this.spectrumVisualFillColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumVisualFillColorPanel.Location = new System.Drawing.Point(345, 78);
            this.spectrumVisualFillColorPanel.Name = "spectrumVisualFillColorPanel";
            this.spectrumVisualFillColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumVisualFillColorPanel.TabIndex = 4;
            // 
            // cbSpectrumVisualFillColor
            // 
            this.cbSpectrumVisualFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpectrumVisualFillColor.FormattingEnabled = true;
            this.cbSpectrumVisualFillColor.Location = new System.Drawing.Point(214, 78);
            this.cbSpectrumVisualFillColor.Name = "cbSpectrumVisualFillColor";
            this.cbSpectrumVisualFillColor.Size = new System.Drawing.Size(124, 21);
            this.cbSpectrumVisualFillColor.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Spectrum Background Colour";
            // 
            // spectrumLabelChromeBorderBrushColorPanel
            // 
            this.spectrumLabelChromeBorderBrushColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumLabelChromeBorderBrushColorPanel.Location = new System.Drawing.Point(345, 25);
            this.spectrumLabelChromeBorderBrushColorPanel.Name = "spectrumLabelChromeBorderBrushColorPanel";
            this.spectrumLabelChromeBorderBrushColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumLabelChromeBorderBrushColorPanel.TabIndex = 4;
            // 
            // cbPeakLabelBorderColor
            // 
            this.cbPeakLabelBorderColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeakLabelBorderColor.FormattingEnabled = true;
            this.cbPeakLabelBorderColor.Location = new System.Drawing.Point(214, 25);
            this.cbPeakLabelBorderColor.Name = "cbPeakLabelBorderColor";
            this.cbPeakLabelBorderColor.Size = new System.Drawing.Size(124, 21);
            this.cbPeakLabelBorderColor.TabIndex = 0;
            // 
            // spectrumLabelChromeBackgroundColorPanel
            // 
            this.spectrumLabelChromeBackgroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumLabelChromeBackgroundColorPanel.Location = new System.Drawing.Point(345, 54);
            this.spectrumLabelChromeBackgroundColorPanel.Name = "spectrumLabelChromeBackgroundColorPanel";
            this.spectrumLabelChromeBackgroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumLabelChromeBackgroundColorPanel.TabIndex = 4;
            // 
            // cbPeakLabelBackgroundColor
            // 
            this.cbPeakLabelBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeakLabelBackgroundColor.FormattingEnabled = true;
            this.cbPeakLabelBackgroundColor.Location = new System.Drawing.Point(214, 53);
            this.cbPeakLabelBackgroundColor.Name = "cbPeakLabelBackgroundColor";
            this.cbPeakLabelBackgroundColor.Size = new System.Drawing.Size(124, 21);
            this.cbPeakLabelBackgroundColor.TabIndex = 0;
            // 
            // spectrumLabelViewForegroundColorPanel
            // 
            this.spectrumLabelViewForegroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spectrumLabelViewForegroundColorPanel.Location = new System.Drawing.Point(345, 81);
            this.spectrumLabelViewForegroundColorPanel.Name = "spectrumLabelViewForegroundColorPanel";
            this.spectrumLabelViewForegroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.spectrumLabelViewForegroundColorPanel.TabIndex = 4;
            // 
            // cbPeakLabelTextColor
            // 
            this.cbPeakLabelTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeakLabelTextColor.FormattingEnabled = true;
            this.cbPeakLabelTextColor.Location = new System.Drawing.Point(214, 81);
            this.cbPeakLabelTextColor.Name = "cbPeakLabelTextColor";
            this.cbPeakLabelTextColor.Size = new System.Drawing.Size(124, 21);
            this.cbPeakLabelTextColor.TabIndex = 0;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.alternatePeakLabelBackgroundColorPanel);
            this.groupBox25.Controls.Add(this.alternatePeakLabelTextColorPanel);
            this.groupBox25.Controls.Add(this.cbAlternatePeakLabelBackgroundColor);
            this.groupBox25.Controls.Add(this.spectrumLabelViewForegroundColorPanel);
            this.groupBox25.Controls.Add(this.cbAlternatePeakLabelTextColor);
            this.groupBox25.Controls.Add(this.spectrumLabelChromeBackgroundColorPanel);
            this.groupBox25.Controls.Add(this.cbPeakLabelTextColor);
            this.groupBox25.Controls.Add(this.spectrumLabelChromeBorderBrushColorPanel);
            this.groupBox25.Controls.Add(this.cbPeakLabelBackgroundColor);
            this.groupBox25.Controls.Add(this.cbPeakLabelBorderColor);
            this.groupBox25.Controls.Add(this.label14);
            this.groupBox25.Controls.Add(this.label13);
            this.groupBox25.Controls.Add(this.label12);
            this.groupBox25.Controls.Add(this.label11);
            this.groupBox25.Controls.Add(this.label10);
            this.groupBox25.Location = new System.Drawing.Point(12, 132);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(448, 172);
            this.groupBox25.TabIndex = 29;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Spectrum Peak Label";
            // 
            // alternatePeakLabelBackgroundColorPanel
            // 
            this.alternatePeakLabelBackgroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alternatePeakLabelBackgroundColorPanel.Location = new System.Drawing.Point(345, 108);
            this.alternatePeakLabelBackgroundColorPanel.Name = "alternatePeakLabelBackgroundColorPanel";
            this.alternatePeakLabelBackgroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.alternatePeakLabelBackgroundColorPanel.TabIndex = 4;
            // 
            // alternatePeakLabelTextColorPanel
            // 
            this.alternatePeakLabelTextColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alternatePeakLabelTextColorPanel.Location = new System.Drawing.Point(345, 135);
            this.alternatePeakLabelTextColorPanel.Name = "alternatePeakLabelTextColorPanel";
            this.alternatePeakLabelTextColorPanel.Size = new System.Drawing.Size(88, 21);
            this.alternatePeakLabelTextColorPanel.TabIndex = 4;
            // 
            // cbAlternatePeakLabelBackgroundColor
            // 
            this.cbAlternatePeakLabelBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlternatePeakLabelBackgroundColor.FormattingEnabled = true;
            this.cbAlternatePeakLabelBackgroundColor.Location = new System.Drawing.Point(214, 108);
            this.cbAlternatePeakLabelBackgroundColor.Name = "cbAlternatePeakLabelBackgroundColor";
            this.cbAlternatePeakLabelBackgroundColor.Size = new System.Drawing.Size(124, 21);
            this.cbAlternatePeakLabelBackgroundColor.TabIndex = 0;
            // 
            // cbAlternatePeakLabelTextColor
            // 
            this.cbAlternatePeakLabelTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlternatePeakLabelTextColor.FormattingEnabled = true;
            this.cbAlternatePeakLabelTextColor.Location = new System.Drawing.Point(214, 135);
            this.cbAlternatePeakLabelTextColor.Name = "cbAlternatePeakLabelTextColor";
            this.cbAlternatePeakLabelTextColor.Size = new System.Drawing.Size(124, 21);
            this.cbAlternatePeakLabelTextColor.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 111);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Alternate Peak Label Background Colour";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(163, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Alternate Peak Label Text Colour";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Peak Label Text Colour";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(155, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Peak Label Background Colour";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Peak Label Border Colour";
            // 
            // btResetStyle
            // 
            this.btResetStyle.Location = new System.Drawing.Point(759, 446);
            this.btResetStyle.Name = "btResetStyle";
            this.btResetStyle.Size = new System.Drawing.Size(126, 33);
            this.btResetStyle.TabIndex = 35;
            this.btResetStyle.Text = "Reset Style";
            this.btResetStyle.UseVisualStyleBackColor = true;
            this.btResetStyle.Click += new System.EventHandler(this.BtResetStyle_Click);
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.spectrumVisualFillColorPanel);
            this.groupBox32.Controls.Add(this.label9);
            this.groupBox32.Controls.Add(this.label8);
            this.groupBox32.Controls.Add(this.spectrumTextColorPanel);
            this.groupBox32.Controls.Add(this.label4);
            this.groupBox32.Controls.Add(this.cbSpectrumBackgroundColor);
            this.groupBox32.Controls.Add(this.cbSpectrumVisualFillColor);
            this.groupBox32.Controls.Add(this.cbSpectrumTextColor);
            this.groupBox32.Controls.Add(this.spectrumBackgroundColorPanel);
            this.groupBox32.Location = new System.Drawing.Point(12, 5);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(448, 111);
            this.groupBox32.TabIndex = 36;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Spectrum Color";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Spectrum Visual Fill Colour";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Spectrum Label Text Colour";
            // 
            // cbAxisMinorTickLength
            // 
            this.cbAxisMinorTickLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisMinorTickLength.FormattingEnabled = true;
            this.cbAxisMinorTickLength.Location = new System.Drawing.Point(151, 105);
            this.cbAxisMinorTickLength.Name = "cbAxisMinorTickLength";
            this.cbAxisMinorTickLength.Size = new System.Drawing.Size(68, 21);
            this.cbAxisMinorTickLength.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 12;
            this.label15.Text = "Axis Colour";
            // 
            // cbAxisMajorTickLength
            // 
            this.cbAxisMajorTickLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisMajorTickLength.FormattingEnabled = true;
            this.cbAxisMajorTickLength.Location = new System.Drawing.Point(151, 78);
            this.cbAxisMajorTickLength.Name = "cbAxisMajorTickLength";
            this.cbAxisMajorTickLength.Size = new System.Drawing.Size(68, 21);
            this.cbAxisMajorTickLength.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "Axis Text Colour";
            // 
            // cbAxisFontSize
            // 
            this.cbAxisFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisFontSize.FormattingEnabled = true;
            this.cbAxisFontSize.Location = new System.Drawing.Point(151, 160);
            this.cbAxisFontSize.Name = "cbAxisFontSize";
            this.cbAxisFontSize.Size = new System.Drawing.Size(68, 21);
            this.cbAxisFontSize.TabIndex = 7;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 81);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(115, 13);
            this.label17.TabIndex = 12;
            this.label17.Text = "Axis Major Tick Length";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Axis Label Margin";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(115, 13);
            this.label18.TabIndex = 12;
            this.label18.Text = "Axis Minor Tick Length";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 13);
            this.label19.TabIndex = 12;
            this.label19.Text = "Axis Sub Minor Tick Length";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Axis Font Size";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Axis Line Thickness";
            // 
            // cbAxisLabelMargin
            // 
            this.cbAxisLabelMargin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisLabelMargin.FormattingEnabled = true;
            this.cbAxisLabelMargin.Location = new System.Drawing.Point(151, 187);
            this.cbAxisLabelMargin.Name = "cbAxisLabelMargin";
            this.cbAxisLabelMargin.Size = new System.Drawing.Size(68, 21);
            this.cbAxisLabelMargin.TabIndex = 19;
            // 
            // cbAxisLineThickness
            // 
            this.cbAxisLineThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisLineThickness.FormattingEnabled = true;
            this.cbAxisLineThickness.Location = new System.Drawing.Point(151, 214);
            this.cbAxisLineThickness.Name = "cbAxisLineThickness";
            this.cbAxisLineThickness.Size = new System.Drawing.Size(68, 21);
            this.cbAxisLineThickness.TabIndex = 17;
            // 
            // cbAxisSubMinorTickLength
            // 
            this.cbAxisSubMinorTickLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisSubMinorTickLength.FormattingEnabled = true;
            this.cbAxisSubMinorTickLength.Location = new System.Drawing.Point(151, 133);
            this.cbAxisSubMinorTickLength.Name = "cbAxisSubMinorTickLength";
            this.cbAxisSubMinorTickLength.Size = new System.Drawing.Size(68, 21);
            this.cbAxisSubMinorTickLength.TabIndex = 13;
            // 
            // cbAxisColor
            // 
            this.cbAxisColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisColor.FormattingEnabled = true;
            this.cbAxisColor.Location = new System.Drawing.Point(151, 22);
            this.cbAxisColor.Name = "cbAxisColor";
            this.cbAxisColor.Size = new System.Drawing.Size(124, 21);
            this.cbAxisColor.TabIndex = 0;
            // 
            // cbShowAxisLines
            // 
            this.cbShowAxisLines.AutoSize = true;
            this.cbShowAxisLines.Location = new System.Drawing.Point(8, 241);
            this.cbShowAxisLines.Name = "cbShowAxisLines";
            this.cbShowAxisLines.Size = new System.Drawing.Size(103, 17);
            this.cbShowAxisLines.TabIndex = 0;
            this.cbShowAxisLines.Text = "Show Axis Lines";
            this.cbShowAxisLines.UseVisualStyleBackColor = true;
            // 
            // cbAxisTextColor
            // 
            this.cbAxisTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAxisTextColor.FormattingEnabled = true;
            this.cbAxisTextColor.Location = new System.Drawing.Point(151, 50);
            this.cbAxisTextColor.Name = "cbAxisTextColor";
            this.cbAxisTextColor.Size = new System.Drawing.Size(124, 21);
            this.cbAxisTextColor.TabIndex = 0;
            // 
            // axisTickBrushColorPanel
            // 
            this.axisTickBrushColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.axisTickBrushColorPanel.Location = new System.Drawing.Point(281, 22);
            this.axisTickBrushColorPanel.Name = "axisTickBrushColorPanel";
            this.axisTickBrushColorPanel.Size = new System.Drawing.Size(88, 21);
            this.axisTickBrushColorPanel.TabIndex = 4;
            // 
            // axisForegroundColorPanel
            // 
            this.axisForegroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.axisForegroundColorPanel.Location = new System.Drawing.Point(281, 50);
            this.axisForegroundColorPanel.Name = "axisForegroundColorPanel";
            this.axisForegroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.axisForegroundColorPanel.TabIndex = 4;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.axisForegroundColorPanel);
            this.groupBox21.Controls.Add(this.axisTickBrushColorPanel);
            this.groupBox21.Controls.Add(this.cbAxisTextColor);
            this.groupBox21.Controls.Add(this.cbShowAxisLines);
            this.groupBox21.Controls.Add(this.cbAxisColor);
            this.groupBox21.Controls.Add(this.cbAxisSubMinorTickLength);
            this.groupBox21.Controls.Add(this.cbAxisLineThickness);
            this.groupBox21.Controls.Add(this.cbAxisLabelMargin);
            this.groupBox21.Controls.Add(this.label6);
            this.groupBox21.Controls.Add(this.label1);
            this.groupBox21.Controls.Add(this.label19);
            this.groupBox21.Controls.Add(this.label18);
            this.groupBox21.Controls.Add(this.label7);
            this.groupBox21.Controls.Add(this.label17);
            this.groupBox21.Controls.Add(this.cbAxisFontSize);
            this.groupBox21.Controls.Add(this.label16);
            this.groupBox21.Controls.Add(this.cbAxisMajorTickLength);
            this.groupBox21.Controls.Add(this.label15);
            this.groupBox21.Controls.Add(this.cbAxisMinorTickLength);
            this.groupBox21.Location = new System.Drawing.Point(466, 5);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(383, 267);
            this.groupBox21.TabIndex = 22;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Axis Property";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.quantResultsBackgroundColorPanel);
            this.groupBox1.Controls.Add(this.cbQuantResultsCategory);
            this.groupBox1.Controls.Add(this.cbQuantResultsFormat);
            this.groupBox1.Controls.Add(this.cbQuantResultsBackgroundOpacity);
            this.groupBox1.Controls.Add(this.cbShowQuantResults);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbQuantResultsBackgroundColor);
            this.groupBox1.Location = new System.Drawing.Point(466, 281);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 159);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Quant Results Property";
            // 
            // cbQuantResultsBackgroundColor
            // 
            this.cbQuantResultsBackgroundColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuantResultsBackgroundColor.FormattingEnabled = true;
            this.cbQuantResultsBackgroundColor.Location = new System.Drawing.Point(188, 23);
            this.cbQuantResultsBackgroundColor.Name = "cbQuantResultsBackgroundColor";
            this.cbQuantResultsBackgroundColor.Size = new System.Drawing.Size(124, 21);
            this.cbQuantResultsBackgroundColor.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Quant Results Background Color";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(174, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Quant Results Background Opacity";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Quant Results Format";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Quant Results Category";
            // 
            // cbShowQuantResults
            // 
            this.cbShowQuantResults.AutoSize = true;
            this.cbShowQuantResults.Location = new System.Drawing.Point(11, 130);
            this.cbShowQuantResults.Name = "cbShowQuantResults";
            this.cbShowQuantResults.Size = new System.Drawing.Size(123, 17);
            this.cbShowQuantResults.TabIndex = 6;
            this.cbShowQuantResults.Text = "Show Quant Results";
            this.cbShowQuantResults.UseVisualStyleBackColor = true;
            // 
            // cbQuantResultsBackgroundOpacity
            // 
            this.cbQuantResultsBackgroundOpacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuantResultsBackgroundOpacity.FormattingEnabled = true;
            this.cbQuantResultsBackgroundOpacity.Location = new System.Drawing.Point(188, 49);
            this.cbQuantResultsBackgroundOpacity.Name = "cbQuantResultsBackgroundOpacity";
            this.cbQuantResultsBackgroundOpacity.Size = new System.Drawing.Size(68, 21);
            this.cbQuantResultsBackgroundOpacity.TabIndex = 20;
            // 
            // cbQuantResultsFormat
            // 
            this.cbQuantResultsFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuantResultsFormat.FormattingEnabled = true;
            this.cbQuantResultsFormat.Location = new System.Drawing.Point(188, 75);
            this.cbQuantResultsFormat.Name = "cbQuantResultsFormat";
            this.cbQuantResultsFormat.Size = new System.Drawing.Size(124, 21);
            this.cbQuantResultsFormat.TabIndex = 21;
            // 
            // cbQuantResultsCategory
            // 
            this.cbQuantResultsCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuantResultsCategory.FormattingEnabled = true;
            this.cbQuantResultsCategory.Location = new System.Drawing.Point(188, 101);
            this.cbQuantResultsCategory.Name = "cbQuantResultsCategory";
            this.cbQuantResultsCategory.Size = new System.Drawing.Size(124, 21);
            this.cbQuantResultsCategory.TabIndex = 22;
            // 
            // quantResultsBackgroundColorPanel
            // 
            this.quantResultsBackgroundColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.quantResultsBackgroundColorPanel.Location = new System.Drawing.Point(318, 23);
            this.quantResultsBackgroundColorPanel.Name = "quantResultsBackgroundColorPanel";
            this.quantResultsBackgroundColorPanel.Size = new System.Drawing.Size(88, 21);
            this.quantResultsBackgroundColorPanel.TabIndex = 23;
            // 
            // SpectrumViewerVisualSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(891, 489);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox25);
            this.Controls.Add(this.groupBox32);
            this.Controls.Add(this.btResetStyle);
            this.Controls.Add(this.groupBox21);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpectrumViewerVisualSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Spectrum Viewer Visual Settings";
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
