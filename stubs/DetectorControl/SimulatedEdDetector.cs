// Part of the stand-in for the Extender library: the simulated ED detector.
using System;
using System.Collections.Generic;
using System.Threading;

namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>
    /// The one simulated ED detector of the process: a slide, a thermal control, a shutter and
    /// an overload protection, each a control of its own.
    /// </summary>
    internal sealed class SimulatedEdDetector : IEdDetectorControl
    {
        private SimulatedEdDetector()
        {
        }

        /// <summary>Gets the detector every caller shares.</summary>
        public static SimulatedEdDetector Instance { get; } = new SimulatedEdDetector();

        /// <inheritdoc/>
        public IDetectorStatus DetectorStatus
        {
            get
            {
                var slide = this.SlideControl.Status;
                var thermal = this.ThermalControl.Status;
                var reasons = new List<string>();
                if (slide.PositionState != DetectorSlidePositionState.FullyInserted)
                {
                    reasons.Add("the slide is not fully inserted (" + slide.PositionState + ", " + slide.Activity + ")");
                }

                if (thermal.OperatingState != DetectorOperatingState.Operating)
                {
                    reasons.Add("the detector is not operating (" + thermal.OperatingState + ")");
                }

                return new Status(
                    reasons.Count == 0,
                    reasons.Count == 0 ? "Detector ready." : "Detector not ready: " + string.Join("; ", reasons) + ".");
            }
        }

        /// <inheritdoc/>
        public ISlideControl SlideControl { get; } = new SimulatedSlideControl();

        /// <inheritdoc/>
        public IThermalControl ThermalControl { get; } = new SimulatedThermalControl();

        /// <inheritdoc/>
        public IShutterControl ShutterControl { get; } = new SimulatedShutterControl();

        /// <inheritdoc/>
        public IOverloadControl OverloadControl { get; } = new SimulatedOverloadControl();

        /// <summary>Whether the detector was ready when read.</summary>
        private sealed class Status : IDetectorStatus
        {
            public Status(bool isDetectorReady, string statusDescription)
            {
                this.IsDetectorReady = isDetectorReady;
                this.StatusDescription = statusDescription;
            }

            /// <inheritdoc/>
            public bool IsDetectorReady { get; }

            /// <inheritdoc/>
            public string StatusDescription { get; }
        }
    }

    /// <summary>
    /// A detector control: holds a lock for its state and raises StatusChanged on a thread-pool
    /// thread, never on the caller's.
    /// </summary>
    internal abstract class SimulatedDetectorPart
    {
        /// <summary>Guards the control's state.</summary>
        protected readonly object Sync = new object();

        /// <summary>Raised, from a thread-pool thread, when the status changes.</summary>
        public event EventHandler StatusChanged;

        /// <summary>Queues StatusChanged on the thread pool.</summary>
        protected void RaiseStatusChanged()
        {
            ThreadPool.QueueUserWorkItem(_ => this.StatusChanged?.Invoke(this, EventArgs.Empty));
        }
    }
}
