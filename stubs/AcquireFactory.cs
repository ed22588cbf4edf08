// Part of the stand-in for the Extender library: creates the acquisition, monitoring and calibration objects.
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Acquisition.Quant;
using NORVOLOR.Extender.MonitorControl;

namespace NORVOLOR.Extender
{
    /// <summary>
    /// Creates the controllers and settings that drive the (simulated) hardware; each call
    /// returns a new object.
    /// </summary>
    public static partial class AcquireFactory
    {
        /// <summary>Creates an ED spectrum acquisition controller.</summary>
        public static IEdSpectrumAcquisitionController CreateEdSpectrumServer() => new EdSpectrumAcquisitionController();

        /// <summary>Creates ED spectrum settings.</summary>
        public static IEdSpectrumSettings CreateEdSpectrumSettings() => new EdSpectrumSettings();

        /// <summary>Creates an image acquisition controller.</summary>
        public static IImageAcquisitionController CreateImageServer() => new ImageAcquisitionController();

        /// <summary>Creates image acquisition settings.</summary>
        public static IImageAcquisitionSettings CreateImageSettings() => new ImageAcquisitionSettings();

        /// <summary>Creates an ED map acquisition controller.</summary>
        public static IEdMapAcquisitionController CreateEdMapServer() => new EdMapAcquisitionController();

        /// <summary>Creates a monitoring controller.</summary>
        public static IMonitoringController CreateMonitorControl() => new MonitoringController();

        /// <summary>Creates a quant calibration (beam measurement) controller.</summary>
        public static IQuantCalibrationController CreateQuantCalibrationController() => new QuantCalibrationController();

        /// <summary>Creates quant calibration settings.</summary>
        public static IQuantCalibrationSettings CreateQuantCalibrationSettings() => new QuantCalibrationSettings();
    }
}
