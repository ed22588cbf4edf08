// Part of the stand-in for the Extender library: acquires ED spectra of the simulated specimen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.DetectorControl;

namespace NORVOLOR.Extender.Acquisition.Ed
{
    /// <summary>
    /// Acquires ED spectra of the whole field of the simulated specimen on a worker thread, which
    /// adds counts in steps of 0.1 s until the spectrum's own time (live time in EdLiveTimeStream,
    /// real time otherwise, including what a resumed spectrum already holds) reaches the
    /// acquisition time or the acquisition is stopped. In multi-mode, spectra
    /// started while one runs wait and are acquired in turn. Events come from the worker thread.
    /// </summary>
    public class EdSpectrumAcquisitionController : IEdSpectrumAcquisitionController
    {
        /// <summary>The real time of one acquisition step, in seconds.</summary>
        internal const double StepSeconds = 0.1;

        private readonly object sync = new object();
        private readonly Queue<Job> waiting = new Queue<Job>();
        private readonly Random random = new Random();
        private IEdDetectorControl detector;
        private bool multipleMode;
        private Job current;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionStartedEventArgs<IEdSpectrum>> ExperimentStarted;

        /// <inheritdoc/>
        public event EventHandler<AcquisitionFinishedEventArgs<IEdSpectrum>> ExperimentFinished;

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
        public bool IsEdHardwareReady(IEdSpectrumSettings settings)
        {
            if (this.detector == null)
            {
                this.detector = AcquireFactory.CreateEdDetectorControl()[0];
            }

            return this.detector.DetectorStatus.IsDetectorReady
                && EdCapabilities.Validate(settings.EdCapabilities, settings.EdSettings).Count == 0;
        }

        /// <inheritdoc/>
        public void BeginMultipleAcquisition()
        {
            lock (this.sync)
            {
                this.multipleMode = true;
            }
        }

        /// <inheritdoc/>
        public void EndMultipleAcquisition()
        {
            lock (this.sync)
            {
                this.multipleMode = false;
            }
        }

        /// <inheritdoc/>
        public IEdSpectrum StartAcquisition(IEdSpectrumSettings settings)
        {
            Validate(settings);
            var spectrum = new EdSpectrum(settings.EdSettings.NumberOfChannels, settings.EdSettings.EnergyRange);
            this.Enqueue(settings.EdSettings, spectrum);
            return spectrum;
        }

        /// <inheritdoc/>
        public void ResumeAcquisition(IEdSpectrumSettings settings, IEdSpectrum spectrum)
        {
            Validate(settings);
            this.Enqueue(settings.EdSettings, (EdSpectrum)spectrum);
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

        /// <summary>
        /// Counts for one step of real time into a spectrum from an emission distribution, updates
        /// the detector's monitored rates and raises the spectrum's four property changes; returns
        /// the counts added.
        /// </summary>
        internal static long AcquireStep(EdSpectrum spectrum, double[] cdf, int processTime, double realSeconds, Random random)
        {
            double deadFraction = SimulatedSpecimen.DeadTimeFraction(processTime);
            double live = realSeconds * (1 - deadFraction);
            var increments = new int[spectrum.NumberOfChannels];
            long photons = SimulatedSpecimen.CountPhotons(cdf, SimulatedSpecimen.InputRate(processTime) * live, random, increments);
            MonitorControl.EdStatus.Detector.Update((int)Math.Round(photons / realSeconds), Math.Round(100 * deadFraction, 1));
            spectrum.AddCounts(increments, realSeconds, live);
            spectrum.RaisePropertyChanged("OutputRate");
            spectrum.RaisePropertyChanged("DeadTime");
            long added = 0;
            foreach (int count in increments)
            {
                added += count;
            }

            return added;
        }

        /// <summary>Sleeps until the stopwatch reaches the given seconds.</summary>
        internal static void WaitUntil(Stopwatch watch, double seconds)
        {
            int milliseconds = (int)Math.Ceiling((seconds - watch.Elapsed.TotalSeconds) * 1000);
            if (milliseconds > 0)
            {
                Thread.Sleep(milliseconds);
            }
        }

        private static void Validate(IEdSpectrumSettings settings)
        {
            List<string> errors = EdCapabilities.Validate(settings.EdCapabilities, settings.EdSettings);
            if (settings.EdSettings.AcquisitionTime <= TimeSpan.Zero)
            {
                errors.Add("The acquisition time must be longer than zero.");
            }

            if (!settings.ScanSettings.AcquisitionRegion.IsDefined)
            {
                errors.Add("No acquisition region has been set.");
            }

            if (errors.Count > 0)
            {
                throw new InvalidSettingsException(new ValidationResults(errors));
            }
        }

        private void Enqueue(IEdSettings settings, EdSpectrum spectrum)
        {
            var job = new Job(settings, spectrum);
            lock (this.sync)
            {
                if (this.current == null)
                {
                    this.current = job;
                    new Thread(() => this.Run(job)) { IsBackground = true, Name = "ED spectrum acquisition" }.Start();
                }
                else if (this.multipleMode)
                {
                    this.waiting.Enqueue(job);
                }
                else
                {
                    throw new AcquisitionStartException("A spectrum is being acquired; start another when it has finished, or in multiple acquisition mode.");
                }
            }
        }

        private void Run(Job first)
        {
            for (Job job = first; job != null;)
            {
                this.ExperimentStarted?.Invoke(this, new AcquisitionStartedEventArgs<IEdSpectrum>(job.Spectrum));
                this.Acquire(job);
                Job next;
                lock (this.sync)
                {
                    next = this.waiting.Count > 0 ? this.waiting.Dequeue() : null;
                    this.current = next;
                }

                if (next == null)
                {
                    MonitorControl.EdStatus.Detector.Update(0, 0);
                }

                this.ExperimentFinished?.Invoke(this, new AcquisitionFinishedEventArgs<IEdSpectrum>(job.Spectrum));
                job = next;
            }
        }

        private void Acquire(Job job)
        {
            double[] cdf = SimulatedSpecimen.EmissionCdf(SimulatedSpecimen.WholeField, job.Spectrum.NumberOfChannels, job.Spectrum.EnergyRange);
            double liveFraction = 1 - SimulatedSpecimen.DeadTimeFraction(job.ProcessTime);
            var watch = Stopwatch.StartNew();
            double waited = 0, real = job.Spectrum.RealTimeSeconds, live = job.Spectrum.LiveTimeSeconds;
            while (!job.Stopped)
            {
                double remaining = job.IsLiveTime ? (job.Seconds - live) / liveFraction : job.Seconds - real;
                if (remaining < 1e-6)
                {
                    break;
                }

                double step = Math.Min(StepSeconds, remaining);
                waited += step;
                WaitUntil(watch, waited);
                AcquireStep(job.Spectrum, cdf, job.ProcessTime, step, this.random);
                real += step;
                live += step * liveFraction;
            }
        }

        /// <summary>One spectrum to acquire, with the settings it was started with.</summary>
        private sealed class Job
        {
            private volatile bool stopped;

            public Job(IEdSettings settings, EdSpectrum spectrum)
            {
                this.Spectrum = spectrum;
                this.IsLiveTime = settings.AcquisitionMode == EdAcquireMode.EdLiveTimeStream;
                this.Seconds = settings.AcquisitionTime.TotalSeconds;
                this.ProcessTime = settings.ProcessTime;
            }

            public EdSpectrum Spectrum { get; }

            public bool IsLiveTime { get; }

            public double Seconds { get; }

            public int ProcessTime { get; }

            public bool Stopped
            {
                get => this.stopped;
                set => this.stopped = value;
            }
        }
    }
}
