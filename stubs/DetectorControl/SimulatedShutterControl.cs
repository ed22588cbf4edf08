// Part of the stand-in for the Extender library: the simulated detector shutter.
namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>A shutter in use that starts open and opens or closes at once.</summary>
    internal sealed class SimulatedShutterControl : SimulatedDetectorPart, IShutterControl
    {
        private DetectorShutterState state = DetectorShutterState.Open;

        /// <inheritdoc/>
        public IShutterStatus Status
        {
            get
            {
                lock (this.Sync)
                {
                    return new ShutterStatus(this.state);
                }
            }
        }

        /// <inheritdoc/>
        public bool CanOpenShutter()
        {
            lock (this.Sync)
            {
                return this.state == DetectorShutterState.Closed;
            }
        }

        /// <inheritdoc/>
        public void OpenShutter() => this.Set(DetectorShutterState.Open);

        /// <inheritdoc/>
        public bool CanCloseShutter()
        {
            lock (this.Sync)
            {
                return this.state == DetectorShutterState.Open;
            }
        }

        /// <inheritdoc/>
        public void CloseShutter() => this.Set(DetectorShutterState.Closed);

        private void Set(DetectorShutterState newState)
        {
            lock (this.Sync)
            {
                this.state = newState;
            }

            this.RaiseStatusChanged();
        }

        /// <summary>The shutter's status when read.</summary>
        private sealed class ShutterStatus : IShutterStatus
        {
            public ShutterStatus(DetectorShutterState state)
            {
                this.State = state;
            }

            /// <inheritdoc/>
            public bool Enabled => true;

            /// <inheritdoc/>
            public DetectorShutterState State { get; }
        }
    }
}
