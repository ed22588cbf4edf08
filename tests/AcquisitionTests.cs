/*
 * xUnit tests that drive the spectrum, image and ED map acquisition controllers through OIHelper's
 * shared objects and AcquireFactory's new ones, then wait on them with FormPump.Until, which keeps
 * polling a condition until it holds or a timeout in seconds passes. Configure and ImageSettings
 * set up the settings, and Start adds an AcquisitionItem label for each spectrum. Event handlers
 * record what happens in lists that are only touched under their own lock. Every test that hooks
 * events or starts a run stops the controller and unhooks its handlers in a finally block, so
 * later tests find the shared controllers idle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// Drives the acquisition stand-in the way MainForm does: settings from the capabilities, then
    /// StartAcquisition; the shared OIHelper objects are left idle and out of multi-mode.
    /// </summary>
    public class AcquisitionTests
    {
        /// <summary>
        /// Two spectra in multi-mode, listed as AcquisitionItems in a shown ListBox, are acquired
        /// one after the other; each label gains its percentage, which follows live time in
        /// EdLiveTimeStream and real time in FixedTime.
        /// </summary>
        [Fact]
        public void QueuedSpectraShowProgressByLiveThenRealTime()
        {
            InShownQueue((controller, list, log) =>
            {
                // Configure returns the shared OIHelper settings it was given, so the readiness
                // check and the Start call below use the same 2 s live-time settings.
                Assert.True(controller.IsEdHardwareReady(Configure(OIHelper.EdSpectrumSettings, EdAcquireMode.EdLiveTimeStream, 2)));
                // In multi-mode the second StartAcquisition returns while the first spectrum is
                // still running; the asserts below show that the second spectrum waits.
                controller.BeginMultipleAcquisition();
                AcquisitionItem live = Start(controller, list, "Live");
                // Changes the same shared settings again; the first item already holds its own
                // mode and preset, so its label is not affected.
                Configure(OIHelper.EdSpectrumSettings, EdAcquireMode.FixedTime, 2);
                AcquisitionItem real = Start(controller, list, "Real");
                Assert.Equal(2, list.Items.Count);

                // Matching the end "%) Live" tests for the percentage without depending on how the
                // culture formats the number.
                Assert.True(FormPump.Until(() => list.GetItemText(list.Items[0]).EndsWith("%) Live", StringComparison.Ordinal)));
                // At this point the first spectrum is short of its 2 s live time and the second
                // has no real time yet, so the two run one after the other.
                Assert.True(live.EdSpectrum.LiveTimeSeconds < 2 && real.EdSpectrum.RealTimeSeconds == 0);
                Assert.Equal("Real", list.GetItemText(list.Items[1]));

                // Four entries are two starts and two finishes; the 15 s limit covers the
                // live-time run, whose real time goes past 2 s, plus the 2 s real-time run.
                Assert.True(FormPump.Until(() => Count(log) == 4, 15));
                // The log holds the same spectrum object for its start and its finish, so this
                // order proves that the first spectrum ended before the second began.
                Assert.Equal(new[] { live.EdSpectrum, live.EdSpectrum, real.EdSpectrum, real.EdSpectrum }, log);
                // Built with the current culture, as the item's own label is.
                string done = string.Format(CultureInfo.CurrentCulture, "({0:0.00}%) ", 100.0);
                Assert.Equal(done + "Live", list.GetItemText(list.Items[0]));
                Assert.Equal(2000, live.CurrentProgress, 3);
                // Live-time mode ends on live time, so the real time runs past the 2 s preset by
                // the time lost to dead time.
                Assert.True(live.EdSpectrum.RealTimeSeconds > 2.1);
                Assert.Equal(done + "Real", list.GetItemText(list.Items[1]));
                Assert.Equal(2000, real.CurrentProgress, 3);
                // FixedTime ends on real time, so the live time falls short of 2 s.
                Assert.True(real.EdSpectrum.LiveTimeSeconds < 1.9);
            });
        }

        /// <summary>
        /// As MainForm's Resume: a 1 s spectrum resumed with a 2 s preset counts on to 2 s of its
        /// own real time, its label going from 50% to 100%; resumed again, it ends at once.
        /// </summary>
        [Fact]
        public void ResumedSpectrumRunsToThePresetOfTheWholeSpectrum()
        {
            InShownQueue((controller, list, log) =>
            {
                Configure(OIHelper.EdSpectrumSettings, EdAcquireMode.FixedTime, 1);
                IEdSpectrum spectrum = Start(controller, list, "Resumed").EdSpectrum;
                // Two entries are the start and the finish of the 1 s run.
                Assert.True(FormPump.Until(() => Count(log) == 2));
                // Clears the list so that the resumed item is its only label.
                list.Items.Clear();

                IEdSettings ed = Configure(OIHelper.EdSpectrumSettings, EdAcquireMode.FixedTime, 2).EdSettings;
                // The new item holds the 2 s preset: 2000 ms.
                var item = new AcquisitionItem(spectrum, ed.AcquisitionMode, ed.AcquisitionTime.TotalMilliseconds, list);
                list.Items.Add(item);
                controller.ResumeAcquisition(OIHelper.EdSpectrumSettings, spectrum);
                // Straight after the resume, the spectrum already holds 1 s of real time: 1000 /
                // 2000 ms gives 50%.
                Assert.Equal(string.Format(CultureInfo.CurrentCulture, "({0:0.00}%) Resumed", 50.0), list.GetItemText(item));
                // A resume raises a start and a finish again, which brings the log to 4 entries.
                Assert.True(FormPump.Until(() => Count(log) == 4, 5));
                // The total is 2 s, the preset of the whole spectrum, not the 1 + 2 = 3 s of both
                // runs.
                Assert.Equal(2.0, spectrum.RealTimeSeconds, 6);
                Assert.Equal(string.Format(CultureInfo.CurrentCulture, "({0:0.00}%) Resumed", 100.0), list.GetItemText(item));

                // The preset is already met, so this run finishes within 1 s and leaves the real
                // time at 2 s.
                controller.ResumeAcquisition(OIHelper.EdSpectrumSettings, spectrum);
                Assert.True(FormPump.Until(() => Count(log) == 6, 1));
                Assert.Equal(2.0, spectrum.RealTimeSeconds, 6);
            });
        }

        /// <summary>
        /// A 3 s FixedTime spectrum raises its events in order, refuses a second start, ends after
        /// about 3 s with counts at the specimen's lines and a live time below its real time.
        /// </summary>
        [Fact]
        public void FixedTimeSpectrumRaisesEventsInOrderAndCountsAtTheLines()
        {
            IEdSpectrumAcquisitionController controller = OIHelper.EdSpectrumAcquisitionController;
            // A new settings object from AcquireFactory, so this test has no shared settings to
            // put back.
            IEdSpectrumSettings settings = Configure(AcquireFactory.CreateEdSpectrumSettings(), EdAcquireMode.FixedTime, 3);
            var log = new List<string>();
            // Hooks the spectrum's property and data events as soon as it starts, so each update
            // of every step lands in the log.
            EventHandler<AcquisitionStartedEventArgs<IEdSpectrum>> started = (s, e) =>
            {
                Add(log, "Started");
                e.Value.PropertyChanged += (o, p) => Add(log, p.PropertyName);
                e.Value.DataChanged += (o, p) => Add(log, "DataChanged");
            };
            EventHandler<AcquisitionFinishedEventArgs<IEdSpectrum>> finished = (s, e) => Add(log, "Finished");
            controller.ExperimentStarted += started;
            controller.ExperimentFinished += finished;
            try
            {
                var watch = Stopwatch.StartNew();
                var spectrum = (EdSpectrum)controller.StartAcquisition(settings);
                // A second start while the controller is acquiring is refused.
                Assert.Throws<AcquisitionStartException>(() => controller.StartAcquisition(settings));
                // More than five entries means that at least one full step has been logged, so the
                // monitoring status has rates to check.
                Assert.True(FormPump.Until(() => Count(log) > 5));
                var status = OIHelper.MonitoringController.EdStatus.Values.Single();
                Assert.True(status.OutputRate > 10000 && status.DeadTime > 0);
                Assert.True(FormPump.Until(() => log.Contains("Finished"), 10));
                // The run should end after about 3 s; the upper bound allows for slow event
                // pumping.
                Assert.InRange(watch.Elapsed.TotalSeconds, 2.9, 4.5);

                // The five notifications of one acquisition step, in the order they are raised.
                string[] step = { "RealTimeSeconds", "LiveTimeSeconds", "DataChanged", "OutputRate", "DeadTime" };
                Assert.Equal("Started", log[0]);
                Assert.Equal("Finished", log[log.Count - 1]);
                // Exactly 30 repeats of the step lie between Started and Finished, so the 3 s run
                // gives 30 updates.
                Assert.Equal(log.Skip(1).Take(log.Count - 2), Enumerable.Repeat(step, 30).SelectMany(s => s));
                Assert.Equal(3.0, spectrum.RealTimeSeconds, 6);
                Assert.True(spectrum.LiveTimeSeconds < spectrum.RealTimeSeconds);

                // The counts near 3.0 keV serve as the background level; the principal lines of
                // atomic numbers 14, 22, 26 and 27 must each hold more than three times that.
                int background = Window(spectrum, 3.0);
                foreach (int element in new[] { 14, 22, 26, 27 })
                {
                    Assert.True(Window(spectrum, XRayLines.GetPrincipalLine(element, spectrum.EnergyRange).Energy) > 3 * background);
                }
            }
            finally
            {
                // Keeps calling StopAcquisition until the controller reports it is idle; the
                // result is not asserted, so the handlers below are always removed.
                FormPump.Until(() => Stop(controller));
                controller.ExperimentStarted -= started;
                controller.ExperimentFinished -= finished;
            }
        }

        /// <summary>
        /// Settings outside the capabilities, a zero frame count, no input source and no region
        /// are refused with one validation error each.
        /// </summary>
        [Fact]
        public void InvalidSettingsGiveOneValidationErrorPerFault()
        {
            IEdSpectrumSettings ed = Configure(AcquireFactory.CreateEdSpectrumSettings(), EdAcquireMode.FixedTime, 1);
            // The process time, energy range and channel count are set outside the capabilities,
            // which gives three errors.
            ed.EdSettings.ProcessTime = 7;
            ed.EdSettings.EnergyRange = 15;
            ed.EdSettings.NumberOfChannels = 3000;
            var error = Assert.Throws<InvalidSettingsException>(() => OIHelper.EdSpectrumAcquisitionController.StartAcquisition(ed));
            Assert.Equal(3, error.ValidationResults.ValidationErrors.Count());
            // The readiness check refuses the same settings without throwing.
            Assert.False(OIHelper.EdSpectrumAcquisitionController.IsEdHardwareReady(ed));

            // A frame count of 0 is the only fault here, so a single error names the frame count.
            IImageAcquisitionSettings image = ImageSettings(AcquireFactory.CreateImageSettings(), 16, 40, 0, ImageInputSources.SE);
            error = Assert.Throws<InvalidSettingsException>(() => OIHelper.ImageAcquisitionController.StartAcquisition(image));
            Assert.Contains("frame", error.ValidationResults.ValidationErrors.Single());

            // New settings with SE turned off, a frame count of 0 and no region created: three
            // faults, three errors.
            image = AcquireFactory.CreateImageSettings();
            image.ImageSettings.EnableInputSource(ImageInputSources.SE, false);
            image.ScanSettings.FrameCount = 0;
            error = Assert.Throws<InvalidSettingsException>(() => OIHelper.ImageAcquisitionController.StartAcquisition(image));
            Assert.Equal(3, error.ValidationResults.ValidationErrors.Count());
        }

        /// <summary>
        /// The fifth scan size takes well under a minute; a small scan returns its images at once
        /// and finishes with every pixel set.
        /// </summary>
        [Fact]
        public void ImageScanReturnsImagesAtOnceAndFillsEveryPixel()
        {
            IImageAcquisitionSettings settings = AcquireFactory.CreateImageSettings();
            var sizes = OIHelper.GetScanSizes(settings.ScanCapabilities.MinimumPixelSize, settings.ScanCapabilities.MaximumPixelSize).ToList();
            // Pixel count times a 40 µs dwell must stay under 10 s; for example, a 500-pixel side
            // gives 250000 × 40e-6 = 10 s, so the fifth size must be smaller than that.
            Assert.True(sizes.Count >= 5 && sizes[4] * sizes[4] * 40e-6 < 10);

            IImageAcquisitionController controller = OIHelper.ImageAcquisitionController;
            // A 64-pixel side, 100 µs dwell and 2 frames, with SE and BSE on, which gives two
            // images.
            ImageSettings(settings, 64, 100, 2, ImageInputSources.SE, ImageInputSources.BSE);
            IElectronImage[] startedImages = null, finishedImages = null;
            EventHandler<AcquisitionStartedEventArgs<IElectronImage[]>> started = (s, e) => startedImages = e.Value;
            EventHandler<AcquisitionFinishedEventArgs<IElectronImage[]>> finished = (s, e) => finishedImages = e.Value;
            controller.ExperimentStarted += started;
            controller.ExperimentFinished += finished;
            try
            {
                IElectronImage[] images = controller.StartAcquisition(settings);
                // StartAcquisition returns the images while the scan is still running and before
                // the finished event.
                Assert.True(images.Length == 2 && controller.IsAcquiring && finishedImages == null);
                Assert.True(FormPump.Until(() => finishedImages != null, 10));
                Assert.Equal(images, startedImages);
                Assert.Equal(images, finishedImages);
                // Once the scan has finished, every pixel of both images is above zero.
                Assert.All(images.Cast<ElectronImage>().SelectMany(i => i.GetPixels()), value => Assert.True(value > 0));
                IElectronImage bse = images.Single(i => i.Label == "BSE");
                Assert.True(bse.GetData(new Point(16, 19)) > 1.3 * bse.GetData(new Point(3, 3)), "BSE: steel over silicon");
            }
            finally
            {
                // Stops and repeats until the controller is idle, so later image tests can start.
                FormPump.Until(() => { controller.StopAcquisition(); return !controller.IsAcquiring; });
                controller.ExperimentStarted -= started;
                controller.ExperimentFinished -= finished;
            }
        }

        /// <summary>
        /// The ED map stand-in, run without its window, yields element maps whose bright pixels lie
        /// where the specimen's phase layout holds that element.
        /// </summary>
        [Fact]
        public void EdMapElementMapsAreBrightWhereTheSpecimenHoldsTheElement()
        {
            // A new map controller from the factory, so the finished handler hooked below needs no
            // removal.
            IEdMapAcquisitionController controller = AcquireFactory.CreateEdMapServer();
            IEdSpectrumSettings ed = Configure(AcquireFactory.CreateEdSpectrumSettings(), EdAcquireMode.FixedTime, 1);
            // 32 × 32 pixels at 1000 µs dwell and one frame.
            IImageAcquisitionSettings image = ImageSettings(AcquireFactory.CreateImageSettings(), 32, 1000, 1, ImageInputSources.SE);
            bool finished = false;
            controller.ExperimentFinished += (s, e) => finished = true;
            IEdMapData map = controller.StartAcquisition(ed, image);
            Assert.True(FormPump.Until(() => finished, 15));
            // Every one of the 32 × 32 = 1024 pixels has been acquired.
            Assert.Equal(32 * 32, map.PixelsAcquired);
            Assert.True(((EdSpectrum)map.SumSpectrum).TotalCounts > 10000);

            foreach (int element in new[] { 22, 26, 27 })
            {
                IElectronImage elementMap = map.GetElementMap(element);
                // The map is labelled with the principal line's text followed by " map".
                Assert.Equal(XRayLines.GetPrincipalLine(element, ed.EdSettings.EnergyRange) + " map", elementMap.Label);
                // Each pixel is checked at its centre, as a fraction of the field from 0 to 1.
                var all = (from x in Enumerable.Range(0, 32)
                           from y in Enumerable.Range(0, 32)
                           select (Holds: SimulatedSpecimen.PhaseAt((x + 0.5) / 32, (y + 0.5) / 32).Composition.ContainsKey(element),
                                   Value: elementMap.GetData(new Point(x, y)))).ToList();
                // Bright means above half the mean value of the pixels where the element is
                // present.
                double threshold = all.Where(p => p.Holds).Average(p => p.Value) / 2;
                var bright = all.Where(p => p.Value > threshold).ToList();
                // At least 95% of the bright pixels lie where the element is present.
                Assert.True(bright.Count(p => p.Holds) >= 0.95 * bright.Count);
                // At least 90% of the pixels holding the element are bright.
                Assert.True(bright.Count(p => p.Holds) >= 0.9 * all.Count(p => p.Holds));
            }
        }

        /// <summary>
        /// Changes the settings it is given and returns the same object; the lists of allowed
        /// process times, energy ranges and channel counts need at least 4, 2 and 2 entries for
        /// these indices.
        /// </summary>
        internal static IEdSpectrumSettings Configure(IEdSpectrumSettings settings, EdAcquireMode mode, double seconds)
        {
            // As MainForm: capability indices 3, 1 and 1, the microscope region.
            settings.EdSettings.AcquisitionMode = mode;
            settings.EdSettings.AcquisitionTime = TimeSpan.FromSeconds(seconds);
            settings.EdSettings.ProcessTime = settings.EdCapabilities.AllowedProcessTimes[3];
            settings.EdSettings.EnergyRange = settings.EdCapabilities.AllowedEnergyRanges[1];
            settings.EdSettings.NumberOfChannels = settings.EdCapabilities.AllowedNumberOfChannels[1];
            settings.ScanSettings.AcquisitionRegion.CreateMicroscopeRegion();
            return settings;
        }

        /// <summary>
        /// The size is the number of pixels along the side; the region is created with its
        /// reciprocal, and the dwell time is in microseconds.
        /// </summary>
        private static IImageAcquisitionSettings ImageSettings(IImageAcquisitionSettings settings, double size, int dwell, int frames, params ImageInputSources[] sources)
        {
            // As MainForm: every source off, then the chosen ones on; a full-field region.
            settings.ImageSettings.DwellTimeMicroSeconds = dwell;
            // Works on a copy of the sources while EnableInputSource changes them.
            settings.ImageSettings.InputSources.ToList().ForEach(i => settings.ImageSettings.EnableInputSource(i.Key, false));
            sources.ToList().ForEach(source => settings.ImageSettings.EnableInputSource(source, true));
            settings.ScanSettings.FrameCount = frames;
            settings.ScanSettings.AcquisitionRegion.CreateFullFieldRegion(1 / size);
            return settings;
        }

        /// <summary>
        /// Runs a body with the shared controller, a shown ListBox and a log of the spectra it
        /// starts and finishes; then stops, leaves multi-mode and puts the shared settings back.
        /// </summary>
        private static void InShownQueue(Action<IEdSpectrumAcquisitionController, ListBox, List<IEdSpectrum>> body)
        {
            IEdSpectrumAcquisitionController controller = OIHelper.EdSpectrumAcquisitionController;
            IEdSettings ed = OIHelper.EdSpectrumSettings.EdSettings;
            // The shared settings are saved as a tuple, because the bodies reconfigure them; the
            // finally block puts them back.
            var saved = (ed.AcquisitionMode, ed.AcquisitionTime, ed.ProcessTime, ed.EnergyRange, ed.NumberOfChannels);
            var log = new List<IEdSpectrum>();
            // The same kind of log entry serves for starts and finishes, so the log holds each
            // spectrum twice once it has run.
            EventHandler<AcquisitionStartedEventArgs<IEdSpectrum>> started = (s, e) => Add(log, e.Value);
            EventHandler<AcquisitionFinishedEventArgs<IEdSpectrum>> finished = (s, e) => Add(log, e.Value);
            controller.ExperimentStarted += started;
            controller.ExperimentFinished += finished;
            using (var form = new Form())
            {
                // DisplayMember makes the list show each item's Label, which is the text that
                // GetItemText returns.
                var list = new ListBox { DisplayMember = "Label", Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                try
                {
                    body(controller, list, log);
                }
                finally
                {
                    // Multi-mode is ended before stopping, so later tests do not find the shared
                    // controller in multi-mode.
                    controller.EndMultipleAcquisition();
                    FormPump.Until(() => Stop(controller));
                    controller.ExperimentStarted -= started;
                    controller.ExperimentFinished -= finished;
                    (ed.AcquisitionMode, ed.AcquisitionTime, ed.ProcessTime, ed.EnergyRange, ed.NumberOfChannels) = saved;
                }
            }
        }

        private static AcquisitionItem Start(IEdSpectrumAcquisitionController controller, ListBox list, string label)
        {
            // As MainForm's AcquireSpectrum.
            IEdSettings ed = OIHelper.EdSpectrumSettings.EdSettings;
            // Starts with the shared settings and gets the spectrum back at once, while the
            // acquisition goes on.
            IEdSpectrum spectrum = controller.StartAcquisition(OIHelper.EdSpectrumSettings);
            spectrum.Label = label;
            // The item keeps the mode and the preset in milliseconds, from which its label works
            // out the percentage.
            var item = new AcquisitionItem(spectrum, ed.AcquisitionMode, ed.AcquisitionTime.TotalMilliseconds, list);
            list.Items.Add(item);
            return item;
        }

        private static bool Stop(IEdSpectrumAcquisitionController controller)
        {
            controller.StopAcquisition();
            return !controller.IsAcquiring;
        }

        /// <summary>
        /// The lock makes sure a handler that adds an entry while the test reads the list does not
        /// clash with that read; Count takes the same lock.
        /// </summary>
        private static void Add<T>(List<T> log, T entry)
        {
            lock (log)
            {
                log.Add(entry);
            }
        }

        private static int Count<T>(List<T> log)
        {
            lock (log)
            {
                return log.Count;
            }
        }

        private static int Window(EdSpectrum spectrum, double energy)
        {
            // Sums the channels from 0.1 keV below to 0.1 keV above the energy; the +1 makes the
            // last channel count too.
            int first = spectrum.EnergyChannel(energy - 0.1);
            return spectrum.GetCounts().Skip(first).Take(spectrum.EnergyChannel(energy + 0.1) - first + 1).Sum();
        }
    }
}
