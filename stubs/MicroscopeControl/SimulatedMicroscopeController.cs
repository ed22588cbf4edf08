// Part of the stand-in for the Extender library: a controller connected to the simulated microscope.
using System;
using System.Collections.Generic;
using System.Threading;

namespace NORVOLOR.Extender.MicroscopeControl
{
    /// <summary>
    /// One connection to the shared <see cref="SimulatedMicroscope"/>: it connects
    /// <see cref="ConnectDelay"/> after creation, then raises ColumnConnected and StageConnected
    /// on a thread-pool thread. Changes made through any controller reach every controller.
    /// </summary>
    internal sealed class SimulatedMicroscopeController : IMicroscopeController
    {
        /// <summary>The time connecting takes.</summary>
        public static readonly TimeSpan ConnectDelay = TimeSpan.FromSeconds(0.4);

        private static readonly IConnectionStatus NotConnected = new Named("Not connected");
        private static readonly IConnectionStatus SimulatedColumn = new Named("Simulated column");
        private static readonly IConnectionStatus SimulatedStage = new Named("Simulated stage");

        private readonly SimulatedMicroscope microscope = SimulatedMicroscope.Instance;
        private readonly Timer connect;
        private volatile bool connected;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedMicroscopeController"/> class
        /// and starts connecting.
        /// </summary>
        public SimulatedMicroscopeController()
        {
            this.connect = new Timer(_ => this.Connect(), null, ConnectDelay, Timeout.InfiniteTimeSpan);
        }

        /// <inheritdoc/>
        public event EventHandler ColumnChange
        {
            add => this.microscope.ColumnChange += value;
            remove => this.microscope.ColumnChange -= value;
        }

        /// <inheritdoc/>
        public event EventHandler StageChange
        {
            add => this.microscope.StageChange += value;
            remove => this.microscope.StageChange -= value;
        }

        /// <inheritdoc/>
        public event EventHandler ColumnConnected;

        /// <inheritdoc/>
        public event EventHandler StageConnected;

        /// <inheritdoc/>
        public IConnectionStatus ColumnConnectionStatus => this.connected ? SimulatedColumn : NotConnected;

        /// <inheritdoc/>
        public IConnectionStatus StageConnectionStatus => this.connected ? SimulatedStage : NotConnected;

        /// <inheritdoc/>
        public IColumnCapabilities ColumnCapabilities { get; } = new AllReadable();

        /// <inheritdoc/>
        public IColumnConditions ColumnConditions => this.microscope.ColumnConditions;

        /// <inheritdoc/>
        public IStageCapabilities StageCapabilities { get; } = new AllReadable();

        /// <inheritdoc/>
        public IStageConditions StageConditions => this.microscope.StageConditions;

        /// <inheritdoc/>
        public void SetColumnConditions(Dictionary<Column, double> conditions) => this.microscope.SetColumnConditions(conditions);

        /// <inheritdoc/>
        public void SetStageConditions(Dictionary<Stage, double> conditions) => this.microscope.SetStageConditions(conditions);

        private void Connect()
        {
            this.connect.Dispose();
            this.connected = true;
            this.ColumnConnected?.Invoke(this, EventArgs.Empty);
            this.StageConnected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A connection status with a name.</summary>
        private sealed class Named : IConnectionStatus
        {
            public Named(string name)
            {
                this.Name = name;
            }

            /// <inheritdoc/>
            public string Name { get; }
        }

        /// <summary>A capability that can be read.</summary>
        private sealed class Readable : ICapability
        {
            /// <inheritdoc/>
            public bool CanRead => true;
        }

        /// <summary>Capabilities that say every column value and every stage axis can be read.</summary>
        private sealed class AllReadable : IColumnCapabilities, IStageCapabilities
        {
            private static readonly ICapability CanBeRead = new Readable();

            /// <inheritdoc/>
            public ICapability Magnification => CanBeRead;

            /// <inheritdoc/>
            public ICapability WorkingDistance => CanBeRead;

            /// <inheritdoc/>
            public ICapability HighVoltage => CanBeRead;

            /// <inheritdoc/>
            public ICapability BeamOn => CanBeRead;

            /// <inheritdoc/>
            public ICapability FilamentOn => CanBeRead;

            /// <inheritdoc/>
            public ICapability StageX => CanBeRead;

            /// <inheritdoc/>
            public ICapability StageY => CanBeRead;

            /// <inheritdoc/>
            public ICapability StageZ => CanBeRead;

            /// <inheritdoc/>
            public ICapability StageT => CanBeRead;

            /// <inheritdoc/>
            public ICapability StageR => CanBeRead;
        }
    }
}
