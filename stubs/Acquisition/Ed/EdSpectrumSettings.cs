// Part of the stand-in for the Extender library: the ED spectrum settings and what the simulated detector allows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace NORVOLOR.Extender.Acquisition.Ed
{
    /// <summary>
    /// The ED detector settings, starting on a 10 s fixed-time acquisition at process time 4 over
    /// 20 keV in 2048 channels.
    /// </summary>
    public class EdSettings : IEdSettings
    {
        /// <inheritdoc/>
        public EdAcquireMode AcquisitionMode { get; set; } = EdAcquireMode.FixedTime;

        /// <inheritdoc/>
        public TimeSpan AcquisitionTime { get; set; } = TimeSpan.FromSeconds(10);

        /// <inheritdoc/>
        public int ProcessTime { get; set; } = 4;

        /// <inheritdoc/>
        public int EnergyRange { get; set; } = 20;

        /// <inheritdoc/>
        public int NumberOfChannels { get; set; } = 2048;
    }

    /// <summary>
    /// What the simulated ED detector allows: process times 1 to 6 (longer gives fewer counts per
    /// second and less dead time), 10, 20 or 40 keV, and 1024, 2048 or 4096 channels.
    /// </summary>
    public class EdCapabilities : IEdCapabilities
    {
        /// <inheritdoc/>
        public bool HasHardwareConnection => true;

        /// <inheritdoc/>
        public IList<int> AllowedProcessTimes { get; } = new List<int> { 1, 2, 3, 4, 5, 6 }.AsReadOnly();

        /// <inheritdoc/>
        public IList<int> AllowedEnergyRanges { get; } = new List<int> { 10, 20, 40 }.AsReadOnly();

        /// <inheritdoc/>
        public IList<int> AllowedNumberOfChannels { get; } = new List<int> { 1024, 2048, 4096 }.AsReadOnly();

        /// <summary>
        /// Gets one text for each detector setting outside the capabilities.
        /// </summary>
        internal static List<string> Validate(IEdCapabilities capabilities, IEdSettings settings)
        {
            var errors = new List<string>();
            Check(errors, "process time", settings.ProcessTime, capabilities.AllowedProcessTimes);
            Check(errors, "energy range", settings.EnergyRange, capabilities.AllowedEnergyRanges);
            Check(errors, "number of channels", settings.NumberOfChannels, capabilities.AllowedNumberOfChannels);
            return errors;
        }

        private static void Check(List<string> errors, string name, int value, IList<int> allowed)
        {
            if (!allowed.Contains(value))
            {
                errors.Add(string.Format(
                    CultureInfo.InvariantCulture,
                    "The {0} {1} is not one of the allowed values ({2}).",
                    name,
                    value,
                    string.Join(", ", allowed.Select(a => a.ToString(CultureInfo.InvariantCulture)))));
            }
        }
    }

    /// <summary>
    /// The region of an ED spectrum acquisition.
    /// </summary>
    public class EdScanSettings : IScanSettings
    {
        /// <inheritdoc/>
        public AcquisitionRegion AcquisitionRegion { get; } = new AcquisitionRegion();
    }

    /// <summary>
    /// The settings of an ED spectrum acquisition.
    /// </summary>
    public class EdSpectrumSettings : IEdSpectrumSettings
    {
        /// <inheritdoc/>
        public IEdSettings EdSettings { get; } = new EdSettings();

        /// <inheritdoc/>
        public IScanSettings ScanSettings { get; } = new EdScanSettings();

        /// <inheritdoc/>
        public IEdCapabilities EdCapabilities { get; } = new EdCapabilities();
    }
}
