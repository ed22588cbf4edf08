// Part of the stand-in for the Extender library: the simulated detector overload protection.
namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>
    /// Overload detection with a delay and a threshold, each kept within its own range, and the
    /// low-magnification interlock on.
    /// </summary>
    internal sealed class SimulatedOverloadControl : SimulatedDetectorPart, IOverloadControl
    {
        /// <summary>The shortest delay allowed, in seconds.</summary>
        public const float MinimumDelay = 0.1f;

        /// <summary>The longest delay allowed, in seconds.</summary>
        public const float MaximumDelay = 10f;

        /// <summary>The lowest threshold allowed, in kcps.</summary>
        public const float MinimumThreshold = 10f;

        /// <summary>The highest threshold allowed, in kcps.</summary>
        public const float MaximumThreshold = 1000f;

        private bool enabled = true;
        private float delay = 1f;
        private float threshold = 200f;

        /// <inheritdoc/>
        public IOverloadStatus Status
        {
            get
            {
                lock (this.Sync)
                {
                    return new OverloadStatus(this.enabled, this.delay, this.threshold);
                }
            }
        }

        /// <inheritdoc/>
        public bool CanSetOverloadDelay(float delay) => delay >= MinimumDelay && delay <= MaximumDelay;

        /// <inheritdoc/>
        public void SetOverloadDelay(float delay)
        {
            lock (this.Sync)
            {
                this.delay = delay;
            }

            this.RaiseStatusChanged();
        }

        /// <inheritdoc/>
        public bool CanSetOverloadThreshold(float threshold) => threshold >= MinimumThreshold && threshold <= MaximumThreshold;

        /// <inheritdoc/>
        public void SetOverloadThreshold(float threshold)
        {
            lock (this.Sync)
            {
                this.threshold = threshold;
            }

            this.RaiseStatusChanged();
        }

        /// <inheritdoc/>
        public bool CanToggleOverloadDetection() => true;

        /// <inheritdoc/>
        public void ToggleOverloadDetection(bool enabled)
        {
            lock (this.Sync)
            {
                this.enabled = enabled;
            }

            this.RaiseStatusChanged();
        }

        /// <summary>The overload status when read.</summary>
        private sealed class OverloadStatus : IOverloadStatus
        {
            public OverloadStatus(bool overloadDetectionEnabled, float overloadDelay, float overloadThreshold)
            {
                this.OverloadDetectionEnabled = overloadDetectionEnabled;
                this.OverloadDelay = overloadDelay;
                this.OverloadThreshold = overloadThreshold;
            }

            /// <inheritdoc/>
            public bool OverloadDetectionEnabled { get; }

            /// <inheritdoc/>
            public float OverloadDelay { get; }

            /// <inheritdoc/>
            public float OverloadThreshold { get; }

            /// <inheritdoc/>
            public LowMagInterlock LowMagInterlock => LowMagInterlock.Enabled;
        }
    }
}
