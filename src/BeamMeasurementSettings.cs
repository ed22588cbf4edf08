/*
 * Edits the energy range, channel count and process time of the calibration settings with combo
 * boxes filled from the detector's allowed values, and edits the total counts with a text box.
 * Each change is written straight into the shared settings. A failed parse of the total counts is
 * ignored. The constructor's order matters. It snapshots the current values, binds the lists,
 * which selects each first entry and writes it into the settings, and then reselects the snapshot
 * values, which writes them back.
 */
using System;
using System.Windows.Forms;

namespace NORVOLOR.Extender.Testharness
{
    public partial class BeamMeasurementSettings : Form
    {
        /// <summary>
        /// Snapshot of the settings taken before binding, because binding overwrites the live
        /// values.
        /// </summary>
        int processTime;
        int energyRange;
        int numberOfChannels;
        
        public BeamMeasurementSettings()
        {
            this.InitializeComponent();
            
            // Must run before SetComboBoxDataSource: binding a list selects its first item and
            // raises SelectedValueChanged, which would replace the stored setting before it could
            // be read.
            this.SaveLastSettings();
            this.SetComboBoxDataSource();
            this.ReadLastSettings();
        }

        private void ReadLastSettings()
        {
            // The boxed int is matched against the bound list items by Equals, and selecting it
            // raises SelectedValueChanged, which writes the restored value back into the settings.
            this.ProcesstimeCombobox.SelectedItem = this.processTime;
            this.EnergyRangeCombobox.SelectedItem = this.energyRange;
            this.NumberofchannelsCombobox.SelectedItem = this.numberOfChannels;
            this.TotalcountsTextbox.Text = OIHelper.QuantCalibrationSettings.TotalCountsInSpectrum.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void SaveLastSettings()
        {
            this.processTime = OIHelper.QuantCalibrationSettings.EdSettings.ProcessTime;
            this.energyRange = OIHelper.QuantCalibrationSettings.EdSettings.EnergyRange;
            this.numberOfChannels = OIHelper.QuantCalibrationSettings.EdSettings.NumberOfChannels;
        }

        private void SetComboBoxDataSource()
        {
            this.EnergyRangeCombobox.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedEnergyRanges;
            this.NumberofchannelsCombobox.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedNumberOfChannels;
            this.ProcesstimeCombobox.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedProcessTimes;
        }

        private void EnergyRangeCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.EnergyRangeCombobox.SelectedValue != null)
            {
                // Without a ValueMember, SelectedValue is the list item itself, so this cast
                // requires the allowed-values lists to hold ints.
                OIHelper.QuantCalibrationSettings.EdSettings.EnergyRange = (int)this.EnergyRangeCombobox.SelectedValue;
            }
        }

        private void NumberofchannelsCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.NumberofchannelsCombobox.SelectedValue != null)
            {
                OIHelper.QuantCalibrationSettings.EdSettings.NumberOfChannels = (int)this.NumberofchannelsCombobox.SelectedValue;
            }
        }

        private void ProcesstimeCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.ProcesstimeCombobox.SelectedValue != null)
            {
                OIHelper.QuantCalibrationSettings.EdSettings.ProcessTime = (int)this.ProcesstimeCombobox.SelectedValue;
            }
        }

        private void TotalcountsTextbox_TextChanged(object sender, EventArgs e)
        {
            int totalCounts = 0;

            // Only text that parses as an int is stored. Empty or partial input such as "12a"
            // keeps the previous total.
            if (Int32.TryParse(this.TotalcountsTextbox.Text, out totalCounts))
            {
                OIHelper.QuantCalibrationSettings.TotalCountsInSpectrum = totalCounts;
            }
        }

        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // All three values are written again on close, whichever way the form is closed; a
            // combo with no value (an empty list) leaves its setting as it was.
            this.ProcesstimeCombobox_SelectedValueChanged(sender, e);
            this.NumberofchannelsCombobox_SelectedValueChanged(sender, e);
            this.EnergyRangeCombobox_SelectedValueChanged(sender, e);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
			// Close raises FormClosing, so the three combo values are written once more.
			Close();
        }
    }
}
