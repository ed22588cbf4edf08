// Part of the stand-in for the Extender library: the monitoring controller and the detector's count rates.
using System.Collections.Generic;

namespace NORVOLOR.Extender.MonitorControl
{
    /// <summary>
    /// The count rates of the one simulated ED detector. There is one instance,
    /// <see cref="Detector"/>, which the running ED acquisition updates and every monitoring
    /// controller reads.
    /// </summary>
    public sealed class EdStatus : IEdStatus
    {
        /// <summary>The name of the simulated detector.</summary>
        public const string DetectorName = "ED detector 1";

        private readonly object sync = new object();
        private int outputRate;
        private double deadTime;

        private EdStatus()
        {
        }

        /// <summary>Gets the status of the simulated detector.</summary>
        public static EdStatus Detector { get; } = new EdStatus();

        /// <inheritdoc/>
        public int OutputRate
        {
            get
            {
                lock (this.sync)
                {
                    return this.outputRate;
                }
            }
        }

        /// <inheritdoc/>
        public double DeadTime
        {
            get
            {
                lock (this.sync)
                {
                    return this.deadTime;
                }
            }
        }

        /// <summary>Records the rates that an acquisition has just measured.</summary>
        internal void Update(int outputRate, double deadTime)
        {
            lock (this.sync)
            {
                this.outputRate = outputRate;
                this.deadTime = deadTime;
            }
        }
    }

    /// <summary>
    /// Monitors the simulated hardware: one ED status entry per detector.
    /// </summary>
    public class MonitoringController : IMonitoringController
    {
        /// <inheritdoc/>
        public IDictionary<string, IEdStatus> EdStatus { get; } =
            new Dictionary<string, IEdStatus> { { MonitorControl.EdStatus.DetectorName, MonitorControl.EdStatus.Detector } };
    }
}
