// Part of the stand-in for the Extender library: the simulated detector slide.
using System;
using System.Diagnostics;
using System.Threading;

namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>
    /// A slide that travels between retracted (0) and inserted (1) in
    /// <see cref="FullTravelSeconds"/>, and can be stopped anywhere on the way.
    /// </summary>
    internal sealed class SimulatedSlideControl : SimulatedDetectorPart, ISlideControl
    {
        /// <summary>The time a whole stroke takes.</summary>
        public const double FullTravelSeconds = 1.5;

        private readonly Stopwatch sinceMoveStart = new Stopwatch();
        private double travel = 1;
        private int direction;
        private int move;
        private Timer arrival;

        /// <inheritdoc/>
        public ISlideStatus Status
        {
            get
            {
                lock (this.Sync)
                {
                    var position = this.direction != 0 || (this.travel > 0 && this.travel < 1)
                        ? DetectorSlidePositionState.Indeterminate
                        : this.travel >= 1 ? DetectorSlidePositionState.FullyInserted : DetectorSlidePositionState.FullyRetracted;
                    var activity = this.direction > 0 ? DetectorSlideActivity.MovingIn
                        : this.direction < 0 ? DetectorSlideActivity.MovingOut : DetectorSlideActivity.NotMoving;
                    return new SlideStatus(position, activity);
                }
            }
        }

        /// <inheritdoc/>
        public bool CanDriveIn()
        {
            lock (this.Sync)
            {
                return this.direction <= 0 && !(this.direction == 0 && this.travel >= 1);
            }
        }

        /// <inheritdoc/>
        public void DriveIn() => this.Drive(1);

        /// <inheritdoc/>
        public bool CanDriveOut()
        {
            lock (this.Sync)
            {
                return this.direction >= 0 && !(this.direction == 0 && this.travel <= 0);
            }
        }

        /// <inheritdoc/>
        public void DriveOut() => this.Drive(-1);

        /// <inheritdoc/>
        public bool CanStop()
        {
            lock (this.Sync)
            {
                return this.direction != 0;
            }
        }

        /// <inheritdoc/>
        public void Stop() => this.Drive(0);

        /// <summary>
        /// Fixes the travel reached so far and sets off in the new direction (0 stops); a timer
        /// marks the arrival at the end of the stroke.
        /// </summary>
        private void Drive(int newDirection)
        {
            lock (this.Sync)
            {
                this.travel = this.TravelNow();
                this.direction = newDirection;
                this.sinceMoveStart.Restart();
                this.arrival?.Dispose();
                this.arrival = null;
                int thisMove = ++this.move;
                if (newDirection != 0)
                {
                    double left = newDirection > 0 ? 1 - this.travel : this.travel;
                    this.arrival = new Timer(_ => this.Arrive(thisMove), null, TimeSpan.FromSeconds(left * FullTravelSeconds), Timeout.InfiniteTimeSpan);
                }
            }

            this.RaiseStatusChanged();
        }

        private void Arrive(int arrivingMove)
        {
            lock (this.Sync)
            {
                if (arrivingMove != this.move)
                {
                    return;
                }

                this.travel = this.direction > 0 ? 1 : 0;
                this.direction = 0;
            }

            this.RaiseStatusChanged();
        }

        private double TravelNow()
        {
            double moved = this.direction * this.sinceMoveStart.Elapsed.TotalSeconds / FullTravelSeconds;
            return Math.Max(0, Math.Min(1, this.travel + moved));
        }

        /// <summary>The slide's status when read.</summary>
        private sealed class SlideStatus : ISlideStatus
        {
            public SlideStatus(DetectorSlidePositionState positionState, DetectorSlideActivity activity)
            {
                this.PositionState = positionState;
                this.Activity = activity;
            }

            /// <inheritdoc/>
            public DetectorSlidePositionState PositionState { get; }

            /// <inheritdoc/>
            public DetectorSlideActivity Activity { get; }
        }
    }
}
