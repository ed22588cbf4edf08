/*
 * Drives the calibration windows through their private designer controls and checks what they
 * write to the shared calibration settings and controller that OIHelper hands out. The settings
 * test snapshots four shared values first and restores them in a finally block, because every test
 * in the run sees the same settings object. The measurement tests share Measure, which sets the
 * total counts, hooks a finished handler, presses Start, and polls the progress label through
 * FormPump.Until. It then runs a per-test action and waits for the result text and an idle
 * controller; its finally stops any running measurement and unhooks the handler.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NORVOLOR.Extender.Acquisition.Quant;
using NORVOLOR.Extender.Common;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// Drives the Calibrate window and its settings dialog as a user would, on the stand-in.
    /// </summary>
    public class CalibrateTests
    {
        /// <summary>
        /// Choices in BeamMeasurementSettings reach the shared calibration settings; total counts
        /// that do not parse leave the last valid value.
        /// </summary>
        [Fact]
        public void SettingsDialogWritesQuantCalibrationSettings()
        {
            // OIHelper returns the one shared settings object, so the original values are captured
            // here to be written back in the finally block.
            IQuantCalibrationSettings settings = OIHelper.QuantCalibrationSettings;
            int processTime = settings.EdSettings.ProcessTime;
            int energyRange = settings.EdSettings.EnergyRange;
            int channels = settings.EdSettings.NumberOfChannels;
            int totalCounts = settings.TotalCountsInSpectrum;
            try
            {
                using (var form = new BeamMeasurementSettings())
                {
                    form.Show();
                    // Each assertion runs straight after the combo changes and before OK is
                    // clicked, so it shows that the choice writes through to the settings at once.
                    var range = ChooseAnother(form, "EnergyRangeCombobox", energyRange);
                    var count = ChooseAnother(form, "NumberofchannelsCombobox", channels);
                    var process = ChooseAnother(form, "ProcesstimeCombobox", processTime);
                    Assert.Equal(range, settings.EdSettings.EnergyRange);
                    Assert.Equal(count, settings.EdSettings.NumberOfChannels);
                    Assert.Equal(process, settings.EdSettings.ProcessTime);

                    var box = FormPump.Field<TextBox>(form, "TotalcountsTextbox");
                    // The box starts with the current total in invariant form, so a stored 100000
                    // shows as "100000".
                    Assert.Equal(totalCounts.ToString(CultureInfo.InvariantCulture), box.Text);
                    box.Text = "123456";
                    Assert.Equal(123456, settings.TotalCountsInSpectrum);
                    // "12x" does not parse, so the setting keeps the 123456 written by the line
                    // above.
                    box.Text = "12x";
                    Assert.Equal(123456, settings.TotalCountsInSpectrum);

                    FormPump.Field<Button>(form, "OKButton").PerformClick();
                    // The OK click takes effect through the message loop, so the form is polled
                    // for up to 5 s until it is hidden; after that the chosen values must still be
                    // in place.
                    Assert.True(FormPump.Until(() => !form.Visible, 5));
                    Assert.Equal(range, settings.EdSettings.EnergyRange);
                    Assert.Equal(count, settings.EdSettings.NumberOfChannels);
                    Assert.Equal(process, settings.EdSettings.ProcessTime);
                }
            }
            finally
            {
                // This runs even when an assertion fails, so later tests start from the original
                // shared settings.
                settings.EdSettings.ProcessTime = processTime;
                settings.EdSettings.EnergyRange = energyRange;
                settings.EdSettings.NumberOfChannels = channels;
                settings.TotalCountsInSpectrum = totalCounts;
            }
        }

        /// <summary>
        /// The settings button opens BeamMeasurementSettings as a dialog.
        /// </summary>
        [Fact]
        public void SettingsButtonOpensDialog()
        {
            // If the button shows the dialog modally, PerformClick does not return until the
            // dialog closes. The timer's ticks are then handled by the dialog's own message loop,
            // and the tick handler is what finds and closes the dialog.
            using (var form = new Calibrate())
            using (var timer = new Timer { Interval = 50 })
            {
                form.Show();
                bool opened = false;
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<BeamMeasurementSettings>().FirstOrDefault();
                    if (dialog != null)
                    {
                        // This stays false if no dialog appears or the dialog is not modal, and
                        // the assertion below then fails.
                        opened = dialog.Modal;
                        dialog.Close();
                    }
                };
                timer.Start();
                FormPump.Field<Button>(form, "SettingsButton").PerformClick();
                // The timer is stopped once the click returns, so it cannot close a dialog opened
                // later in the run.
                timer.Stop();
                Assert.True(opened);
                form.Close();
            }
        }

        /// <summary>
        /// Start on the stand-in reports progress and ends with the standard's main peak.
        /// </summary>
        [Fact]
        public void StartShowsTheStandardsPeak()
        {
            // The result stays null unless MeasurementFinished fires and carries a result.
            BeamMeasurementResult result = null;
            EventHandler<BeamMeasurementFinishedEventArgs> finished = (s, e) => result = e.Result;
            // 100000 counts is small enough for the run to finish inside Measure's 60 s wait; the
            // empty action lets it run to the end.
            string text = Measure(100000, finished, form => { });

            Assert.NotNull(result);
            // First throws if the element has no line of the reported type. The measured centre
            // must then lie within 0.03 keV of the table energy, and the FWHM between 0.04 and 0.3
            // keV.
            XRayLine line = XRayLines.GetLines(result.AtomicNumber).First(l => l.LineType == result.LineType);
            Assert.InRange(result.Centre, line.Energy - 0.03, line.Energy + 0.03);
            Assert.InRange(result.FWHM, 0.04, 0.3);
            Assert.True(result.CountRate > 0);
            // The result label must name the element symbol and line, and give the centre and FWHM
            // to three decimals in keV.
            Assert.Contains(ElementProperties.GetElementSymbol(result.AtomicNumber) + " " + result.LineType, text);
            Assert.Contains(result.Centre.ToString("F3", CultureInfo.InvariantCulture) + " keV", text);
            Assert.Contains(result.FWHM.ToString("F3", CultureInfo.InvariantCulture) + " keV", text);
        }

        /// <summary>
        /// Stop ends the measurement without a result.
        /// </summary>
        [Fact]
        public void StopShowsStopped()
        {
            // The result starts non-null, so the Assert.Null below passes only if the finished
            // event really fires with a null result, not if it never fires.
            BeamMeasurementResult result = new BeamMeasurementResult(0, null, 0, 0, 0);
            EventHandler<BeamMeasurementFinishedEventArgs> finished = (s, e) => result = e.Result;
            // The count target is far too large to reach, so the measurement is still running when
            // the progress action clicks Stop.
            string text = Measure(100000000, finished, form => FormPump.Field<Button>(form, "StopButton").PerformClick());

            Assert.Null(result);
            Assert.Equal("Stopped", text);
        }

        /// <summary>
        /// Asserts that the combo shows the current setting, then moves to index 1 if index 0 is
        /// selected and to index 0 otherwise. The new item therefore always differs; for example,
        /// index 3 goes to 0. The casts need SelectedValue to hold a boxed int.
        /// </summary>
        private static int ChooseAnother(Form form, string comboName, int current)
        {
            var combo = FormPump.Field<ComboBox>(form, comboName);
            Assert.Equal(current, (int)combo.SelectedValue);
            combo.SelectedIndex = combo.SelectedIndex == 0 ? 1 : 0;
            return (int)combo.SelectedValue;
        }

        /// <summary>
        /// Starts a measurement of the given counts from a shown Calibrate window, runs the action
        /// once progress shows, and returns the result text once it appears.
        /// </summary>
        private static string Measure(int totalCounts, EventHandler<BeamMeasurementFinishedEventArgs> finished, Action<Form> onProgress)
        {
            IQuantCalibrationSettings settings = OIHelper.QuantCalibrationSettings;
            IQuantCalibrationController controller = OIHelper.QuantCalibrationController;
            int oldCounts = settings.TotalCountsInSpectrum;
            // The handler is attached before Start is pressed so the finished event cannot be
            // missed; the finally block detaches it again.
            controller.MeasurementFinished += finished;
            try
            {
                // The count target is set before the window is created and Start is pressed.
                settings.TotalCountsInSpectrum = totalCounts;
                using (var form = new Calibrate())
                {
                    form.Show();
                    var progress = FormPump.Field<Label>(form, "ProgressValueLabel");
                    var resultText = FormPump.Field<Label>(form, "ResultValueLabel");
                    FormPump.Field<Button>(form, "StartButton").PerformClick();
                    Assert.True(controller.IsMeasuring);
                    // Waits up to 10 s for text ending, for example, " of 100000 counts". On
                    // failure the label's current text becomes the assertion message.
                    Assert.True(FormPump.Until(() => progress.Text.EndsWith(" of " + totalCounts.ToString(CultureInfo.InvariantCulture) + " counts", StringComparison.Ordinal), 10), progress.Text);
                    onProgress(form);
                    // The result label is empty until the measurement ends; this waits up to 60 s.
                    Assert.True(FormPump.Until(() => resultText.Text.Length > 0, 60), "no result");
                    Assert.True(FormPump.Until(() => !controller.IsMeasuring, 5));
                    // An enabled Start button shows that the window has returned to its idle
                    // state.
                    Assert.True(FormPump.Field<Button>(form, "StartButton").Enabled);
                    form.Close();
                    return resultText.Text;
                }
            }
            finally
            {
                // If an assertion failed while the measurement was running, it is stopped here so
                // later tests do not meet a busy controller.
                if (controller.IsMeasuring)
                {
                    controller.StopBeamMeasurement();
                }

                controller.MeasurementFinished -= finished;
                settings.TotalCountsInSpectrum = oldCounts;
            }
        }
    }
}
