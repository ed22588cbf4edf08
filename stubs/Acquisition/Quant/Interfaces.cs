// Part of the stand-in for the Extender library: the quant calibration (beam measurement) contracts.
using System;
using NORVOLOR.Extender.Acquisition.Ed;

namespace NORVOLOR.Extender.Acquisition.Quant
{
    /// <summary>
    /// The settings of a beam measurement on the calibration standard.
    /// </summary>
    public interface IQuantCalibrationSettings
    {
        /// <summary>Gets the ED detector settings to measure with.</summary>
        IEdSettings EdSettings { get; }

        /// <summary>Gets or sets the counts the spectrum must hold before it is measured.</summary>
        int TotalCountsInSpectrum { get; set; }
    }

    /// <summary>
    /// What a beam measurement found on the standard's main peak.
    /// </summary>
    public class BeamMeasurementResult
    {
        /// <summary>Initializes a new instance of the <see cref="BeamMeasurementResult"/> class.</summary>
        public BeamMeasurementResult(int atomicNumber, string lineType, double centre, double fwhm, double countRate)
        {
            this.AtomicNumber = atomicNumber;
            this.LineType = lineType;
            this.Centre = centre;
            this.FWHM = fwhm;
            this.CountRate = countRate;
        }

        /// <summary>Gets the standard's element.</summary>
        public int AtomicNumber { get; }

        /// <summary>Gets the measured line, for example "Ka".</summary>
        public string LineType { get; }

        /// <summary>Gets the peak centre in keV.</summary>
        public double Centre { get; }

        /// <summary>Gets the peak's full width at half maximum in keV.</summary>
        public double FWHM { get; }

        /// <summary>Gets the spectrum's count rate in counts per live second.</summary>
        public double CountRate { get; }
    }

    /// <summary>
    /// Reports how far a beam measurement has got.
    /// </summary>
    public class BeamMeasurementProgressEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="BeamMeasurementProgressEventArgs"/> class.</summary>
        public BeamMeasurementProgressEventArgs(long counts, int totalCounts)
        {
            this.Counts = counts;
            this.TotalCounts = totalCounts;
        }

        /// <summary>Gets the counts acquired so far.</summary>
        public long Counts { get; }

        /// <summary>Gets the counts the measurement waits for.</summary>
        public int TotalCounts { get; }
    }

    /// <summary>
    /// Reports the end of a beam measurement.
    /// </summary>
    public class BeamMeasurementFinishedEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="BeamMeasurementFinishedEventArgs"/> class.</summary>
        public BeamMeasurementFinishedEventArgs(BeamMeasurementResult result)
        {
            this.Result = result;
        }

        /// <summary>Gets the result, or null when the measurement was stopped.</summary>
        public BeamMeasurementResult Result { get; }
    }

    /// <summary>
    /// Measures the beam on the calibration standard: acquires its spectrum until it holds the
    /// requested counts, then measures the standard's main peak and the count rate. Events are
    /// raised from the controller's own thread.
    /// </summary>
    public interface IQuantCalibrationController
    {
        /// <summary>Raised as counts come in.</summary>
        event EventHandler<BeamMeasurementProgressEventArgs> MeasurementProgress;

        /// <summary>Raised when the measurement ends, with its result or none.</summary>
        event EventHandler<BeamMeasurementFinishedEventArgs> MeasurementFinished;

        /// <summary>Gets a value indicating whether a measurement runs.</summary>
        bool IsMeasuring { get; }

        /// <summary>Starts a beam measurement with the settings.</summary>
        void StartBeamMeasurement(IQuantCalibrationSettings settings);

        /// <summary>Stops the running measurement without a result.</summary>
        void StopBeamMeasurement();
    }
}
