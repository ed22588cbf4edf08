// Part of the stand-in for the Extender library: the beam measurement on the simulated calibration standard.
using System;
using System.Diagnostics;
using System.Threading;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing;

namespace NORVOLOR.Extender.Acquisition.Quant
{
    /// <summary>
    /// The settings of a beam measurement: 250000 counts at process time 4 over 20 keV in 2048
    /// channels, which the cobalt standard gives in about five seconds.
    /// </summary>
    public class QuantCalibrationSettings : IQuantCalibrationSettings
    {
        /// <inheritdoc/>
        public IEdSettings EdSettings { get; } = new EdSettings();

        /// <inheritdoc/>
        public int TotalCountsInSpectrum { get; set; } = 250000;
    }

    /// <summary>
    /// Measures the beam on the simulated specimen's cobalt standard on a worker thread: acquires
    /// its spectrum in 0.1 s steps until it holds the requested counts, then measures the cobalt
    /// principal line's centre and width and the counts per live second.
    /// </summary>
    public class QuantCalibrationController : IQuantCalibrationController
    {
        private readonly object sync = new object();
        private Measurement current;

        /// <inheritdoc/>
        public event EventHandler<BeamMeasurementProgressEventArgs> MeasurementProgress;

        /// <inheritdoc/>
        public event EventHandler<BeamMeasurementFinishedEventArgs> MeasurementFinished;

        /// <inheritdoc/>
        public bool IsMeasuring
        {
            get
            {
                lock (this.sync)
                {
                    return this.current != null;
                }
            }
        }

        /// <inheritdoc/>
        public void StartBeamMeasurement(IQuantCalibrationSettings settings)
        {
            var errors = EdCapabilities.Validate(new EdCapabilities(), settings.EdSettings);
            if (settings.TotalCountsInSpectrum < 1)
            {
                errors.Add("The total counts in the spectrum must be at least one.");
            }

            if (errors.Count > 0)
            {
                throw new InvalidSettingsException(new ValidationResults(errors));
            }

            var measurement = new Measurement(settings);
            lock (this.sync)
            {
                if (this.current != null)
                {
                    throw new AcquisitionStartException("A beam measurement is running.");
                }

                this.current = measurement;
            }

            new Thread(() => this.Run(measurement)) { IsBackground = true, Name = "Beam measurement" }.Start();
        }

        /// <inheritdoc/>
        public void StopBeamMeasurement()
        {
            lock (this.sync)
            {
                if (this.current != null)
                {
                    this.current.Stopped = true;
                }
            }
        }

        private void Run(Measurement measurement)
        {
            EdSpectrum spectrum = measurement.Spectrum;
            double[] cdf = SimulatedSpecimen.EmissionCdf(SimulatedSpecimen.StandardOnly, spectrum.NumberOfChannels, spectrum.EnergyRange);
            var random = new Random();
            var watch = Stopwatch.StartNew();
            long counts = 0;
            for (int step = 1; counts < measurement.TotalCounts && !measurement.Stopped; step++)
            {
                EdSpectrumAcquisitionController.WaitUntil(watch, step * EdSpectrumAcquisitionController.StepSeconds);
                counts += EdSpectrumAcquisitionController.AcquireStep(spectrum, cdf, measurement.ProcessTime, EdSpectrumAcquisitionController.StepSeconds, random);
                this.MeasurementProgress?.Invoke(this, new BeamMeasurementProgressEventArgs(counts, measurement.TotalCounts));
            }

            MonitorControl.EdStatus.Detector.Update(0, 0);
            BeamMeasurementResult result = null;
            if (!measurement.Stopped)
            {
                const int Element = SimulatedSpecimen.StandardElement;
                IPeakParameters peak = ProcessingFactory.CreateSpectrumProcessing().CalculatePeakParameters(spectrum, Element);
                XRayLine line = XRayLines.GetPrincipalLine(Element, spectrum.EnergyRange);
                result = new BeamMeasurementResult(Element, line.LineType, peak.Centre, peak.FWHM, counts / spectrum.LiveTimeSeconds);
            }

            lock (this.sync)
            {
                this.current = null;
            }

            this.MeasurementFinished?.Invoke(this, new BeamMeasurementFinishedEventArgs(result));
        }

        /// <summary>One beam measurement, with the settings it was started with.</summary>
        private sealed class Measurement
        {
            private volatile bool stopped;

            public Measurement(IQuantCalibrationSettings settings)
            {
                this.Spectrum = new EdSpectrum(settings.EdSettings.NumberOfChannels, settings.EdSettings.EnergyRange) { Label = "Beam measurement" };
                this.ProcessTime = settings.EdSettings.ProcessTime;
                this.TotalCounts = settings.TotalCountsInSpectrum;
            }

            public EdSpectrum Spectrum { get; }

            public int ProcessTime { get; }

            public int TotalCounts { get; }

            public bool Stopped
            {
                get => this.stopped;
                set => this.stopped = value;
            }
        }
    }
}
