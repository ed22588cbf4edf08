// Part of the stand-in for the Extender library: the image acquisition settings and what the simulated scan allows.
using System.Collections.Generic;

namespace NORVOLOR.Extender.Acquisition.Image
{
    /// <summary>
    /// The image settings: a 40 us dwell time, with the SE source on and the BSE source off.
    /// </summary>
    public class ImageSettings : IImageSettings
    {
        /// <inheritdoc/>
        public int DwellTimeMicroSeconds { get; set; } = 40;

        /// <inheritdoc/>
        public IDictionary<ImageInputSources, bool> InputSources { get; } =
            new Dictionary<ImageInputSources, bool> { { ImageInputSources.SE, true }, { ImageInputSources.BSE, false } };

        /// <inheritdoc/>
        public void EnableInputSource(ImageInputSources source, bool enabled)
        {
            this.InputSources[source] = enabled;
        }
    }

    /// <summary>
    /// What the simulated imaging allows: dwell times of 1 to 1000 us from the SE and BSE sources.
    /// </summary>
    public class ImageCapabilities : IImageCapabilities
    {
        /// <inheritdoc/>
        public bool HasHardwareConnection => true;

        /// <inheritdoc/>
        public int MinimumImageDwellMicroseconds => 1;

        /// <inheritdoc/>
        public int MaximumImageDwellMicroseconds => 1000;

        /// <inheritdoc/>
        public IList<ImageInputSources> AllowedInputSources { get; } =
            new List<ImageInputSources> { ImageInputSources.SE, ImageInputSources.BSE }.AsReadOnly();
    }

    /// <summary>
    /// The scan of an image acquisition: one frame, no region until one is created.
    /// </summary>
    public class ImageScanSettings : IImageScanSettings
    {
        /// <inheritdoc/>
        public int FrameCount { get; set; } = 1;

        /// <inheritdoc/>
        public AcquisitionRegion AcquisitionRegion { get; } = new AcquisitionRegion();
    }

    /// <summary>
    /// What the simulated scan allows: pixels of 1/1024 to 1/16 of the field width, which makes
    /// scan sizes of 16 to 1024 pixels.
    /// </summary>
    public class ScanCapabilities : IScanCapabilities
    {
        /// <inheritdoc/>
        public double MinimumPixelSize => 1.0 / 1024;

        /// <inheritdoc/>
        public double MaximumPixelSize => 1.0 / 16;
    }

    /// <summary>
    /// The settings of an image acquisition.
    /// </summary>
    public class ImageAcquisitionSettings : IImageAcquisitionSettings
    {
        /// <inheritdoc/>
        public IImageSettings ImageSettings { get; } = new ImageSettings();

        /// <inheritdoc/>
        public IImageCapabilities ImageCapabilities { get; } = new ImageCapabilities();

        /// <inheritdoc/>
        public IImageScanSettings ScanSettings { get; } = new ImageScanSettings();

        /// <inheritdoc/>
        public IScanCapabilities ScanCapabilities { get; } = new ScanCapabilities();
    }
}
