using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Acquisition.Quant;
using NORVOLOR.Extender.Common;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Runs a beam measurement on the calibration standard through the shared quant calibration
    /// controller, with the shared calibration settings (edited in BeamMeasurementSettings), and
    /// shows its progress and result.
    /// </summary>
    public partial class Calibrate : Form
    {
        private IQuantCalibrationController controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="Calibrate"/> class and attaches it to the
        /// shared controller's events.
        /// </summary>
        public Calibrate()
        {
            this.InitializeComponent();
            // BeginInvoke needs the window handle, and a measurement already running may report
            // before the form is shown.
            this.CreateHandle();

            this.controller = OIHelper.QuantCalibrationController;
            this.controller.MeasurementProgress += this.OnMeasurementProgress;
            this.controller.MeasurementFinished += this.OnMeasurementFinished;
            // The controller is shared, so a measurement started from another window may still run.
            this.EnableButtons(this.controller.IsMeasuring);
        }

        private void EnableButtons(bool measuring)
        {
            this.SettingsButton.Enabled = !measuring;
            this.StartButton.Enabled = !measuring;
            this.StopButton.Enabled = measuring;
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            using (BeamMeasurementSettings settings = new BeamMeasurementSettings())
            {
                settings.ShowDialog(this);
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            this.ProgressValueLabel.Text = string.Empty;
            this.ResultValueLabel.Text = string.Empty;
            try
            {
                this.controller.StartBeamMeasurement(OIHelper.QuantCalibrationSettings);
                this.EnableButtons(true);
            }
            catch (InvalidSettingsException ex)
            {
                // Shown in the window rather than in a message box, so nothing modal blocks.
                this.ResultValueLabel.Text = ex.Message;
            }
            catch (AcquisitionStartException ex)
            {
                this.ResultValueLabel.Text = ex.Message;
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // The controller then raises MeasurementFinished without a result.
            this.controller.StopBeamMeasurement();
        }

        /// <summary>
        /// Raised on the controller's thread; the read-out is updated on the UI thread.
        /// </summary>
        private void OnMeasurementProgress(object sender, BeamMeasurementProgressEventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                this.ProgressValueLabel.Text = string.Format(CultureInfo.InvariantCulture, "{0} of {1} counts", e.Counts, e.TotalCounts);
            }));
        }

        /// <summary>
        /// Raised on the controller's thread; shows the result, or "Stopped" when there is none.
        /// </summary>
        private void OnMeasurementFinished(object sender, BeamMeasurementFinishedEventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                BeamMeasurementResult result = e.Result;
                if (result == null)
                {
                    this.ResultValueLabel.Text = "Stopped";
                }
                else
                {
                    this.ResultValueLabel.Text = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0} {1} ({2})\r\nCentre: {3:F3} keV\r\nFWHM: {4:F3} keV\r\nCount rate: {5:F0} counts/s",
                        ElementProperties.GetElementSymbol(result.AtomicNumber),
                        result.LineType,
                        ElementProperties.GetElementName(result.AtomicNumber),
                        result.Centre,
                        result.FWHM,
                        result.CountRate);
                }

                this.EnableButtons(false);
            }));
        }

        /// <summary>
        /// Detaches the handlers, so later controller events no longer reach this form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.controller.MeasurementProgress -= this.OnMeasurementProgress;
            this.controller.MeasurementFinished -= this.OnMeasurementFinished;
            base.OnClosing(e);
        }
    }
}
