// Part of the stand-in for the Extender library: the electron image acquisition contracts.
using System;
using System.Collections.Generic;
using NORVOLOR.Extender.Data.Image;

namespace NORVOLOR.Extender.Acquisition.Image
{
    /// <summary>
    /// The electron signals an image can be acquired from.
    /// </summary>
    public enum ImageInputSources
    {
        /// <summary>Secondary electrons.</summary>
        SE,

        /// <summary>Backscattered electrons.</summary>
        BSE,
    }

    /// <summary>
    /// The image settings of an acquisition.
    /// </summary>
    public interface IImageSettings
    {
        /// <summary>Gets or sets the dwell time per pixel, in microseconds.</summary>
        int DwellTimeMicroSeconds { get; set; }

        /// <summary>Gets each input source with whether it is on.</summary>
        IDictionary<ImageInputSources, bool> InputSources { get; }

        /// <summary>Switches an input source on or off.</summary>
        void EnableInputSource(ImageInputSources source, bool enabled);
    }

    /// <summary>
    /// What the imaging hardware allows.
    /// </summary>
    public interface IImageCapabilities
    {
        /// <summary>Gets a value indicating whether imaging hardware is connected.</summary>
        bool HasHardwareConnection { get; }

        /// <summary>Gets the shortest dwell time, in microseconds.</summary>
        int MinimumImageDwellMicroseconds { get; }

        /// <summary>Gets the longest dwell time, in microseconds.</summary>
        int MaximumImageDwellMicroseconds { get; }

        /// <summary>Gets the input sources available.</summary>
        IList<ImageInputSources> AllowedInputSources { get; }
    }

    /// <summary>
    /// The scan settings of an image acquisition.
    /// </summary>
    public interface IImageScanSettings : IScanSettings
    {
        /// <summary>Gets or sets the number of frames to acquire.</summary>
        int FrameCount { get; set; }
    }

    /// <summary>
    /// What the scan hardware allows.
    /// </summary>
    public interface IScanCapabilities
    {
        /// <summary>Gets the smallest pixel size, as a fraction of the field width.</summary>
        double MinimumPixelSize { get; }

        /// <summary>Gets the largest pixel size, as a fraction of the field width.</summary>
        double MaximumPixelSize { get; }
    }

    /// <summary>
    /// The settings of an image acquisition.
    /// </summary>
    public interface IImageAcquisitionSettings
    {
        /// <summary>Gets the image settings.</summary>
        IImageSettings ImageSettings { get; }

        /// <summary>Gets what the imaging hardware allows.</summary>
        IImageCapabilities ImageCapabilities { get; }

        /// <summary>Gets the scan settings.</summary>
        IImageScanSettings ScanSettings { get; }

        /// <summary>Gets what the scan hardware allows.</summary>
        IScanCapabilities ScanCapabilities { get; }
    }

    /// <summary>
    /// Acquires electron images.
    /// </summary>
    public interface IImageAcquisitionController
    {
        /// <summary>Raised when a scan starts, with its images.</summary>
        event EventHandler<AcquisitionStartedEventArgs<IElectronImage[]>> ExperimentStarted;

        /// <summary>Raised when a scan has finished or was stopped, with its images.</summary>
        event EventHandler<AcquisitionFinishedEventArgs<IElectronImage[]>> ExperimentFinished;

        /// <summary>Gets a value indicating whether a scan is running.</summary>
        bool IsAcquiring { get; }

        /// <summary>Starts a scan; returns one image per enabled input source at once.</summary>
        IElectronImage[] StartAcquisition(IImageAcquisitionSettings settings);

        /// <summary>Stops the running scan.</summary>
        void StopAcquisition();
    }
}
