// Part of the stand-in for the Extender library: acquires ED maps of the simulated specimen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;

namespace NORVOLOR.Extender.Acquisition.Ed
{
    /// <summary>
    /// An ED map kept as a photon list: the channel of every photon recorded, pixel after pixel,
    /// with where each pixel's photons end, and the sum spectrum of them all.
    /// </summary>
    public class EdMapData : IEdMapData
    {
        private readonly object sync = new object();
        private readonly List<ushort> photons = new List<ushort>();
        private readonly int[] pixelEnds;
        private readonly EdSpectrum sumSpectrum;
        private int pixelsAcquired;

        internal EdMapData(int size, int numberOfChannels, double energyRange)
        {
            this.Width = size;
            this.Height = size;
            this.pixelEnds = new int[size * size];
            this.sumSpectrum = new EdSpectrum(numberOfChannels, energyRange) { Label = "Map sum spectrum" };
        }

        /// <inheritdoc/>
        public IEdSpectrum SumSpectrum => this.sumSpectrum;

        /// <inheritdoc/>
        public int Width { get; }

        /// <inheritdoc/>
        public int Height { get; }

        /// <inheritdoc/>
        public int PixelsAcquired
        {
            get
            {
                lock (this.sync)
                {
                    return this.pixelsAcquired;
                }
            }
        }

        /// <inheritdoc/>
        /// <remarks>
        /// The counts are those within one FWHM of the line; pixels not yet acquired are 0. The
        /// image is labelled, for example, "Fe Ka map".
        /// </remarks>
        public IElectronImage GetElementMap(int atomicNumber)
        {
            XRayLine line = XRayLines.GetPrincipalLine(atomicNumber, this.sumSpectrum.EnergyRange);
            if (line == null)
            {
                throw new ArgumentException("The element has no line in the map's energy range.", nameof(atomicNumber));
            }

            double halfWidth = EdDetectorResponse.Fwhm(line.Energy);
            int low = this.sumSpectrum.EnergyChannel(line.Energy - halfWidth);
            int high = this.sumSpectrum.EnergyChannel(line.Energy + halfWidth);
            var counts = new int[this.Width * this.Height];
            lock (this.sync)
            {
                for (int pixel = 0, start = 0; pixel < this.pixelsAcquired; start = this.pixelEnds[pixel++])
                {
                    for (int i = start; i < this.pixelEnds[pixel]; i++)
                    {
                        counts[pixel] += this.photons[i] >= low && this.photons[i] <= high ? 1 : 0;
                    }
                }
            }

            var map = new ElectronImage(this.Width, this.Height) { Label = line + " map" };
            for (int y = 0; y < this.Height; y++)
            {
                map.SetRow(y, counts.Skip(y * this.Width).Take(this.Width).ToArray());
            }

            return map;
        }

        /// <summary>Adds the next pixel's photons, by channel.</summary>
        internal void AddPixel(IEnumerable<ushort> channels)
        {
            lock (this.sync)
            {
                this.photons.AddRange(channels);
                this.pixelEnds[this.pixelsAcquired++] = this.photons.Count;
            }
        }

        /// <summary>Adds a line's counts and times to the sum spectrum.</summary>
        internal void AddToSum(int[] increments, double realSeconds, double liveSeconds)
        {
            this.sumSpectrum.AddCounts(increments, realSeconds, liveSeconds);
        }
    }

    /// <summary>
    /// Acquires ED maps of the simulated specimen on a worker thread, pixel by pixel at the image
    /// settings' dwell time over their region, the size halved until a map takes at most
    /// <see cref="MaximumMapSeconds"/>. A start while a map runs stops that map. Events come from
    /// the worker thread.
    /// </summary>
    public class EdMapAcquisitionController : IEdMapAcquisitionController
    {
        /// <summary>The longest a map may take, in seconds.</summary>
        public const double MaximumMapSeconds = 5.0;

        private readonly object sync = new object();
        private MapJob current;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionStartedEventArgs<IEdMapData>> ExperimentStarted;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionFinishedEventArgs<IEdMapData>> ExperimentFinished;

