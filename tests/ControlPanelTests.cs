/*
 * Drives the detector and microscope panels by typing into text boxes and clicking buttons through
 * FormPump's reflection helpers. Shows pumps messages for up to 5 s until a control reaches the
 * expected text. Each test keeps its panel in a field; Dispose, which xUnit calls after each test,
 * lets pending events arrive, closes the panel and restores the culture. It then drives the
 * detector in, back to automatic thermal mode and open shutter, and waits until it is ready.
 * ShowDetectorPanel asserts that inserted, operating and ready state, so a detector left otherwise
 * fails the next test at its start.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// Drives the detector and microscope control panels as a user does: shown forms, clicked
    /// buttons, typed text, pumped messages. The detector and the microscope are shared by the
    /// whole run, so each detector test leaves the detector as it found it.
    /// </summary>
    public sealed class ControlPanelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this captures the culture before that test
        /// runs; Dispose restores it after ShowMicroscopePanel switches to de-DE.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Set by the Show helpers and read by Text, Type and Click; it stays null when a test
        /// shows no panel, hence the null check in Dispose.
        /// </summary>
        private Form panel;

        /// <summary>Moving the slide out shows it retracted and not ready; stop halts it; in again makes it ready.</summary>
        [Fact]
        public void SlideMovesOutStopsAndMovesBackIn()
        {
            this.ShowDetectorPanel();
            this.Click("btnMoveOut");
            // The transient "Moving Out" must be seen first, then "Fully Retracted"; after that
            // the slide has stopped and the detector reports not ready.
            Assert.True(this.Shows("textActivityStatus", "Moving Out"));
            Assert.True(this.Shows("textPositionStatus", "Fully Retracted"));
            Assert.Equal("Not Moving", this.Text("textActivityStatus"));
            Assert.Equal("False", this.Text("textDetectorIsReady"));
            Assert.Contains("slide", this.Text("tbDetectorDescription"));

            this.Click("btnMoveIn");
            Assert.True(this.Shows("textActivityStatus", "Moving In"));
            // Stopping partway through the move in leaves the position indeterminate.
            this.Click("btnMoveStop");
            Assert.True(this.Shows("textActivityStatus", "Not Moving"));
            Assert.Equal("Indeterminate Position", this.Text("textPositionStatus"));

            this.Click("btnMoveIn");
            Assert.True(this.Shows("textPositionStatus", "Fully Inserted"));
            Assert.Equal("True", this.Text("textDetectorIsReady"));
        }

        /// <summary>Standby shows the new state; operate cools down back to operating.</summary>
        [Fact]
        public void StandbyAndBackToOperating()
        {
            this.ShowDetectorPanel();
            this.Click("btnStandby");
            Assert.True(this.Shows("textOperatingStatus", "Standby"));
            Assert.Equal("False", this.Text("textDetectorIsReady"));
            Assert.Contains("Standby", this.Text("tbDetectorDescription"));

            this.Click("btnOperate");
            // Operate must pass through CoolingDown before Operating, and the two are polled in
            // that order.
            Assert.True(this.Shows("textOperatingStatus", "CoolingDown"));
            Assert.True(this.Shows("textOperatingStatus", "Operating"));
            Assert.Equal("True", this.Text("textDetectorIsReady"));
        }

        /// <summary>
        /// The shutter closes and opens again; a change made before a panel is shown is shown
        /// with it.
        /// </summary>
        [Fact]
        public void ShutterClosesAndOpens()
        {
            this.ShowDetectorPanel();
            Assert.Equal("Open", this.Text("textShutterStatus"));
            this.Click("btnClose");
            Assert.True(this.Shows("textShutterStatus", "Closed"));
            this.Click("btnOpen");
            Assert.True(this.Shows("textShutterStatus", "Open"));

            // A fresh panel is built but not yet shown while the shutter is closed. Thread.Sleep
            // pumps no messages, so the change happens before the panel is displayed, and the
            // panel must still show Closed once shown.
            this.panel.Close();
            this.panel = new DetectorControlPanel(OIHelper.EdDetectorControl);
            OIHelper.EdDetectorControl.ShutterControl.CloseShutter();
            Thread.Sleep(500);
            this.panel.Show();
            Assert.True(this.Shows("textShutterStatus", "Closed"));
        }

        /// <summary>
        /// Overload values inside the ranges are kept and shown; ones outside, empty or with a
        /// decimal comma are refused.
        /// </summary>
        [Fact]
        public void OverloadValuesInsideTheRangeAreKept()
        {
            this.ShowDetectorPanel();
            // The starting values are kept so the last step can put the shared detector back as it
            // was.
            string delay = this.Text("textDelay");
            string threshold = this.Text("textThreshold");
            Assert.Equal("Enabled", this.Text("textInterlockStatus"));

            this.SetOverload("2.50", "150.00");
            Assert.Equal("2.50", this.Text("textDelay"));
            Assert.Equal("150.00", this.Text("textThreshold"));

            // A delay of 99 and a threshold of 5000 are outside the ranges, so the previous 2.50
            // and 150.00 remain.
            this.SetOverload("99", "5000");
            Assert.Equal("2.50", this.Text("textDelay"));
            Assert.Equal("150.00", this.Text("textThreshold"));

            // In both calls the threshold 300 is valid, yet it is not kept either: an unusable
            // delay refuses the pair as a whole.
            this.SetOverload(string.Empty, "300");
            this.SetOverload("0,5", "300");
            Assert.Equal("2.50", this.Text("textDelay"));
            Assert.Equal("150.00", this.Text("textThreshold"));

            this.SetOverload(delay, threshold);
            Assert.Equal(delay, this.Text("textDelay"));
            Assert.Equal(threshold, this.Text("textThreshold"));
        }

        /// <summary>The toggle flips overload detection, and again flips it back.</summary>
        [Fact]
        public void ToggleFlipsOverloadDetection()
        {
            this.ShowDetectorPanel();
            string before = this.Text("textOverloadProtection");
            this.Click("btnToggleOverloadProtection");
            // The expected text is the opposite of the starting state.
            Assert.Equal(before == "Enabled" ? "Disabled" : "Enabled", this.Text("textOverloadProtection"));
            this.Click("btnToggleOverloadProtection");
            Assert.Equal(before, this.Text("textOverloadProtection"));
        }

        /// <summary>
        /// Setting magnification alone changes only magnification, kept within its limits;
        /// setting the shown working distance keeps it.
        /// </summary>
        [Fact]
        public void MagnificationAloneChangesOnlyMagnification()
        {
            this.ShowMicroscopePanel();
            string wd = this.Text("textWD");
            string hv = this.Text("textHV");
            // A magnification different from the current one is chosen so the change is visible; a
            // panel showing 2500.00 asks for 4000.00.
            string mag = this.Text("textMag") == "2500.00" ? "4000.00" : "2500.00";
            this.Type("tbMag", mag);
            // The WD and HV boxes get other values to show that SetMagButton ignores them.
            this.Type("tbWD", "33");
            this.Type("tbHV", "7");
            this.Click("SetMagButton");

            Assert.True(this.Shows("textMag", mag));
            Assert.Equal(wd, this.Text("textWD"));
            Assert.Equal(hv, this.Text("textHV"));
            // After the set, the WD box is refilled with the current working distance, so pressing
            // SetWDButton sends the shown value back.
            Assert.Equal(wd, this.Text("tbWD"));
            this.Click("SetWDButton");
            // Until returns false once the whole second passes with the WD unchanged, which is
            // what the assertion expects.
            Assert.False(FormPump.Until(() => this.Text("textWD") != wd, 1));
            Assert.Equal("True", this.Text("textBeamOn"));
            Assert.Equal("True", this.Text("textFilamentOn"));

            // A request of 5000000 is clamped to the upper limit, shown as 1000000.00.
            this.Type("tbMag", "5000000");
            this.Click("SetMagButton");
            Assert.True(this.Shows("textMag", "1000000.00"));
        }

        /// <summary>A stage move updates all five axes.</summary>
        [Fact]
        public void StageMoveUpdatesAllFiveAxes()
        {
            this.ShowMicroscopePanel();
            string[] boxes = { "tbX", "tbY", "tbZ", "tbTilt", "tbRotate" };
            string[] labels = { "textX", "textY", "textZ", "textTilt", "textRotate" };
            // If X already shows the first set's 12.50, the second set is used, so every axis
            // changes from its current value.
            string[] values = this.Text("textX") == "12.50"
                ? new[] { "-3.00", "4.50", "11.00", "5.00", "-45.00" }
                : new[] { "12.50", "-7.25", "20.00", "15.00", "90.00" };
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Type(boxes[i], values[i]);
            }

            this.Click("btnSetStage");
            for (int i = 0; i < labels.Length; i++)
            {
                // The label's name is the assertion message, so a failure says which axis did not
                // update.
                Assert.True(this.Shows(labels[i], values[i]), labels[i]);
            }

            Assert.Equal("True", this.Text("textBacklash"));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Lets queued status events reach the panel before it closes and lets go of them.
            FormPump.Until(() => false, 0.1);
            this.panel?.Close();
            Thread.CurrentThread.CurrentCulture = this.culture;
            var detector = OIHelper.EdDetectorControl;
            // Each restoring step runs only when the detector reports it possible, so a detector
            // already inserted, operating or open is left alone.
            if (detector.SlideControl.CanDriveIn())
            {
                detector.SlideControl.DriveIn();
            }

            if (detector.ThermalControl.CanEnterAutomaticMode())
            {
                detector.ThermalControl.EnterAutomaticMode();
            }

            if (detector.ShutterControl.CanOpenShutter())
            {
                detector.ShutterControl.OpenShutter();
            }

            // The restoring moves take time; this waits up to 5 s so the next test's preconditions
            // in ShowDetectorPanel hold.
            Assert.True(FormPump.Until(() => detector.DetectorStatus.IsDetectorReady, 5));
        }

        private void ShowDetectorPanel()
        {
            this.panel = new DetectorControlPanel(OIHelper.EdDetectorControl);
            this.panel.Show();
            // Every detector test starts from this state, which Dispose restores after each test.
            Assert.Equal("Fully Inserted", this.Text("textPositionStatus"));
            Assert.Equal("Operating", this.Text("textOperatingStatus"));
            Assert.Equal("True", this.Text("textDetectorIsReady"));
        }

        private void ShowMicroscopePanel()
        {
            // The panel shows and parses invariant text on a decimal-comma locale too.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            this.panel = new MicroscopeControlPanel();
            this.panel.Show();
            Assert.Equal("Column Not connected", this.Text("gbColumn"));
            // The column group first reads "Not connected" and must switch to the simulated column
            // and stage within the 5 s of Shows.
            Assert.True(this.Shows("gbColumn", "Column Simulated column"));
            Assert.True(this.Shows("gbStage", "Stage Simulated stage"));
        }

        private void SetOverload(string delay, string threshold)
        {
            this.Type("tbDelay", delay);
            this.Type("tbThreshold", threshold);
            this.Click("btuSetOverloadValue");
        }

        /// <summary>
        /// Looks the control up by field name through reflection on every call, so it always reads
        /// the live control text.
        /// </summary>
        private string Text(string control) => FormPump.Field<Control>(this.panel, control).Text;

        private void Type(string textBox, string text) => FormPump.Field<TextBox>(this.panel, textBox).Text = text;

        private void Click(string button) => FormPump.Field<Button>(this.panel, button).PerformClick();

        /// <summary>
        /// Polls for up to 5 s and returns whether the text was reached, which the callers pass to
        /// Assert.True.
        /// </summary>
        private bool Shows(string control, string text) => FormPump.Until(() => this.Text(control) == text, 5);
    }
}
