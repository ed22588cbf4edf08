// Part of the stand-in for the Extender library: creates the detector and microscope controls.
using System.Collections.Generic;
using NORVOLOR.Extender.DetectorControl;
using NORVOLOR.Extender.MicroscopeControl;

namespace NORVOLOR.Extender
{
    /// <summary>
    /// Creates the detector and microscope controls.
    /// </summary>
    public static partial class AcquireFactory
    {
        /// <summary>
        /// Creates the controls of the ED detectors fitted: a new list holding the one simulated
        /// detector of the process, so every caller sees the same detector.
        /// </summary>
        public static IList<IEdDetectorControl> CreateEdDetectorControl() => new List<IEdDetectorControl> { SimulatedEdDetector.Instance };

        /// <summary>
        /// Creates a microscope controller: a new connection to the one simulated microscope, which
        /// connects a moment later.
        /// </summary>
        public static IMicroscopeController CreateMicroscopeControl() => new SimulatedMicroscopeController();
    }
}
