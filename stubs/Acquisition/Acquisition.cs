// Part of the stand-in for the Extender library: what all acquisitions share (events, errors, regions).
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORVOLOR.Extender.Acquisition
{
    /// <summary>
    /// Carries what an acquisition produces when it starts.
    /// </summary>
    public class AcquisitionStartedEventArgs<T> : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="AcquisitionStartedEventArgs{T}"/> class.</summary>
        public AcquisitionStartedEventArgs(T value)
        {
            this.Value = value;
        }

        /// <summary>Gets what is being acquired.</summary>
        public T Value { get; }
    }

    /// <summary>
    /// Carries what an acquisition produced when it finished.
    /// </summary>
    public class AcquisitionFinishedEventArgs<T> : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="AcquisitionFinishedEventArgs{T}"/> class.</summary>
        public AcquisitionFinishedEventArgs(T value)
        {
            this.Value = value;
        }

        /// <summary>Gets what was acquired.</summary>
        public T Value { get; }
    }

    /// <summary>
    /// The faults found in a set of acquisition settings.
    /// </summary>
    public class ValidationResults
    {
        /// <summary>Initializes a new instance of the <see cref="ValidationResults"/> class.</summary>
        public ValidationResults(IEnumerable<string> validationErrors)
        {
            this.ValidationErrors = validationErrors.ToList().AsReadOnly();
        }

        /// <summary>Gets one text per fault.</summary>
        public IEnumerable<string> ValidationErrors { get; }
    }

    /// <summary>
    /// Thrown when an acquisition is started with settings outside the hardware's capabilities.
    /// </summary>
    [Serializable]
    public class InvalidSettingsException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="InvalidSettingsException"/> class.</summary>
        public InvalidSettingsException(ValidationResults validationResults)
            : base("Invalid settings: " + string.Join("; ", validationResults.ValidationErrors))
        {
            this.ValidationResults = validationResults;
        }

        /// <summary>Gets the faults found.</summary>
        public ValidationResults ValidationResults { get; }
    }

    /// <summary>
    /// Thrown when an acquisition cannot start in the controller's present state.
    /// </summary>
    [Serializable]
    public class AcquisitionStartException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="AcquisitionStartException"/> class.</summary>
        public AcquisitionStartException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The part of the specimen that an acquisition covers.
    /// </summary>
    public class AcquisitionRegion
    {
        /// <summary>Gets a value indicating whether a region has been created.</summary>
        public bool IsDefined { get; private set; }

        /// <summary>
        /// Gets the pixel size as a fraction of the field width, or 0 for the microscope's own region.
        /// </summary>
        public double PixelSize { get; private set; }

        /// <summary>Gets the number of pixels across the field (and down it), or 0.</summary>
        public int PixelsAcross => this.PixelSize > 0 ? (int)Math.Round(1.0 / this.PixelSize) : 0;

        /// <summary>
        /// Uses the region the microscope is showing: the whole field under the beam.
        /// </summary>
        public void CreateMicroscopeRegion()
        {
            this.PixelSize = 0;
            this.IsDefined = true;
        }

        /// <summary>
        /// Scans the whole field in square pixels of the given size (a fraction of the field width),
        /// so 1/256 gives a 256 by 256 scan.
        /// </summary>
        public void CreateFullFieldRegion(double pixelSize)
        {
            this.PixelSize = pixelSize;
            this.IsDefined = true;
        }
    }

    /// <summary>
    /// The region settings of an acquisition.
    /// </summary>
    public interface IScanSettings
    {
        /// <summary>Gets the region to acquire.</summary>
        AcquisitionRegion AcquisitionRegion { get; }
    }
}
