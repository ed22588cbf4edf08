// Part of the stand-in for the Extender library: scans electron images of the simulated specimen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Data.Image;

namespace NORVOLOR.Extender.Acquisition.Image
{
    /// <summary>
    /// Scans the simulated specimen on a worker thread: one image per enabled input source, filled
    /// line by line over dwell time times pixels times frames, each frame averaged into the last.
    /// A start while a scan runs stops that scan. Events come from the worker thread.
    /// </summary>
    public class ImageAcquisitionController : IImageAcquisitionController
    {
        private readonly object sync = new object();
        private Scan current;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionStartedEventArgs<IElectronImage[]>> ExperimentStarted;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionFinishedEventArgs<IElectronImage[]>> ExperimentFinished;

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
        public IElectronImage[] StartAcquisition(IImageAcquisitionSettings settings)
        {
            var errors = new List<string>();
            if (settings.ScanSettings.FrameCount < 1)
            {
                errors.Add("The frame count must be at least one.");
            }

            ImageInputSources[] sources = settings.ImageSettings.InputSources.Where(s => s.Value).Select(s => s.Key).ToArray();
            if (sources.Length == 0)
            {
                errors.Add("No input source is switched on.");
            }

            AcquisitionRegion region = settings.ScanSettings.AcquisitionRegion;
            if (!region.IsDefined || region.PixelsAcross < 1)
            {
                errors.Add("No scan region has been set.");
            }

            if (errors.Count > 0)
            {
                throw new InvalidSettingsException(new ValidationResults(errors));
            }

            var scan = new Scan(sources, region.PixelsAcross, settings.ImageSettings.DwellTimeMicroSeconds, settings.ScanSettings.FrameCount);
            lock (this.sync)
            {
                if (this.current != null)
                {
                    this.current.Stopped = true;
                }

                this.current = scan;
            }

            new Thread(() => this.Run(scan)) { IsBackground = true, Name = "Image acquisition" }.Start();
            return scan.Values;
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

        private void Run(Scan scan)
        {
            this.ExperimentStarted?.Invoke(this, new AcquisitionStartedEventArgs<IElectronImage[]>(scan.Values));
            int size = scan.Size;
            var random = new Random();
            var sums = scan.Sources.Select(s => new double[size * size]).ToArray();
            var row = new int[size];
            double lineSeconds = size * scan.DwellMicroseconds * 1e-6;

            // Electrons collected per unit of signal: a longer dwell gives a less noisy pixel.
            double electrons = scan.DwellMicroseconds / 10.0;
            var watch = Stopwatch.StartNew();
            for (int line = 0; line < scan.Frames * size && !scan.Stopped; line++)
            {
                int y = line % size, frames = (line / size) + 1;
                EdSpectrumAcquisitionController.WaitUntil(watch, (line + 1) * lineSeconds);
                for (int s = 0; s < scan.Sources.Length; s++)
                {
                    for (int x = 0; x < size; x++)
                    {
                        double signal = SimulatedSpecimen.ElectronSignal(scan.Sources[s], (x + 0.5) / size, (y + 0.5) / size);
                        sums[s][(y * size) + x] += SimulatedSpecimen.Poisson(signal * electrons, random) / electrons;
                        row[x] = (int)Math.Round(sums[s][(y * size) + x] / frames);
                    }

                    scan.Images[s].SetRow(y, row);
                }
            }

            lock (this.sync)
            {
                if (this.current == scan)
                {
                    this.current = null;
                }
            }

            this.ExperimentFinished?.Invoke(this, new AcquisitionFinishedEventArgs<IElectronImage[]>(scan.Values));
        }

        /// <summary>One scan: its images and the settings it was started with.</summary>
        private sealed class Scan
        {
            private volatile bool stopped;

            public Scan(ImageInputSources[] sources, int size, int dwellMicroseconds, int frames)
            {
                this.Sources = sources;
                this.Size = size;
                this.DwellMicroseconds = dwellMicroseconds;
                this.Frames = frames;
                this.Images = sources.Select(s => new ElectronImage(size, size) { Label = s.ToString() }).ToArray();
                this.Values = this.Images.ToArray<IElectronImage>();
            }

            public ImageInputSources[] Sources { get; }

            public int Size { get; }

            public int DwellMicroseconds { get; }

            public int Frames { get; }

            public ElectronImage[] Images { get; }

            public IElectronImage[] Values { get; }

            public bool Stopped
            {
                get => this.stopped;
                set => this.stopped = value;
            }
        }
    }
}
