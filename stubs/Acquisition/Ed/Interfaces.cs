// Part of the stand-in for the Extender library: the ED spectrum and ED map acquisition contracts.
using System;
using System.Collections.Generic;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;

namespace NORVOLOR.Extender.Acquisition.Ed
{
    /// <summary>
    /// How an ED acquisition decides it is done.
    /// </summary>
    public enum EdAcquireMode
    {
        /// <summary>Counting for the acquisition time in real time.</summary>
        Count,

        /// <summary>A fixed real time.</summary>
        FixedTime,

        /// <summary>A fixed live time.</summary>
        EdLiveTimeStream,
    }

    /// <summary>
    /// The ED detector settings of an acquisition.
    /// </summary>
    public interface IEdSettings
    {
        /// <summary>Gets or sets the acquisition mode.</summary>
        EdAcquireMode AcquisitionMode { get; set; }

        /// <summary>Gets or sets the acquisition time.</summary>
        TimeSpan AcquisitionTime { get; set; }

        /// <summary>Gets or sets the pulse process time, one of the allowed values.</summary>
        int ProcessTime { get; set; }

        /// <summary>Gets or sets the energy range in keV, one of the allowed values.</summary>
        int EnergyRange { get; set; }

        /// <summary>Gets or sets the number of channels, one of the allowed values.</summary>
        int NumberOfChannels { get; set; }
    }

    /// <summary>
    /// What the ED detector allows.
    /// </summary>
    public interface IEdCapabilities
    {
        /// <summary>Gets a value indicating whether a detector is connected.</summary>
        bool HasHardwareConnection { get; }

        /// <summary>Gets the allowed process times.</summary>
        IList<int> AllowedProcessTimes { get; }

        /// <summary>Gets the allowed energy ranges, in keV.</summary>
        IList<int> AllowedEnergyRanges { get; }

        /// <summary>Gets the allowed channel counts.</summary>
        IList<int> AllowedNumberOfChannels { get; }
    }

    /// <summary>
    /// The settings of an ED spectrum acquisition.
    /// </summary>
    public interface IEdSpectrumSettings
    {
        /// <summary>Gets the detector settings.</summary>
        IEdSettings EdSettings { get; }

        /// <summary>Gets the region settings.</summary>
        IScanSettings ScanSettings { get; }

        /// <summary>Gets what the detector allows.</summary>
        IEdCapabilities EdCapabilities { get; }
    }

    /// <summary>
    /// Acquires ED spectra.
    /// </summary>
    public interface IEdSpectrumAcquisitionController
    {
        /// <summary>Raised when a spectrum starts acquiring.</summary>
        event EventHandler<AcquisitionStartedEventArgs<IEdSpectrum>> ExperimentStarted;

        /// <summary>Raised when a spectrum has finished acquiring.</summary>
        event EventHandler<AcquisitionFinishedEventArgs<IEdSpectrum>> ExperimentFinished;

        /// <summary>Gets a value indicating whether a spectrum is being acquired.</summary>
        bool IsAcquiring { get; }

        /// <summary>Tells whether the detector is ready and the settings within its capabilities.</summary>
        bool IsEdHardwareReady(IEdSpectrumSettings settings);

        /// <summary>Switches multi-mode on: spectra started while one runs wait their turn.</summary>
        void BeginMultipleAcquisition();

        /// <summary>Switches multi-mode off.</summary>
        void EndMultipleAcquisition();

        /// <summary>Starts acquiring a new spectrum.</summary>
        IEdSpectrum StartAcquisition(IEdSpectrumSettings settings);

        /// <summary>Adds another acquisition time of counts to a spectrum.</summary>
        void ResumeAcquisition(IEdSpectrumSettings settings, IEdSpectrum spectrum);

        /// <summary>Stops the running acquisition.</summary>
        void StopAcquisition();
    }

    /// <summary>
    /// The data of an ED map: what it needs per pixel to give any element's counts there.
    /// </summary>
    public interface IEdMapData
    {
        /// <summary>Gets the sum of the spectra of all pixels acquired so far.</summary>
        IEdSpectrum SumSpectrum { get; }

        /// <summary>Gets the map width in pixels.</summary>
        int Width { get; }

        /// <summary>Gets the map height in pixels.</summary>
        int Height { get; }

        /// <summary>Gets the number of pixels acquired so far.</summary>
        int PixelsAcquired { get; }

        /// <summary>
        /// Gets an image whose pixel values are the counts at the element's principal line there.
        /// </summary>
        IElectronImage GetElementMap(int atomicNumber);
    }

    /// <summary>
    /// Acquires ED maps: a spectrum at every pixel of a scan.
    /// </summary>
    public interface IEdMapAcquisitionController
    {
        /// <summary>Raised when a map starts acquiring.</summary>
        event EventHandler<AcquisitionStartedEventArgs<IEdMapData>> ExperimentStarted;

        /// <summary>Raised when a map has finished or was stopped.</summary>
        event EventHandler<AcquisitionFinishedEventArgs<IEdMapData>> ExperimentFinished;

        /// <summary>Gets a value indicating whether a map is being acquired.</summary>
        bool IsAcquiring { get; }

        /// <summary>
        /// Starts a map with the ED settings and the scan (region, dwell time) of the image settings.
        /// </summary>
        IEdMapData StartAcquisition(IEdSpectrumSettings edSettings, IImageAcquisitionSettings imageSettings);

        /// <summary>Stops the running map.</summary>
        void StopAcquisition();
    }
}
