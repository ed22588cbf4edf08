// Part of the stand-in for the Extender library: creates the acquisition, monitoring and calibration objects.
using System;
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
        public static IEdSpectrumAcquisitionController CreateEdSpectrumServer() => throw new NotImplementedException();

        /// <summary>Creates ED spectrum settings.</summary>
        public static IEdSpectrumSettings CreateEdSpectrumSettings() => throw new NotImplementedException();

        /// <summary>Creates an image acquisition controller.</summary>
        public static IImageAcquisitionController CreateImageServer() => throw new NotImplementedException();

        /// <summary>Creates image acquisition settings.</summary>
        public static IImageAcquisitionSettings CreateImageSettings() => throw new NotImplementedException();

        /// <summary>Creates an ED map acquisition controller.</summary>
        public static IEdMapAcquisitionController CreateEdMapServer() => throw new NotImplementedException();

        /// <summary>Creates a monitoring controller.</summary>
        public static IMonitoringController CreateMonitorControl() => throw new NotImplementedException();

        /// <summary>Creates a quant calibration (beam measurement) controller.</summary>
        public static IQuantCalibrationController CreateQuantCalibrationController() => throw new NotImplementedException();

        /// <summary>Creates quant calibration settings.</summary>
        public static IQuantCalibrationSettings CreateQuantCalibrationSettings() => throw new NotImplementedException();
    }
}