        /// <inheritdoc/>
        public bool IsAcquiring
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
        public IEdMapData StartAcquisition(IEdSpectrumSettings edSettings, IImageAcquisitionSettings imageSettings)
        {
            List<string> errors = EdCapabilities.Validate(edSettings.EdCapabilities, edSettings.EdSettings);
            AcquisitionRegion region = imageSettings.ScanSettings.AcquisitionRegion;
            int dwell = imageSettings.ImageSettings.DwellTimeMicroSeconds;
            if (!region.IsDefined || region.PixelsAcross < 1)
            {
                errors.Add("No scan region has been set.");
            }

            if (dwell < 1)
            {
                errors.Add("The dwell time must be at least 1 us.");
            }

            if (errors.Count > 0)
            {
                throw new InvalidSettingsException(new ValidationResults(errors));
            }

            int size = region.PixelsAcross;
            while (size > 1 && size * size * dwell * 1e-6 > MaximumMapSeconds)
            {
                size /= 2;
            }

            var job = new MapJob(new EdMapData(size, edSettings.EdSettings.NumberOfChannels, edSettings.EdSettings.EnergyRange), dwell, edSettings.EdSettings.ProcessTime);
            lock (this.sync)
            {
                if (this.current != null)
                {
                    this.current.Stopped = true;
                }

                this.current = job;
            }

            new Thread(() => this.Run(job)) { IsBackground = true, Name = "ED map acquisition" }.Start();
            return job.Data;
        }

        /// <inheritdoc/>
        public void StopAcquisition()
        {
            lock (this.sync)
            {
                if (this.current != null)
                {
                    this.current.Stopped = true;
                }
            }
        }

        private void Run(MapJob job)
        {
            this.ExperimentStarted?.Invoke(this, new AcquisitionStartedEventArgs<IEdMapData>(job.Data));
            EdMapData data = job.Data;
            var spectrum = (EdSpectrum)data.SumSpectrum;
            var cdfs = new Dictionary<SpecimenPhase, double[]>();
            var random = new Random();
            var pixel = new List<ushort>();
            double deadFraction = SimulatedSpecimen.DeadTimeFraction(job.ProcessTime);
            double pixelLive = job.DwellMicroseconds * 1e-6 * (1 - deadFraction);
            double lineSeconds = data.Width * job.DwellMicroseconds * 1e-6;
            var watch = Stopwatch.StartNew();
            for (int y = 0; y < data.Height && !job.Stopped; y++)
            {
                var increments = new int[spectrum.NumberOfChannels];
                long photons = 0;
                for (int x = 0; x < data.Width; x++)
                {
                    SpecimenPhase phase = SimulatedSpecimen.PhaseAt((x + 0.5) / data.Width, (y + 0.5) / data.Height);
                    if (!cdfs.TryGetValue(phase, out double[] cdf))
                    {
                        cdf = SimulatedSpecimen.EmissionCdf(new Dictionary<SpecimenPhase, double> { { phase, 1.0 } }, spectrum.NumberOfChannels, spectrum.EnergyRange);
                        cdfs.Add(phase, cdf);
                    }

                    pixel.Clear();
                    long count = SimulatedSpecimen.Poisson(SimulatedSpecimen.InputRate(job.ProcessTime) * pixelLive, random);
                    photons += count;
                    for (long n = 0; n < count; n++)
                    {
                        int channel = SimulatedSpecimen.DrawChannel(cdf, random);
                        if (channel < increments.Length)
                        {
                            pixel.Add((ushort)channel);
                            increments[channel]++;
                        }
                    }

                    data.AddPixel(pixel);
                }

                EdSpectrumAcquisitionController.WaitUntil(watch, (y + 1) * lineSeconds);
                MonitorControl.EdStatus.Detector.Update((int)Math.Round(photons / lineSeconds), Math.Round(100 * deadFraction, 1));
                data.AddToSum(increments, lineSeconds, lineSeconds * (1 - deadFraction));
            }

            MonitorControl.EdStatus.Detector.Update(0, 0);
            lock (this.sync)
            {
                if (this.current == job)
                {
                    this.current = null;
                }
            }

            this.ExperimentFinished?.Invoke(this, new AcquisitionFinishedEventArgs<IEdMapData>(job.Data));
        }

        /// <summary>One map to acquire, with the settings it was started with.</summary>
        private sealed class MapJob
        {
            private volatile bool stopped;

            public MapJob(EdMapData data, int dwellMicroseconds, int processTime)
            {
                this.Data = data;
                this.DwellMicroseconds = dwellMicroseconds;
                this.ProcessTime = processTime;
            }

            public EdMapData Data { get; }

            public int DwellMicroseconds { get; }

            public int ProcessTime { get; }

            public bool Stopped
            {
                get => this.stopped;
                set => this.stopped = value;
            }
        }
    }
}
