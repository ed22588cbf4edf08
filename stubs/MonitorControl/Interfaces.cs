// Part of the stand-in for the Extender library: the monitoring contract.
using System.Collections.Generic;

namespace NORVOLOR.Extender.MonitorControl
{
    /// <summary>
    /// The present count rates of one ED detector.
    /// </summary>
    public interface IEdStatus
    {
        /// <summary>Gets the output count rate, in counts per second.</summary>
        int OutputRate { get; }

        /// <summary>Gets the dead time, in percent.</summary>
        double DeadTime { get; }
    }

    /// <summary>
    /// Monitors the hardware while it acquires.
    /// </summary>
    public interface IMonitoringController
    {
        /// <summary>Gets the status of each ED detector, by detector name.</summary>
        IDictionary<string, IEdStatus> EdStatus { get; }
    }
}
