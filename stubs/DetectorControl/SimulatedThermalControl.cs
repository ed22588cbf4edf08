// Part of the stand-in for the Extender library: the simulated detector cooling.
using System;
using System.Threading;

namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>
    /// Starts operating; standby warms the detector, and automatic mode cools it down again,
    /// which takes <see cref="CoolDownSeconds"/>.
    /// </summary>
    internal sealed class SimulatedThermalControl : SimulatedDetectorPart, IThermalControl
    {
        /// <summary>The time cooling down takes.</summary>
        public const double CoolDownSeconds = 1;

        private DetectorOperatingState state = DetectorOperatingState.Operating;
        private Timer coolDown;

        /// <inheritdoc/>
        public IThermalStatus Status
        {
            get
            {
                lock (this.Sync)
                {
                    return new ThermalStatus(this.state);
                }
            }
        }

        /// <inheritdoc/>
        public bool CanEnterAutomaticMode()
        {
            lock (this.Sync)
            {
                return this.state == DetectorOperatingState.Standby;
            }
        }

        /// <inheritdoc/>
        public void EnterAutomaticMode()
        {
            lock (this.Sync)
            {
                this.state = DetectorOperatingState.CoolingDown;
                this.coolDown?.Dispose();
                this.coolDown = new Timer(_ => this.Cooled(), null, TimeSpan.FromSeconds(CoolDownSeconds), Timeout.InfiniteTimeSpan);
            }

            this.RaiseStatusChanged();
        }

        /// <inheritdoc/>
        public bool CanEnterStandbyMode()
        {
            lock (this.Sync)
            {
                return this.state == DetectorOperatingState.Operating;
            }
        }

        /// <inheritdoc/>
        public void EnterStandbyMode()
        {
            lock (this.Sync)
            {
                this.state = DetectorOperatingState.Standby;
            }

            this.RaiseStatusChanged();
        }

        private void Cooled()
        {
            lock (this.Sync)
            {
                this.state = DetectorOperatingState.Operating;
            }

            this.RaiseStatusChanged();
        }

        /// <summary>The thermal status when read.</summary>
        private sealed class ThermalStatus : IThermalStatus
        {
            public ThermalStatus(DetectorOperatingState operatingState)
            {
                this.OperatingState = operatingState;
            }

            /// <inheritdoc/>
            public DetectorOperatingState OperatingState { get; }
        }
    }
}
