// Part of the stand-in for the Extender library: the simulated microscope column and stage.
using System;
using System.Collections.Generic;
using System.Threading;

namespace NORVOLOR.Extender.MicroscopeControl
{
    /// <summary>
    /// The one simulated microscope of the process, which every controller drives: column and
    /// stage values, each kept within its limits, with change events raised on the thread pool.
    /// </summary>
    internal sealed class SimulatedMicroscope
    {
        private static readonly Dictionary<Column, (double Min, double Max)> ColumnLimits = new Dictionary<Column, (double, double)>
        {
            { Column.Magnification, (5, 1000000) },
            { Column.HighVoltage, (0.2, 30) },
            { Column.WorkingDistance, (1, 50) },
        };

        private static readonly Dictionary<Stage, (double Min, double Max)> StageLimits = new Dictionary<Stage, (double, double)>
        {
            { Stage.X, (-50, 50) },
            { Stage.Y, (-50, 50) },
            { Stage.Z, (0, 50) },
            { Stage.T, (-10, 70) },
            { Stage.R, (-180, 180) },
        };

        private readonly object sync = new object();

        private readonly Dictionary<Column, double> column = new Dictionary<Column, double>
        {
            { Column.Magnification, 1000 },
            { Column.HighVoltage, 20 },
            { Column.WorkingDistance, 10 },
        };

        private readonly Dictionary<Stage, double> stage = new Dictionary<Stage, double>
        {
            { Stage.X, 0 },
            { Stage.Y, 0 },
            { Stage.Z, 10 },
            { Stage.T, 0 },
            { Stage.R, 0 },
        };

        private SimulatedMicroscope()
        {
        }

        /// <summary>Raised, from a thread-pool thread, when a column value has been set.</summary>
        public event EventHandler ColumnChange;

        /// <summary>Raised, from a thread-pool thread, when the stage has moved.</summary>
        public event EventHandler StageChange;

        /// <summary>Gets the microscope every controller shares.</summary>
        public static SimulatedMicroscope Instance { get; } = new SimulatedMicroscope();

        /// <summary>Gets the column's values now.</summary>
        public IColumnConditions ColumnConditions
        {
            get
            {
                lock (this.sync)
                {
                    return new ColumnValues(this.column[Column.Magnification], this.column[Column.WorkingDistance], this.column[Column.HighVoltage]);
                }
            }
        }

        /// <summary>Gets the stage's position now.</summary>
        public IStageConditions StageConditions
        {
            get
            {
                lock (this.sync)
                {
                    return new StageValues(this.stage[Stage.X], this.stage[Stage.Y], this.stage[Stage.Z], this.stage[Stage.T], this.stage[Stage.R]);
                }
            }
        }

        /// <summary>Sets the column values given, each clamped to its limits.</summary>
        public void SetColumnConditions(Dictionary<Column, double> conditions)
        {
            Apply(this.column, ColumnLimits, conditions);
            ThreadPool.QueueUserWorkItem(_ => this.ColumnChange?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>Moves the stage axes given, each clamped to its limits.</summary>
        public void SetStageConditions(Dictionary<Stage, double> conditions)
        {
            Apply(this.stage, StageLimits, conditions);
            ThreadPool.QueueUserWorkItem(_ => this.StageChange?.Invoke(this, EventArgs.Empty));
        }

        private void Apply<TKey>(Dictionary<TKey, double> values, Dictionary<TKey, (double Min, double Max)> limits, Dictionary<TKey, double> conditions)
        {
            lock (this.sync)
            {
                foreach (var condition in conditions)
                {
                    var limit = limits[condition.Key];
                    values[condition.Key] = Math.Max(limit.Min, Math.Min(limit.Max, condition.Value));
                }
            }
        }

        /// <summary>The column's values when read; beam and filament are always on.</summary>
        private sealed class ColumnValues : IColumnConditions
        {
            public ColumnValues(double magnification, double workingDistance, double highVoltage)
            {
                this.Magnification = magnification;
                this.WorkingDistance = workingDistance;
                this.HighVoltage = highVoltage;
            }

            /// <inheritdoc/>
            public double Magnification { get; }

            /// <inheritdoc/>
            public double WorkingDistance { get; }

            /// <inheritdoc/>
            public double HighVoltage { get; }

            /// <inheritdoc/>
            public bool BeamOn => true;

            /// <inheritdoc/>
            public bool FilamentOn => true;
        }

        /// <summary>The stage's position when read; backlash correction is always on.</summary>
        private sealed class StageValues : IStageConditions
        {
            public StageValues(double x, double y, double z, double t, double r)
            {
                this.StageX = x;
                this.StageY = y;
                this.StageZ = z;
                this.StageT = t;
                this.StageR = r;
            }

            /// <inheritdoc/>
            public double StageX { get; }

            /// <inheritdoc/>
            public double StageY { get; }

            /// <inheritdoc/>
            public double StageZ { get; }

            /// <inheritdoc/>
            public double StageT { get; }

            /// <inheritdoc/>
            public double StageR { get; }

            /// <inheritdoc/>
            public bool BacklashOn => true;
        }
    }
}
